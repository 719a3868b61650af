/*
 * Models the JPK_V7M and JPK_V7K files for XmlSerializer and fills them from a DataSet. LoadData
 * reads the Naglowek, Podmiot1, PozycjeSzczegolowe, SprzedazWiersz and ZakupWiersz tables through
 * JPKValueConverter, then JPKEwidencja numbers the rows and rebuilds the control sums.
 * NaglowekInfo derives the reporting period from the monthly header or from the declaration
 * quarter. JPK_V7x_v1 reshapes a loaded file: the declaration code moves into the file header and
 * the ledger is exposed as root-level properties backed by a private field.
 */
using System;
using System.Data;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using pl.gov.briletec.KodyUrzedowSkarbowych_v8;

namespace pl.gov.briletec.JPK
{
    /// <summary>
    /// Wspólna struktura plików JPK_V7M / JPK_V7K: nagłówek, podmiot, część deklaracyjna i ewidencja.
    /// Elementy, których program nie odczytuje, są zachowane bez zmian w Pozostale.
    /// </summary>
    public abstract class JPK_V7x : JPKBase
    {
        public JPKNaglowek Naglowek { get; set; }
        public JPKPodmiot1 Podmiot1 { get; set; }
        public JPKDeklaracja Deklaracja { get; set; }
        public JPKEwidencja Ewidencja { get; set; }
        /// <summary>
        /// Elements with no matching property are captured here when reading and written back
        /// unchanged.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] Pozostale { get; set; }

        /// <summary>
        /// Needs Naglowek to be set, by LoadData or by deserialization; a null Naglowek throws
        /// here.
        /// </summary>
        public override JPKNaglowekInfo NaglowekInfo
        {
            get
            {
                JPKNaglowekInfo info = new JPKNaglowekInfo();
                info.KodFormularza = Naglowek.KodFormularza;
                info.WariantFormularza = (sbyte)Naglowek.WariantFormularza;
                // A missing CelZlozenia gives 0.
                info.CelZlozenia = Naglowek.CelZlozenia == null ? (sbyte)0 : (sbyte)Naglowek.CelZlozenia.Value;
                // Okres pliku: kwartał deklaracji (JPK_V7K) albo miesiąc nagłówka
                bool kwartal = Deklaracja != null && Deklaracja.Naglowek != null && Deklaracja.Naglowek.KwartalSpecified;
                // A quarter gives its first month as Kwartal * 3 - 2, so Kwartal 2 starts in month
                // 4; otherwise the period starts in Naglowek.Miesiac. After JPK_V7x_v1.LoadData,
                // Deklaracja is null, so the monthly branch is taken.
                info.DataOd = kwartal ? new DateTime(Naglowek.Rok, Deklaracja.Naglowek.Kwartal * 3 - 2, 1) : new DateTime(Naglowek.Rok, Naglowek.Miesiac, 1);
                // One day before the next period's start: from month 4, adding 3 months and
                // subtracting a day ends on the last day of month 6.
                info.DataDo = info.DataOd.AddMonths(kwartal ? 3 : 1).AddDays(-1);
                if (Podmiot1 != null && Podmiot1.Item != null)
                    info.Podmiot1NIP = Podmiot1.Item.NIP;
                return info;
            }
        }

