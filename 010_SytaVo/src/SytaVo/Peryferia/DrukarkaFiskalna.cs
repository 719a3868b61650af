using System;
using System.Collections.Generic;
using PrintClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.Peryferia
{
    /// <summary>
    /// Operacja zlecana drukarce fiskalnej stanowiska; wynik drukarki trafia do Result.
    /// </summary>
    public class DrukarkaFiskalnaOperacja
    {
        public DrukarkaFiskalnaOperacjaTyp Typ { get; private set; }

        public List<string> Linie { get; private set; }

        public string Symbol { get; set; }

        public object Result { get; set; }

        public DrukarkaFiskalnaOperacja(DrukarkaFiskalnaOperacjaTyp typ, List<string> linie)
        {
            Typ = typ;
            Linie = linie;
        }
    }

    /// <summary>
    /// Drukarka fiskalna stanowiska: wykonuje operacje na urządzeniu z konfiguracji komputera.
    /// </summary>
    public class DrukarkaFiskalna : IDisposable
    {
        private IPrinter _drukarka;

        public KomputerDF KomputerDF { get; private set; }

        public bool Czy_fisk_close { get; set; }

        public DrukarkaFiskalna(Controls.OknoGlowneForm okno_glowne, RalberiaSQLConnection connection, IPrinter drukarka, KomputerDF komputerDF)
        {
            _drukarka = drukarka;
            KomputerDF = komputerDF;
        }

        public void WykonajOperacje(DrukarkaFiskalnaOperacja operacja)
        {
            if (_drukarka == null)
                throw new Exception("Brak skonfigurowanej drukarki fiskalnej !");

            switch (operacja.Typ)
            {
                case DrukarkaFiskalnaOperacjaTyp.SendStringCommand:
                    operacja.Result = _drukarka.ExecuteStringCommand(operacja.Linie.ToArray());
                    break;
                default:
                    throw new NotSupportedException("Nieobsługiwana operacja drukarki fiskalnej: " + operacja.Typ);
            }
        }

        public void Dispose()
        {
            (_drukarka as IDisposable)?.Dispose();
            _drukarka = null;
        }
    }
}
