/*
 * Prints receipts through Printer over TCP in the Posnet, NovitusOnline and NovitusXmlOnline
 * protocols against a loopback printer. RunPeer splits the byte stream into frames by each
 * protocol's end mark, records them in order, and answers each through a function. The tests then
 * check what went out: Posnet command order and fields, quantity formatting and reading a reply
 * field with no value, the Novitus line checksum, and the XML protocol's cancellation after a line
 * error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using PrintClient;
using PrintClient.Receipt;
using Xunit;

namespace Tests.PrintClient
{
    public class PrinterReceiptTests
    {
        /// <summary>
        /// Printer stand-in on loopback: collects each frame up to its end mark and answers it
        /// through the given reply; a lone DLE (status request) gets the byte 0x04 (online).
        /// </summary>
        static List<string> RunPeer(TcpListener listener, string end, Func<string, string> reply)
        {
            var frames = new List<string>();
            new Thread(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var s = client.GetStream();
                    var frame = new List<byte>();
                    for (int b; (b = s.ReadByte()) >= 0;)
                    {
                        // Only a 0x10 at the start of a frame counts as a status request; inside a
                        // frame it is kept as data.
                        if (b == 0x10 && frame.Count == 0) { s.WriteByte(0x04); continue; }
                        frame.Add((byte)b);
                        string f = Encoding.UTF8.GetString(frame.ToArray());
                        if (!f.EndsWith(end)) continue;
                        lock (frames) frames.Add(f);
                        var answer = Encoding.ASCII.GetBytes(reply(f));
                        s.Write(answer, 0, answer.Length);
                        frame.Clear();
                    }
                }
            }) { IsBackground = true }.Start();
            return frames;
        }

        static Dokument Receipt()
        {
            // Two lines: 3.50 times 2 is 7.00 and 2.75 times 1 is 2.75, for a total of 9.75, paid
            // by card.
            var doc = new Dokument { Kasa = "1", Kasjer = "Anna", NumerSystemowy = "PA/7", FormaPlatnosci = PayMethod.KARTA_PLATNICZA };
            doc.Pozycje.Add(new FiscalEntry("Chleb", 3.50m, 2, "A", 7.00m));
            doc.Pozycje.Add(new FiscalEntry("Mleko", 2.75m, 1, "B", 2.75m));
            return doc;
        }

        /// <summary>
        /// Port 0 lets the OS choose a free loopback port; tests read it back from LocalEndpoint.
        /// </summary>
        static TcpListener Listen()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            return listener;
        }

        [Fact]
        public void Posnet_ReceiptGoesAsCheckedFramesInOrder()
        {
            var listener = Listen();
            // Each frame is echoed back: a frame whose CRC does not check out fails the read.
            var frames = RunPeer(listener, "\u0003", f => f);
            // The Posnet reply check runs on each echoed frame.
            var printer = new Printer(new ProtocolPortTCPIP("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port), Printer.Protokoly.Posnet);

            printer.DrukujParagon(Receipt());
            listener.Stop();

            // Each Posnet frame starts with STX, followed by its command name up to the first tab.
            // Substring(1, IndexOf tab − 1) takes that name.
            Assert.Equal(new[] { "trinit", "trline", "trline", "trpayment", "ftrcfg", "trend" }, frames.Select(f => f.Substring(1, f.IndexOf('\t') - 1)));
            // Amounts go in grosze without a decimal point: price 3.50 becomes pr350 and value
            // 7.00 becomes wa700. Quantity has three decimals (il2.000), rate A goes as vt0, and #
            // starts the check part.
            Assert.StartsWith("\u0002trline\tnaChleb\tvt0\tpr350\til2.000\twa700\t#", frames[1]);
            // Both the total and the payment are 700 + 275 = 975 grosze.
            Assert.Contains("\tto975\tfp975\t", frames[5]);
        }

        [Fact]
        public void Posnet_QuantityFromAThousandGoesWithoutGroupSeparator()
        {
            var listener = Listen();
            var frames = RunPeer(listener, "\u0003", f => f);
            var printer = new Printer(new ProtocolPortTCPIP("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port), Printer.Protokoly.Posnet);
            var doc = new Dokument();
            doc.Pozycje.Add(new FiscalEntry("Wkret", 0.05m, 1000, "A", 50.00m));

            printer.DrukujParagon(doc);
            listener.Stop();

            // A quantity of 1000 must read il1000.000; a culture's group separator would break the
            // field.
            Assert.Contains("\til1000.000\t", frames[1]);
        }

        [Fact]
        public void Posnet_ReplyFieldWithEmptyValueIsRead()
        {
            var listener = Listen();
            // The unique number is not loaded: the reply carries "nu" with no value.
            short crc = (short)typeof(Printer).Assembly.GetType("PrintClient.Protokol.CRC.CRC16").GetMethod("Calculate", new[] { typeof(string) }).Invoke(null, new object[] { "scomm\tnu\t" });
            // Every request gets the same reply: an scomm frame whose nu field has no value.
            RunPeer(listener, "\u0003", f => "\u0002scomm\tnu\t#" + crc.ToString("X4") + "\u0003");
            var printer = new Printer(new ProtocolPortTCPIP("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port), Printer.Protokoly.Posnet);

            Assert.Equal("", printer.GetHardwareUnitNumber());
            listener.Stop();
        }

        [Fact]
        public void NovitusOnline_ReceiptLinesCarryXorCheckSum()
        {
            var listener = Listen();
            // Novitus frames end with ESC backslash, and each one gets the same fixed reply.
            var frames = RunPeer(listener, "\u001B\\", f => "\u001BP1#X\u001B\\");
            var printer = new Printer(new ProtocolPortTCPIP("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port), Printer.Protokoly.NovitusOnline);

            printer.DrukujParagon(Receipt());
            listener.Stop();

            // The expected first line for Chleb, without its checksum: name, quantity and the
            // rate, price and gross fields.
            string line = "1$lChleb\r2\rA/3.50/7.00/";
            // The checksum is the XOR of all the line's ASCII bytes, starting from 0xFF. It
            // follows the line as two uppercase hex digits.
            byte xor = Encoding.ASCII.GetBytes(line).Aggregate((byte)0xFF, (a, b) => (byte)(a ^ b));
            // Four frames in all: the first line is frames[1] and the closing frame is frames[3].
            Assert.Equal(4, frames.Count);
            Assert.Equal("\u001BP" + line + xor.ToString("X2") + "\u001B\\", frames[1]);
            // The closing frame carries the register Kasa "1", the cashier and the system number
            // PA/7.
            Assert.StartsWith("\u001BP4;0;1;0;0;1;0;0;0;0;0$x1\rAnna\r#PA/7\r", frames[3]);
        }

        [Fact]
        public void NovitusXmlOnline_PrinterErrorOnALineCancelsTheReceipt()
        {
            var listener = Listen();
            // Set once a frame naming Mleko has come, so only error reads after the second line
            // report 20. Frames that are not reads get an empty answer, so nothing is written.
            bool mleko = false;
            // The error register reads 0 until the second line has come, then 20 (bad amount).
            var frames = RunPeer(listener, "</pakiet>", f =>
            {
                mleko |= f.Contains("Mleko");
                return f.Contains("odczytaj") ? "<pakiet><blad wartosc=\"" + (mleko ? "20" : "0") + "\"/></pakiet>" : "";
            });
            var printer = new Printer(new ProtocolPortTCPIP("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port), Printer.Protokoly.NovitusXmlOnline);

            var e = Assert.Throws<ProtokolKomunikacyjny.ProtokolException>(() => printer.DrukujParagon(Receipt()));
            listener.Stop();

            Assert.Equal("Błąd dodania pozycji nr 2", e.Message);
            Assert.Equal(20, ((ProtokolKomunikacyjny.ProtokolException)e.InnerException).Number);
            Assert.Contains(frames, f => f.Contains("nazwa=\"Chleb\"") && f.Contains("ilosc=\"2\""));
            // The cancel command is followed by one more frame before the exception surfaces.
            Assert.Contains("anuluj", frames[frames.Count - 2]);
        }
    }
}