        /// <summary>
        /// Wypełnia plik z tabel zbioru nazwanych jak elementy: Naglowek, Podmiot1 (OsobaFizyczna albo OsobaNiefizyczna),
        /// PozycjeSzczegolowe, SprzedazWiersz i ZakupWiersz; kolumny nazwane jak elementy i atrybuty struktury
        /// </summary>
        public override bool LoadData(DataSet data)
        {
            // Without a header row nothing is built and the object keeps its previous contents.
            if (!data.Tables.Contains("Naglowek") || data.Tables["Naglowek"].Rows.Count == 0)
                return false;
            DataRow n = data.Tables["Naglowek"].Rows[0];
            Naglowek = new JPKNaglowek();
            Naglowek.KodFormularza = new TNaglowekKodFormularza();
            // The form code comes from the first seven characters of the concrete class name, so a
            // subclass name must begin with an EKodFormularza member name; otherwise Substring or
            // Enum.Parse throws.
            Naglowek.KodFormularza.Value = (EKodFormularza)Enum.Parse(typeof(EKodFormularza), GetType().Name.Substring(0, 7));
            // Set before Fill, so a matching column in the row could still change it.
            Naglowek.KodFormularza.wersjaSchemy = "1-0E";
            // The same header row is used again below to fill the declaration header.
            JPKValueConverter.Fill(Naglowek, n);
            if (data.Tables.Contains("Podmiot1") && data.Tables["Podmiot1"].Rows.Count > 0)
            {
                DataRow p = data.Tables["Podmiot1"].Rows[0];
                Podmiot1 = new JPKPodmiot1();
                // A PelnaNazwa column selects the non-natural-person form; any other table is read
                // as a natural person.
                Podmiot1.Item = p.Table.Columns.Contains("PelnaNazwa") ? (TPodmiotDowolnyBezAdresu)new TPodmiotDowolnyBezAdresuOsobaNiefizyczna() : new TPodmiotDowolnyBezAdresuOsobaFizyczna();
                JPKValueConverter.Fill(Podmiot1.Item, p);
            }
            Deklaracja = new JPKDeklaracja();
            Deklaracja.Naglowek = new JPKDeklaracjaNaglowek();
            Deklaracja.Naglowek.KodFormularzaDekl = new TKodFormularzaDekl();
            // Fills the declaration header from the same Naglowek row, next to the empty code
            // object created above.
            JPKValueConverter.Fill(Deklaracja.Naglowek, n);
            // Created even when the table is missing, so every amount then stays at 0.
            Deklaracja.PozycjeSzczegolowe = new JPKDeklaracjaPozycjeSzczegolowe();
            if (data.Tables.Contains("PozycjeSzczegolowe") && data.Tables["PozycjeSzczegolowe"].Rows.Count > 0)
                JPKValueConverter.Fill(Deklaracja.PozycjeSzczegolowe, data.Tables["PozycjeSzczegolowe"].Rows[0]);
            Deklaracja.Pouczenia = 1;
            // The constructor also numbers the rows and builds the control sums.
            Ewidencja = new JPKEwidencja(data);
            return true;
        }

        public override void RecalculateSummary()
        {
            // Skipped when Ewidencja is null, as it is after JPK_V7x_v1.LoadData, which then works
            // on its own field.
            if (Ewidencja != null)
                Ewidencja.RecalculateSummary();
        }

        public enum TKodFormularzaVAT
        {
            /// <summary>
            /// XmlEnum maps each member to a text with a hyphen, so VAT7 is written as VAT-7.
            /// </summary>
            [XmlEnum("VAT-7")] VAT7,
            [XmlEnum("VAT-7K")] VAT7K,
        }

        public class TCelZlozenia
        {
            [XmlAttribute]
            public string poz { get; set; } = "P_7";
            [XmlText]
            public byte Value { get; set; }
        }

        public class TKodFormularzaDekl
        {
            [XmlAttribute]
            public string kodSystemowy { get; set; }
            [XmlAttribute]
            public string kodPodatku { get; set; } = "VAT";
            [XmlAttribute]
            public string rodzajZobowiazania { get; set; } = "Z";
            [XmlAttribute]
            public string wersjaSchemy { get; set; } = "1-0E";
            [XmlText]
            public TKodFormularzaVAT Value { get; set; }
        }

