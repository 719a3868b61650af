/*
 * Drives a card payment terminal over a serial port using pipe-separated text frames. Each frame
 * is wrapped in STX and ETX, followed by an XOR check byte, and acknowledged with single bytes.
 * DoPayment first exchanges a hello frame through ecr_hello and PortSendRead, then writes a start
 * frame and polls the port. Display requests go to a worker thread that raises MessageShown and
 * may write a reply, wait frames extend the polling deadline, and a finish frame ends the payment
 * with its result. PortWrite, PortRead, readACK, writeACK and writeEOT all reuse one 1024-byte
 * buffer, and _portLock keeps the polling loop's reads apart from the worker's reply. PortInit
 * must run before any exchange to configure and open the port.
 */
using POS.BaseClasses;
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;

namespace POS.FirstData.ECR_POS_4_33
{
    public class Terminal_COM_OLD : TerminalPlatniczy
    {
        /// <summary>
        /// A frame whose STX, text, ETX and check byte together exceed 1024 bytes does not fit in
        /// the shared buffer, and PortRead takes at most this many bytes per chunk.
        /// </summary>
        private const int BUFFER_LENGHT = 1024;
        private const byte SEPARATOR = 0x7C;
        private const byte STX = 0x02;
        private const byte ETX = 0x03;
        private const byte EOT = 0x04;
        private const byte ACK = 0x06;
        private const byte DLE = 0x10;
        private const byte NAK = 0x15;

        private Encoding _encoding;
        private SerialPort _port;
        /// <summary>
        /// Static, so every instance of this class returns the same connection info object from
        /// DefaultConnectionInfo.
        /// </summary>
        protected static TerminalConnectionInfo _defaultConnectionInfo = new TerminalConnectionInfo(TerminalConnectionInfo.ConnectionType.COM);

        /// <summary>
        /// Every reader and writer clears this buffer with ClearBuffer before use, so its contents
        /// are only valid until the next port operation.
        /// </summary>
        byte[] _buffer;
        /// <summary>
        /// Taken by the DoPayment polling loop while it checks for and reads a frame, and by
        /// bw_user_message_DoWork while it writes a reply and waits for its ACK, so the two threads
        /// do not interleave bytes on the port.
        /// </summary>
        private readonly object _portLock = new object();

        /// <summary>
        /// Set during PortInit and PortSendRead; PortSendRead clears it in a finally block, so it
        /// resets even when the exchange throws.
        /// </summary>
        private bool _busy;
        public bool Zajety { get { return _busy; } }

        public bool Connected
        {
            get { return true; }
        }

        /// <summary>
        /// Allocates the shared buffer and fixes ASCII text encoding; the public constructor chains
        /// here, so every instance has both before a port is attached.
        /// </summary>
        private Terminal_COM_OLD()
        {
            _buffer = new Byte[BUFFER_LENGHT];
            _encoding = Encoding.ASCII;
        }

        /// <summary>
        /// The port is only stored here; PortInit sets it up and opens it.
        /// </summary>
        public Terminal_COM_OLD(SerialPort port) : this()
        {
            _port = port;
        }

        public override TerminalConnectionInfo DefaultConnectionInfo { get { return _defaultConnectionInfo; } }


        /// <summary>
        /// Zdarzenie
        /// Wysłanie danch do terminala
        /// </summary>
        public override event TerminalReadWriteEventHandler WriteEvent;

        /// <summary>
        /// Zdarzenie
        /// Pobranie danch od terminala
        /// </summary>
        public override event TerminalReadWriteEventHandler ReadEvent;

        /// <summary>
        /// Zdarzenie do zczytywanie i wyswietlania wiadomosci transkacyjnych
        /// </summary>
        public override event TerminalUserMessageEventHandler MessageShown;

        public override string Name { get { return "Teminal VeriFone VX520"; } }

        public override bool SupportUserIntercomunication { get { return true; } }

        /// <summary>
        /// The 3000 ms read timeout bounds every blocking ReadByte in readACK and PortRead, which
        /// then throws TimeoutException.
        /// </summary>
        public override void PortInit()
        {
            _busy = true;
            _port.BaudRate = 19200;
            _port.ReadTimeout = 3000;
            _port.Open();

            _busy = false;
        }
        public override void PortClose()
        {
            _port.Close();
        }

