using System;
using System.Windows.Forms;

using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
	/// <summary>
	/// Klasa do generowania wydruku "print_finPlan_poz".
	/// </summary>
	public class WdrPlanFin_poz_znk : eBiznesRaport
	{
		/// <summary>
		/// Kolekcja danych do wyświetlenia.
		/// </summary>
		private ds_planFin_poz _dataSet;

		/// <summary>
		/// Description printed in the header; empty unless Plan is set.
		/// </summary>
		private string _plan = "";
		private long _plan_id;

		/// <summary>
		///	Nazwa raportu (pozycja menu)
		/// </summary>
		public override string Nazwa { get { return "Plan kont - Skorowidze JPK_KR_PD"; } }

		/// <summary>
		///	Numer wersji pisma system "sBiznes".
		/// </summary>
		public override string Wersja { get { return "0"; } }

		/// <summary>
		///	Symbol raportu.
		/// </summary>
		public override string Raport { get { return (this.GetType().Namespace + ".rap_planFin_skor_znk.rdlc"); } }

		/// <summary>
		///	Kolekcja danych do wyświetlenia.
		/// </summary>
		public override System.Data.DataSet DataSet
		{
			get { return _dataSet; }
			set { if (value is ds_planFin_poz) _dataSet = (ds_planFin_poz)value; }
		}

		/// <summary>
		/// Opis planu finansowego.
		/// </summary>
		public string Plan
		{
			get { return _plan; }
			set { _plan = value; }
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

				// The plan id given in the constructor selects which chart of accounts is loaded.
				FinZapisy.rFinPlanSkorZnk(App.SQLConnection, null, _plan_id, DataSet);

				// The header row is added after loading, so a failed query leaves no header.
				_dataSet.naglowek.AddnaglowekRow(this._plan);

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
		public WdrPlanFin_poz_znk(Form okno, long plan_id) : base(okno)
		{
			_dataSet = new ds_planFin_poz();
			this._plan_id = plan_id;
		}
	}
}