        public class JPKNaglowek
        {
            public TNaglowekKodFormularza KodFormularza { get; set; }
            public byte WariantFormularza { get; set; }
            /// <summary>Kod deklaracji w nagłówku pliku (układ wersji 1)</summary>
            public TKodFormularzaDekl KodFormularzaDekl { get; set; }
            public byte WariantFormularzaDekl { get; set; }
            [XmlIgnore]
            public bool WariantFormularzaDeklSpecified { get; set; }
            public DateTime DataWytworzeniaJPK { get; set; }
            public string NazwaSystemu { get; set; }
            public TCelZlozenia CelZlozenia { get; set; }
            public TKodUS KodUrzedu { get; set; }
            public short Rok { get; set; }
            public byte Miesiac { get; set; }
        }

        public class JPKPodmiot1
        {
            /// <summary>
            /// The runtime type of Item picks the element name, OsobaFizyczna or OsobaNiefizyczna;
            /// any other type throws on serialization.
            /// </summary>
            [XmlElement("OsobaFizyczna", typeof(TPodmiotDowolnyBezAdresuOsobaFizyczna))]
            [XmlElement("OsobaNiefizyczna", typeof(TPodmiotDowolnyBezAdresuOsobaNiefizyczna))]
            public TPodmiotDowolnyBezAdresu Item { get; set; }
            [XmlAttribute]
            public string rola { get; set; } = "Podatnik";
        }

        public abstract class TPodmiotDowolnyBezAdresu
        {
            public string NIP { get; set; }
        }

        public class TPodmiotDowolnyBezAdresuOsobaFizyczna : TPodmiotDowolnyBezAdresu
        {
            public string ImiePierwsze { get; set; }
            public string Nazwisko { get; set; }
            [XmlElement(DataType = "date")]
            public DateTime DataUrodzenia { get; set; }
            public string Email { get; set; }
            public string Telefon { get; set; }
        }

        public class TPodmiotDowolnyBezAdresuOsobaNiefizyczna : TPodmiotDowolnyBezAdresu
        {
            public string PelnaNazwa { get; set; }
            public string Email { get; set; }
            public string Telefon { get; set; }
        }

        public class JPKDeklaracja
        {
            public JPKDeklaracjaNaglowek Naglowek { get; set; }
            public JPKDeklaracjaPozycjeSzczegolowe PozycjeSzczegolowe { get; set; }
            public byte Pouczenia { get; set; }
        }

        public class JPKDeklaracjaNaglowek
        {
            public TKodFormularzaDekl KodFormularzaDekl { get; set; }
            public byte WariantFormularzaDekl { get; set; }
            public byte Kwartal { get; set; }
            [XmlIgnore]
            public bool KwartalSpecified { get; set; }
        }

