/*
 * Drives the FirstData ECR_POS_4_33 Terminal made by TerminalFactory against a TCP peer on
 * loopback. Each test finds a free port and starts Peer on a background thread. It then calls
 * PortInit, DoPayment and PortClose in that order before stopping the listener. Peer records every
 * frame it receives, so a test can check both what the terminal sent and what DoPayment made of
 * the reply.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using POS.BaseClasses;
using Xunit;

namespace Tests.POS
{
    public class FirstDataTerminalTests
    {
        /// <summary>
        /// Terminal stand-in on loopback for ECR-POS over TCP: length-prefixed "|id|fields|" frames;
        /// hello is answered with pos_hello, a start with pos_finish carrying result 0 and tag 9A.
        /// With a pause given, pos_finish is sent in two parts with that pause between them.
        /// </summary>
        static List<string> Peer(TcpListener listener, int pauseMs = 0)
        {
            var frames = new List<string>();
            new Thread(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var s = client.GetStream();
                    var len = new byte[2];
                    while (s.Read(len, 0, 2) == 2)
                    {
                        // The two-byte prefix is big-endian, so bytes 0x00 0x2A announce a 42-byte
                        // frame.
                        var text = new byte[(len[0] << 8) + len[1]];
                        s.Read(text, 0, text.Length);
                        string f = Encoding.ASCII.GetString(text);
                        lock (frames) frames.Add(f);
                        string answer = f.StartsWith("|2841011|") ? "|2840000|0|" : "|2810000|1|ok|0|x|9A03261213|";
                        s.Write(new[] { (byte)(answer.Length >> 8), (byte)answer.Length }, 0, 2);
                        // With a pause, only the first 5 bytes of a non-hello reply go out before
                        // the sleep and the rest after it. Without one, first is the whole reply,
                        // there is no sleep and the last Write sends zero bytes.
                        int first = pauseMs > 0 && !f.StartsWith("|2841011|") ? 5 : answer.Length;
                        s.Write(Encoding.ASCII.GetBytes(answer), 0, first);
                        Thread.Sleep(first < answer.Length ? pauseMs : 0);
                        s.Write(Encoding.ASCII.GetBytes(answer), first, answer.Length - first);
                    }
                }
            }) { IsBackground = true }.Start();
            return frames;
        }

        [Fact]
        public void DoPayment_SendsAmountInGroszeAndReadsResultAndDate()
        {
            TcpListener listener = null;
            // Starting between 20000 and 29999 and moving up past taken ports keeps the number
            // within a short, which the factory takes as its port.
            for (int port = 20000 + new Random().Next(10000); listener == null; port++)
                try { listener = new TcpListener(IPAddress.Loopback, port); listener.Start(); }
                catch (SocketException) { listener = null; }
            var frames = Peer(listener);
            var term = (TerminalPlatniczy)TerminalFactory.Create(typeof(global::POS.FirstData.ECR_POS_4_33.Terminal), IPAddress.Loopback, (short)((IPEndPoint)listener.LocalEndpoint).Port);

            term.PortInit();
            DoPaymentResult result = term.DoPayment(12.50m);
            term.PortClose();
            listener.Stop();

            // The payment is the terminal's second frame, and 12.50 goes out as 1250 grosze padded
            // to twelve digits.
            Assert.StartsWith("|2811011|00|000000001250|000000000000|", frames[1]);
            Assert.Equal(0, result.AutorizationResult);
            // The date comes from the 9A tag at the end of the reply Peer sends.
            Assert.Equal(new DateTime(2026, 12, 13), result.TransactionDate);
        }

        [Fact]
        public void DoPayment_ReadsAResultWhoseTailArrivesLater()
        {
            TcpListener listener = null;
            for (int port = 20000 + new Random().Next(10000); listener == null; port++)
                try { listener = new TcpListener(IPAddress.Loopback, port); listener.Start(); }
                catch (SocketException) { listener = null; }
            // The 800 ms pause splits the result frame, so DoPayment must wait for its tail rather
            // than stop at the first 5 bytes.
            Peer(listener, 800);
            var term = (TerminalPlatniczy)TerminalFactory.Create(typeof(global::POS.FirstData.ECR_POS_4_33.Terminal), IPAddress.Loopback, (short)((IPEndPoint)listener.LocalEndpoint).Port);

            term.PortInit();
            DoPaymentResult result = term.DoPayment(12.50m);
            term.PortClose();
            listener.Stop();

            Assert.NotNull(result);
            Assert.Equal(0, result.AutorizationResult);
        }
    }
}
