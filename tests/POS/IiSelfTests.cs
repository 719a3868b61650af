using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using POS.BaseClasses;
using POS.Ingenico;
using Xunit;

namespace Tests.POS
{
    public class IiSelfTests
    {
        [Fact]
        public void Ping_SendsTheRequestBetweenStxAndEtx()
        {
            TcpListener listener = null;
            for (int port = 20000 + new Random().Next(10000); listener == null; port++)
                try { listener = new TcpListener(IPAddress.Loopback, port); listener.Start(); }
                catch (SocketException) { listener = null; }
            var sent = new byte[64];
            int n = 0;
            // Terminal stand-in: takes one request, answers ACK and a status reply "000".
            var peer = new Thread(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var s = client.GetStream();
                    n = s.Read(sent, 0, sent.Length);
                    // The answer is ACK, then the reply between STX and ETX, with one zero byte
                    // after ETX.
                    var answer = Encoding.ASCII.GetBytes("\u0006\u000239207593" + "0s000\u0003\u0000");
                    s.Write(answer, 0, answer.Length);
                    // This read waits for the client's next bytes, at most 8, before closing.
                    s.Read(new byte[8], 0, 8);
                }
            }) { IsBackground = true };
            peer.Start();
            var term = (IiSelf)TerminalFactory.Create(typeof(IiSelf), IPAddress.Loopback, (short)((IPEndPoint)listener.LocalEndpoint).Port);

            term.PortInit();
            term.Ping();
            term.PortClose();
            // The join is bounded, so a client that never answers cannot hang the test.
            peer.Join(3000);
            listener.Stop();

            // The request must start with STX followed by the same 8 characters as the reply.
            Assert.Equal("\u000239207593", Encoding.ASCII.GetString(sent, 0, 9));
            // ETX is the second-to-last byte, so exactly one byte follows it.
            Assert.Equal(0x03, sent[n - 2]);
        }
    }
}