        /// <summary>
        /// Pozycje deklaracji VAT-7 / VAT-7K
        /// </summary>
        public class JPKDeklaracjaPozycjeSzczegolowe
        {
            /// <summary>
            /// Decimal positions are non-nullable, so each one is written even when 0; string
            /// positions are left out while null.
            /// </summary>
            public decimal P_10 { get; set; }
            public decimal P_11 { get; set; }
            public decimal P_12 { get; set; }
            public decimal P_13 { get; set; }
            public decimal P_14 { get; set; }
            public decimal P_15 { get; set; }
            public decimal P_16 { get; set; }
            public decimal P_17 { get; set; }
            public decimal P_18 { get; set; }
            public decimal P_19 { get; set; }
            public decimal P_20 { get; set; }
            public decimal P_21 { get; set; }
            public decimal P_22 { get; set; }
            public decimal P_23 { get; set; }
            public decimal P_24 { get; set; }
            public decimal P_25 { get; set; }
            public decimal P_26 { get; set; }
            public decimal P_27 { get; set; }
            public decimal P_28 { get; set; }
            public decimal P_29 { get; set; }
            public decimal P_30 { get; set; }
            public decimal P_31 { get; set; }
            public decimal P_32 { get; set; }
            public decimal P_33 { get; set; }
            public decimal P_34 { get; set; }
            public decimal P_35 { get; set; }
            public decimal P_36 { get; set; }
            public decimal P_360 { get; set; }
            public decimal P_37 { get; set; }
            public decimal P_38 { get; set; }
            public decimal P_39 { get; set; }
            public decimal P_40 { get; set; }
            public decimal P_41 { get; set; }
            public decimal P_42 { get; set; }
            public decimal P_43 { get; set; }
            public decimal P_44 { get; set; }
            public decimal P_45 { get; set; }
            public decimal P_46 { get; set; }
            public decimal P_47 { get; set; }
            public decimal P_48 { get; set; }
            public decimal P_49 { get; set; }
            public decimal P_50 { get; set; }
            public decimal P_51 { get; set; }
            public decimal P_52 { get; set; }
            public decimal P_53 { get; set; }
            public decimal P_54 { get; set; }
            public string P_540 { get; set; }
            public string P_55 { get; set; }
            public string P_56 { get; set; }
            public string P_560 { get; set; }
            public string P_57 { get; set; }
            public string P_58 { get; set; }
            public byte P_59 { get; set; }
            [XmlIgnore]
            public bool P_59Specified { get; set; }
            public decimal P_60 { get; set; }
            public decimal P_61 { get; set; }
            public decimal P_62 { get; set; }
            public byte P_63 { get; set; }
            [XmlIgnore]
            public bool P_63Specified { get; set; }
            public byte P_64 { get; set; }
            [XmlIgnore]
            public bool P_64Specified { get; set; }
            public byte P_65 { get; set; }
            [XmlIgnore]
            public bool P_65Specified { get; set; }
            public byte P_66 { get; set; }
            [XmlIgnore]
            public bool P_66Specified { get; set; }
            public byte P_660 { get; set; }
            [XmlIgnore]
            public bool P_660Specified { get; set; }
            public byte P_67 { get; set; }
            [XmlIgnore]
            public bool P_67Specified { get; set; }
            public decimal P_68 { get; set; }
            public decimal P_69 { get; set; }
            public string P_ORDZU { get; set; }
        }

        public class JPKSprzedazWiersz
        {
            /// <summary>
            /// Overwritten by RecalculateSummary with the row's 1-based position, so a loaded value
            /// does not survive.
            /// </summary>
            public string LpSprzedazy { get; set; }
            public string NrKontrahenta { get; set; }
            public string NazwaKontrahenta { get; set; }
            public string DowodSprzedazy { get; set; }
            [XmlElement(DataType = "date")]
            public DateTime DataWystawienia { get; set; }
            /// <summary>
            /// Every K_ amount of this row is added into SprzedazCtrl.PodatekNalezny.
            /// </summary>
            public decimal K_16 { get; set; }
            public decimal K_18 { get; set; }
            public decimal K_20 { get; set; }
            public decimal K_24 { get; set; }
            public decimal K_26 { get; set; }
            public decimal K_28 { get; set; }
            public decimal K_30 { get; set; }
            public decimal K_33 { get; set; }
            public decimal K_35 { get; set; }
            public decimal K_36 { get; set; }
        }

        public class JPKSprzedazCtrl
        {
            /// <summary>
            /// Row count held as text, set by RecalculateSummary.
            /// </summary>
            public string LiczbaWierszySprzedazy { get; set; }
            public decimal PodatekNalezny { get; set; }
        }

        public class JPKZakupWiersz
        {
            /// <summary>
            /// Renumbered by RecalculateSummary like LpSprzedazy.
            /// </summary>
            public string LpZakupu { get; set; }
            public string NrDostawcy { get; set; }
            public string NazwaDostawcy { get; set; }
            public string DowodZakupu { get; set; }
            [XmlElement(DataType = "date")]
            public DateTime DataWplywu { get; set; }
            /// <summary>
            /// DataWplywu is written only while this flag is true.
            /// </summary>
            [XmlIgnore]
            public bool DataWplywuSpecified { get; set; }
            /// <summary>
            /// All five K_ amounts are added into ZakupCtrl.PodatekNaliczony.
            /// </summary>
            public decimal K_41 { get; set; }
            public decimal K_43 { get; set; }
            public decimal K_45 { get; set; }
            public decimal K_46 { get; set; }
            public decimal K_47 { get; set; }
        }