        /// <summary>
        /// Ping do terminala
        /// </summary>
        /// <exception cref="System.Exception">
        /// Gdy nie można łączyć się z terminalem
        /// </exception>
        public override void Ping()
        {
            try
            {

                // Any failure of the hello exchange, such as a missing ACK, a read timeout or a
                // non-zero diagnostic code, is rethrown wrapped in a TerminalException.
                VerifoneFrame response = ecr_hello();
            }
            catch (Exception exc)
            {
                throw new TerminalException("Błąd", exc);
            }
        }


        public override DoPaymentResult DoPayment(decimal amount)
        {
            // Zero cashback selects transaction type 00 in the start frame; the tip, surcharge and
            // foreign amounts are not placed into the frame by the overload.
            return DoPayment(amount, Decimal.Zero, Decimal.Zero, Decimal.Zero, Decimal.Zero);
        }

        /// <summary>
        /// Metoda wykonuje transakcje płatniczą
        /// </summary>
        /// <returns>Wynik z metody LastPaymentResult</returns>
        public DoPaymentResult DoPayment(decimal transaction_amount, decimal cashBack_amount, decimal tip_amount, decimal surcharge_amount, decimal foreign_amount)
        {
            // Stays null and is returned when the polling deadline passes without a finish frame.
            DoPaymentResult returnValue = null;

            if (!Connected)
            {
                throw new Exception("");
            }

            VerifoneFrame send_f;
            VerifoneFrame response;

            try
            {
                // Throws unless the terminal answers the hello with diagnostic 0, so no start
                // frame is sent to a terminal that reports a problem.
                ecr_hello();

                Thread.Sleep(100);
                //Wyślij dane do transkacji                
                send_f = new VerifoneFrame(MessageID.ecr_start, cashBack_amount == Decimal.Zero ? "00" : "09", GetString(transaction_amount, 12), GetString(cashBack_amount, 12), "", "", "", "", "", "", "");
                // The start frame holds type 00, or 09 when cashback is non-zero, then both
                // amounts as 12-digit hundredths, e.g. 12.34 becomes 000000001234, followed by
                // seven empty fields.
                PortWrite(send_f);

                // The start frame is sent only once: one missing or wrong acknowledgement byte
                // aborts the payment, while a read timeout propagates as TimeoutException.
                if (!readACK())
                {
                    throw new Exception("Brak ACK");
                }

                //Odebranie wiadomości zwrotnych
                DateTime repeatDelay = DateTime.Now.AddMilliseconds(3000);
                // Holds at most one message worker; a new display request or a stop-display frame
                // aborts the previous worker first.
                Thread bw_userMassage = null;
                // Polls every 100 ms until the deadline, which is three seconds after the start
                // frame's ACK unless a wait frame moves it.
                while (repeatDelay > DateTime.Now)
                {
                    response = null;
                    // The availability check and the read happen under the lock so the worker
                    // cannot write between them; the frame is then handled outside the lock.
                    lock (_portLock)
                    {
                        if (IsDataAvalible)
                        {
                            // PortRead also acknowledges the frame, or answers an error frame with
                            // DLE EOT and throws.
                            response = PortRead();
                        }
                    }
                    if (response != null)
                    {
                        switch (response.ID)
                        {
                            case MessageID.pinpad_stop_display:
                                if (bw_userMassage != null && bw_userMassage.IsAlive)
                                {
                                    bw_userMassage.Abort();
                                }
                                break;

                            case MessageID.pinpad_display:
                                //0 : Tekst do wyświetlenia ACK
                                if (response.Parametry[2] == "0" || response.Parametry[2] == "2")
                                {
                                    // Without a MessageShown subscriber no worker starts, so the
                                    // display request gets no reply from this side.
                                    if (MessageShown != null)
                                    {
                                        if (bw_userMassage != null)
                                        {
                                            if (bw_userMassage.IsAlive)
                                            {
                                                bw_userMassage.Abort();
                                            }
                                            bw_userMassage = null;
                                        }

                                        // The frame is passed as the thread argument, so the
                                        // user's answer is collected while the loop keeps reading.
                                        bw_userMassage = new Thread(new ParameterizedThreadStart(bw_user_message_DoWork));
                                        bw_userMassage.Start(response);
                                    }
                                }
                                break;

                            case MessageID.pinpad_wait :
                                // Each wait frame resets the deadline to now plus its first
                                // parameter in seconds, e.g. 30 allows thirty more seconds of
                                // polling; a non-numeric value throws FormatException out of
                                // DoPayment.
                                repeatDelay = DateTime.Now.AddSeconds(Int32.Parse(response.Parametry[0]));
                                break;

                            // The status in parameter 2 becomes both result codes, since wynik ==
                            // 0 ? 0 : wynik is always wynik. Parameter 4, when not empty, is
                            // parsed as TLV tags, and the whole frame is kept as the raw response.
                            case MessageID.pos_finish :
                                int wynik = 0;
                                if (!Int32.TryParse(response.Parametry[2], out wynik))
                                {
                                    throw new TerminalException();
                                }
                                //0 - Status transakcji 0 – transakcja OK. NACK autoryzacja odrzucona.
                                return new DoPaymentResult(wynik, wynik == 0 ? 0 : wynik, String.IsNullOrEmpty(response.Parametry[4]) ? null : TLVTag.Parse(response.Parametry[4]).ToArray(), (object)response);
                        }
                    }
                    Thread.Sleep(100);
                    //powtarzaj
                }
            }
            catch (Exception exc)
            {
                // Tries to reopen the port when not connected; errors from that attempt are
                // swallowed so the original exception still reaches the caller.
                if (!Connected)
                {
                    try
                    {
                        PortInit();
                    }
                    catch { }
                }
                // A TerminalException whose message is the pos_error name causes the port to be
                // closed and reopened before the rethrow.
                if (exc is TerminalException)
                {
                    if (exc.Message == MessageID.pos_error.ToString())
                    {
                        try
                        {
                            PortClose();
                            PortInit();
                        }
                        catch { }
                    }
                }
                throw exc;
            }

            return returnValue;
        }

