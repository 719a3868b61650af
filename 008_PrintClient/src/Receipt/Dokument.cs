/*
 * Holds the data of one document to print. Dokument carries header, payment, buyer and extra-line
 * fields plus lists of fiscal and non-fiscal entries, which the invoice open and close methods
 * read. FiscalEntry stores name, tax rate letter, price, quantity and gross amount, and derives
 * its discounted gross and unit price on demand from its Rabat. NonFiscalEntry holds one to three
 * text lines with a line number, or a single barcode, or marks an empty entry. No value is
 * validated on assignment.
 */
namespace PrintClient.Receipt
{
	using System;
	using System.Collections.Generic;

	public class NonFiscalEntry
	{
		#region Fields

		/// <summary>
		/// Set true only by the parameterless constructor; every other constructor leaves it false.
		/// </summary>
		private bool m_isEmpty;
		private bool m_isKodKreskowy;
		private int m_numerLini;
		private string[] m_teksty;

		#endregion

		#region Properties

		public bool IsEmpty
		{
			get { return m_isEmpty; }
			set { m_isEmpty = value; }
		}
		public bool IsKodKreskowy
		{
			get { return m_isKodKreskowy; }
			set { m_isKodKreskowy = value; }
		}

		public int NumerLini
		{
			get { return m_numerLini; }
			set { m_numerLini = value; }
		}

		public string[] Teksty
		{
			get { return m_teksty; }
			set { m_teksty = value; }
		}

		#endregion

		#region Constructor

		public NonFiscalEntry()
		{
			m_isEmpty = true;
		}

		/// <summary>
		/// A barcode entry: Teksty holds the single code and NumerLini stays 0.
		/// </summary>
		public NonFiscalEntry(string kodKreskowy)
		{
			m_isKodKreskowy = true;
			m_teksty = new string[] { kodKreskowy };
		}

		/// <summary>
		/// Teksty length matches the number of text arguments, from one to three; IsEmpty and
		/// IsKodKreskowy stay false.
		/// </summary>
		public NonFiscalEntry(int numerLinii, string tekst)
		{
			m_numerLini = numerLinii;
			m_teksty = new string[] { tekst };
		}

		public NonFiscalEntry(int numerLinii, string tekst1, string tekst2)
		{
			m_numerLini = numerLinii;
			m_teksty = new string[] { tekst1, tekst2 };
		}

		public NonFiscalEntry(int numerLinii, string tekst1, string tekst2, string tekst3)
		{
			m_numerLini = numerLinii;
			m_teksty = new string[] { tekst1, tekst2, tekst3 };
		}

		#endregion
	}

	public class Dokument
	{
		#region Fields

		/// <summary>
		/// Both lists start empty rather than null, but the setters accept any list, including
		/// null.
		/// </summary>
		private List<FiscalEntry> m_pozycje = new List<FiscalEntry>();
		private List<NonFiscalEntry> m_pozycjeNiefiskalne = new List<NonFiscalEntry>();

		private decimal m_dokumentId;
		private bool m_isFaktura;
		private int _nrRaportuNiefiskalnbego;
		/// <summary>
		/// These strings start empty, so String.IsNullOrEmpty checks such as those in
		/// faktura_zamknij skip them until they are set.
		/// </summary>
		private string m_dokumenSymbol = "";

		private PrintClient.Receipt.PayMethod m_formaPlatnosci;
		private string m_terminPlatnosci = "";
		private string m_nazwaFormyPlatnosci = "";
		private string m_kasa = "";
		private string m_kasjer = "";

		private int _nrNaglowkaNiefiskalnego;
		private decimal m_bilon;
		private bool m_gotowka;

		/// <summary>
		/// Unlike the other strings, this starts null. faktura_zamknij inserts it as is ahead of
		/// the extra lines.
		/// </summary>
		private string m_NumerSystemowy;

        private string m_liniaDodatkowa1 = "";
        private string m_liniaDodatkowa2 = "";
        private string m_liniaDodatkowa3 = "";

		#endregion

		#region Properties

		public List<FiscalEntry> Pozycje
		{
			get { return m_pozycje; }
			set { m_pozycje = value; }
		}

