/*
 * Drives a payment terminal over a ComunicationStream, either TCP or serial, exchanging text
 * frames that carry a message ID and parameters. On serial, each frame is sent as STX, text, ETX
 * and an XOR check byte, sent frames wait for an ACK, and received frames are answered with one.
 * On TCP, a two-byte length prefix replaces that framing and no acknowledgement is exchanged. All
 * reads and writes share one 2048-byte buffer, and on TCP buffer_index and buffer_lenght carry
 * unread bytes from one PortRead to the next. DoPayment and CloseDay throw unless the stream is
 * open, then poll PortRead until a deadline that pinpad_wait frames extend, passing display frames
 * to MessageShown.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Threading;
using POS.BaseClasses;

namespace POS.FirstData.ECR_POS_4_33
{
    public class Terminal : TerminalPlatniczy
    {
        private const int BUFFER_LENGHT = 2048;

        private const byte SEPARATOR = (byte)'|';
        private const byte STX = 0x02;
        private const byte ETX = 0x03;
        private const byte EOT = 0x04;

        private const byte ACK = 0x06;
        private const byte DLE = 0x10;
        private const byte NAK = 0x15;

        private Encoding _encoding;
        private ComunicationStream _baseStream;

        /// <summary>
        /// Holds both outgoing frames and incoming bytes. Every PortWrite clears it, so unread TCP
        /// bytes are discarded whenever a new frame is sent.
        /// </summary>
        private byte[] _buffer;
        /// <summary>
        /// Set only while PortInit or PortSendRead runs, and exposed through Zajety.
        /// </summary>
        private bool _busy = false;
        /// <summary>
        /// Offset of the first unread TCP byte in _buffer. buffer_lenght counts the unread bytes
        /// from there.
        /// </summary>
        private int buffer_index = 0;
        private int buffer_lenght = 0;

        public bool Zajety
        {
            get { return _busy; }
        }

        public virtual bool Connected { get { return _baseStream.IsOpen; } }

        protected Terminal()
        {
            _buffer = new byte[BUFFER_LENGHT];
            _encoding = Encoding.ASCII;
        }

        public Terminal(System.Net.IPAddress adress, short port)
            : this()
        {
            _baseStream = new ComunicationTcpStream(adress, port);
        }

        public Terminal(System.IO.Ports.SerialPort port)
            : this()
        {
            ComunicationComStream port_stream = new ComunicationComStream(port);
            // The serial line is fixed at 19200 baud, 8 data bits, no parity and one stop bit,
            // with a 3000 ms read timeout.
            port_stream.BaudRate = 19200;
            port_stream.DataBits = 8;
            port_stream.Parity = System.IO.Ports.Parity.None;
            port_stream.StopBits = StopBits.One;
            port_stream.ReadTimeout = 3000;
            _baseStream = port_stream;
        }

        /// <summary>
        /// Shared by every instance: TCP/IP on port 8282.
        /// </summary>
        protected static TerminalConnectionInfo _defaultConnectionInfo = new TerminalConnectionInfo(TerminalConnectionInfo.ConnectionType.TCPIP, 8282);
        public override TerminalConnectionInfo DefaultConnectionInfo { get { return Terminal._defaultConnectionInfo; } }

        public override string Name { get { return "Teminal POLCARD v4.33"; } }

        public override bool SupportUserIntercomunication
        {
            get { return true; }
        }

        public override event TerminalReadWriteEventHandler WriteEvent;
        public override event TerminalReadWriteEventHandler ReadEvent;
        public override event TerminalUserMessageEventHandler MessageShown;




        /// <summary>
        /// _busy is cleared only when Open returns normally. If Open throws, Zajety stays true
        /// until the next PortSendRead resets it.
        /// </summary>
        public override void PortInit()
        {
            _busy = true;
            _baseStream.Open();
            _busy = false;
        }

        public override void PortClose()
        {
            _baseStream.Close();
        }

        public override void Ping()
        {
            // Any failure of the hello exchange, including a non-zero diagnostic reply, is
            // rethrown as a new Exception with the original as the inner exception.
            try { ecr_hello(); }
            catch (Exception ex) { throw new Exception("Błąd", ex); }
        }

        public override DoPaymentResult DoPayment(decimal amount)
        {
            // Delegates with every extra amount at zero, which sends transaction type "00".
            return this.DoPayment(amount, 0, 0, 0, 0);
        }


        /// <summary>
        /// Runs one sale. It performs a hello exchange, sends ecr_start with the amount and
        /// cash-back as 12-digit hundredths followed by seven empty fields, then polls for replies.
        /// It returns the result carried by pos_finish, or null when the deadline passes first.
        /// </summary>
        public DoPaymentResult DoPayment(decimal transaction_amount, decimal cashBack_amount, decimal tip_amount, decimal surcharge_amount, decimal foreign_amount)
        {
            // Throws an Exception with an empty message when the stream is not open.
            if (!this.Connected) { throw new Exception(""); }
            VerifoneFrame ramka;
            DateTime timeout, timeout_tmp;
            try
            {

                ramka = this.ecr_hello();
                // An amount of 12.5 becomes "000000001250". A non-zero cash-back switches the type
                // field from "00" to "09".
                ramka = new VerifoneFrame(MessageID.ecr_start, (cashBack_amount == 0) ? "00" : "09", GetString(transaction_amount, 12), GetString(cashBack_amount, 12), "", "", "", "", "", "", "");
                this.PortWrite(ramka);
                if (!readACK()) { throw new Exception("Brak ACK"); }
                // The first deadline is 5 seconds after the start frame is acknowledged.
                timeout_tmp = System.DateTime.Now; timeout = timeout_tmp.AddSeconds(5);

                while (timeout > DateTime.Now)
                {
                    if (this.DataAvailable)
                    {
                        ramka = this.PortRead();
                        // PortRead returns null while a TCP frame is still incomplete, so the loop
                        // simply polls again.
                        if (ramka == null) { continue; }
                        switch (ramka.ID)
                        {
                            case MessageID.pinpad_stop_display: this.hideUserMessage(); break;
                            case MessageID.pinpad_display: this.showUserMessage(ramka); break;
                            // Resets the deadline to now plus the requested seconds plus 5. A wait
                            // of "30" gives 35 seconds.
                            case MessageID.pinpad_wait: timeout_tmp = System.DateTime.Now; timeout = timeout_tmp.AddSeconds(int.Parse(ramka.Parametry[0]) + 5); break;
                            case MessageID.pos_finish: this.hideUserMessage(); int value = 0;
                                // Parameter 2 is the result code and parameter 4 holds optional
                                // TLV data. A non-numeric code throws, and an empty TLV field
                                // gives a null tag array.
                                if (!int.TryParse(ramka.Parametry[2], out value)) throw new Exception();
                                return new DoPaymentResult(value, (value == 0) ? 0 : value, string.IsNullOrEmpty(ramka.Parametry[4]) ? null : TLVTag.Parse(ramka.Parametry[4]).ToArray(), ramka);
                        }
                    }
                    Thread.Sleep(100);

                }
            }
            catch (Exception ex) when (!(ex is NullReferenceException))
            {
                // The filter lets NullReferenceException pass without this recovery. Any other
                // failure reopens a closed stream, and a pos_error raised by PortRead additionally
                // forces a close and reopen. The bare throw then rethrows with the original stack
                // trace kept.
                if (!Connected) { try { PortInit(); } catch { } }


                if (ex is TerminalException && ex.Message == MessageID.pos_error.ToString()) { try { this.PortClose(); this.PortInit(); } catch { } }
                throw;
            }
            // Reached only when the deadline passes without pos_finish. Any message on screen is
            // hidden before null is returned.
            this.hideUserMessage();
            return null;

        }

        public override DoPaymentResult LastPaymentResult()
        {
            // Asks for the previous transaction in one PortSendRead exchange. Only a
            // pos_last_transaction reply becomes a result, parsed the same way as pos_finish, and
            // any other reply gives null.
            VerifoneFrame ramka = new VerifoneFrame(MessageID.ecr_get_last_transaction);
            var result = this.PortSendRead(ramka);

            if (result.ID == MessageID.pos_last_transaction)
            {
                int resultValue = 0;
                if (!int.TryParse(result.Parametry[2], out resultValue)) { throw new Exception("Błędny kod autoryzacji [" + result.Parametry[2] + "]"); }
                return new DoPaymentResult(resultValue, (resultValue == 0) ? 0 : resultValue, string.IsNullOrEmpty(result.Parametry[4]) ? null : TLVTag.Parse(result.Parametry[4]).ToArray(), result);

            };

            return null;
        }

        /// <summary>
        /// Starts the cutoff and polls for pinpad_cutoff_finish, returning true when it arrives and
        /// false when the deadline passes. The deadline starts at 3 seconds, and each pinpad_wait
        /// resets it to the requested seconds plus 30.
        /// </summary>
        public override bool CloseDay()
        {
            if (!this.Connected) { throw new Exception(""); }
            VerifoneFrame ramka;
            DateTime timeout;
            // Display frames here run on this local thread rather than on bw_user_message. A
            // pinpad_stop_display only aborts that thread and raises no hide event.
            Thread bw_message = null;
            try
            {
               
                ramka = new VerifoneFrame(MessageID.ecr_cutoff_start);
                this.PortWrite(ramka);
                if (!readACK()) { throw new Exception("Brak ACK"); }
                timeout = DateTime.Now.AddMilliseconds(3000);
                bw_message = null;


                while (timeout > DateTime.Now)
                {
                    if (this.DataAvailable)
                    {
                        ramka = this.PortRead();
                        if (ramka == null) { continue; }
                        switch (ramka.ID)
                        {
                            case MessageID.pinpad_stop_display:
                                if (bw_message != null && bw_message.IsAlive)
                                {
                                    bw_message.Abort();
                                }
                                break;

                            case MessageID.pinpad_display:
                                // As in showUserMessage, only display frames whose third parameter
                                // is "0" or "2" reach listeners, and only when a MessageShown
                                // handler is attached.
                                if (ramka.Parametry[2] == "0" || ramka.Parametry[2] == "2")
                                {
                                    if (this.MessageShown != null)
                                    {
                                        if (bw_message != null)
                                        {
                                            if (bw_message.IsAlive) { bw_message.Abort(); }
                                            bw_message = null;
                                        }
                                        bw_message = new Thread(this.bw_user_message_DoWork);
                                        bw_message.Start(ramka);
                                    }
                                }
                                break;
                            case MessageID.pinpad_wait:
                                timeout = DateTime.Now.AddSeconds(int.Parse(ramka.Parametry[0]) + 30);
                                break;
                            case MessageID.pinpad_cutoff_finish:
                                return true;
                        }
                    }
                    Thread.Sleep(100);
                }



            }
            catch (Exception ex)
            {
                // This handler applies the same recovery as the one in DoPayment, but it has no
                // filter, so NullReferenceException is handled as well.
                if (!Connected) { try { PortInit(); } catch { } }

                if (ex is TerminalException && ex.Message == MessageID.pos_error.ToString()) { try { this.PortClose(); this.PortInit(); } catch { } }
                throw ex;
            }
            return false;
        }

        /// <summary>
        /// Thread for the message currently shown during DoPayment. showUserMessage and
        /// hideUserMessage abort it before replacing or clearing it.
        /// </summary>
        Thread bw_user_message = null;
        /// <summary>
        /// Runs on a worker thread, so MessageShown handlers are called off the caller's thread.
        /// Parameter 3 picks the message type from "0" to "6", any other value leaves the enum's
        /// zero value, and parameter 1 supplies the text.
        /// </summary>
        void bw_user_message_DoWork(object obj)
        {
            if (this.MessageShown != null)
            {
                VerifoneFrame rama = obj as VerifoneFrame;
                TerminalUserMessageType type = 0;
                switch (rama.Parametry[3])
                {
                    case "0": type = TerminalUserMessageType.Info; break;
                    case "1": type = TerminalUserMessageType.YesNo; break;
                    case "2": type = TerminalUserMessageType.Amount; break;
                    case "3": type = TerminalUserMessageType.CommercialCode; break;
                    case "4": type = TerminalUserMessageType.AutorizationCode; break;
                    case "5": type = TerminalUserMessageType.ChoseOption; break;
                    case "6": type = TerminalUserMessageType.ChoseProfile; break;
                }
                var message = new TerminalUserMessageEventArgs(type, rama.Parametry[1], rama);
                this.MessageShown(this, message);
            }
        }


        /// <summary>
        /// Any earlier message thread is aborted even when the new frame is not shown, so a frame
        /// with a third parameter other than "0" or "2" only clears the previous one.
        /// </summary>
        private void showUserMessage(VerifoneFrame rama)
        {
            if (bw_user_message != null)
            {
                if (bw_user_message.IsAlive) { bw_user_message.Abort(); }
                bw_user_message = null;
            }
            if (this.MessageShown != null)
            {
                if (rama.Parametry[2] == "0" || rama.Parametry[2] == "2")
                {
                    bw_user_message = new Thread(this.bw_user_message_DoWork);
                    bw_user_message.Start(rama);
                }
            }
        }

        /// <summary>
        /// Raises MessageShown with arguments from the parameterless constructor in place of a
        /// message. Listeners receive this even when no message thread was running.
        /// </summary>
        private void hideUserMessage()
        {
            if (bw_user_message != null)
            {
                if (bw_user_message.IsAlive) { bw_user_message.Abort(); }
                bw_user_message = null;
            }
            if (this.MessageShown != null)
            {
                TerminalUserMessageEventArgs ar = new TerminalUserMessageEventArgs();
                this.MessageShown(this, ar);
            }
        }
        /// <summary>
        /// Codes 4400 to 4403 and 4408 to 4413 share one text that includes the code. Codes 4404 to
        /// 4406 are unlisted and, like any other unlisted code, fall to the default, which also
        /// includes the code.
        /// </summary>
        public override string GetMessageForAutorizationResult(int code)
        {
            switch (code)
            {
                case 0: return "Transakcja zaakceptowana";
                case 1000: return "Transakcja odrzucona";
                case 4400:
                case 4401:
                case 4402:
                case 4403:
                case 4408:
                case 4409:
                case 4410:
                case 4411:
                case 4412:
                case 4413: return "Transakcja nie powiodła się [" + code + "]";
                case 4420: return "Przekroczony dzienny limit terminala";
                case 4421: return "Przekroczony dzienny limit karty";
                case 4422: return "Przekroczony dzienny limit transakcji karty";
                case 4423: return "Przekroczony dzienny limit terminala";
                case 4500: return "Nieznana karta";
                case 4501: return "Błąd chipu karty";
                case 4502: return "Karta przeterminowana";
                case 4600:
                case 4601: return "Preautoryzacja";
                case 4407: return "Nie można dokończyć transakcji";
                case 9000: return "Brak danych ostatniej transakcji";
                default: return "Nieznany błąd [" + code + "]";
            }
        }


        /***FirstData***/


        private bool DataAvailable { get { return buffer_lenght > 0 || this._baseStream.DataAvailable; } }

        /// <summary>
        /// On serial, the frame is written up to three times until an ACK arrives, and it throws
        /// after the third miss. On TCP, the frame is written once. Exactly one PortRead follows,
        /// so on TCP the result is null if the reply has not fully arrived yet. _busy is cleared in
        /// finally even when a step throws.
        /// </summary>
        private VerifoneFrame PortSendRead(VerifoneFrame ramka)
        {
            _busy = true;
            try
            {
                if (_baseStream is ComunicationComStream)
                {
                    int retry_count = 2;
                    while (true)
                    {
                        this.PortWrite(ramka);
                        if (this.readACK()) { break; }
                        else if (retry_count == 0) { throw new Exception("Brak ACK"); }
                        else { retry_count--; }
                    }
                }
                else { this.PortWrite(ramka); }

                return this.PortRead();
            }
            finally
            {
                _busy = false;
            }
        }

        protected virtual void PortWrite(VerifoneFrame ramka)
        {
            // Clearing also resets the TCP read indices, so any bytes still unread are dropped
            // before the frame is sent.
            ClearBuffer();
            _baseStream.Flush();
            int index = 0;
            int lenght = 0;
            string text = ramka.ToString();
            if (this._baseStream is ComunicationComStream)
            {
                this._buffer[index++] = STX;
                index += _encoding.GetBytes(text, 0, text.Length, _buffer, index);
                this._buffer[index++] = ETX;
                // The array index is evaluated before the call, so index - 1 already points past
                // ETX. The check byte is therefore the XOR of the text and ETX, skipping STX: for
                // the text "A" it is 0x41 ^ 0x03 = 0x42.
                this._buffer[index++] = this.CRC(_buffer, 1, index - 1);
            }
            else
            {
                // The length is the character count, which equals the byte count under ASCII. On a
                // little-endian machine BitConverter puts the low byte first, so writing index 1
                // then index 0 sends the high byte first: 300 characters give 0x01 0x2C.
                byte[] lenght_arr = BitConverter.GetBytes((short)text.Length);
                _buffer[index++] = lenght_arr[1];
                _buffer[index++] = lenght_arr[0];
                index += _encoding.GetBytes(text, 0, text.Length, _buffer, index);
            }
            lenght = index;
            // WriteEvent receives the buffer from offset 2 onward, which on TCP is exactly the
            // frame text after the length prefix.
            if (this.WriteEvent != null) { this.WriteEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(_buffer, 2, lenght - 2))); }
            _baseStream.Write(_buffer, 0, lenght);
        }

        /// <summary>
        /// Returns one parsed frame, or null when no complete frame could be taken. A pos_error
        /// frame is answered with DLE EOT and turned into a TerminalException named after
        /// pos_error, and every other frame is acknowledged.
        /// </summary>
        protected virtual VerifoneFrame PortRead()
        {
            VerifoneFrame ramka = null;

            string text = "";
            if (this._baseStream is ComunicationComStream)
            {
                int message_lenght = 1;
                // On serial, the reader blocks for the first byte and then drains whatever
                // follows, pausing 100 ms between reads, at least until ETX and the check byte
                // have arrived. Everything read this way counts as one frame.
                _buffer[0] = (byte)_baseStream.ReadByte();
                text = _encoding.GetString(_buffer, 0, message_lenght);
                while (this.DataAvailable || text.IndexOf((char)ETX) < 0 || text.IndexOf((char)ETX) > text.Length - 2)
                {
                    message_lenght = this._baseStream.Read(_buffer, 0, BUFFER_LENGHT);
                    text += _encoding.GetString(_buffer, 0, message_lenght);
                    System.Threading.Thread.Sleep(100);
                }

                // ReadEvent gets the raw serial text, still holding STX, ETX and the check byte.
                if (this.ReadEvent != null) { this.ReadEvent(this, new TerminalReadWriteEventArgs(text)); }

                // Drops the first character and the last two, so STX "ABC" ETX plus the check byte
                // becomes "ABC".
                text = text.Substring(1, text.Length - 3);
            }
            else
            {
                // New bytes are read when nothing is buffered or the stream has more. They are
                // appended after the unread ones, with a 300 ms pause between reads while data
                // keeps coming and room remains.
                if (buffer_lenght < 1 || this._baseStream.DataAvailable)
                {
                    do
                    {
                        this.buffer_lenght += this._baseStream.Read(this._buffer, buffer_index + buffer_lenght, BUFFER_LENGHT - (buffer_index + buffer_lenght));
                        System.Threading.Thread.Sleep(300);
                    }
                    while (_baseStream.DataAvailable && buffer_index + buffer_lenght < BUFFER_LENGHT);


                    // If nothing is buffered after this read, the terminal sent nothing, and this
                    // is reported as NoResponse.
                    if (buffer_lenght < 1) { throw new TerminalException(TerminalExceptionType.NoResponse); }
                }


                // One or two leftover bytes cannot hold a length prefix plus text, so they are
                // discarded.
                if (buffer_lenght > 2)
                {
                    // The prefix is big-endian: bytes 0x00 0x05 give 5, so the frame takes 7
                    // bytes, and its text starts right after the prefix.
                    int firsst_message_lenght = BitConverter.ToUInt16(new byte[] { this._buffer[buffer_index + 1], this._buffer[buffer_index + 0] }, 0);
                    // A frame is taken only when it has fully arrived. A partial frame stays in
                    // the buffer until more bytes arrive, unless it can never fit in the buffer.
                    if (firsst_message_lenght + 2 <= buffer_lenght)
                    {
                        text = _encoding.GetString(this._buffer, buffer_index + 2, firsst_message_lenght);
                        buffer_index += firsst_message_lenght + 2;
                        buffer_lenght -= (firsst_message_lenght + 2);
                    }
                    else if (firsst_message_lenght + 2 > BUFFER_LENGHT)
                    {
                        // A declared length the buffer can never hold discards everything
                        // buffered, not just this frame.
                        buffer_index = 0;
                        buffer_lenght = 0;
                    }
                    else
                    {
                        // The callers poll again at once while bytes are buffered, so this pause
                        // gives the rest of the frame time to arrive.
                        System.Threading.Thread.Sleep(100);
                    }
                }
                else
                {
                    buffer_index = 0;
                    buffer_lenght = 0;
                }


                // Once the read position passes one third of the buffer, or a partial frame is
                // waiting, leftover bytes are moved to the front. This keeps room for the next read.
                if (this.buffer_lenght < 1) { buffer_index = 0; }
                else if (buffer_index > _buffer.Length / 3 || string.IsNullOrEmpty(text))
                {
                    // Copying upward from index 0 reads each byte before it is overwritten,
                    // because the source lies at or after the destination.
                    for (int i = 0; i < buffer_lenght; i++)
                    {
                        _buffer[i] = _buffer[buffer_index + i];

                    }
                    buffer_index = 0;
                }
            }

            if (!string.IsNullOrEmpty(text))
            {
                if (this.ReadEvent != null) { this.ReadEvent(this, new TerminalReadWriteEventArgs(text)); }


                ramka = VerifoneFrame.Parse(text);
            }
            if (ramka != null)
            {
                switch (ramka.ID)
                {
                    // DoPayment and CloseDay check for this exception to close and reopen the
                    // port.
                    case MessageID.pos_error:
                        this.writeEOT();
                        throw new TerminalException(MessageID.pos_error.ToString());
                    default:
                        // On TCP, writeACK returns without sending anything.
                        this.writeACK();
                        break;
                }
            }
            return ramka;
        }

        /// <summary>
        /// Zero-fills all 2048 bytes. Every caller uses the default, so the TCP read indices are
        /// reset too.
        /// </summary>
        private void ClearBuffer(bool resetIndexex = true)
        {
            int index = 0;
            while (index < BUFFER_LENGHT)
            {
                _buffer[index++] = 0x00;
            }
            if (resetIndexex)
            {
                buffer_index = 0;
                buffer_lenght = 0;
            }
        }

        /// <summary>
        /// With a length, the amount becomes a zero-padded integer count of hundredths, and F0
        /// rounds any smaller fraction: 12.5 with length 12 gives "000000001250". Without a length,
        /// it uses culture-dependent "N2" with group separators.
        /// </summary>
        private String GetString(decimal val, int lenght = -1)
        {
            if (lenght >= 0)
            {
                return ((val * 100).ToString("F0")).PadLeft(lenght, '0');
            }
            else
            {
                return val.ToString("N2");
            }
        }

        /// <summary>
        /// TCP has no handshake, so this reports success at once. On serial it reads one byte and
        /// succeeds only on ACK. A timeout is rethrown as a new TimeoutException, and any other
        /// failure returns false so PortSendRead can retry.
        /// </summary>
        private Boolean readACK()
        {
            if (_baseStream is ComunicationTcpStream) { return true; }
            try
            {
                ClearBuffer();
                _buffer[0] = (byte)_baseStream.ReadByte();
                if (this.ReadEvent != null) { this.ReadEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(_buffer, 0, 1))); }

                return _buffer[0] == ACK;
            }
            catch (TimeoutException) { throw new TimeoutException("Brak potwierdzenia"); }
            catch { return false; }
        }

        /// <summary>
        /// Sends one ACK on serial. Bytes already waiting afterwards are read into the cleared
        /// buffer and only reported through ReadEvent, not parsed as a frame.
        /// </summary>
        private void writeACK()
        {
            if (_baseStream is ComunicationTcpStream) { return; }

            ClearBuffer();
            _buffer[0] = ACK;
            int message_lenght = 1;
            if (this.WriteEvent != null) { this.WriteEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(_buffer, 0, message_lenght))); }
            _baseStream.Write(_buffer, 0, message_lenght);

            if (this.DataAvailable)
            {
                ClearBuffer();
                message_lenght = 0;
                message_lenght += _baseStream.Read(_buffer, message_lenght, BUFFER_LENGHT - message_lenght);
                if (this.ReadEvent != null) { this.ReadEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(_buffer, 0, message_lenght))); }
            }
        }

        /// <summary>
        /// Sends DLE followed by EOT on serial only, in answer to a pos_error frame.
        /// </summary>
        private void writeEOT()
        {
            if (_baseStream is ComunicationTcpStream) { return; }

            ClearBuffer();
            _buffer[0] = DLE;
            _buffer[1] = EOT;
            if (this.WriteEvent != null) { this.WriteEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(_buffer, 0, 2))); }
            _baseStream.Write(_buffer, 0, 2);
        }

        /// <summary>
        /// XORs the bytes from start_index up to but not including end_index. An empty range gives
        /// 0.
        /// </summary>
        private Byte CRC(byte[] message, int start_index, int end_index)
        {
            byte crc = 0;
            for (; start_index < end_index; start_index++)
            {
                crc = (byte)(crc ^ message[start_index]);
            }
            return crc;
        }



        /***HIGHER***/


        protected VerifoneFrame ecr_hello()
        {
            // Sends ecr_hello with "0" and four empty fields through PortSendRead. A reply whose
            // first parameter is anything but "0" throws, with that value after "DIAGNOSTIC=".
            VerifoneFrame ramka;
            ramka = new VerifoneFrame(MessageID.ecr_hello, "0", "", "", "", "");
            ramka = PortSendRead(ramka);
            if (ramka.Parametry[0] != "0")
            {
                throw new Exception("DIAGNOSTIC=" + ramka.Parametry[0]);
            }
            return ramka;
        }
    }
}
