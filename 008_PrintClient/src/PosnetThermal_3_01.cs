using System;
using System.Text;
using PrintClient.Receipt;

namespace PrintClient
{
    /// <summary>
    /// Posnet thermal protocol: each command goes between ESC P and ESC \ and ends with its XOR
    /// check sum in hex. Base of the older homologation (PosnetThermal_2_01) and of Novitus
    /// (Novitus_delio), which override the commands that differ there.
    /// </summary>
    class PosnetThermal_3_01 : ProtokolKomunikacyjny, IPrinterProtokol
    {
        protected override string START { get { return ((char)27) + "P"; } }
        protected override string STOP { get { return ((char)27) + "\\"; } }

        public PosnetThermal_3_01(ProtocolPort connection) : base(connection) { }

        public override Status StatusGet()
        {
            return statusGet();
        }

        public override int GetLastParagonNumer()
        {
            throw new NotSupportedException("Protokół nie obsługuje odczytu numeru paragonu !");
        }

        public string ExecuteStringCommand(params string[] commands)
        {
            string wynik = "";
            foreach (string s in commands)
                wynik += ExecuteCommand(s);
            return wynik;
        }

        protected virtual string getKasaString(string kasa)
        {
            return kasa == null ? "" : kasa;
        }

        protected virtual string getKasjerString(string kasjer)
        {
            return kasjer == null ? "" : kasjer;
        }

        public override void paragon_otworz(Dokument paragon)
        {
            ExecuteCommand("0$h");
        }

        /// <summary>
        /// "nr$l" or, with a discount, "nr;k$l" (k: 2 percent, 1 amount), then name, quantity and
        /// PTU/price/gross[/discount]/.
        /// </summary>
        public override void paragon_dodaj_pozycje(FiscalEntry pozycja, int nr)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(nr);
            if (pozycja.Rabat != null)
                sb.Append(";").Append(pozycja.Rabat.Kind == DiscountKind.Proportional ? 2 : pozycja.Rabat.Kind == DiscountKind.Quota ? 1 : 0);
            sb.Append("$l").Append(pozycja.Nazwa.Trim()).Append(CR).Append(IloscToString(pozycja.Ilosc)).Append(CR);
            sb.Append(pozycja.PTU.Trim()).Append("/").Append(KwotaToString(pozycja.Cena)).Append("/").Append(KwotaToString(pozycja.Brutto)).Append("/");
            if (pozycja.Rabat != null)
                sb.Append(KwotaToString(pozycja.Rabat.Value)).Append("/");
            ExecuteCommand(sb.ToString());
        }

        /// <summary>
        /// Closes with the till, the cashier, the system number, the extra lines and the amounts:
        /// total, cash given, card and change.
        /// </summary>
        public override void paragon_zamknij(Dokument paragon)
        {
            decimal suma = CalculateSuma(paragon);
            bool karta = paragon.FormaPlatnosci == PayMethod.KARTA_PLATNICZA;
            ExecuteCommand("4;0;1;0;" + (paragon.Bilon > 0 ? '1' : '0') + ";" + (karta ? '1' : '0') + ";0;0;0;0;" + (paragon.Bilon > suma ? '1' : '0') + "$x" +
                getKasaString(paragon.Kasa) + CR + getKasjerString(paragon.Kasjer) + CR + "#" + paragon.NumerSystemowy + CR +
                paragon.LiniaDodatkowa1 + CR + paragon.LiniaDodatkowa2 + CR + paragon.LiniaDodatkowa3 + CR + CR + CR + CR + CR +
                KwotaToString(suma) + "/0/" + (paragon.Bilon > 0 ? KwotaToString(paragon.Bilon) : "0") + "/" + (karta ? KwotaToString(suma) : "0") + "/0/0/0/0/" +
                (paragon.Bilon > suma ? KwotaToString(paragon.Bilon - suma) : "0") + "/");
        }

        public override void paragon_anuluj(Dokument paragon)
        {
            ExecuteCommand("0$e");
        }

        public override void setZegar(DateTime czas, string nr_kasy, string kasjer)
        {
            ExecuteCommand(czas.ToString("yy") + ";" + czas.Month + ";" + czas.Day + ";" + czas.Hour + ";" + czas.Minute + ";" + czas.Second + "$c");
        }

        public override void raport_dobowy(string kasa, string kasjer, DateTime? data)
        {
            ExecuteCommand("#r");
        }

        /// <summary>
        /// Shift report; a zeroing one clears the shift totals.
        /// </summary>
        public void RaportZmiany(string zmiana, string kasa, string kasjer, bool zerujacy)
        {
            ExecuteCommand((zerujacy ? "1" : "0") + "#k" + zmiana + CR + getKasjerString(kasjer) + CR);
        }
    }
}