		public List<NonFiscalEntry> PozycjeNiefiskalne
		{
			get { return m_pozycjeNiefiskalne; }
			set { m_pozycjeNiefiskalne = value; }
		}

		public decimal DokumentId
		{
			get { return m_dokumentId; }
			set { m_dokumentId = value; }
		}

		public bool IsFaktura
		{
			get { return m_isFaktura; }
			set { m_isFaktura = value; }
		}

		public int NrRaportuNiefiskalnbego
		{
			get { return _nrRaportuNiefiskalnbego; }
			set { _nrRaportuNiefiskalnbego = value; }
		}

		public string DokumenSymbol
		{
			get { return m_dokumenSymbol; }
			set { m_dokumenSymbol = value; }
		}

		/// <summary>
		/// Null unless set; both invoice methods check for null before reading buyer data.
		/// </summary>
		public Buyer DaneNabywcy { get; set; }

		public string TerminPlatnosci
		{
			get { return m_terminPlatnosci; }
			set { m_terminPlatnosci = value; }
		}

		public string NazwaFormyPlatnosci
		{
			get { return m_nazwaFormyPlatnosci; }
			set { m_nazwaFormyPlatnosci = value; }
		}

		public PrintClient.Receipt.PayMethod FormaPlatnosci
		{
			get { return m_formaPlatnosci; }
			set { m_formaPlatnosci = value; }
		}

		public int NrNaglowkaNiefiskalnego
		{
			get { return _nrNaglowkaNiefiskalnego; }
			set { _nrNaglowkaNiefiskalnego = value; }
		}

		public decimal Bilon
		{
			get { return m_bilon; }
			set { m_bilon = value; }
		}

		public bool Gotowka
		{
			get { return m_gotowka; }
			set { m_gotowka = value; }
		}

		public string Kasa
		{
			get { return m_kasa; }
			set { m_kasa = value; }
		}
		public string Kasjer
		{
			get { return m_kasjer; }
			set { m_kasjer = value; }
		}

		public string NumerSystemowy
		{
			get { return m_NumerSystemowy; }
			set { m_NumerSystemowy = value; }
		}

        public string LiniaDodatkowa1
        {
            get { return m_liniaDodatkowa1; }
            set { m_liniaDodatkowa1 = value; }
        }

        public string LiniaDodatkowa2
        {
            get { return m_liniaDodatkowa2; }
            set { m_liniaDodatkowa2 = value; }
        }

        public string LiniaDodatkowa3
        {
            get { return m_liniaDodatkowa3; }
            set { m_liniaDodatkowa3 = value; }
        }

		#endregion

		#region Constructor

		public Dokument()
		{}

		#endregion
	}

	/// <summary>
	/// Pozycja wnêtrza dokumentu fiskalnego
	/// </summary>
	public class FiscalEntry
	{
		/// <summary>
		/// _brutto is stored as given and never recomputed from _cena and _ilosc, so callers must
		/// keep the three consistent.
		/// </summary>
		protected string _nazwa;
		protected string _ptu;
		protected decimal _cena;
		protected decimal _ilosc;
		protected decimal _brutto;
		protected string _opis;
		protected Discount _rabat;

		public string Nazwa
		{
			get { return _nazwa; }
			set { _nazwa = value; }
		}
		public string PTU
		{
			get { return _ptu; }
			set { _ptu = value; }
		}
		public decimal Cena
		{
			get { return _cena; }
			set { _cena = value; }
		}

		/// <summary>
		/// Cena jednostkowa po uwzglêdnieniu rabatu
		/// uwaga: zwracane jest zaokr¹glenie do 2 miejsc po przecinku
		/// wyliczona jako stosunek kwoty rabatu BruttoPoRabacie do Ilosc
		/// </summary>
		public decimal CenaPoRabacie
		{
			// With an active discount, the unit price is BruttoPoRabacie divided by Ilosc, rounded
			// to two places away from zero. For example, Brutto 10.00 with a 20 percent
			// proportional Rabat gives 8.00, and Ilosc 3 then gives 2.666..., rounded to 2.67.
			// Ilosc 0 throws DivideByZeroException. Without a discount, Cena is returned
			// unchanged, not derived from Brutto.
			get
			{
				if (this.Rabat != null && this.Rabat.Kind != DiscountKind.None)
				{
					return Decimal.Round(this.BruttoPoRabacie / this.Ilosc, 2, MidpointRounding.AwayFromZero);
				}
				else
				{
					return this.Cena;
				}
			}
		}

