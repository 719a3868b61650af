/*
 * Talks to a terminal over UDP after a discovery exchange. Open sends an identification datagram
 * to port 5000, either broadcast or to a given address. It takes the terminal's address from
 * whoever replies and connects a data socket to that address on port 5010. ReadUdp appends each
 * received datagram to responseStream; Read and ReadByte read from its start, and Flush empties
 * it. ImportTerminalId must be called before Open or Close, because both encode its first eight
 * characters.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System;
using System.IO;

namespace POS.BaseClasses
{
    class ComunicationUDP : ComunicationStream
    {
        private static readonly int broadcastPort=5000;
        private static readonly int communicationPort=5010;

        private IPEndPoint broadcastListenerEndPoint;
        private IPEndPoint listenerEndpoit;
        private UdpClient udpClient;
        
        /// <summary>
        /// Count of received datagrams still to be reported by DataAvailable. ReadUdp increments
        /// it, and each true result from DataAvailable decrements it.
        /// </summary>
        private int dataAvaible;

        public IPEndPoint remoteEndPoint;
        private UdpClient broadcastClient;

        public IPAddress terminalAddress;
        /// <summary>
        /// Holds every received datagram in arrival order. Being readonly, it keeps BaseStream
        /// returning the same instance.
        /// </summary>
        private readonly MemoryStream responseStream;

        private string terminalId;


        /// <summary>
        /// Only stores the address. With a null address, Open broadcasts instead of targeting one
        /// host.
        /// </summary>
        public ComunicationUDP(IPAddress adress, short port)
        {
            try
            {
                responseStream = new MemoryStream();
            terminalAddress = adress;
            }

            catch (Exception e)
            {
                responseStream = new MemoryStream();
                terminalAddress = null;
            }

        }

        public IPAddress GetTerminalIp()
        {
            return terminalAddress;
        }

        public void ImportTerminalId(string termId)
        {
            try {

                terminalId = termId;

            }
            catch (Exception e)
            {
                terminalId = termId;
            }
        }

   

        public override Stream BaseStream
        {
            get {

                return responseStream;
            }
        }

        public override void Open()
        {

            byte[] headerPort = new byte[1] { 0x3F };

            byte[] headerIp = new byte[] { 0x80 };

            var terminalBytesID = terminalId.ToCharArray();

            var terminalID = new byte[8];

            // Exactly eight characters are encoded with code page 20127, so a terminal ID shorter
            // than eight characters makes GetBytes throw, and longer ones are cut to eight.
            Encoding.GetEncoding(20127).GetBytes(terminalId.ToCharArray(), 0, 8, terminalID, 0);

            broadcastClient = new UdpClient();
            broadcastClient.EnableBroadcast = true;

            IPEndPoint broadcastPoint;

            if (terminalAddress == null)
            {
                broadcastPoint = new IPEndPoint(IPAddress.Broadcast, broadcastPort);
            }
            else
            {
                broadcastPoint = new IPEndPoint(terminalAddress, broadcastPort);
            }

            broadcastClient.Client.SendTimeout = 5000;
            broadcastClient.Client.ReceiveTimeout = 5000;

            // Connecting binds the socket to a local address and port. Both are read back so the
            // local address can go into the message, and the listening socket below binds this
            // same endpoint to receive the reply.
            broadcastClient.Connect(broadcastPoint);
            var broadcastPort2 = ((IPEndPoint)broadcastClient.Client.LocalEndPoint).Port;
            var fakeTerminalAddress = ((IPEndPoint)broadcastClient.Client.LocalEndPoint).Address;
            byte[] fakelist = fakeTerminalAddress.GetAddressBytes();
            

            udpClient = new UdpClient();
            udpClient.EnableBroadcast = true;
            udpClient.Connect(broadcastPoint);
            byte[] portInNumbers= BitConverter.GetBytes(((IPEndPoint)udpClient.Client.LocalEndPoint).Port);
            // Swaps BitConverter's bytes into high-byte-first order on a little-endian machine.
            // For example, port 50000 (0xC350) gives the bytes C3 50.
            byte[] portInUtf= new byte[2] {portInNumbers[1],portInNumbers[0]};


            // Message layout: the byte 0x3F, the four-byte local IPv4 address, the two-byte
            // data-socket port, the byte 0x80 and the eight-byte terminal ID, 16 bytes in all.
            var fullMessage = new List<byte[]>

                {
                    headerPort,
                    fakelist,
                    portInUtf,
                    headerIp,
                    terminalID
                }.SelectMany(x => x).ToArray();

            UdpClient listeningClient = new UdpClient();
            
            listeningClient.Client.SendTimeout = 5000;
            listeningClient.Client.ReceiveTimeout = 5000;

            listeningClient.Client.Bind(broadcastClient.Client.LocalEndPoint);

            broadcastListenerEndPoint = new IPEndPoint(IPAddress.Any, broadcastPort);
        

            listenerEndpoit = new IPEndPoint(fakeTerminalAddress, broadcastPort2);

            try
            {
              

                broadcastClient.Send(fullMessage, fullMessage.Length);

                // Blocks for up to the 5-second receive timeout. The sender of the reply becomes
                // terminalAddress, which is how a broadcast discovers the terminal.
                var broadcastResponse = listeningClient.Receive(ref broadcastListenerEndPoint);

                var recivedData = Encoding.ASCII.GetString(broadcastResponse);
          
                listeningClient.Close();
                
                terminalAddress = broadcastListenerEndPoint.Address;
                remoteEndPoint = new IPEndPoint(terminalAddress, communicationPort);
                
                udpClient.Client.SendTimeout = 5000;
                udpClient.Client.ReceiveTimeout = 5000;
               // Points the data socket at port 5010 on the discovered address. The socket keeps
               // the local port that was placed in the discovery message.
               udpClient.Connect(remoteEndPoint);

                // Retargets broadcastClient at the terminal's own port 5000, so the datagram that
                // Close sends goes to that host rather than to the broadcast address.
                broadcastClient.Connect(new IPEndPoint(terminalAddress, broadcastPort));
                //widomo ze terminal istnieje na danym adresie i mozna sie połaczyć
            }
            catch (Exception e)
            {
                Console.WriteLine("An error occurred while reciving the message: " + e.Message);
                // A failure, including a receive timeout, clears terminalAddress. After that,
                // Write throws and Close does nothing until a later Open succeeds.
                terminalAddress = null;
                throw new Exception("The terminal has not been connected. Try again, make sure the terminal screen is not blanked out");
            }


        }

        public override void Close()
        {

            // Acts only when a terminal was found. It sends 0x2E and seven zero bytes followed by
            // the eight-byte ID, waits for a reply, and then closes both sockets whatever the
            // outcome.
            if (terminalAddress != null)
            {
                byte[] headerMessage = { 0x2E, 0, 0, 0, 0, 0, 0, 0 };

                var terminalID = new byte[8];

                Encoding.GetEncoding(20127).GetBytes(terminalId.ToCharArray(), 0, 8, terminalID, 0);

                var fullMessage = new List<byte[]>

                {
                    headerMessage,
                    terminalID
                }.SelectMany(x => x).ToArray();

                try
                {

                    //wyslanie broadcastu zamykajacego
                    broadcastClient.Send(fullMessage, fullMessage.Length);
                    var broadcastResponse = broadcastClient.Receive(ref broadcastListenerEndPoint);
                    var recivedData = Encoding.ASCII.GetString(broadcastResponse);
                }

                catch (Exception e)
                {
                    Console.WriteLine("An error occurred while sending the message: " + e.Message);
                    terminalAddress = null;
                }
                finally
                {
                    if (udpClient != null)
                    {
                        udpClient.Close();

                    }
                    broadcastClient.Close();

                }
            }
        }

        public override bool IsOpen
        {
            get
            {
                // Returns true once Open has created the data socket and its Client is non-null.
                // It does not show whether the terminal answered.
                if (udpClient == null)
                {
                    return false;
                }
                if (udpClient.Client == null)
                {
                    return false;
                }

                return true;
            }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            
            // Each call sends the first count bytes of buffer as a single datagram. It throws when
            // no terminal address is known.
            if (terminalAddress == null)
            {
                throw new Exception("terminal not responding");
            }

            try
            {
                udpClient.Send(buffer, count);

            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        public void ReadUdp()
        {
            // If the data socket is no longer connected, it is recreated on the same local port,
            // so the terminal's replies still arrive where the discovery message said. It is then
            // reconnected to the terminal.
            if (!udpClient.Client.Connected)
            {
                var connectedPort = ((IPEndPoint)udpClient.Client.LocalEndPoint).Port;
                udpClient.Close();
                udpClient = new UdpClient(connectedPort);
                udpClient.Connect(remoteEndPoint);
                udpClient.Client.ReceiveTimeout = 5000;

            }
            var response = udpClient.Receive(ref listenerEndpoit);
            // A datagram that is a lone 0x06 or 0x15 byte is stored but not counted. For example,
            // 06 alone leaves dataAvaible unchanged, while 06 41 adds one.
            if ((response[0] != 0x06 && response[0] != 0x15) || response.Length != 1)
            {
                dataAvaible++;
            }

            responseStream.Position = responseStream.Length;
            responseStream.Write(response, 0, response.Length);

        }

        

        public override int Read(byte[] buffer, int offset, int count)
        {


            // Always reads from position 0 and receives nothing new, so repeated calls return the
            // same leading bytes until Flush empties the stream.
            responseStream.Position = 0;
            
            return responseStream.Read(buffer, offset, count);
        }

        public override int ReadByte()
        {
 
            // Tries to receive one more datagram and ignores any error, such as a timeout. It then
            // returns the first byte of everything buffered, or -1 when nothing is buffered.
            try
            {
                ReadUdp();
            }
            catch(Exception e)
            {
                
                

            }
            responseStream.Position = 0;
            return responseStream.ReadByte();
        }
        
        public override bool DataAvailable
        {
            get {

                // Reading this property has a side effect: one counted datagram gives true on the
                // first check and false on the second.
                if (dataAvaible > 0)
                {
                    dataAvaible--;
                    return true;
                }
                return false;
            

            }
        }

        public override void Flush()
        {
            // Empties the buffered responses but leaves the dataAvaible count as it is.
            responseStream.SetLength(0);

            return;
        }

        public override int ReadTimeout
        {
            get;
            set;
        }
    }
}
