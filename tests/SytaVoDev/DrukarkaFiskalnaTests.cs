using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using PrintClient;
using SytaVo.Items;
using SytaVo.Peryferia;
using SytaVo.SQL.Typy;
using Xunit;

namespace Tests.SytaVoDev
{
    public class DrukarkaFiskalnaTests
    {
        /// <summary>
        /// Posnet printer stand-in on loopback: echoes each frame up to ETX, answers a lone DLE
        /// (status request) with 0x04 (online); the printer opens a new connection for every job.
        /// </summary>
        static List<string> RunPeer(TcpListener listener)
        {
            var frames = new List<string>();
            new Thread(() =>
            {
                while (true)
                    using (var client = listener.AcceptTcpClient())
                    {
                        var s = client.GetStream();
                        var frame = new List<byte>();
                        for (int b; (b = s.ReadByte()) >= 0;)
                        {
                            if (b == 0x10 && frame.Count == 0) { s.WriteByte(0x04); continue; }
                            frame.Add((byte)b);
                            if (b != 0x03) continue;
                            lock (frames) frames.Add(Encoding.ASCII.GetString(frame.ToArray()));
                            s.Write(frame.ToArray(), 0, frame.Count);
                            frame.Clear();
                        }
                    }
            }) { IsBackground = true }.Start();
            return frames;
        }

        // The workstation's printer as Stanowisko sets it up from its KomputerDF record (direct
        // connection, host:port); jobs run in order off the caller's thread, and a job the printer
        // refuses ends with its exception as Result without stopping the queue.
        [Fact]
        public void LocalPrinter_RunsJobsInOrder_AndReportsRefusedJob()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var frames = RunPeer(listener);
            var df = new KomputerDF(1, 1, (short)KomputerDF.TypPolaczenia.COM, "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port,
                "KASA1", (short)Printer.Protokoly.Posnet, false, false, false, false);
            var drukarka = new DrukarkaFiskalna(null, null, Stanowisko.CreatePrinter(df, false), df);

            var zla = new DrukarkaFiskalnaOperacja(DrukarkaFiskalnaOperacjaTyp.SendStringCommand, new List<string> { "\u0002xx\u0003" });
            var szuflada = new DrukarkaFiskalnaOperacja(DrukarkaFiskalnaOperacjaTyp.OtworzSzuflade);
            var done = new CountdownEvent(2);
            zla.OperacjaComplite += drukarka.PragonComplite;
            zla.OperacjaComplite += (s, e) => done.Signal();
            szuflada.OperacjaComplite += (s, e) => done.Signal();
            drukarka.WykonajOperacje(zla);
            drukarka.WykonajOperacje(szuflada);

            Assert.True(done.Wait(20000));
            listener.Stop();
            Assert.True(drukarka.Connected);
            Assert.IsAssignableFrom<Exception>(zla.Result);
            Assert.Equal(true, szuflada.Result);
            Assert.Equal("\u0002xx\u0003", frames[0]);
            Assert.StartsWith("\u0002opendrwr\t", frames[1]);
        }
    }
}
