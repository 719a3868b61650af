/*
 * Drives a card payment terminal over TCP. Each message is pipe-separated text preceded by a
 * two-byte, high-byte-first length, and no acknowledgement bytes are exchanged. DoPayment
 * exchanges a hello, writes a start frame and polls the socket. Display requests go to a worker
 * thread that raises MessageShown and writes the user's reply, wait frames stretch the deadline,
 * and a finish frame returns the result. LastPaymentResult fetches the last transaction in one
 * write-read exchange. PortInit creates and connects a new TcpClient and must run before any
 * exchange, since Connected reads false until then.
 */
using POS.BaseClasses;
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace POS.FirstData.ECR_POS_4_33
{
    public class Terminal_OLD : TerminalPlatniczy
    {
        /// <summary>
        /// Frames are read in this buffer and built in one of the same size, so a request or a single
        /// read chunk longer than this does not fit.
        /// </summary>
        private const int BUFFER_LENGHT = 1024;
        private const byte SEPARATOR = 0x7C;
        private const byte STX = 0x02;
        private const byte ETX = 0x03;

        private Encoding _encoding;
        private TcpClient _client;
        private IPEndPoint _remoteEndPoint;
        protected static TerminalConnectionInfo _defaultConnectionInfo = new TerminalConnectionInfo(8282);

        /// <summary>
        /// Receive buffer used by PortRead only; PortWrite builds each outgoing frame in its own
        /// new array.
        /// </summary>
        byte[] _buffer;


        /// <summary>
        /// Set during PortInit and PortSendRead; PortSendRead clears it in a finally block even
        /// when the exchange throws.
        /// </summary>
        private bool _busy;
        public bool Zajety { get { return _busy; } }

        /// <summary>
        /// Mirrors the TcpClient state as of its last socket operation; DoPayment refuses to start
        /// while it is false, and subclasses may override it.
        /// </summary>
        public virtual bool Connected
        {
            get { return _client.Connected; }
        }

        protected Terminal_OLD()
        {
            _buffer = new Byte[BUFFER_LENGHT];
            _encoding = Encoding.ASCII;
        }

        /// <summary>
        /// Only records the endpoint; PortInit replaces the client created here with a connected
        /// one.
        /// </summary>
        public Terminal_OLD(IPAddress adress, Int16 port):this()
        {
            _client = new TcpClient();
            _remoteEndPoint = new IPEndPoint(adress, port);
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

        public override string Name { get { return "Teminal POLCARD v4.33"; } }

        public override bool SupportUserIntercomunication { get { return true; } }

        /// <summary>
        /// Each call replaces _client with a new connected instance, so PortClose followed by
        /// PortInit yields a fresh socket. The 15000 ms receive timeout bounds every blocking Read
        /// in PortRead.
        /// </summary>
        public override void PortInit()
        {
            _busy = true;
            _client = new TcpClient();
            _client.ReceiveTimeout = 15000;
            _client.Connect(_remoteEndPoint);
            _busy = false;
        }
        public override void PortClose()
        {
            _client.Close();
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

                VerifoneFrame response = ecr_hello();
            }
            catch (Exception exc)
            {
                // Hello failures, including a non-zero diagnostic or a pos_error reply, are
                // rethrown wrapped in a plain Exception.
                throw new Exception("Błąd", exc);
            }
        }


        public override DoPaymentResult DoPayment(decimal amount)
        {
            return DoPayment(amount, Decimal.Zero, Decimal.Zero, Decimal.Zero, Decimal.Zero);
        }

        /// <summary>
        /// Metoda wykonuje transakcje płatniczą
        /// </summary>
        /// <returns>Wynik z metody LastPaymentResult</returns>
        public DoPaymentResult DoPayment(decimal transaction_amount, decimal cashBack_amount, decimal tip_amount, decimal surcharge_amount, decimal foreign_amount)
        {
            // Stays null and is returned when the deadline passes without a finish frame.
            DoPaymentResult returnValue = null;

            if (!Connected)
            {
                // Refuses to start with an empty-message exception until PortInit has connected
                // the client.
                throw new Exception("");
            }

            

            try
            {
                //Wymuszenie w terminalu pokazania napisu [Oczekiwanie na dane] 
                VerifoneFrame send_f = ecr_hello(); //Hallo!
                //Wyślij dane do transkacji                
                send_f = new VerifoneFrame(MessageID.ecr_start, cashBack_amount == Decimal.Zero ? "00" : "09", GetString(transaction_amount, 12), GetString(cashBack_amount, 12), "", "", "", "", "", "", "");
                // Type 00, or 09 with cashback, followed by both amounts as 12-digit hundredths;
                // nothing is read back before polling starts.
                PortWrite(send_f);

                //Odebranie wiadomości zwrotnych
                VerifoneFrame response;
                DateTime repeatDelay = DateTime.Now.AddMilliseconds(3000);
                // At most one message worker exists; a new display request or a stop-display frame
                // aborts the previous one.
                Thread bw_userMassage=null;
                while (repeatDelay > DateTime.Now)
                {
                    if (IsDataAvalible)
                    {
                        // Blocks until the whole announced frame has arrived, and throws a
                        // TerminalException for an error frame.
                        response = PortRead();
                        switch (response.ID)
                        {
                            case MessageID.pinpad_stop_display :
                                if (bw_userMassage != null && bw_userMassage.IsAlive)
                                {
                                    bw_userMassage.Abort();
                                }
                                break;

                            case MessageID.pinpad_display:
                                //0 : Tekst do wyświetlenia ACK
                                if (response.Parametry[2] == "0" || response.Parametry[2] == "2")
                                {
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

                                        bw_userMassage = new Thread(new ParameterizedThreadStart(bw_user_message_DoWork));
                                        bw_userMassage.Start(response);
                                    }
                                }
                                break;

                            case MessageID.pinpad_wait :
                                // Each wait frame resets the deadline to now plus its first
                                // parameter in seconds; a non-numeric value throws
                                // FormatException.
                                repeatDelay = DateTime.Now.AddSeconds(Int32.Parse(response.Parametry[0]));
                                break;

                            // Parameter 2 is the status and becomes both result codes; parameter
                            // 4, if present, is parsed as TLV tags; the frame itself is kept as
                            // the raw response.
                            case MessageID.pos_finish :
                                int wynik = 0;
                                if (!Int32.TryParse(response.Parametry[2], out wynik))
                                {
                                    throw new Exception();
                                }
                                //0 - Status transakcji 0 – transakcja OK. NACK autoryzacja odrzucona.
                                return new DoPaymentResult(wynik, wynik == 0 ? 0 : wynik, String.IsNullOrEmpty(response.Parametry[4]) ? null : TLVTag.Parse(response.Parametry[4]).ToArray(), (object)response);
                        }
                    }
                    //powtarzaj
                    Thread.Sleep(100);
                }
            }
            catch (Exception exc)
            {
                // Tries to reconnect when the client is no longer connected; any error from that
                // attempt is swallowed.
                if (!Connected)
                {
                    try
                    {
                        PortInit();
                    }
                    catch { }
                }
                // PortRead throws a TerminalException with the pos_error name for error frames;
                // that case gets a full close and reconnect before the rethrow.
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
            // Sends a frame with no parameters and reads one reply. Only a pos_last_transaction
            // reply produces a result, built as in DoPayment; any other reply ID gives null.
            VerifoneFrame send_f = new VerifoneFrame(MessageID.ecr_get_last_transaction);
            VerifoneFrame response = PortSendRead(send_f);

            if (response.ID == MessageID.pos_last_transaction)
            {
                int wynik = 0;
                if (!Int32.TryParse(response.Parametry[2], out wynik))
                {
                    throw new Exception();
                }
                //0 - Status transakcji 0 – transakcja OK. NACK autoryzacja odrzucona.
                return new DoPaymentResult(wynik, wynik == 0 ? 0 : wynik, String.IsNullOrEmpty(response.Parametry[4]) ? null : TLVTag.Parse(response.Parametry[4]).ToArray(), (object)response);
            }
            return null;
        }

        public override bool CloseDay()
        {
            throw new NotSupportedException();
        }


        /// <summary>
        /// Runs on the worker started by DoPayment. Parameter 3 selects the prompt type and
        /// parameter 1 the text, and the handler runs synchronously. A non-null Result is sent as
        /// type padded to two digits, length padded to three and text, e.g. type 4 with 1234 gives
        /// 04, 004 and 1234. No answer is read back.
        /// </summary>
        private void bw_user_message_DoWork(object obj)
        {
            if (MessageShown != null)
            {
                VerifoneFrame message = obj as VerifoneFrame;
                TerminalUserMessageType msgType = TerminalUserMessageType.Info; //0 : Tekst do wyświetlenia ACK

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


                TerminalUserMessageEventArgs args = new TerminalUserMessageEventArgs(msgType, message.Parametry[1], (object)message);
                MessageShown(this, args);

                if (args.Result != null)
                {
                    string userMessageResult = args.Result.ToString();
                    PortWrite(new VerifoneFrame(MessageID.ecr_display,
                                                message.Parametry[3].PadLeft(2, '0'),
                                                userMessageResult.Length.ToString().PadLeft(3, '0'),
                                                userMessageResult));
                }
            }
        }

        /// <summary>
        /// Metoda ustala opis kodu autoryzacji z banku
        /// </summary>
        public override string GetMessageForAutorizationResult(int code)
        {
            // Codes 4400 to 4403 and 4407 to 4411 include the number in the text, and unknown
            // codes show it in brackets as well.
            switch (code)
            {
                case 0: return "Transakcja zaokceptowana";
                case 1000: return "Transakcja odrzucona";
                case 4400:
                case 4401:
                case 4402:
                case 4403:
                case 4407:
                case 4408:
                case 4409:
                case 4410:
                case 4411: return "Transakcja nie powiodła się [" + code + "]";
                case 4500: return "Nieznana karta";
                case 4501: return "Błąd chipu karty";
                case 4502: return "Karta przeterminowana";
                case 4600:
                case 4601: return "Preautoryzacja";

                default: return "Nieznany kod autoryzacji [" + code + "]";
            }
        }


        /// <summary>
        /// Counts bytes already received on the socket; a true result does not guarantee a full
        /// frame, but PortRead then blocks until it is complete.
        /// </summary>
        public virtual bool IsDataAvalible
        {
            get
            {
                return _client.Available > 0;
            }
        }




        /// <summary>
        /// One write followed by one read, with no resend.
        /// </summary>
        private VerifoneFrame PortSendRead(VerifoneFrame ramka)
        {
            _busy = true;
            try
            {

                PortWrite(ramka);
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
        protected virtual void PortWrite(VerifoneFrame ramka)
        {
            // The prefix is request.Length cast to Int16, with BitConverter's byte 1 written
            // first, which is the high byte on little-endian platforms, e.g. 300 characters give
            // 0x01 0x2C. Under ASCII the character count equals the byte count.
            byte[] buffer = new byte[BUFFER_LENGHT];
            int index = 0;
            int dataLenght = 0;
            string request = ramka.ToString();
            byte[] bytesToSend = BitConverter.GetBytes((Int16)(request.Length));
            buffer[index++] = bytesToSend[1];
            buffer[index++] = bytesToSend[0];
            index += _encoding.GetBytes(request, 0, request.Length, buffer, index);
            dataLenght = index;

            if (WriteEvent != null)
            {
                // Subscribers see only the text; offset 2 skips the length prefix.
                WriteEvent(this, new TerminalReadWriteEventArgs(_encoding.GetString(buffer, 2, dataLenght - 2)));
            }
            _client.GetStream().Write(buffer, 0, dataLenght);
        }

        /// <summary>
        /// Metoda pobiera paczke danych z terminala.
        /// Używając protokołu VeryFone.
        /// </summary>
        /// <returns></returns>
        protected virtual VerifoneFrame PortRead()
        {
            VerifoneFrame returnValue = null;
            ClearBuffer();

            // One Read call must return both length bytes; fewer, including 0 on a closed
            // connection, is reported as no response.
            int readLenght = _client.GetStream().Read(_buffer, 0, 2);
            string response = "";
            int remaining = 0;

            if (readLenght >= 2)
            {
                // The length prefix gives the number of bytes that follow, high byte first.
                remaining = (_buffer[0] << 8) | _buffer[1];
            }
            else
            {
                throw new TerminalException(TerminalExceptionType.NoResponse);
            }

            // Further chunks are read until the announced length is complete, so a following
            // frame stays on the socket.
            while (remaining > 0)
            {
                // Each chunk is capped at the remaining count and the buffer size, e.g. 1500
                // remaining reads at most 1024 and then 476. A zero-length read means the
                // connection ended mid-frame.
                readLenght = _client.GetStream().Read(_buffer, 0, Math.Min(remaining, BUFFER_LENGHT));
                if (readLenght <= 0)
                {
                    throw new TerminalException(TerminalExceptionType.NoResponse);
                }
                response += _encoding.GetString(_buffer, 0, readLenght);
                remaining -= readLenght;
            }

            if (ReadEvent != null)
            {
                ReadEvent(this, new TerminalReadWriteEventArgs(response));
            }

            // The text is parsed as received, since TCP frames carry no STX, ETX or check byte.
            returnValue = VerifoneFrame.Parse(response);
            switch (returnValue.ID)
            {
                case MessageID.pos_error:
                    {
                        MessageID wynik = MessageID.pos_error;
                        throw new TerminalException(wynik.ToString());
                    }
            }

            return returnValue;
        }

        /// <summary>
        /// Zeroes the whole receive buffer before each read.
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
        /// With a length the amount becomes zero-padded hundredths, e.g. 7 at length 12 gives
        /// 000000000700; without one it uses N2 with the current culture.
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
        /// Sends a hello frame with parameter 0 and four empty fields. The reply's first parameter
        /// is a diagnostic code, and any value but 0 throws with it in the message.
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



    }//endClass Terminal_OLD   
}