        /// <summary>
        /// Metoda pobiera wynik ostatniej transakcji płatniczej
        /// </summary>
        /// <returns>Wynik z metody LastPaymentResult</returns>
        public override DoPaymentResult LastPaymentResult()
        {
            // Last transaction queries are not available over this link; callers must handle
            // NotSupportedException.
            throw new NotSupportedException();
        }

        public override bool CloseDay()
        {
            // Day closing is not available over this link either.
            throw new NotSupportedException();
        }


        /// <summary>
        /// The reply must be ACKed. A missing ACK is caught on this background thread, since DoPayment
        /// cannot catch it.
        /// </summary>
        private void bw_user_message_DoWork(object obj)
        {
            if (MessageShown != null)
            {
                VerifoneFrame message = obj as VerifoneFrame;
                TerminalUserMessageType msgType = TerminalUserMessageType.Info; //0 : Tekst do wyświetlenia ACK

                // Parameter 3 selects the prompt type; codes 0 to 6 each map to one type, and any
                // other value keeps Info.
                switch (message.Parametry[3])
                {
                    case "0":
                        {
                            msgType = TerminalUserMessageType.Info;
                        }
                        break;
                    case "1":
                        {
                            msgType = TerminalUserMessageType.YesNo;
                        }
                        break;
                    case "2":
                        {
                            msgType = TerminalUserMessageType.Amount;
                        }
                        break;
                    case "3":
                        {
                            msgType = TerminalUserMessageType.CommercialCode;
                        }
                        break;
                    case "4":
                        {
                            msgType = TerminalUserMessageType.AutorizationCode;
                        }
                        break;
                    case "5":
                        {
                            msgType = TerminalUserMessageType.ChoseOption;
                        }
                        break;
                    case "6":
                        {
                            msgType = TerminalUserMessageType.ChoseProfile;
                        }
                        break;
                }


                // Parameter 1 is the prompt text. The handler runs synchronously on this worker,
                // so a reply is written only after it returns.
                TerminalUserMessageEventArgs args = new TerminalUserMessageEventArgs(msgType, message.Parametry[1], (object)message);
                MessageShown(this, args);

                // A null Result means the handler gives no answer, and nothing is sent back.
                if (args.Result != null)
                {
                    string userMessageResult = args.Result.ToString();
                    try
                    {
                        lock (_portLock)
                        {
                            // The reply holds the prompt type padded to two digits, the reply
                            // length padded to three and the text, e.g. type 2 and reply 1500 give
                            // fields 02, 004 and 1500.
                            PortWrite(new VerifoneFrame(MessageID.ecr_display,
                                                        message.Parametry[3].PadLeft(2, '0'),
                                                        userMessageResult.Length.ToString().PadLeft(3, '0'),
                                                        userMessageResult));
                            if (!readACK())
                            {
                                throw new Exception("Brak ACK");
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Brak potwierdzenia; płatność dalej czeka na wynik z terminala.
                    }
                }
            }
        }

        /// <summary>
        /// Metoda ustala opis kodu autoryzacji z banku
        /// </summary>
        public override string GetMessageForAutorizationResult(int code)
        {
            // Maps authorisation codes to Polish descriptions. Codes 4400 to 4403 and 4407 include
            // the number; any unlisted code gets the generic text without it.
            switch (code)
            {
                case 0: return "Transakcja zaokceptowana";
                case 1000: return "Transakcja odrzucona";
                case 4400:
                case 4401:
                case 4402:
                case 4403:
                case 4407: return "Transakcja nie powiodła się [" + code + "]";
                case 4500: return "Nieznana karta";
                case 4501: return "Błąd chipu karty";
                case 4502: return "Karta przeterminowana";
                case 4600:
                case 4601: return "Preautoryzacja";

                default: return "Nieznany kod autoryzacji";
            }
        }



        /// <summary>
        /// True as soon as any byte waits in the serial input buffer, not only when a complete
        /// frame has arrived.
        /// </summary>
        public bool IsDataAvalible
        {
            get
            { return _port.BytesToRead > 0; }
        }


        /// <summary>
        /// Resends the frame while readACK returns false. Because odebranynak starts at 3, the
        /// frame goes out up to four times before Brak ACK is thrown. A timeout inside readACK is
        /// not retried. After an ACK, PortRead reads and acknowledges the reply.
        /// </summary>
        private VerifoneFrame PortSendRead(VerifoneFrame ramka)
        {
            _busy = true;
            try
            {
                //Wyślij i odbierz
                int odebranynak = 3;
                while (true)
                {
                    PortWrite(ramka);
                    if (!readACK())
                    {
                        if (odebranynak != 0)
                        {
                            odebranynak--;
                        }
                        else
                        {
                            throw new Exception("Brak ACK");
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                return PortRead();

            }
            finally
            {
                _busy = false;
            }
        }

        /// <summary>
        /// Metoda wysyła paczke danych do terminala.
        /// Używając protokołu VeryFone.
        /// </summary>
        protected void PortWrite(VerifoneFrame ramka)
        {
            // Both port buffers are emptied before each frame, so unread incoming bytes are
            // dropped and the next readACK sees only the answer to this frame.
            _port.DiscardInBuffer();
            _port.DiscardOutBuffer();

            ClearBuffer();
            int index = 0;
            int dataLenght = 0;
            string request = ramka.ToString();

            // Layout: STX, the ASCII text, ETX, then an XOR of every byte after STX through ETX.
            // For a 10-character request the frame is 13 bytes: text at 1 to 10, ETX at 11, check
            // byte at 12 covering indexes 1 to 11.
            _buffer[index++] = STX;
            index += _encoding.GetBytes(request, 0, request.Length, _buffer, index);
            _buffer[index++] = ETX;
            _buffer[index++] = CRC(_buffer, 1, index - 1);
            dataLenght = index;

            // Subscribers receive the whole frame, control bytes included, decoded as ASCII.
            if (WriteEvent != null)
            {
                WriteEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(_buffer, 0, dataLenght)));
            }
            _port.Write(_buffer, 0, dataLenght);
        }


        /// <summary>
        /// Reads exactly one byte and treats only ACK as success. A timeout is rethrown as a new
        /// TimeoutException, and any other read error returns false so PortSendRead can resend.
        /// </summary>
        private bool readACK()
        {
            try
            {
                ClearBuffer();
                _buffer[0] = (byte)_port.ReadByte();
                if (ReadEvent != null)
                {
                    ReadEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(_buffer, 0, 1)));
                }
                return _buffer[0] == ACK;
            }
            catch (System.TimeoutException)
            {
                throw new System.TimeoutException("Brak potwierdzenia");
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// After ACK is sent, bytes already waiting are read in one call and only reported through
        /// ReadEvent; they are not parsed.
        /// </summary>
        private void writeACK()
        {
            ClearBuffer();
            _buffer[0] = ACK;
            int dataLenght = 1;
            if (WriteEvent != null)
            {
                WriteEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(_buffer, 0, dataLenght)));
            }
            _port.Write(_buffer, 0, dataLenght);
            if (_port.BytesToRead > 0)
            {
                ClearBuffer();
                dataLenght = 0;
                dataLenght += _port.Read(_buffer, dataLenght, BUFFER_LENGHT - dataLenght);
                if (ReadEvent != null)
                {
                    ReadEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(_buffer, 0, dataLenght)));
                }
            }
        }

