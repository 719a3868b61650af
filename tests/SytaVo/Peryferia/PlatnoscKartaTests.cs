/*
 * Runs a card payment against a local TCP listener that plays the payment terminal, to check the
 * message the payment window shows when no transaction result ever arrives. The terminal is built
 * by the factory for the listener's port and added to the station's shared terminal list before
 * the window opens. A Windows Forms synchronization context is installed so that work posted back
 * to the UI is run when the test pumps messages with DoEvents. The terminal list is cleared and
 * the listener stopped in finally, so later tests start without them.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using POS.BaseClasses;
using SytaVo.Items;
using SytaVo.Peryferia;
using SytaVo.SQL.Typy;
using Xunit;

namespace Tests.SytaVo.Peryferia
{
    public class PlatnoscKartaTests
    {
        [Fact]
        public void TerminalBezWynikuTransakcjiZostawiaKomunikat()
        {
            TcpListener listener = null;
            // Starts at a random port from 20000 to 29999 and moves upward until one can be bound,
            // so a port already in use does not stop the test.
            for (int port = 20000 + new Random().Next(10000); listener == null; port++)
                try { listener = new TcpListener(IPAddress.Loopback, port); listener.Start(); }
                catch (SocketException) { listener = null; }
            // Terminal stand-in (ECR-POS over TCP): answers hello, then leaves the payment unanswered.
            new Thread(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var s = client.GetStream();
                    var len = new byte[2];
                    while (s.Read(len, 0, 2) == 2)
                    {
                        // Each message is framed by a two-byte big-endian length, for example
                        // bytes 0 and 12 give a 12-byte body. The loop ends when fewer than two
                        // bytes arrive, such as 0 when the client closes.
                        var text = new byte[(len[0] << 8) + len[1]];
                        s.Read(text, 0, text.Length);
                        // A message without this prefix is read and dropped and the loop waits for
                        // the next one. The reply is framed with a high byte of zero, which holds
                        // only while it is shorter than 256 bytes.
                        if (!Encoding.ASCII.GetString(text).StartsWith("|2841011|")) continue;
                        var answer = Encoding.ASCII.GetBytes("|2840000|0|");
                        s.Write(new[] { (byte)0, (byte)answer.Length }, 0, 2);
                        s.Write(answer, 0, answer.Length);
                    }
                }
            }) { IsBackground = true }.Start();
            var term = (TerminalPlatniczy)TerminalFactory.Create(typeof(global::POS.FirstData.ECR_POS_4_33.Terminal), IPAddress.Loopback, (short)((IPEndPoint)listener.LocalEndpoint).Port);
            Stanowisko.TerminalePlatnicze.Add(new StanowiskoTermialPOS(new KomputerTP(1, 1, false, "Terminal 1", 0, ""), term));
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                using (var okno = new frm_platnosc_karta(12.50m))
                {
                    okno.Show();
                    var przyciski = okno.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>();
                    przyciski.Single(b => b.Text == "Zapłać terminalem").PerformClick();
                    // Pumps messages while the window stays disabled, up to 20 seconds. The extra
                    // DoEvents after the loop lets the last queued updates, such as the label
                    // text, land before the assertion.
                    for (DateTime end = DateTime.Now.AddSeconds(20); !okno.Enabled && DateTime.Now < end; )
                        Application.DoEvents();
                    Application.DoEvents();

                    Assert.Equal("Terminal nie przekazał wyniku transakcji.", okno.Controls.OfType<Label>().Single().Text);
                }
            }
            finally
            {
                Stanowisko.TerminalePlatnicze.Clear();
                listener.Stop();
            }
        }
    }
}
