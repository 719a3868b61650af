/*
 * Builds the printout of settled entries. The caller sets the two date ranges, the account range
 * and the nullable flag through properties. PrepareRaport then fills a ds_finRap through
 * FinRoz.rFinRozRoz_lst, adds one filter row repeating those values for the report, and hands over
 * to base.PrepareRaport. On any exception it restores the cursor, shows the error text and returns
 * without the base call.
 */
using System;
using System.Windows.Forms;

using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
	/// <summary>
	/// Klasa do generowania wydruku "Wykaz zapisów rozliczonych".
	/// </summary>
	public class WdrFinRozRoz_lst : eBiznesRaport
	{
		/// <summary>
		/// Kolekcja danych do wyświetlenia.
		/// </summary>
		private ds_finRap _dataSet;
		/// <summary>
		/// These are non-nullable DateTime fields, so any range the caller never sets stays at
		/// DateTime.MinValue and is sent to both the query and the filter row as that value.
		/// </summary>
		private DateTime data_roz_od;
		private DateTime data_roz_do;
		private DateTime data_ins_od;
		private DateTime data_ins_do;
		/// <summary>
		/// This null is passed to the query as it stands. In the filter row it goes through
		/// ToString(), which gives an empty string for null and "True" or "False" otherwise.
		/// </summary>
		private bool? czy_rkurs;
		private string konto_od;
		private string konto_do;

		/// <summary>
		///	Nazwa raportu (pozycja menu)
		/// </summary>
		public override string Nazwa { get { return "Wykaz zapisów rozliczonych"; } }

		/// <summary>
		///	Numer wersji pisma system "sBiznes".
		/// </summary>
		public override string Wersja { get { return "0"; } }

		/// <summary>
		///	Symbol raportu.
		/// </summary>
		public override string Raport { get { return (this.GetType().Namespace + ".rap_FinRozRoz_lst.rdlc"); } }

		/// <summary>
		///	Kolekcja danych do wyświetlenia.
		/// </summary>
		public override System.Data.DataSet DataSet
		{
			get { return _dataSet; }
			// The setter ignores any value that is not a ds_finRap, null included, and keeps the
			// current set.
			set { if (value is ds_finRap) _dataSet = (ds_finRap)value; }
		}

		public DateTime Data_roz_od
		{
			get { return data_roz_od; }
			set { data_roz_od = value; }
		}

		public DateTime Data_roz_do
		{
			get { return data_roz_do; }
			set { data_roz_do = value; }
		}

		public DateTime Data_ins_od
		{
			get { return data_ins_od; }
			set { data_ins_od = value; }
		}

		public DateTime Data_ins_do
		{
			get { return data_ins_do; }
			set { data_ins_do = value; }
		}

		public bool? Czy_rKurs
		{
			get { return czy_rkurs; }
			set { czy_rkurs = value; }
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
			// Assigns the field back through the setter; because the type matches, _dataSet stays
			// the same object.
			DataSet = _dataSet;

			try
			{
				this._okno.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				// The query runs before the filter row is added, so if it throws, no filter row is
				// written.
				FinRoz.rFinRozRoz_lst(App.SQLConnection, null, data_roz_od, data_roz_do, data_ins_od, data_ins_do, konto_od, konto_do, czy_rkurs, _dataSet);

				this._dataSet.FinRozRoz_lst_filtry.AddFinRozRoz_lst_filtryRow(this.data_roz_od, this.data_roz_do, this.data_ins_od, this.data_ins_do, this.konto_od, this.konto_do, this.czy_rkurs.ToString());

				this._okno.Cursor = System.Windows.Forms.Cursors.Default;
			}
			catch (Exception ex)
			{
				this._okno.Cursor = System.Windows.Forms.Cursors.Default;
				MessageBox.Show(this._okno, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[" + ex.Message + "]", this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// Reached only when the whole try block completed.
			base.PrepareRaport();
		}

		/// <summary>
		///	Konstruktor.
		/// </summary>
		/// <param name="okno">Okno aplikacji, które jest "właścicielem" raportu. </param>
		public WdrFinRozRoz_lst(Form okno) : base(okno)
		{
			// A new set is created for each instance, and each PrepareRaport call on it adds its
			// rows to it.
			_dataSet = new ds_finRap();
		}
	}
}
