using System;
using System.IO.Ports;
using System.Net;
using POS.BaseClasses;
using SytaVo.SQL.Typy;

namespace SytaVo.Peryferia
{
    /// <summary>
    /// A payment terminal set up for this workstation (a KomputerTP record) with its POS driver.
    /// The record's Protokol is the index of the driver in POS.BaseClasses.TerminalFactory.KnownTypes.
    /// </summary>
    public class StanowiskoTermialPOS : IDisposable
    {
        public enum TerminalTyp
        {
            FirstDataEcrPos433 = 0,
            BitelFlex7000,
            IngenicoIUP250IP,
            IngenicoIUP250COM,
            ElavonSmartlink,
            PayTelEcrEft,
            PekaoEcrEft,
            EService,
            PEP,
            WorldLineSiXml
        }

        public KomputerTP KomputerTP { get; private set; }
        public TerminalPlatniczy Terminal { get; private set; }

        public StanowiskoTermialPOS(KomputerTP komputerTP, TerminalPlatniczy terminal)
        {
            KomputerTP = komputerTP;
            Terminal = terminal;
        }

        private static Type GetTerminalType(TerminalTyp typ)
        {
            Type[] known = TerminalFactory.KnownTypes;
            if ((int)typ < 0 || (int)typ >= known.Length)
                throw new Exception("Nieobsługiwany typ terminala płatniczego [" + (int)typ + "]");
            return known[(int)typ];
        }

        public static string GetSupportedTypesText(TerminalTyp typ)
        {
            Type[] known = TerminalFactory.KnownTypes;
            return (int)typ >= 0 && (int)typ < known.Length ? TerminalFactory.GetKnownTerminalName(known[(int)typ]) : typ.ToString();
        }

        /// <summary>
        /// A port starting with "COM" is a serial port; anything else is read as host:port over TCP.
        /// </summary>
        public static TerminalPlatniczy CreateTerminal(TerminalTyp typ, string port)
        {
            Type t = GetTerminalType(typ);
            if (port.StartsWith("COM"))
                return (TerminalPlatniczy)TerminalFactory.Create(t, new SerialPort(port));

            string[] adres = port.Split(':');
            return (TerminalPlatniczy)TerminalFactory.Create(t, IPAddress.Parse(adres[0]), short.Parse(adres[1]));
        }

        public void Dispose()
        {
            try
            {
                Terminal.PortClose();
            }
            catch
            { }
            IDisposable d = Terminal as IDisposable;
            if (d != null)
                d.Dispose();
        }
    }
}