        public class JPKZakupCtrl
        {
            public string LiczbaWierszyZakupow { get; set; }
            public decimal PodatekNaliczony { get; set; }
        }

        /// <summary>
        /// Ewidencja: wiersze sprzedaży z ich sumą kontrolną, potem wiersze zakupu z ich sumą
        /// </summary>
        public class JPKEwidencja
        {
            /// <summary>
            /// Property order gives element order: sales rows, sales control, purchase rows,
            /// purchase control; arrays are unwrapped.
            /// </summary>
            [XmlElement("SprzedazWiersz")]
            public JPKSprzedazWiersz[] SprzedazWiersz { get; set; }
            public JPKSprzedazCtrl SprzedazCtrl { get; set; }
            [XmlElement("ZakupWiersz")]
            public JPKZakupWiersz[] ZakupWiersz { get; set; }
            public JPKZakupCtrl ZakupCtrl { get; set; }

            /// <summary>
            /// Used by XmlSerializer and by the field initializer in JPK_V7x_v1; arrays and control
            /// records start null.
            /// </summary>
            public JPKEwidencja()
            {
            }

            /// <summary>
            /// Wiersze z tabel SprzedazWiersz i ZakupWiersz zbioru, ponumerowane i podsumowane
            /// </summary>
            public JPKEwidencja(DataSet data)
            {
                // A missing table leaves its array null, and then that part has no control record.
                if (data.Tables.Contains("SprzedazWiersz"))
                    SprzedazWiersz = JPKValueConverter.FillAll<JPKSprzedazWiersz>(data.Tables["SprzedazWiersz"]);
                if (data.Tables.Contains("ZakupWiersz"))
                    ZakupWiersz = JPKValueConverter.FillAll<JPKZakupWiersz>(data.Tables["ZakupWiersz"]);
                RecalculateSummary();
            }

            /// <summary>
            /// Dołącza wiersze innej ewidencji (łączenie plików) i liczy sumy na nowo
            /// </summary>
            public void Dolacz(JPKEwidencja e)
            {
                // Null arrays count as empty; this ledger's rows come first, then those of e. The
                // row objects themselves are shared with e, so the renumbering that follows also
                // changes the Lp values seen through e.
                SprzedazWiersz = (SprzedazWiersz ?? new JPKSprzedazWiersz[0]).Concat(e.SprzedazWiersz ?? new JPKSprzedazWiersz[0]).ToArray();
                ZakupWiersz = (ZakupWiersz ?? new JPKZakupWiersz[0]).Concat(e.ZakupWiersz ?? new JPKZakupWiersz[0]).ToArray();
                RecalculateSummary();
            }

            /// <summary>
            /// Numeruje wiersze i liczy sumy kontrolne; bez wierszy danej części nie ma jej sumy
            /// </summary>
            public void RecalculateSummary()
            {
                // Counter and sum are reused for the purchase part below after being reset.
                int lpsw = 0;
                decimal podatek = 0;

                if (this.SprzedazWiersz != null)
                foreach (JPKSprzedazWiersz s in this.SprzedazWiersz)
                {
                    lpsw++;
                    s.LpSprzedazy = lpsw.ToString();
                    // Example: two rows, one with K_16 = 23 and one with K_18 = 8, give Lp "1" and
                    // "2", a count of "2" and PodatekNalezny 31.
                    podatek += s.K_16  + s.K_18 + s.K_20 + s.K_24 + s.K_26 + s.K_28 + s.K_30 + s.K_33 + s.K_35 + s.K_36;
                }
                if (lpsw > 0)
                {
                    if (this.SprzedazCtrl == null) this.SprzedazCtrl = new JPKSprzedazCtrl();
                    this.SprzedazCtrl.LiczbaWierszySprzedazy = lpsw.ToString();
                    this.SprzedazCtrl.PodatekNalezny = podatek;
                }
                else
                    if (this.SprzedazCtrl != null) this.SprzedazCtrl = null;

                // Reset so the purchase count and sum do not include the sales figures.
                lpsw = 0;
                podatek = 0;
                if (this.ZakupWiersz != null)
                foreach (JPKZakupWiersz s in this.ZakupWiersz)
                {
                    lpsw++;
                    s.LpZakupu = lpsw.ToString();
                    podatek += s.K_41  + s.K_43 + s.K_45 + s.K_46 + s.K_47;
                }
                if (lpsw > 0)
                {
                    if (this.ZakupCtrl == null) this.ZakupCtrl = new JPKZakupCtrl();
                    this.ZakupCtrl.LiczbaWierszyZakupow = lpsw.ToString();
                    this.ZakupCtrl.PodatekNaliczony = podatek;
                }
                else
                    if (this.ZakupCtrl != null) this.ZakupCtrl = null;
            }
        }
    }

