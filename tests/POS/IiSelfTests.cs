using System;
using System.Collections.Generic;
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
            // Starts at a random port from 20000 to 29999 and walks upward past ports that are
            // taken, since Start throws SocketException on a bound port; the loop ends at the
            // first port that binds.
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
                    // One Read takes the whole request, and n keeps its length so the end of the
                    // frame can be found later.
                    n = s.Read(sent, 0, sent.Length);
                    // The reply is an ACK byte and then a frame: STX, the same eight characters
                    // the request must start with, a '0', the type 's' with "000", ETX and a
                    // trailing zero byte.
                    var answer = Encoding.ASCII.GetBytes("\u0006\u000239207593" + "0s000\u0003\u0000");
                    s.Write(answer, 0, answer.Length);
                    // Reads once more, so the connection stays open until the client sends
                    // something after the reply or closes it.
                    s.Read(new byte[8], 0, 8);
                }
            }) { IsBackground = true };
            peer.Start();
            // The port is cast to short, which holds because the chosen ports stay near the 20000
            // to 29999 range, well under 32767.
            var term = (IiSelf)TerminalFactory.Create(typeof(IiSelf), IPAddress.Loopback, (short)((IPEndPoint)listener.LocalEndpoint).Port);

            term.PortInit();
            term.Ping();
            term.PortClose();
            peer.Join(3000);
            listener.Stop();

            // The first 9 bytes are STX followed by the eight-character prefix.
            Assert.Equal("\u000239207593", Encoding.ASCII.GetString(sent, 0, 9));
            // The request must end with ETX followed by exactly one more byte.
            Assert.Equal(0x03, sent[n - 2]);
        }

        [Fact]
        public void DoPayment_ReturnsTheApprovalOfTheEndFrame()
        {
            TcpListener listener = null;
            for (int port = 20000 + new Random().Next(10000); listener == null; port++)
                try { listener = new TcpListener(IPAddress.Loopback, port); listener.Start(); }
                catch (SocketException) { listener = null; }
            // Terminal stand-in: acknowledges each request, answers status with "000" and a
            // payment with an End frame carrying approval code A1B2C3.
            new Thread(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var s = client.GetStream();
                    var frame = new List<byte>();
                    // Reads byte by byte until the client closes the connection and ReadByte
                    // returns -1.
                    for (int b; (b = s.ReadByte()) >= 0; )
                    {
                        // Bytes that arrive outside a frame, such as the client's
                        // acknowledgements, are dropped, and collection starts at STX.
                        if (frame.Count > 0 || b == 0x02) frame.Add((byte)b);
                        // A frame is complete when its next-to-last byte is ETX, so ETX plus one
                        // trailing byte. The Count check makes sure at least three bytes are there
                        // before indexing from the end.
                        if (frame.Count < 3 || frame[frame.Count - 2] != 0x03) continue;
                        // Index 10 is the type letter, after STX, the eight-character prefix and a
                        // '0'. The End payload stays 548 characters long because six zeros at
                        // offset 239 are removed and replaced by the six characters of A1B2C3.
                        string data = frame[10] == 's' ? "s000" : "E" + new string('0', 548).Remove(239, 6).Insert(239, "A1B2C3");
                        var answer = Encoding.ASCII.GetBytes("\u0006\u0002392075930" + data + "\u0003\u0000");
                        s.Write(answer, 0, answer.Length);
                        frame.Clear();
                    }
                }
            }) { IsBackground = true }.Start();
            var term = (IiSelf)TerminalFactory.Create(typeof(IiSelf), IPAddress.Loopback, (short)((IPEndPoint)listener.LocalEndpoint).Port);

            term.PortInit();
            DoPaymentResult result = term.DoPayment(12.50m);
            term.PortClose();
            listener.Stop();

            Assert.NotNull(result);
            Assert.Equal("A1B2C3", result.AutorizationCode);
        }

        // Terminal stand-in: acknowledges each request and answers status with "000"; a payment
        // gets a display frame "M" and, once released, an End frame carrying approval code A1B2C3.
        static TcpListener PaymentTerminal(ManualResetEvent release)
        {
            TcpListener listener = null;
            for (int port = 20000 + new Random().Next(10000); listener == null; port++)
                try { listener = new TcpListener(IPAddress.Loopback, port); listener.Start(); }
                catch (SocketException) { listener = null; }
            new Thread(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var s = client.GetStream();
                    var frame = new List<byte>();
                    for (int b; (b = s.ReadByte()) >= 0; )
                    {
                        if (frame.Count > 0 || b == 0x02) frame.Add((byte)b);
                        if (frame.Count < 3 || frame[frame.Count - 2] != 0x03) continue;
                        bool status = frame[10] == 's';
                        // A payment request gets a display frame of type 'M' whose text contains
                        // "PIN", which is what the tests' ReadEvent handlers look for.
                        var answer = Encoding.ASCII.GetBytes("\u0006\u0002392075930" + (status ? "s000" : "MWPROWADZ PIN") + "\u0003\u0000");
                        s.Write(answer, 0, answer.Length);
                        frame.Clear();
                        // After a status reply, or when release is not set within 5 s, no End
                        // frame is sent and the loop goes back to reading.
                        if (status || !release.WaitOne(5000)) continue;
                        // The End frame is written without a leading ACK because it does not
                        // answer a new request.
                        answer = Encoding.ASCII.GetBytes("\u0002392075930E" + new string('0', 548).Remove(239, 6).Insert(239, "A1B2C3") + "\u0003\u0000");
                        s.Write(answer, 0, answer.Length);
                    }
                }
            }) { IsBackground = true }.Start();
            // Returns the listener so the caller can read its port and stop it.
            return listener;
        }

        [Fact]
        public void DoPayment_TakesTheEndFrameThatArrivesWhileADisplayFrameIsHandled()
        {
            // Stays unset until the ReadEvent handler sees the PIN display, so the End frame can
            // only be sent while that display frame is being handled.
            var release = new ManualResetEvent(false);
            var listener = PaymentTerminal(release);
            var term = (IiSelf)TerminalFactory.Create(typeof(IiSelf), IPAddress.Loopback, (short)((IPEndPoint)listener.LocalEndpoint).Port);
            // The End frame is let out while the display frame is still being handled, so it is
            // already queued when that frame is acknowledged.
            term.ReadEvent += (o, e) => { if (e.Message.Contains("PIN")) { release.Set(); Thread.Sleep(300); } };

            term.PortInit();
            DoPaymentResult result = term.DoPayment(12.50m);
            term.PortClose();
            listener.Stop();

            Assert.NotNull(result);
            Assert.Equal("A1B2C3", result.AutorizationCode);
        }

        [Fact]
        public void Zajety_IsTrueWhileDoPaymentWaitsForTheResult()
        {
            var release = new ManualResetEvent(false);
            var listener = PaymentTerminal(release);
            var term = (IiSelf)TerminalFactory.Create(typeof(IiSelf), IPAddress.Loopback, (short)((IPEndPoint)listener.LocalEndpoint).Port);
            // Nullable, so a handler that never runs leaves null and Assert.True fails.
            bool? busy = null;
            // Zajety is read inside the handler, which runs during DoPayment, and release is set
            // only afterwards, so the End frame cannot end the payment before the flag is sampled.
            term.ReadEvent += (o, e) => { if (e.Message.Contains("PIN")) { busy = term.Zajety; release.Set(); } };

            term.PortInit();
            term.DoPayment(12.50m);
            term.PortClose();
            listener.Stop();

            Assert.True(busy);
            // Once DoPayment has returned, the flag must be cleared again.
            Assert.False(term.Zajety);
        }

        [Fact]
        public void CloseDay_ReturnsFalseWhenTheTerminalReportsAFailedClose()
        {
            TcpListener listener = null;
            for (int port = 20000 + new Random().Next(10000); listener == null; port++)
                try { listener = new TcpListener(IPAddress.Loopback, port); listener.Start(); }
                catch (SocketException) { listener = null; }
            // Terminal stand-in: answers the day close with result code 34, "service operation
            // not performed".
            new Thread(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var s = client.GetStream();
                    // Takes the day close request in one read without checking its contents.
                    s.Read(new byte[64], 0, 64);
                    // The reply carries type 'C', result code 34, 38 zeros and the text "NIE
                    // WYKONANO" padded to 16 characters.
                    var answer = Encoding.ASCII.GetBytes("\u0006\u0002392075930C34" + new string('0', 38) + "NIE WYKONANO    \u0003\u0000");
                    s.Write(answer, 0, answer.Length);
                    s.Read(new byte[8], 0, 8);
                }
            }) { IsBackground = true }.Start();
            var term = (IiSelf)TerminalFactory.Create(typeof(IiSelf), IPAddress.Loopback, (short)((IPEndPoint)listener.LocalEndpoint).Port);

            term.PortInit();
            bool closed = term.CloseDay();
            term.PortClose();
            listener.Stop();

            // CloseDay reports result code 34 as false rather than throwing.
            Assert.False(closed);
        }
    }
}
