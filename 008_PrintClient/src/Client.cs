/*
 * Sends printer commands to a print server over TCP. Each command method fills a TcpFrame with a
 * frame type, positional string parameters and the shared Msg text. ProcessFrame serializes that
 * frame to XML, sends it on a new connection and reads back the XML reply. An ERROR or
 * DRUKARKA_ZAJETA reply becomes a PrinterOperationException, which keeps both frames and uses the
 * reply's Msg as its message. Instance is only available after Initialize has stored the server
 * address and port, and no connection is kept between calls.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Text;
using PrintClient.Receipt;

namespace PrintClient
{
    /// <summary>
    /// Objekt odpowiedzialny za polaczenie sie z serwerem oraz 
    /// wysylanie komend i odbieranie odpowiedzi.
    /// </summary>
    public class Client : IPrinter
    {
        /// <summary>
        /// Throws until Initialize has run; a later Initialize replaces the instance, so references
        /// taken earlier keep the old endpoint.
        /// </summary>
        public static Client Instance
        {
            get 
            {
                if (m_instance == null)
                {
                    throw new Exception("Client: Singleton niezainicjowany!!!");
                }
                return m_instance; 
            }
        }

        private String m_msg = "";
        public String Msg
        {
            get { return m_msg; }
            // Only an assignment made while the text is still "" takes effect; once it holds
            // anything else, later values are ignored. Assigning null also locks it, since null is
            // not equal to "". The stored text goes into the Msg of every outgoing frame.
            set
            {
                if (m_msg == "")
                {
                    m_msg = value;
                }
            }
        }

        private static Client m_instance = null;
        public static void Initialize(IPAddress addr, ushort port)
        {
            m_instance = new Client(addr, port);
        }

        private IPEndPoint m_endPoint;
        /// <summary>
        /// Only the endpoint is stored here; ProcessFrame opens a fresh connection to it for every
        /// command.
        /// </summary>
        public Client(IPAddress address, ushort port)
        {
            m_endPoint = new IPEndPoint(address, port);
        }

        private void Connect()
        {           
        }

        private void Disconnect()
        {
        }

        /// <summary>
        /// Funkcja wysyla buffor bajtow na serwer i zwraca odpowiedz
        /// </summary>
        /// <param name="sendFrame">Ramka do wyslania</param>
        /// <returns>ramka odebrana</returns>
        private TcpFrame ProcessFrame(TcpFrame sendFrame)
        {
            try
            {
                TcpFrame resFrame = new TcpFrame();

                // One TcpClient per call, disposed when the block ends even if a step throws; a
                // failed Connect raises SocketException, which reaches the caller.
                using(TcpClient client = new TcpClient())
                {
                     client.Connect(m_endPoint);
                    // Linger is disabled, so closing the socket returns without waiting for unsent
                    // data to drain.
                    client.LingerState = new LingerOption(false, 1);

                    byte[] producedBuffer = sendFrame.SerializeToXML();

                    using (NetworkStream networkStream = client.GetStream())
                    {

                        networkStream.Write(producedBuffer, 0, producedBuffer.Length);

                        // The reply is read in chunks until its closing tag has come or the
                        // server closes its side of the connection.
                        byte[] chunk = new byte[producedBuffer.Length + 1000];
                        using (MemoryStream reply = new MemoryStream())
                        {
                            int read;
                            // The tag test runs before each Read, so once the full reply is
                            // buffered no further Read is issued that would block until the server
                            // closes. The whole buffer is decoded again on every pass. Example: a
                            // 400-byte request gives a 1400-byte chunk, so a 3000-byte reply needs
                            // at least three reads.
                            while (Encoding.UTF8.GetString(reply.ToArray()).IndexOf("</TcpFrame>") < 0
                                && (read = networkStream.Read(chunk, 0, chunk.Length)) > 0)
                            {
                                reply.Write(chunk, 0, read);
                            }
                            producedBuffer = reply.ToArray();
                        }
                        // If the server closed before the closing tag arrived, the partial bytes
                        // are still handed to DeserializeFromXML.
                        resFrame = TcpFrame.DeserializeFromXML(producedBuffer);

                        client.Client.Shutdown(SocketShutdown.Both);

                        networkStream.Close();
                    }
                    client.Close();
                }
                // Procesuj blad
                if (resFrame.Typ == TcpFrameTyp.ERROR ||
                    resFrame.Typ == TcpFrameTyp.DRUKARKA_ZAJETA)
                {
                    // Both frames go into the exception, whose message is the reply's Msg; any
                    // other reply type is returned to the caller.
                    throw new PrinterOperationException(sendFrame, resFrame);
                }

                // Zwroc ramke odpowiedzi
                return resFrame;

            }
            catch (Exception ex)
            {
                throw ex;
            }            
        }

        #region IPrinter Members

        // funkcje dodatkowe

        public string ExecuteStringCommand(params string[] data)
        {
            // Each string in data becomes one FunctionParam, in the given order; the result is
            // taken from the reply's first parameter.
            TcpFrame frame = new TcpFrame();

            frame.Typ = TcpFrameTyp.COMMANDSTRING;
            foreach (string item in data)
            {
                frame.FunctionParam.Add(item);
            }
            frame.Msg = m_msg;

            return ProcessFrame(frame).FunctionParam[0];
        }

        //Polecenia standardowe

        public void DrukujParagon(Dokument paragon)
        {
            // The whole Dokument travels inside the frame; the reply is used only for the error
            // check in ProcessFrame.
            TcpFrame sendFrame = new TcpFrame();

            // cialo funkcji
            sendFrame.Typ = TcpFrameTyp.PARAGON;
            sendFrame.Dokument = paragon;
            sendFrame.Msg = m_msg;

            ProcessFrame(sendFrame);
        }

        public void DrukujParagon(Dokument paragon, decimal bilon, string liniaDodatkowa1, string liniaDodatkowa2, string liniaDodatkowa3)
        {

            // The extra values are written into the passed document itself, which is then sent by
            // the single-argument overload.
            paragon.Bilon = bilon;

            paragon.LiniaDodatkowa1 = liniaDodatkowa1;
            paragon.LiniaDodatkowa2 = liniaDodatkowa2;
            paragon.LiniaDodatkowa3 = liniaDodatkowa3;

            DrukujParagon(paragon);
        }

        public void DrukujParagon(Dokument paragon, PayMethod formaPlatnosci, string liniaDodatkowa1, string liniaDodatkowa2, string liniaDodatkowa3)
        {

            // Same as the previous overload, but it sets the payment method instead of the coin
            // amount.
            paragon.FormaPlatnosci = formaPlatnosci;

            paragon.LiniaDodatkowa1 = liniaDodatkowa1;
            paragon.LiniaDodatkowa2 = liniaDodatkowa2;
            paragon.LiniaDodatkowa3 = liniaDodatkowa3;
            DrukujParagon(paragon);
        }

        public void SzufladaOtworz()
        {
            TcpFrame sendFrame = new TcpFrame();
            // cialo funkcji
            sendFrame.Typ = TcpFrameTyp.SZUFLADA_OTWORZ;
            sendFrame.Msg = m_msg;
            
            ProcessFrame(sendFrame);
        }

        public void RaportDobowy(string kasa, string kasjer, DateTime? data)
        {

            TcpFrame sendFrame = new TcpFrame();
            // cialo funkcji
            sendFrame.Typ = TcpFrameTyp.RAPORT_DOBOWY5;
            sendFrame.Msg = m_msg;

            // Parameters are positional: kasa, kasjer, then the date.
            sendFrame.FunctionParam.Add(kasa);
            sendFrame.FunctionParam.Add(kasjer);

            // The date travels as the decimal string of DateTime.ToBinary, which keeps its Kind; a
            // missing date is sent as "0".
            sendFrame.FunctionParam.Add((data != null) ? data.Value.ToBinary().ToString() : "0");

            ProcessFrame(sendFrame);
        }

        public void RaportOkresowy(string kasa, string kasjer, DateTime data_od, DateTime data_do, ProtokolKomunikacyjny.RaportOkresowyTyp typ)
        {
            TcpFrame sendFrame = new TcpFrame();

            // cialo funkcji
            sendFrame.Typ = TcpFrameTyp.RAPORT_OKRESOWY8;
            sendFrame.Msg = m_msg;

            sendFrame.FunctionParam.Add(kasa);
            sendFrame.FunctionParam.Add(kasjer);

            sendFrame.FunctionParam.Add(data_od.ToBinary().ToString());
            sendFrame.FunctionParam.Add(data_do.ToBinary().ToString());
            // The report type is sent as its numeric value after a byte cast, e.g. an enum value
            // of 2 becomes "2".
            sendFrame.FunctionParam.Add(((byte)typ).ToString());

            ProcessFrame(sendFrame);
        }

        public void RaportKasowy(string kasa, string kasjer)
        {
            TcpFrame sendFrame = new TcpFrame();

            // cialo funkcji
            sendFrame.Typ = TcpFrameTyp.RAPORT_KASOWY;
            sendFrame.Msg = m_msg;

            sendFrame.FunctionParam.Add(kasa);
            sendFrame.FunctionParam.Add(kasjer);

            ProcessFrame(sendFrame);
        }

        public bool SupportFaktury
        {
            get { return true; }
        }

        public void DrukujFakture(Dokument faktura)
        {

            TcpFrame sendFrame = new TcpFrame();

            // cialo funkcji
            sendFrame.Typ = TcpFrameTyp.FAKTURA;
            sendFrame.Dokument = faktura;
            sendFrame.Msg = m_msg;

            ProcessFrame(sendFrame);
        }

        public void DrukujBilet(Dokument dok)
        {
            TcpFrame sendFrame = new TcpFrame();

            // cialo funkcji
            sendFrame.Typ = TcpFrameTyp.NIEFISKALNY;
            sendFrame.Dokument = dok;
            sendFrame.Msg = m_msg;

            ProcessFrame(sendFrame);
        }

        public void KasaWplata(decimal kwota, string kasa, string kasjer)
        {

            TcpFrame sendFrame = new TcpFrame();

            // cialo funkcji
            sendFrame.Typ = TcpFrameTyp.KASA_WPLATA;
            sendFrame.Msg = m_msg;

            // decimal.ToString uses the current culture, so the separator depends on it: 12.50
            // becomes "12,50" under a Polish culture.
            sendFrame.FunctionParam.Add(kwota.ToString());
            sendFrame.FunctionParam.Add(kasa);
            sendFrame.FunctionParam.Add(kasjer);
            

            ProcessFrame(sendFrame);
        }

        public void KasaWyplata(decimal kwota, string kasa, string kasjer)
        {
            TcpFrame sendFrame = new TcpFrame();
            // cialo funkcji
            sendFrame.Typ = TcpFrameTyp.KASA_WYPLATA;
            sendFrame.Msg = m_msg;

            sendFrame.FunctionParam.Add(kwota.ToString());
            sendFrame.FunctionParam.Add(kasa);
            sendFrame.FunctionParam.Add(kasjer);
            ProcessFrame(sendFrame);
        }



        public ProtokolKomunikacyjny.Status StatusGet()
        {
            TcpFrame sendFrame = new TcpFrame();
            // cialo funkcji
            sendFrame.Typ = TcpFrameTyp.STATUS;
            sendFrame.Msg = m_msg;

            TcpFrame resdFrame = ProcessFrame(sendFrame);
            // A reply without parameters is reported as a PrinterOperationException that carries
            // both frames.
            if (resdFrame.FunctionParam.Count < 1)
            {
                throw new PrinterOperationException(sendFrame, resdFrame);
            }
            // The first parameter must be an integer string; otherwise int.Parse throws
            // FormatException.
            return (ProtokolKomunikacyjny.Status)(int.Parse(resdFrame.FunctionParam[0]));
        }

        public string GetHardwareInfo()
        {
            TcpFrame sendFrame = new TcpFrame();

            // cialo funkcji
            sendFrame.Typ = TcpFrameTyp.HARDWARE_INFO;
            sendFrame.Msg = m_msg;

            // The hardware description comes back in the reply's Msg, not in its parameters.
            return ProcessFrame(sendFrame).Msg;
        }

        public void setZegar(DateTime czas)
        {
            // The cash register number and cashier are sent as null parameters.
            setZegar(czas, null, null);
        }

        public void setZegar(DateTime czas, string nr_kasy, string kasjer)
        {
            TcpFrame sendFrame = new TcpFrame();

            // cialo funkcji
            sendFrame.Typ = TcpFrameTyp.SET_ZEGAR;
            sendFrame.Msg = m_msg;
            // The time is sent as a ToBinary string, and getZegar decodes its reply the same way.
            sendFrame.FunctionParam.Add(czas.ToBinary().ToString());
            sendFrame.FunctionParam.Add(nr_kasy);
            sendFrame.FunctionParam.Add(kasjer);

            ProcessFrame(sendFrame);
        }

        public DateTime getZegar()
        {
            TcpFrame sendFrame = new TcpFrame();

            // cialo funkcji
            sendFrame.Typ = TcpFrameTyp.GET_ZEGAR;
            sendFrame.Msg = m_msg;

            TcpFrame resdFrame = ProcessFrame(sendFrame);

            if (resdFrame.FunctionParam.Count < 1)
            {
                throw new PrinterOperationException(sendFrame, resdFrame);
            }
            // Reverses the ToBinary encoding: the string is parsed to a long, and FromBinary
            // restores both the time and its Kind.
            return DateTime.FromBinary(Convert.ToInt64(resdFrame.FunctionParam[0]));
        }

        public int GetLastParagonNumer()
        {
            TcpFrame sendFrame = new TcpFrame();

            // cialo funkcji
            sendFrame.Typ = TcpFrameTyp.GET_WDR_NR;
            sendFrame.Msg = m_msg;

            TcpFrame resdFrame = ProcessFrame(sendFrame);

            if (resdFrame.FunctionParam.Count < 1)
            {
                throw new PrinterOperationException(sendFrame, resdFrame);
            }
            return int.Parse(resdFrame.FunctionParam[0]);
        }

        /// <summary>
        /// Answers with an empty string without contacting the server.
        /// </summary>
        public string GetHardwareUnitNumber()
        {
            //Not supported
            return "";
        }

        #endregion
    }




    

    #region Argumenty Eventow

    public class ClientMsgEventArgs : EventArgs
    {
        private String m_msg;
        public String Msg
        {
            get { return m_msg; }
        }
        public ClientMsgEventArgs(String msg)
        {
            m_msg = msg;
        }
    }

    /// <summary>
    /// Carries the frame about to be sent.
    /// </summary>
    public class ClientStartTransEventArgs : EventArgs
    {
        private TcpFrame m_sendFrame;
        public TcpFrame SendFrame
        {
            get
            {
                return m_sendFrame;
            }
        }
        public ClientStartTransEventArgs(TcpFrame sendFrame)
        {
            m_sendFrame = sendFrame;
        }
    }

    /// <summary>
    /// Carries a sent frame together with the frame received for it.
    /// </summary>
    public class ClientStopTransEventArgs : EventArgs
    {
        private TcpFrame m_sendFrame;
        public TcpFrame SendFrame
        {
            get
            {
                return m_sendFrame;
            }
        }

        private TcpFrame m_recFrame;
        public TcpFrame RecFrame
        {
            get
            {
                return m_recFrame;
            }
        }
        public ClientStopTransEventArgs(TcpFrame sendFrame, TcpFrame recFrame)
        {
            m_sendFrame = sendFrame;
            m_recFrame = recFrame;
        }

        /// <summary>
        /// Copies both frame references from another instance.
        /// </summary>
        public ClientStopTransEventArgs(ClientStopTransEventArgs a)
        {
            m_sendFrame = a.SendFrame;
            m_recFrame = a.RecFrame;
        }

    }

    /// <summary>
    /// Raised by ProcessFrame for error replies and by the query methods for replies without
    /// parameters.
    /// </summary>
    public class PrinterOperationException : Exception
    {
        private TcpFrame m_sendFrame;
        public TcpFrame SendFrame
        {
            get
            {
                return m_sendFrame;
            }
            set { m_sendFrame = value; }
        }

        private TcpFrame m_recFrame;
        public TcpFrame RecFrame
        {
            get
            {
                return m_recFrame;
            }
            set { m_recFrame = value; }
        }


        /// <summary>
        /// The base message is read from recFrame.Msg, so recFrame must not be null.
        /// </summary>
        public PrinterOperationException(TcpFrame sendFrame, TcpFrame recFrame)
            : base(recFrame.Msg)
        {
            m_sendFrame = sendFrame;
            m_recFrame = recFrame;
        }
    }


    #endregion

}
