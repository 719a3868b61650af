/*
 * Prints a list of bookkeeping entries. The query criteria live in the DDane object exposed by the
 * read-only Dane property, which callers fill before the report runs, and PrepareRaport passes it
 * to FinZapisy.rFinZapisy to fill a ds_FinZapisy. The date, account, side, amount and flag
 * properties never reach the query. They only go into the single filtry row that the report shows
 * beside the data.
 */
using System;
using System.Windows.Forms;

using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
	/// <summary>
	/// Klasa do generowania wydruku "Lista zapisów księgowych.".
	/// 
	/// </summary>
	public class WdrFinZapisy : eBiznesRaport
	{
		/// <summary>
		/// Non-nullable, so a range the caller never sets goes into the filter row as
		/// DateTime.MinValue.
		/// </summary>
		private DateTime _data_ksi_od;
		private DateTime _data_ksi_do;
		private DateTime _data_dok_od;
		private DateTime _data_dok_do;
		private DateTime _data_ope_od;
		private DateTime _data_ope_do;
		private string _konto_od;
		private string _konto_do;
		/// <summary>
		/// These, like the working-entry flag and the amounts, are kept as text and copied into the
		/// filter row as given, including null.
		/// </summary>
		private string _zapis_wn;
		private string _zapis_ma;
		private string _czy_robocze;
		private string _kwota_od;
		private string _kwota_do;

		public string okres_pod_vat { get; set; }
		/// <summary>
		/// Kolekcja danych do wyświetlenia.
		/// </summary>
		private ds_FinZapisy _dataSet;
		/// <summary>
		/// Created once in the constructor. Dane has only a getter, so callers change this object's
		/// contents rather than replacing it.
		/// </summary>
		private SytaVo.SQL.Typy.DDane _dane;

		/// <summary>
		///	Nazwa raportu (pozycja menu)
		/// </summary>
		public override string Nazwa { get { return "Lista zapisów księgowych."; } }

		/// <summary>
		///	Numer wersji pisma system "sBiznes".
		/// </summary>
		public override string Wersja { get { return "0"; } }

		private string _filtry = "";
		public string Filtry
		{
			get { return _filtry; }
			set { _filtry = value; }
		}

		private string _plan_kont = "";
		public string Plan_kont
		{
			get { return _plan_kont; }
			set { _plan_kont = value; }
		}

		public DateTime Data_ksi_od
		{
			get { return _data_ksi_od; }
			set { _data_ksi_od = value; }
		}

		public DateTime Data_ksi_do
		{
			get { return _data_ksi_do; }
			set { _data_ksi_do = value; }
		}

		public DateTime Data_dok_od
		{
			get { return _data_dok_od; }
			set { _data_dok_od = value; }
		}

		public DateTime Data_dok_do
		{
			get { return _data_dok_do; }
			set { _data_dok_do = value; }
		}

		public DateTime Data_ope_od
		{
			get { return _data_ope_od; }
			set { _data_ope_od = value; }
		}

		public DateTime Data_ope_do
		{
			get { return _data_ope_do; }
			set { _data_ope_do = value; }
		}

		public string Konto_od
		{
			get { return _konto_od; }
			set { _konto_od = value; }
		}

		public string Konto_do
		{
			get { return _konto_do; }
			set { _konto_do = value; }
		}

		public string Zapis_wn
		{
			get { return _zapis_wn; }
			set { _zapis_wn = value; }
		}

		public string Zapis_ma
		{
			get { return _zapis_ma; }
			set { _zapis_ma = value; }
		}

		public string Czy_robocze
		{
			get { return _czy_robocze; }
			set { _czy_robocze = value; }
		}

		public string Kwota_od
		{
			get { return _kwota_od; }
			set { _kwota_od = value; }
		}

		public string Kwota_do
		{
			get { return _kwota_do; }
			set { _kwota_do = value; }
		}

		/// <summary>
		///	Symbol raportu.
		/// </summary>
		public override string Raport { get { return (this.GetType().Namespace + ".rap_fin_zapisy.rdlc"); } }

		/// <summary>
		///	Kolekcja danych do wyświetlenia.
		/// </summary>
		public override System.Data.DataSet DataSet
		{
			get { return _dataSet; }
			set { if (value is ds_FinZapisy) _dataSet = (ds_FinZapisy)value; }
		}

		public SytaVo.SQL.Typy.DDane Dane
		{
			get { return _dane; }
		}

		/// <summary>
		/// Generuj dokument do wyświetlenie.
		/// </summary>
		public override void PrepareRaport()
		{
			DataSet = _dataSet;

			try
			{
				this._okno.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				// Uses only _dane as criteria. The query runs before the filter row, so a failure
				// here skips both the row and the base call.
				FinZapisy.rFinZapisy(App.SQLConnection, null, _dane, DataSet);

				// The fourteen values must stay in the order of the generated AddfiltryRow
				// parameters, since all the dates and all the strings share types and a swap would
				// not fail to compile.
				_dataSet.filtry.AddfiltryRow(_plan_kont, _data_ksi_od, _data_ksi_do, _data_dok_od, _data_dok_do, _data_ope_od, _data_ope_do, _konto_od, _konto_do, _zapis_wn, _zapis_ma, _czy_robocze, _kwota_od, _kwota_do);

				this._okno.Cursor = System.Windows.Forms.Cursors.Default;
			}
			catch (Exception ex)
			{
				this._okno.Cursor = System.Windows.Forms.Cursors.Default;
				MessageBox.Show(this._okno, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[" + ex.Message + "]", this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// Runs only after the data and the filter row were both added without an exception.
			base.PrepareRaport();
		}

		/// <summary>
		///	Konstruktor.
		/// </summary>
		/// <param name="okno">Okno aplikacji, które jest "właścicielem" raportu. </param>
		public WdrFinZapisy(Form okno)
			: base(okno)
		{
			_dataSet = new ds_FinZapisy();
			// Starts empty; if the caller adds nothing to it, the query gets an empty criteria
			// object.
			_dane = new SytaVo.SQL.Typy.DDane();
		}
	}
}
