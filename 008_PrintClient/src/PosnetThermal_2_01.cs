/*
 * Drives a Posnet thermal fiscal printer over an older command set. It reuses the connection,
 * encoding and command execution inherited from PosnetThermal_3_01 and overrides only what
 * differs. Commands are built as parameter strings ending in a short code such as $l, $x or $c and
 * passed to ExecuteCommand. Replies come back through ReadAnswer, which frames them between ESC P
 * and ESC \ and turns printer error codes into ProtokolException. Invoices are not supported, and
 * the till and cashier identifiers are cut to fixed widths for the receipt footer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PrintClient.Receipt;

namespace PrintClient
{
    class PosnetThermal_2_01 : PosnetThermal_3_01, IPrinterProtokol
    {
        /// <summary>
        /// Frame delimiters: ESC P opens and ESC \ closes each command and reply, and ReadAnswer
        /// searches for the same pair.
        /// </summary>
        protected override string START { get { return ((char)27) + "P"; } }
        protected override string STOP { get { return ((char)27) + "\\"; } }

        public PosnetThermal_2_01(ProtocolPort connection) : base(connection) { }


        protected override string ReadAnswer()
        {
            try
            {
                List<byte> buffer = new List<byte>();
                byte ch;
                do
                {
                    ch = (byte)ProtocolPort.ReadByte();
                    buffer.Add(ch);
                } while (ch != 92);
                string result = Encoder.GetString(buffer.ToArray());
                OnReadWriteEvent(new ProtocolReadWriteEventArgs(result, ProtocolReadWriteDirection.Recaive));
                int start = -1;
                int stop = -1;
                start = result.IndexOf("\u001BP");
                stop = result.IndexOf("\u001B\\");
                // Only the first ESC P and the first ESC \ count, and the ESC \ must come after
                // the ESC P. Anything read before the frame is dropped from the returned string,
                // and kod_bledu sees only the framed bytes.
                if (start >= 0 && stop > start)
                {
                    byte[] bs = Encoder.GetBytes(result.ToCharArray(), start, stop + 2 - start);
                    int kod = kod_bledu(bs);
                    if (kod > 0)
                        throw new ProtokolKomunikacyjny.ProtokolException(kod);
                    return result.Substring(start, stop + 2 - start);
                }
                else
                {
                    throw new FormatException();
                }
            }
            catch (Exception ex)
            {
                // A timeout is reported as protocol error 244 so callers get the protocol
                // exception type; every failure is also published to listeners before it is
                // rethrown.
                if (ex is System.TimeoutException)
                    ex = new ProtokolKomunikacyjny.ProtokolException(244);
                OnReadWriteEvent(new ProtocolReadWriteEventArgs(ex, ProtocolReadWriteDirection.Recaive));
                throw ex;
            }
        }
        public override void setZegar(DateTime czas, string kasa, string kasjer)
        {
            // The year keeps its last two digits, so 2024-03-05 14:07:09 is sent as
            // 24;3;5;14;7;9$c with no zero padding.
            ExecuteCommand(czas.Year.ToString().Substring(2) + ";" + czas.Month + ";" + czas.Day + ";" +
                           czas.Hour + ";" + czas.Minute + ";" + czas.Second + "$c");
        }
        public override void paragon_dodaj_pozycje(FiscalEntry pozycja, int nr)
        {
            StringBuilder xml = new StringBuilder();
            if (pozycja.Rabat == null)
            {
                xml.Append(nr);
                xml.Append("$l");
                xml.Append(pozycja.Nazwa.Trim());
                xml.Append('\r');
                xml.Append(IloscToString(pozycja.Ilosc));
                xml.Append('\r');
                xml.Append(pozycja.PTU.Trim());
                xml.Append("/");
				xml.Append(KwotaToString(pozycja.Cena));
                xml.Append("/");
				xml.Append(KwotaToString(pozycja.Brutto));
                xml.Append("/");
            }
            else
            {
                // With a discount, the line number is followed by a type code (2 proportional, 1
                // quota, 0 otherwise), and the discount value is appended as a fourth
                // slash-terminated amount.
                xml.Append(nr);
                xml.Append(";");
                switch (pozycja.Rabat.Kind)
                {
                    case DiscountKind.Proportional: xml.Append(2); break;
                    case DiscountKind.Quota: xml.Append(1); break;
                    default: xml.Append(0); break;

                }
                xml.Append("$l");
                xml.Append(pozycja.Nazwa.Trim());
                xml.Append('\r');
                xml.Append(IloscToString(pozycja.Ilosc));
                xml.Append('\r');
                xml.Append(pozycja.PTU.Trim());
                xml.Append("/");
				xml.Append(KwotaToString(pozycja.Cena));
                xml.Append("/");
				xml.Append(KwotaToString(pozycja.Brutto));
                xml.Append("/");
				xml.Append(KwotaToString(pozycja.Rabat.Value));
                xml.Append("/");
            }
            ExecuteCommand(xml.ToString());
        }
        public override void paragon_zamknij(Dokument paragon)
        {
            decimal suma = CalculateSuma(paragon);
            // Flags and amounts match by position: the fifth flag and the cash amount mark cash
            // tendered, the sixth flag and the card amount mark card payment of the whole sum, and
            // the eleventh flag and the last amount mark change. For example, sum 10 with Bilon 20
            // paid in cash gives flags 1, 0 and 1 in those places, and amounts total 10, then 0,
            // cash 20, card 0, four zeros, change 10.
            ExecuteCommand("4;0;1;0;" + (paragon.Bilon > 0 ? '1' : '0') + ";" + (paragon.FormaPlatnosci == PayMethod.KARTA_PLATNICZA ? '1' : '0') + ";0;0;0;0;" + (paragon.Bilon > suma ? '1' : '0') + "$x" +
                                                   getKasaString(paragon.Kasa) + getKasjerString(paragon.Kasjer) + "\r#" + paragon.NumerSystemowy + "\r" + paragon.LiniaDodatkowa1 + "\r" + paragon.LiniaDodatkowa2 + "\r" + paragon.LiniaDodatkowa3 + "\r\r\r\r\r" +  KwotaToString(suma)  + "/0/" +
                                                   (paragon.Bilon > 0 ? KwotaToString(paragon.Bilon) : "0") + "/" + (paragon.FormaPlatnosci == PayMethod.KARTA_PLATNICZA ? KwotaToString(suma) :"0") +  "/0/0/0/0/" +
                                                   (paragon.Bilon > suma ? KwotaToString(paragon.Bilon - suma) : "0") + "/");
        }
        /// <summary>
        /// Callers can check this before calling the invoice methods below, which all throw
        /// NotSupportedException.
        /// </summary>
        public override bool SupportFaktury { get { return false; } }
        public override void faktura_otworz(Dokument faktura)
        {
            throw new NotSupportedException("Protokół nie obsługuje wydruku faktury !");
        }
        public override void faktura_dodaj_pozycje(int nr_poz, FiscalEntry pozycja)
        {
            throw new NotSupportedException("Protokół nie obsługuje wydruku faktury !");
        }
        public override void faktura_zamknij(Dokument faktura)
        {
            throw new NotSupportedException("Protokół nie obsługuje wydruku faktury !");
        }
        /// <summary>
        /// Sends the daily report command alone; till, cashier and date are not passed to this
        /// printer.
        /// </summary>
        public override void raport_dobowy(string kasa, string kasjer, DateTime? data)
        {
            ExecuteCommand("#r");
        }
        /// <summary>
        /// The cashier is cut to its first character, or a single space when null or empty, so this
        /// footer field is always one character wide.
        /// </summary>
        protected override string getKasjerString(string kasjer)
        {
            string s = kasjer == null ? "" : kasjer;
            if (s.Length > 0)
            {
                return s[0] + "";
            }
            else return " ";
        }
        /// <summary>
        /// The till is exactly two characters: longer values are truncated and shorter ones padded
        /// with spaces, so "7" becomes "7 " and null becomes two spaces.
        /// </summary>
        protected override string getKasaString(string kasa)
        {
            string s = kasa == null ? "" : kasa;
            if (s.Length > 2)
                return s.Substring(0, 2);
            else
                return s.PadRight(2, ' ');
        }
     }
}
