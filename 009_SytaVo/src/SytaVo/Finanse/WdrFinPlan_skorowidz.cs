using System;
using System.Windows.Forms;

using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
	/// <summary>
	/// Klasa do generowania wydruku "Skorowidz".
	/// 
	/// </summary>
	public class WdrFinPlan_skorowidz : eBiznesRaport
	{
		/// <summary>
		/// Kolekcja danych do wyświetlenia.
		/// </summary>
		private ds_finSkor_poz _dataSet;

		private string _skorowidz = "";

		/// <summary>
		///	Nazwa raportu (pozycja menu)
		/// </summary>
		public override string Nazwa { get { return "Skorowidz."; } }

		/// <summary>
		///	Numer wersji pisma system "sBiznes".
		/// </summary>
		public override string Wersja { get { return "0"; } }

		/// <summary>
		/// Symbol skorowidza.
		/// </summary>
		public string Skorowidz
		{
			get { return _skorowidz; }
			set { _skorowidz = value; }
		}

		/// <summary>
		///	Symbol raportu.
		/// </summary>
		public override string Raport { get { return (this.GetType().Namespace + ".rap_FinPlan_skorowidz.rdlc"); } }

		/// <summary>
		///	Kolekcja danych do wyświetlenia.
		/// </summary>
		public override System.Data.DataSet DataSet
		{
			get { return _dataSet; }
			// The setter ignores any value that is not a ds_finSkor_poz, so assigning another
			// DataSet type leaves the current collection in place.
			set { if (value is ds_finSkor_poz) _dataSet = (ds_finSkor_poz)value; }
		}

		/// <summary>
		///	Dodaj dane do "Kolekcji danych".
		/// </summary>
		/// <param name="row">Wiersz, który zostanie dodany</param>
		public void AddDane(System.Data.DataRow row)
		{
			// ImportRow copies the row into the dane table, so the source row must match that
			// table's columns; later changes to the source do not show in the report.
			_dataSet.dane.ImportRow(row);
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

				// Each call to PrepareRaport adds another header row, so preparing the same
				// instance twice leaves two headers in the collection.
				_dataSet.naglowek.AddnaglowekRow(_skorowidz);

				this._okno.Cursor = System.Windows.Forms.Cursors.Default;
			}
			catch (Exception ex)
			{
				this._okno.Cursor = System.Windows.Forms.Cursors.Default;
				MessageBox.Show(this._okno, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[" + ex.Message + "]", this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				// On failure the method returns before base.PrepareRaport, so the report is never
				// handed to the template.
				return;
			}
			base.PrepareRaport();
		}

		/// <summary>
		///	Konstruktor.
		/// </summary>
		/// <param name="okno">Okno aplikacji, które jest "właścicielem" raportu. </param>
		public WdrFinPlan_skorowidz(Form okno)
			: base(okno)
		{
			_dataSet = new ds_finSkor_poz();
		}
	}
}
