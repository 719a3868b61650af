using System;
using System.Windows.Forms;

using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
	/// <summary>
	/// Klasa do generowania wydruku "Raport".
	/// 
	/// </summary>
	public class WdrFinRap : eBiznesRaport
	{
		/// <summary>
		/// Kolekcja danych do wyświetlenia.
		/// </summary>
		private ds_finRap _dataSet;
		private long _finrap_id;
		private string _nazwa_finrap="";
		private bool _czy_grupa;
		private DateTime? _data;
		private string _kolWartoscBO;
		private string _kolWartosc;

		/// <summary>
		///	Nazwa raportu (pozycja menu)
		/// </summary>
		public override string Nazwa { get { return "Raport"; } }

		/// <summary>
		///	Numer wersji pisma system "sBiznes".
		/// </summary>
		public override string Wersja { get { return "0"; } }

		/// <summary>
		///	Symbol raportu.
		/// </summary>
		public override string Raport { get { return (this.GetType().Namespace + ".rap_finRap.rdlc"); } }

		/// <summary>
		///	Kolekcja danych do wyświetlenia.
		/// </summary>
		public override System.Data.DataSet DataSet
		{
			get { return _dataSet; }
			set { if (value is ds_finRap) _dataSet = (ds_finRap)value; }
		}

		/// <summary>
		/// Generuj dokument do wyświetlenie.
		/// </summary>
		public override void PrepareRaport()
		{
			DataSet = _dataSet;

			// Rows.Add with no values appends a row of defaults, which is then filled field by
			// field below.
			var r = ((ds_finRap.szczegolyRow)_dataSet.szczegoly.Rows.Add());
			// A null date is stored as a database null rather than a default DateTime, so the
			// template can tell the two apart.
			if (_data != null)
				r.data = this._data.Value; else
				r.SetdataNull();
			r.firma_nazwa = App.Firma.Nazwa;
			r.firma_adres = App.Firma.Adres_pelny;
			r.nazwa_finrap = this._nazwa_finrap;
			r.kol_wartosc = this._kolWartosc;
			r.kol_wartosc_BO = this._kolWartoscBO;
			// The question is asked before the data is loaded, so the user answers even if loading
			// later fails.
			r.czy_wartosc_zero = MessageBox.Show(this._okno, "Czy dla pustych pozycji wstawiać wartość zero ?", this.Nazwa, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

			try
			{
				this._okno.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				// The header row is added before rFinRap runs, so it is present in the collection
				// while the report data is loaded.
				FinRap.rFinRap(App.SQLConnection, null, _finrap_id, DataSet);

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
		public WdrFinRap(Form okno, long finrap_id, string nazwa_finrap, bool czy_grupa, DateTime? data, string KolWartoscBO, string KolWartosc)
			: base(okno)
		{
			_dataSet = new ds_finRap();
			_finrap_id = finrap_id;
			_nazwa_finrap = nazwa_finrap;
			// Stored for this report but not read by any code in this class.
			_czy_grupa = czy_grupa;
			_data = data;
			_kolWartoscBO = KolWartoscBO;
			_kolWartosc = KolWartosc;
		}
	}
}
