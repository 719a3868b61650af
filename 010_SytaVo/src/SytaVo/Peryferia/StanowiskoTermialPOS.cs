using System;
using System.IO.Ports;
using System.Net;
using POS.BaseClasses;
using SytaVo.SQL.Typy;

namespace SytaVo.Peryferia
{
    /// <summary>
    /// Terminal płatniczy stanowiska z jego konfiguracją (KomputerTP).
    /// </summary>
    public class StanowiskoTermialPOS : IDisposable
    {
        /// <summary>
        /// Protokół terminala: pozycja sterownika na liście TerminalFactory.KnownTypes.
        /// </summary>
        public enum TerminalTyp
        {
            ECR_POS_4_33 = 0,
            FLEX7000,
            IiSelf,
            IiSelf_COM,
            iCT250,
            PayTel_ECR_EFT,
            PEKAO_ECR_EFT,
            EService,
            PEP,
            WorldLine_SiXml
        }

        public KomputerTP Konfiguracja { get; private set; }

        public TerminalPlatniczy Terminal { get; private set; }

        public StanowiskoTermialPOS(KomputerTP konfiguracja, TerminalPlatniczy terminal)
        {
            Konfiguracja = konfiguracja;
            Terminal = terminal;
        }

        public static string GetSupportedTypesText(TerminalTyp typ)
        {
            return TerminalFactory.GetKnownTerminalName(TerminalFactory.KnownTypes[(int)typ]);
        }

        /// <summary>
        /// Port "adres:port" łączy terminal po TCP, każdy inny jest nazwą portu szeregowego.
        /// </summary>
        public static TerminalPlatniczy CreateTerminal(TerminalTyp typ, string port)
        {
            var t = TerminalFactory.KnownTypes[(int)typ];
            var i = port.LastIndexOf(':');
            IPAddress ip;
            if (i > 0 && IPAddress.TryParse(port.Substring(0, i), out ip))
                return (TerminalPlatniczy)TerminalFactory.Create(t, ip, short.Parse(port.Substring(i + 1)));
            return (TerminalPlatniczy)TerminalFactory.Create(t, new SerialPort(port));
        }

        public void Dispose()
        {
            (Terminal as IDisposable)?.Dispose();
        }
    }
}
