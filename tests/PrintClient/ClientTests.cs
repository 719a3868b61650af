/*
 * Tests PrintClient.Client against a loopback TCP print server that exchanges XML-serialised
 * TcpFrame objects. In the first test the same receipt is sent twice. The server answers OK and
 * then DRUKARKA_ZAJETA, and the second answer must surface as PrinterOperationException carrying
 * the server's message. The second test splits a reply into two writes with a pause between them,
 * and the client must still read the whole clock value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PrintClient;
using PrintClient.Receipt;
using Xunit;

namespace Tests.PrintClient
{
    public class ClientTests
    {
        /// <summary>
        /// Print server stand-in on loopback: takes one frame a connection and answers with the
        /// next of the given reply types.
        /// </summary>
        static List<TcpFrame> Serve(TcpListener listener, params TcpFrameTyp[] replies)
        {
            // Filled by the server thread and read by the test after its client calls return. Each
            // frame is added before its answer is written, so it is present once the matching call
            // has returned.
            var received = new List<TcpFrame>();
            new Thread(() =>
            {
                foreach (var typ in replies)
                    using (var client = listener.AcceptTcpClient())
                    {
                        var s = client.GetStream();
                        var data = new MemoryStream();
                        var buf = new byte[65536];
                        // Keeps reading while more data is pending, pausing 100 ms after each read
                        // so a request written in pieces is gathered into one buffer.
                        do { data.Write(buf, 0, s.Read(buf, 0, buf.Length)); Thread.Sleep(100); } while (s.DataAvailable);
                        lock (received) received.Add(TcpFrame.DeserializeFromXML(data.ToArray()));
                        // Every answer carries the message "zajęta" whatever its type; only the
                        // busy answer's message is asserted.
                        var answer = new TcpFrame { Typ = typ, Msg = "zajęta" }.SerializeToXML();
                        s.Write(answer, 0, answer.Length);
                    }
            }) { IsBackground = true }.Start();
            return received;
        }

        [Fact]
        public void DrukujParagon_SendsReceiptToPrintServerAndReportsBusyPrinter()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var received = Serve(listener, TcpFrameTyp.OK, TcpFrameTyp.DRUKARKA_ZAJETA);
            // The listener was bound to port 0, so its LocalEndpoint gives the actual port. Msg is
            // carried in the sent frame and asserted below.
            var client = new Client(IPAddress.Loopback, (ushort)((IPEndPoint)listener.LocalEndpoint).Port) { Msg = "DF-01" };
            var doc = new Dokument { NumerSystemowy = "PA/7" };
            // Price 3.50 times quantity 2 gives the gross 7.00.
            doc.Pozycje.Add(new FiscalEntry("Chleb", 3.50m, 2, "A", 7.00m));

            client.DrukujParagon(doc);
            // The second connection gets DRUKARKA_ZAJETA, which the client turns into an
            // exception.
            var busy = Assert.Throws<PrinterOperationException>(() => client.DrukujParagon(doc));
            listener.Stop();

            Assert.Equal(TcpFrameTyp.PARAGON, received[0].Typ);
            Assert.Equal("DF-01", received[0].Msg);
            Assert.Equal("Chleb", received[0].Dokument.Pozycje[0].Nazwa);
            Assert.Equal(7.00m, received[0].Dokument.Pozycje[0].Brutto);
            Assert.Equal("zajęta", busy.Message);
        }

        [Fact]
        public void GetZegar_ReadsAReplyThatComesInTwoPieces()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var when = new DateTime(2024, 3, 5, 14, 7, 0);
            new Thread(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var s = client.GetStream();
                    // The request is read once and not inspected; only the reply matters here.
                    s.Read(new byte[65536], 0, 65536);
                    // The clock value travels as the text of DateTime.ToBinary, so the client must
                    // rebuild the exact value, kind included, for the equality check.
                    var answer = new TcpFrame { Typ = TcpFrameTyp.OK, FunctionParam = { when.ToBinary().ToString() } }.SerializeToXML();
                    // Sends the first 100 bytes, waits 300 ms, then sends the rest. The client
                    // must keep reading until the whole frame has come.
                    s.Write(answer, 0, 100);
                    Thread.Sleep(300);
                    s.Write(answer, 100, answer.Length - 100);
                }
            }) { IsBackground = true }.Start();

            Assert.Equal(when, new Client(IPAddress.Loopback, (ushort)((IPEndPoint)listener.LocalEndpoint).Port).getZegar());
            listener.Stop();
        }
    }
}
