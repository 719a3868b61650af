/*
 * Produces an aging-structure report in one of three variants, fixed at construction by
 * StrWiekTyp. The variant picks the menu name, the RDLC resource and the data call. Show opens
 * frm_finStrWiek first, and only on OK does it copy the accounts, the contractor flag and the date
 * from the dialog before calling base.Show. PrepareRaport relies on those copied values.
 * Receivables and payables both merge the result of FinStrWiek.rFinStrWiek into the naleznosci
 * table and differ only in the boolean argument, while the simplified variant lets rFinStrWiekAll
 * fill the whole set.
 */
using System;
using System.Windows.Forms;
using System.Linq;

using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
	/// <summary>
	/// Klasa do generowania wydruku "Struktura wiekowa.".
	/// 
	/// </summary>
	public class WdrFinStrWiek : eBiznesRaport
	{
		/// <summary>
		/// The values are set explicitly to 1, 2 and 9. Any other cast value gets the default name,
		/// a null Raport and no data call.
		/// </summary>
		public enum StrWiekTyp
		{   
			Naleznosci = 1,
			Zobowiazania = 2,
			Uproszczona = 9
		}
	
		private StrWiekTyp _typ;

		/// <summary>
		/// Kolekcja danych do wyświetlenia.
		/// </summary>
		private ds_str_wiekowa _dataSet;
		private DateTime _data;
		private bool _czyKontrahenci;
		private string _konta;
		/// <summary>
		/// Given in the constructor and passed to the query only when the dialog's contractor flag
		/// was set; otherwise null is passed.
		/// </summary>
		private SytaVo.SQL.Typy.DDane _kontrahenci;

		/// <summary>
		///	Nazwa raportu (pozycja menu)
		/// </summary>
		public override string Nazwa { get { switch(_typ){ 
                                                           case StrWiekTyp.Naleznosci: return "Struktura wiekowa należności."; 
                                                           case StrWiekTyp.Zobowiazania: return "Struktura wiekowa zobowiązań."; 
                                                           case StrWiekTyp.Uproszczona: return "Uproszczona struktura wiekowa."; 
                                                           default: return "Struktura wiekowa ... "; } } }

		/// <summary>
		///	Numer wersji pisma system "sBiznes".
		/// </summary>
		public override string Wersja { get { return "0"; } }

		/// <summary>
		///	Symbol raportu.
		/// </summary>
        public override string Raport
        {
            get
            {
                switch (_typ)
                {
                    case StrWiekTyp.Naleznosci: return (this.GetType().Namespace + ".rap_fin_str_wiek_nal.rdlc");
                    case StrWiekTyp.Zobowiazania: return (this.GetType().Namespace + ".rap_fin_str_wiek_zob.rdlc");
                    case StrWiekTyp.Uproszczona: return (this.GetType().Namespace + ".rap_fin_str_wiek_upr.rdlc");
                }
                // Reached only for a type outside the three cases.
                return null;
            }
        }

		/// <summary>
		///	Kolekcja danych do wyświetlenia.
		/// </summary>
		public override System.Data.DataSet DataSet
		{
			get { return _dataSet; }
			set { if (value is ds_str_wiekowa) _dataSet = (ds_str_wiekowa)value; }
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

				switch (_typ)
                {
                    case StrWiekTyp.Naleznosci:
                        {
                            // Merge with preserveChanges false replaces matching rows with the
                            // incoming values, and MissingSchemaAction.Add adds any columns that
                            // naleznosci lacks.
                            _dataSet.naleznosci.Merge(FinStrWiek.rFinStrWiek(App.SQLConnection, null, true, this._konta, this._data, this._czyKontrahenci ? _kontrahenci : null),false,System.Data.MissingSchemaAction.Add);
                            break;
                        }
                    case StrWiekTyp.Zobowiazania:
                        {
                            // Payables go into the same naleznosci table; only the false argument
                            // sets them apart from receivables.
                            _dataSet.naleznosci.Merge(FinStrWiek.rFinStrWiek(App.SQLConnection, null, false, this._konta, this._data, this._czyKontrahenci ? _kontrahenci : null), false, System.Data.MissingSchemaAction.Add);
                            break;
                        }
                    case StrWiekTyp.Uproszczona:
                        {
                            // Receives the whole set through the property, not one table, so the
                            // call decides which tables it fills.
                            FinStrWiek.rFinStrWiekAll(App.SQLConnection, null, this._data, this.DataSet);
                            break;
                        }
				} 

				// Added after whichever branch ran, including an unmatched type for which no data
				// was loaded.
				this._dataSet.filtr.AddfiltrRow(this._data);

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
		/// Wyświetla okno "Struktury wiekowej".
		/// </summary>
		public override void Show()
		{
			using (frm_finStrWiek f = new frm_finStrWiek(this._typ))
			{
				// The contractor option is read-only when no contractor data was given or when
				// that data holds no items.
				f.KontrahenciReadOnly = (_kontrahenci == null || _kontrahenci.Count < 1);
				// Cancelling leaves the previous field values in place and does not call
				// base.Show, so no report is produced.
				if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					this._konta = f.Konta;
					this._czyKontrahenci = f.CzyKontrahenci;
					this._data = f.Data;
					base.Show();
				}
			}
		}

		/// <summary>
		///	Konstruktor.
		/// </summary>
		/// <param name="okno">Okno aplikacji, które jest "właścicielem" raportu. </param>
		public WdrFinStrWiek(Form okno, SytaVo.SQL.Typy.DDane dKontrahent, StrWiekTyp typ)
			: base(okno)
		{
			_dataSet = new ds_str_wiekowa();
			_kontrahenci = dKontrahent;
            _typ = typ;
		}
	}
}
