/*
 * Reads a weight from a scale on a serial port. CreateWaga checks that the type is a defined
 * WagaTypEnum value and wraps the port. GetWeight opens the port if needed, drops any buffered
 * input, reads one line and parses the first number in it. The object owns the port and closes and
 * disposes it in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Text.RegularExpressions;

namespace SytaVo.Peryferia
{
    /// <summary>
    /// A scale on a serial port that sends its weight as a text line; GetWeight takes the number
    /// from the next line it sends.
    /// </summary>
    public class WagaBase : IDisposable
    {
        private readonly SerialPort _port;

        public WagaTypEnum Typ { get; private set; }

        public string PortName
        {
            get { return _port.PortName; }
        }

        protected WagaBase(SerialPort port, WagaTypEnum typ)
        {
            _port = port;
            // ReadLine in GetWeight throws a TimeoutException when no full line arrives within
            // 2000 ms.
            _port.ReadTimeout = 2000;
            Typ = typ;
        }

        public static WagaBase CreateWaga(SerialPort port, WagaTypEnum typ)
        {
            if (!Enum.IsDefined(typeof(WagaTypEnum), typ))
                throw new Exception("Nieobsługiwany typ wagi [" + (int)typ + "]");
            return new WagaBase(port, typ);
        }

        public static IEnumerable<WagaTypEnum> GetSuppertedWagaTypes()
        {
            return (WagaTypEnum[])Enum.GetValues(typeof(WagaTypEnum));
        }

        public static string GetWagaTypText(WagaTypEnum typ)
        {
            switch (typ)
            {
                case WagaTypEnum.ANGEL_AP1:
                    return "Angel AP-1";
                default:
                    return typ.ToString();
            }
        }

        /// <summary>
        /// throw_error chooses whether a port that cannot be opened throws.
        /// </summary>
        public void Open(bool throw_error)
        {
            try
            {
                if (!_port.IsOpen)
                    _port.Open();
            }
            catch
            {
                if (throw_error)
                    throw;
            }
        }

        public decimal GetWeight()
        {
            Open(true);
            // Discarding buffered input makes the reading come from data sent after this call
            // rather than from an old line.
            _port.DiscardInBuffer();
            // The first signed number with an optional dot or comma decimal part is taken: a line
            // such as "  -0,415 kg" gives -0.415.
            Match m = Regex.Match(_port.ReadLine(), @"-?\d+([.,]\d+)?");
            if (!m.Success)
                throw new Exception("Nieprawidłowy odczyt wagi na porcie " + PortName);
            return decimal.Parse(m.Value.Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        public void Dispose()
        {
            if (_port.IsOpen)
                _port.Close();
            _port.Dispose();
        }
    }
}
