using System;
using System.Globalization;
using System.IO.Ports;
using System.Text.RegularExpressions;

namespace SytaVo.Peryferia
{
    /// <summary>
    /// Waga na porcie szeregowym. Stand-in for the scale device driver: the scale's own protocol
    /// is not rebuilt, the weight is the last number the scale has sent on the port.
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
            Typ = typ;
        }

        public static WagaBase CreateWaga(SerialPort port, WagaTypEnum typ)
        {
            return new WagaBase(port, typ);
        }

        public static string GetWagaTypText(WagaTypEnum typ)
        {
            switch (typ)
            {
                case WagaTypEnum.ANGEL_AP1: return "ANGEL AP-1";
                default: return typ.ToString();
            }
        }

        public void Open(bool throw_error)
        {
            try
            {
                if (!_port.IsOpen) _port.Open();
            }
            catch
            {
                if (throw_error) throw;
            }
        }

        /// <summary>
        /// Zwraca -1, gdy waga nie podała masy.
        /// </summary>
        public decimal GetWeight()
        {
            var m = Regex.Matches(_port.IsOpen ? _port.ReadExisting() : "", @"-?\d+(?:[.,]\d+)?");
            if (m.Count == 0) return -1;
            return decimal.Parse(m[m.Count - 1].Value.Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        public void Dispose()
        {
            if (_port.IsOpen) _port.Close();
            _port.Dispose();
        }
    }
}
