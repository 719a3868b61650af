using System;
using System.Windows.Forms;

using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
	/// <summary>
	/// Klasa do generowania wydruku "print_finPlan_poz".
	/// </summary>
	public class WdrPlanFin_poz : eBiznesRaport
	{
		/// <summary>
		/// Kolekcja danych do wyświetlenia.
		/// </summary>
		private ds_planFin_poz _dataSet;
		private SytaVo.SQL.Typy.DDane _dane;

		private string _plan = "";

		/// <summary>
		/// Switches both the menu name and the template; the data loading is the same for both.
		/// </summary>
		private bool _czy_jpk_kr_pd;
		/// <summary>
		///	Nazwa raportu (pozycja menu)
		/// </summary>
		public override string Nazwa 
		{ 
			get 
			{
				if (_czy_jpk_kr_pd)
				{
					return "Plan kont - Zn. JPK_KR_PD"; 
				}
				else
				{
					return "Plan kont";
				}
			}
		}

		/// <summary>
		///	Numer wersji pisma system "sBiznes".
		/// </summary>
		public override string Wersja { get { return "0"; } }

		/// <summary>
		/// Opis planu finansowego.
		/// </summary>
		public string Plan
		{
			get { return _plan; }
			set { _plan = value; }
		}

		/// <summary>
		///	Symbol raportu.
		/// </summary>
		public override string Raport 
		{ 
			get
			{
				if (_czy_jpk_kr_pd)
				{
					return (this.GetType().Namespace + ".rap_planFin_poz_jpk_kr_pd.rdlc");
				}
				else
				{
					return (this.GetType().Namespace + ".rap_planFin_poz.rdlc"); 
				}
			}
		}

		/// <summary>
		///	Kolekcja danych do wyświetlenia.
		/// </summary>
		public override System.Data.DataSet DataSet
		{
			get { return _dataSet; }
			set { if (value is ds_planFin_poz) _dataSet = (ds_planFin_poz)value; }
		}

		public SytaVo.SQL.Typy.DDane Dane
		{
			get { return _dane; }
		}

		/// <summary>
		/// Not read by any code in this class.
		/// </summary>
		public string okres_pod_vat { get; set; }

		/// <summary>
		/// Generuj dokument do wyświetlenie.
		/// </summary>
		public override void PrepareRaport()
		{
			DataSet = _dataSet;

			try
			{
				this._okno.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				
				// The chart of accounts is loaded through the same query as ledger entries, driven
				// by the contents of _dane, which callers fill through Dane.
				FinZapisy.rFinZapisy(App.SQLConnection, null, _dane, DataSet);

				// One header row per call; preparing again adds a second.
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
		public WdrPlanFin_poz(Form okno, bool czy_jpk_kr_pd=false) : base(okno)
		{
			_dataSet = new ds_planFin_poz();
			_dane = new SytaVo.SQL.Typy.DDane();
			this._czy_jpk_kr_pd = czy_jpk_kr_pd;
		}
	}
}
