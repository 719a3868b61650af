/*
 * Tests the SIXml terminal client against a TCP peer on loopback and checks the frame reader on a
 * split frame. Frame wraps an XML body in the header that Peer also parses, and ReadAll fills a
 * buffer from the socket. Peer answers each request with a notification followed by a response.
 * The payment test runs PortInit and DoPayment while Peer runs on its own thread, then finds the
 * Purchase request among those Peer recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using POS.BaseClasses;
using POS.WorldLine;
using POS.DataExchange;
using POS.WorldLine.SiXml;
using Xunit;

namespace Tests.POS
{
    public class TerminalSiXmlTests
    {
        const string NS = "www.six-payment-services.com/";

        static byte[] Frame(string xml)
        {
            var body = Encoding.UTF8.GetBytes(xml);
            // The header is the five ASCII bytes, 0x02, a big-endian length and 0x01, nine bytes
            // in all. The length counts the 0x01 byte with the body, so a 100-byte body gives 101,
            // written 0x00 0x65.
            var f = new List<byte>(Encoding.ASCII.GetBytes("SIXml")) { 0x02, (byte)((body.Length + 1) >> 8), (byte)(body.Length + 1), 0x01 };
            f.AddRange(body);
            return f.ToArray();
        }

        /// <summary>
        /// Terminal stand-in on loopback: answers each request with a status notification and a
        /// response carrying the request's function and sequence number.
        /// </summary>
        static void Peer(TcpListener listener, List<XElement> requests)
        {
            using (var client = listener.AcceptTcpClient())
            {
                var s = client.GetStream();
                var head = new byte[9];
                while (ReadAll(s, head))
                {
                    // Bytes 6 and 7 of the header hold the length, and one is taken off for the
                    // 0x01 byte already read with the header.
                    var body = new byte[(head[6] << 8) + head[7] - 1];
                    ReadAll(s, body);
                    var req = XElement.Parse(Encoding.Default.GetString(body));
                    lock (requests) requests.Add(req);
                    string f = (string)req.Attribute("Function");
                    // Only a Purchase reply carries the authorization code, card number and
                    // timestamp that the payment test checks.
                    string extra = f == "Purchase" ? "<TransactionInformation AuthCode=\"A1B2C3\" TimeStamp=\"2026-12-01T10:20:30\"/><CardData BrandName=\"VISA\" CardNumberPrintable=\"****1234\"/>" : "";
                    var answer = new List<byte>(Frame("<Notification xmlns=\"" + NS + "\" TransactionStatus=\"Idle\" ConnectionStatus=\"LoggedIn\" ManagementStatus=\"Open\"/>"));
                    answer.AddRange(Frame("<Response xmlns=\"" + NS + "\" FunctionGroup=\"" + req.Attribute("FunctionGroup").Value + "\" Function=\"" + f +
                        "\" SequenceNumber=\"" + req.Attribute("SequenceNumber").Value + "\">" + extra + "</Response>"));
                    // Both frames go out in one write, so the client receives the notification
                    // before the response to its request.
                    s.Write(answer.ToArray(), 0, answer.Count);
                }
            }
        }

        static bool ReadAll(NetworkStream s, byte[] buf)
        {
            // Read may return fewer bytes than asked, so the loop keeps reading until the buffer
            // is full. It returns false if the stream ends first, and that ends Peer's loop.
            for (int n = 0, r; n < buf.Length; n += r)
                if ((r = s.Read(buf, n, buf.Length - n)) <= 0) return false;
            return true;
        }

        [Fact]
        public void DoPayment_SendsAmountInMinorUnitsAndReturnsAuthorization()
        {
            // The terminal takes its port as a short, so the stand-in listens below 32768.
            TcpListener listener = null;
            for (int port = 20000 + new Random().Next(10000); listener == null; port++)
                try { listener = new TcpListener(IPAddress.Loopback, port); listener.Start(); }
                catch (SocketException) { listener = null; }
            var requests = new List<XElement>();
            var peer = new Thread(() => Peer(listener, requests)) { IsBackground = true };
            peer.Start();

            var term = (TerminalSiXml)TerminalFactory.Create(typeof(TerminalSiXml), IPAddress.Loopback, (short)((IPEndPoint)listener.LocalEndpoint).Port);
            try
            {
                term.PortInit();
                DoPaymentResult result = term.DoPayment(12.50m);

                Assert.Equal("A1B2C3", result.AutorizationCode);
                Assert.Equal("****1234", result.Card.Number);
                Assert.Equal(new DateTime(2026, 12, 1, 10, 20, 30), result.TransactionDate);
                XElement purchase;
                lock (requests) purchase = requests.Find(r => (string)r.Attribute("Function") == "Purchase");
                // The amount 12.50 must go out as 1250 in minor units.
                Assert.Equal("1250", purchase.Element(XName.Get("Amount", NS)).Value);
            }
            finally
            {
                // Dispose runs even when an assertion fails, so the connection is closed before
                // the listener stops.
                term.Dispose();
                listener.Stop();
            }
        }

        /// <summary>Hands out the given chunks, one per Read, as a link that splits a frame does.</summary>
        class ChunkStream : ComunicationStream
        {
            readonly Queue<byte[]> _chunks;
            public ChunkStream(params byte[][] chunks) { _chunks = new Queue<byte[]>(chunks); }
            public override int Read(byte[] buffer, int offset, int count)
            {
                // An empty queue reads as the end of the stream.
                if (_chunks.Count == 0) return 0;
                byte[] c = _chunks.Dequeue();
                Array.Copy(c, 0, buffer, offset, c.Length);
                return c.Length;
            }
        }

        [Fact]
        public void Read_JoinsAFrameSplitAcrossTwoReads()
        {
            byte[] frame = Frame("<Notification xmlns=\"" + NS + "\" TransactionStatus=\"Idle\" ConnectionStatus=\"LoggedIn\" ManagementStatus=\"Open\"/>");
            // The first chunk ends 20 bytes in, past the nine-byte header and into the body, so
            // Read must join two reads to parse one notification.
            var stream = new ChunkStream(frame.Take(20).ToArray(), frame.Skip(20).ToArray());

            Assert.IsType<SiXmlNotification>(new SiXmlWriter().Read(stream));
        }
    }
}
