/*
 * Prints a list of entries. Properties collect a plan id, an account filter, the settlement state
 * and three optional date ranges (booking, document, payment), along with display text for the
 * plan and the account. PrepareRaport chooses one of two FinRoz.rFinRoz_lst calls: with both entry
 * ids at zero it runs the filtered query, and otherwise it queries by id with the account,
 * settlement and date filters passed as null. It then adds one filter row of display strings and
 * calls base.PrepareRaport. An exception resets the cursor, shows the message and skips that call.
 */
using System;
using System.Windows.Forms;

using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
	/// <summary>
	/// Klasa do generowania wydruku "Wydruk zapisów".
	/// 
	/// </summary>
	public class WdrFinRoz_lst : eBiznesRaport
	{
		/// <summary>
		/// Kolekcja danych do wyświetlenia.
		/// </summary>
		private ds_finRap _dataSet;
		/// <summary>
		/// Zero in both ids, the default, selects the filtered query in PrepareRaport.
		/// </summary>
		private long finroz_id_nal;
		private long finroz_id_zap;
		private long _plan_id;
		private bool _czy_robocze;
		/// <summary>
		/// Used only by the filtered query; the id-based call passes null in its place.
		/// </summary>
		private SytaVo.SQL.Typy.DFinKonto _filtr_konto;
		private bool _czy_kontrahent;
		private bool? _czy_rozliczone;
		private DateTime? _data_ksi_od;
		private DateTime? _data_ksi_do;
		private DateTime? _data_dok_od;
		private DateTime? _data_dok_do;
		private DateTime? _data_pla_od;
		private DateTime? _data_pla_do;

		private string _filtry = "";
		/// <summary>
		/// Display text only: it goes into the filter row and is never passed to the query.
		/// </summary>
		private string plan_kont="";
		private string konto="";

		/// <summary>
		///	Nazwa raportu (pozycja menu)
		/// </summary>
		public override string Nazwa { get { return "Wydruk zapisów"; } }

		/// <summary>
		///	Numer wersji pisma system "sBiznes".
		/// </summary>
		public override string Wersja { get { return "0"; } }

		public string Filtry
		{
			get { return _filtry; }
			set { _filtry = value; }
		}

		/// <summary>
		///	Symbol raportu.
		/// </summary>
		public override string Raport { get { return (this.GetType().Namespace + ".rap_FinRozl_lst.rdlc"); } }

		/// <summary>
		///	Kolekcja danych do wyświetlenia.
		/// </summary>
		public override System.Data.DataSet DataSet
		{
			get { return _dataSet; }
			set { if (value is ds_finRap) _dataSet = (ds_finRap)value; }
		}

		public long Finroz_id_nal
		{
			get { return finroz_id_nal; }
			set { finroz_id_nal = value; }
		}

		public long Finroz_id_zap
		{
			get { return finroz_id_zap; }
			set { finroz_id_zap = value; }
		}

		public long Plan_id
		{
			get { return _plan_id; }
			set { _plan_id = value; }
		}
		public bool Czy_robocze
		{
			get { return _czy_robocze; }
			set { _czy_robocze = value; }
		}
		public SytaVo.SQL.Typy.DFinKonto Filtr_konto
		{
			get { return _filtr_konto; }
			set { _filtr_konto = value; }
		}
		public bool Czy_kontrahent
		{
			get { return _czy_kontrahent; }
			set { _czy_kontrahent = value; }
		}
		public bool? Czy_rozliczone
		{
			get { return _czy_rozliczone; }
			set { _czy_rozliczone = value; }
		}
		public DateTime? Data_ksi_od
		{
			get { return _data_ksi_od; }
			set { _data_ksi_od = value; }
		}
		public DateTime? Data_ksi_do
		{
			get { return _data_ksi_do; }
			set { _data_ksi_do = value; }
		}
		public DateTime? Data_dok_od
		{
			get { return _data_dok_od; }
			set { _data_dok_od = value; }
		}
		public DateTime? Data_dok_do
		{
			get { return _data_dok_do; }
			set { _data_dok_do = value; }
		}
		public DateTime? Data_pla_od
		{
			get { return _data_pla_od; }
			set { _data_pla_od = value; }
		}
		public DateTime? Data_pla_do
		{
			get { return _data_pla_do; }
			set { _data_pla_do = value; }
		}

		public string Plan_kont 
		{
			get { return this.plan_kont; }
			set { plan_kont = value; }
		}

		public string Konto
		{
			get { return this.konto; }
			set { this.konto = value; }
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

                // In the else branch the id argument is the sum of the two fields. With one of
                // them zero this is just the other id, for example nal 0 and zap 57 passes 57.
                if (finroz_id_nal == 0 && finroz_id_zap == 0)
                    FinRoz.rFinRoz_lst(App.SQLConnection, null, 0, _plan_id, 0, _czy_robocze, _filtr_konto, _czy_kontrahent, _czy_rozliczone, _data_ksi_od, _data_ksi_do, _data_dok_od, _data_dok_do, _data_pla_od, _data_pla_do, _dataSet);
                else
                    FinRoz.rFinRoz_lst(App.SQLConnection, null, finroz_id_nal + finroz_id_zap, _plan_id, 0, _czy_robocze, null, _czy_kontrahent, null, null, null, null, null, null, null, _dataSet);
				
				// Each date uses DateTime.ToString in the current culture and keeps the first ten
				// characters, which is the date part when the culture's short date is ten
				// characters long. A null date and a null _czy_rozliczone both become "". If the
				// text is shorter than ten characters, Substring throws and the catch block
				// reports the error.
				this._dataSet.FinRoz_lst_filtry.AddFinRoz_lst_filtryRow(this._czy_robocze.ToString(), this._czy_rozliczone.ToString(), 
				(this._data_ksi_od != null ? this._data_ksi_od.ToString().Substring(0,10) : ""), (this._data_ksi_do != null ? this._data_ksi_do.ToString().Substring(0,10) : ""), 
				(this._data_dok_od != null ? this._data_dok_od.ToString().Substring(0,10) : ""), (this._data_dok_do != null ? this._data_dok_do.ToString().Substring(0,10) : ""),
				(this._data_pla_od != null ? this._data_pla_od.ToString().Substring(0,10) : ""), (this._data_pla_do != null ? this._data_pla_do.ToString().Substring(0,10) : ""), this.plan_kont, this.konto);

				this._okno.Cursor = System.Windows.Forms.Cursors.Default;
			}
			catch (Exception ex)
			{
				this._okno.Cursor = System.Windows.Forms.Cursors.Default;
				MessageBox.Show(this._okno, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[" + ex.Message + "]", this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			base.PrepareRaport();
		}

		/// <summary>
		///	Konstruktor.
		/// </summary>
		/// <param name="okno">Okno aplikacji, które jest "właścicielem" raportu. </param>
		public WdrFinRoz_lst(Form okno)
			: base(okno)
		{
			// Each instance gets its own set, and the rows from every PrepareRaport call collect
			// in it.
			_dataSet = new ds_finRap();
		}
	}
}
