using System;
using System.Windows.Forms;

using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
	/// <summary>
	/// Klasa do generowania wydruku "Zapisy nierozliczone na dzień".
	/// 
	/// </summary>
	public class WdrFinRoz_lst_dzien : eBiznesRaport
	{
		/// <summary>
		/// Kolekcja danych do wyświetlenia.
		/// </summary>
		private ds_finRap _dataSet;
        /// <summary>
        /// One reporting day rather than a range; the default DateTime is passed if Data is never
        /// set.
        /// </summary>
        private DateTime data;
		private bool czy_syntetyka;
		private bool czy_dokumenty;
		private string konto_od;
		private string konto_do;
		
		/// <summary>
		///	Nazwa raportu (pozycja menu)
		/// </summary>
		public override string Nazwa { get { return "Zapisy nierozliczone na dzień"; } }

		/// <summary>
		///	Numer wersji pisma system "sBiznes".
		/// </summary>
		public override string Wersja { get { return "0"; } }

		/// <summary>
		///	Symbol raportu.
		/// </summary>
		public override string Raport { get { return (this.GetType().Namespace + ".rap_FinRoz_lst_dzien.rdlc"); } }

		/// <summary>
		///	Kolekcja danych do wyświetlenia.
		/// </summary>
		public override System.Data.DataSet DataSet
		{
			get { return _dataSet; }
			set { if (value is ds_finRap) _dataSet = (ds_finRap)value; }
		}

        public DateTime Data
		{
			get { return data; }
			set { data = value; }
		}
		
		public bool Czy_syntetyka
		{
			get { return czy_syntetyka; }
			set { czy_syntetyka = value; }
		}
		
		public bool Czy_dokumenty
		{
			get { return czy_dokumenty; }
			set { czy_dokumenty = value; }
		}
		
		public string Konto_od
		{
			get { return konto_od; }
			set { konto_od = value; }
		}

		public string Konto_do
		{
			get { return konto_do; }
			set { konto_do = value; }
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

				// The data is loaded for a single day, with the account range and the synthetic
				// and documents flags applied by the query.
				SytaVo.SQL.Finanse.FinRoz.rFinRoz_lst_dzien(App.SQLConnection, null, this.data, this.czy_syntetyka, this.czy_dokumenty, this.konto_od, this.konto_do, _dataSet);

				// Only the date and account range go into the filter row; the two flags are not
				// echoed on the printout.
				this._dataSet.FinRoz_lst_dzien_filtry.AddFinRoz_lst_dzien_filtryRow(this.data, this.konto_od, this.konto_do);
                            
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
		public WdrFinRoz_lst_dzien(Form okno)
			: base(okno)
		{
			_dataSet = new ds_finRap();
		}
	}
}