        /// <summary>
        /// Sends DLE then EOT; PortRead uses this instead of an ACK when it receives an error
        /// frame.
        /// </summary>
        private void writeEOT()
        {
            ClearBuffer();
            _buffer[0] = DLE;
            _buffer[1] = EOT;
            if (WriteEvent != null)
            {
                WriteEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(_buffer, 0, 2)));
            }
            _port.Write(_buffer, 0, 2);
        }
        /// <summary>
        /// Static, so one array is shared by all instances.
        /// </summary>
        static byte[] _readunreded = new byte[BUFFER_LENGHT];
        /// <summary>
        /// Zeroes the static array and reads the currently waiting bytes into it. Each call returns
        /// the same array, so a later call overwrites what an earlier caller holds, and positions
        /// past the bytes read stay zero.
        /// </summary>
        public byte[] readunreded
        {
            get
            {

                int index = 0;
                while (index < BUFFER_LENGHT)
                {
                    _readunreded[index++] = 0x00;
                }

                _port.Read(_readunreded, 0, _port.BytesToRead);
                return _readunreded;
            }
        }

        /// <summary>
        /// Metoda pobiera paczke danych z terminala.
        /// Używając protokołu VeryFone.
        /// </summary>
        /// <returns></returns>
        protected VerifoneFrame PortRead()
        {
            // Blocks for the first byte up to the read timeout, then keeps reading in 100 ms steps
            // until the port stays empty, so a frame counts as complete after a 100 ms gap.
            VerifoneFrame returnValue = null;
            ClearBuffer();

            int readLenght = 1;
            _buffer[0] = (byte)_port.ReadByte();

            string response = _encoding.GetString(_buffer, 0, readLenght);
            Thread.Sleep(100);

            while (_port.BytesToRead > 0)
            {
                readLenght = _port.Read(_buffer, 0, BUFFER_LENGHT);
                response += _encoding.GetString(_buffer, 0, readLenght);
                Thread.Sleep(100);
            }

            if (ReadEvent != null)
            {
                ReadEvent(this, new TerminalReadWriteEventArgs(response));
            }

            // Fewer than three characters cannot hold STX, ETX and the check byte and count as no
            // response. Otherwise one leading and two trailing characters are removed, e.g. 10
            // received characters leave 7 for VerifoneFrame.Parse.
            if (response.Length >= 3)
            {
                returnValue = VerifoneFrame.Parse(response.Substring(1, response.Length - 3));
                switch (returnValue.ID)
                {
                    // An error frame is answered with DLE EOT instead of ACK and surfaces as an
                    // Exception whose message is the pos_error name.
                    case MessageID.pos_error:
                        {
                            writeEOT();
                            MessageID wynik = MessageID.pos_error;
                            throw new Exception(wynik.ToString());
                        }
                }

                // Every other frame is acknowledged before it is returned.
                writeACK();
            }
            else
            {
                throw new Exception("Brak odpowiedzi");
            }

            return returnValue;
        }

        /// <summary>
        /// Zeroes all 1024 bytes, not only those the last frame used.
        /// </summary>
        private void ClearBuffer()
        {
            int index = 0;
            while (index < BUFFER_LENGHT)
            {
                _buffer[index++] = 0x00;
            }
        }

        /// <summary>
        /// With a length, the amount is scaled to hundredths, rounded by F0 and left-padded with
        /// zeros, e.g. 12.5 at length 12 gives 000000001250; longer numbers are not cut. Without a
        /// length, N2 formats two decimals with the current culture's separators.
        /// </summary>
        private string GetString(decimal val, int lenght = -1)
        {
            if (lenght >= 0)
            {
                return (val * 100).ToString("F0").PadLeft(lenght, '0');
            }
            else
            {
                return val.ToString("N2");
            }
        }

        /// <summary>
        /// XORs bytes from start_index up to but not including end_index; an empty range gives 0.
        /// </summary>
        private byte CRC(byte[] message, int start_index, int end_index)
        {
            byte sum = 0x00;
            for (; start_index < end_index; start_index++)
            {
                sum = (byte)(sum ^ message[start_index]);
            }
            return sum;
        }


        /// <summary>
        /// The reply's first parameter is a diagnostic code. Any value other than 0 throws with
        /// that code in the message, e.g. DIAGNOSTIC=3.
        /// </summary>
        protected VerifoneFrame ecr_hello()
        {
            VerifoneFrame ret = new VerifoneFrame(MessageID.ecr_hello, "0", "", "", "", "");

            ret = PortSendRead(ret);
            if (ret.Parametry[0] != "0")
            {
                throw new Exception("DIAGNOSTIC=" + ret.Parametry[0]);
            }
            return ret;
        }


    }
}