    /// <summary>
    /// JPK_V7x wersji 1 w układzie z kodem deklaracji w nagłówku i wierszami ewidencji w korzeniu pliku
    /// </summary>
    public abstract class JPK_V7x_v1 : JPK_V7x
    {
        /// <summary>Ewidencja pliku, której elementy stoją w korzeniu</summary>
        private JPKEwidencja _ewidencja = new JPKEwidencja();

        [XmlElement("SprzedazWiersz")]
        public JPKSprzedazWiersz[] SprzedazWiersz { get { return _ewidencja.SprzedazWiersz; } set { _ewidencja.SprzedazWiersz = value; } }
        public JPKSprzedazCtrl SprzedazCtrl { get { return _ewidencja.SprzedazCtrl; } set { _ewidencja.SprzedazCtrl = value; } }
        [XmlElement("ZakupWiersz")]
        public JPKZakupWiersz[] ZakupWiersz { get { return _ewidencja.ZakupWiersz; } set { _ewidencja.ZakupWiersz = value; } }
        public JPKZakupCtrl ZakupCtrl { get { return _ewidencja.ZakupCtrl; } set { _ewidencja.ZakupCtrl = value; } }

        /// <summary>
        /// Jak w JPK_V7x, a kod deklaracji w nagłówku i ewidencja w korzeniu pliku
        /// </summary>
        public override bool LoadData(DataSet data)
        {
            if (!base.LoadData(data))
                return false;
            // Must run before Deklaracja is cleared; the declaration code moves into the file
            // header and the declaration part is no longer written.
            Naglowek.KodFormularzaDekl = Deklaracja.Naglowek.KodFormularzaDekl;
            Deklaracja = null;
            // Takes over the ledger built by the base class; clearing Ewidencja keeps the rows
            // from being written twice.
            _ewidencja = Ewidencja;
            Ewidencja = null;
            return true;
        }

        public override void RecalculateSummary()
        {
            // Works on the field because the inherited Ewidencja is null here.
            _ewidencja.RecalculateSummary();
        }

        /// <summary>
        /// Dołącza wiersze pliku jpk (Merge)
        /// </summary>
        protected void Dolacz(JPK_V7x_v1 jpk)
        {
            // Appends the rows of jpk after this file's rows and recalculates both control sums.
            _ewidencja.Dolacz(jpk._ewidencja);
        }
    }

    /// <summary>
    /// JPK_V7x wersji 1, schemat 1-2E
    /// </summary>
    public abstract class JPK_V7x_v1_2 : JPK_V7x
    {
    }

    /// <summary>
    /// JPK_V7x wersji 2
    /// </summary>
    public abstract class JPK_V7x_v2 : JPK_V7x
    {
    }

    /// <summary>
    /// JPK_V7x wersji 3
    /// </summary>
    public abstract class JPK_V7x_v3 : JPK_V7x
    {
    }
}