		public decimal Ilosc
		{
			get { return _ilosc; }
			set { _ilosc = value; }
		}
		public decimal Brutto
		{
			get { return _brutto; }
			set { _brutto = value; }
		}

		/// <summary>
		/// Kwota brutto pozycji po uwzglêdnieniu rabatu
		/// </summary>
		public decimal BruttoPoRabacie
		{
			// Proportional treats Value as a percentage and rounds to two places away from zero:
			// Brutto 9.99 with Value 15 gives 9.99 * 85 / 100 = 8.4915, rounded to 8.49. Quota
			// subtracts Value as an amount with no rounding: 10.00 - 1.50 = 8.50. A negative Value
			// raises the amount in both cases.
			get
			{
				if (this.Rabat != null && this.Rabat.Kind != DiscountKind.None)
				{
					if (this.Rabat.Kind == DiscountKind.Proportional)
					{
						return Decimal.Round(this.Brutto * (100 - this.Rabat.Value) / 100, 2, MidpointRounding.AwayFromZero);
					}
					else if (this.Rabat.Kind == DiscountKind.Quota)
					{
						return (this.Brutto - this.Rabat.Value);
					}
				}
				// Reached with no Rabat, DiscountKind.None, or any kind other than Proportional
				// and Quota.
				return this.Brutto;
			}
		}

		public string Opis
		{
			get { return _opis; }
			set { _opis = value; }
		}

		/// <summary>
		/// Informacja o rabacie lub narzucie dotycz¹ca danej pozycji
		/// </summary>
		public Discount Rabat
		{
			get { return _rabat; }
			set { _rabat = value; }
		}

		public FiscalEntry()
		{ }

		/// <summary>
		/// Rabat and Opis stay null here; the longer constructors chain to this one and then set
		/// them.
		/// </summary>
		public FiscalEntry(string nazwa, decimal cena, decimal ilosc, string ptu, decimal brutto)
		{
			_nazwa = nazwa;
			_cena = cena;
			_ilosc = ilosc;
			_ptu = ptu;
			_brutto = brutto;
		}

		/// <param name="nazwa">Nazwa pozycji</param>
		/// <param name="cena">Cena jednostkowa</param>
		/// <param name="ilosc">Liczba sztuk</param>
		/// <param name="ptu">Oznaczenie stawki PTU (A, B, C, D, E, F, G)</param>
		/// <param name="brutto">Ca³kowita kwota pozycji</param>
		/// <param name="opis">Opis (wykorzysytwany przez niektóre drukarki), jeœli brak to null</param>
		public FiscalEntry(string nazwa, decimal cena, decimal ilosc, string ptu, decimal brutto, string opis)
			: this(nazwa, cena, ilosc, ptu, brutto)
		{
			_opis = opis;
		}

		public FiscalEntry(string nazwa, decimal cena, decimal ilosc, string ptu, decimal brutto, Discount rabat)
			: this(nazwa, cena, ilosc, ptu, brutto)
		{
			_rabat = rabat;
		}

		/// <param name="nazwa">Nazwa pozycji</param>
		/// <param name="cena">Cena jednostkowa</param>
		/// <param name="ilosc">Liczba sztuk</param>
		/// <param name="ptu">Oznaczenie stawki PTU (A, B, C, D, E, F, G)</param>
		/// <param name="brutto">Ca³kowita kwota pozycji</param>
		/// <param name="rabat">Informacja o rabacie lub narzucie</param>
		/// <param name="opis">Opis (wykorzysytwany przez niektóre drukarki), jeœli brak to null</param>
		public FiscalEntry(string nazwa, decimal cena, decimal ilosc, string ptu, decimal brutto, Discount rabat, string opis)
			: this(nazwa, cena, ilosc, ptu, brutto, rabat)
		{
			// The Rabat constructor runs first and itself runs the five-argument one, so all seven
			// values end up set.
			_opis = opis;
		}
	}
}
