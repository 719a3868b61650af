/*
 * Builds a JPK report. It chooses an RDLC template from the kind, version and schema version,
 * loads three result tables from rJPK into a typed dataset, and then hands off to the base report.
 * IsJPKSupported is a static check over similar combinations.
 */
using System;
using System.Windows.Forms;
using SytaVo.SQL;
using System.Data;

namespace SytaVo.JPK
{
    public class WdrJPK : eBiznesRaport
	{
		public override string Nazwa
		{
			get { return "JPK"; }
		}
		
        public override string Wersja
		{
			get { return "0"; }
		}
		
		private ds_JPK	_dataSet;
        private string _rodzaj;
        private int _wersja;
        private string _wersja_schemy;
        
		/// <summary>
		/// Template names are formed from this class's namespace; any combination not matched falls
		/// back to base.Raport. For example, "V7M", 1, "1-2E" gives ".rap_JPK_V7x_1_1-2E.rdlc".
		/// Versions 2 and 3 with schema "1-0E" share one template.
		/// </summary>
		public override string Raport
		{
            get {
                    if (_rodzaj == "VAT")
                        return this.GetType().Namespace + ".rap_JPK_VAT.rdlc";
                    else if (_rodzaj == "V7K" || _rodzaj == "V7M")
                    {
                        if (_wersja == 1 && _wersja_schemy == "1-2E")
                            return this.GetType().Namespace + ".rap_JPK_V7x_1_1-2E.rdlc";
                        else if(_wersja == 2 && _wersja_schemy == "1-0E")
                            return this.GetType().Namespace + ".rap_JPK_V7x_2_1-0E.rdlc";
                        else if (_wersja == 3 && _wersja_schemy == "1-0E")
                            return this.GetType().Namespace + ".rap_JPK_V7x_2_1-0E.rdlc";
                    }

                    return base.Raport;
			}
		}
		
		public long		_jpk_id { get; }

        public WdrJPK(Form okno, long jpk_id, string rodzaj, int wersja, string wersja_schemy) : base(okno)
        {
			_dataSet = new ds_JPK();
            _jpk_id = jpk_id;
            
            _rodzaj = rodzaj;
            _wersja = wersja;
            _wersja_schemy = wersja_schemy;
        }

        public override void PrepareRaport()
		{
			DataSet = _dataSet;

			try
			{
				_okno.Cursor = Cursors.WaitCursor;

                // The result is read by index as header, UPO and fields; fewer than three tables
                // throws and lands in the catch.
                DataSet ds = SQL.JPK.rJPK(App.SQLConnection, null, _jpk_id);

                // Columns that are absent from the typed tables are ignored rather than added.
                _dataSet.naglowek.Merge(ds.Tables[0], false, MissingSchemaAction.Ignore);
                _dataSet.upo.Merge(ds.Tables[1], false, MissingSchemaAction.Ignore);
                _dataSet.pola.Merge(ds.Tables[2], false, MissingSchemaAction.Ignore);
                
                _okno.Cursor = Cursors.Default;
			}
			catch (Exception err)
			{
				_okno.Cursor = Cursors.Default;
				MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[" + err.Message + "]", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// After an error the message is shown and base.PrepareRaport is skipped.
				return;
			}
			
			base.PrepareRaport();
		}

        /// <summary>
        /// For "VAT" only version 3 passes, while Raport chooses the VAT template whatever the
        /// version; V7K and V7M accept the same three pairs that Raport maps.
        /// </summary>
        public static bool IsJPKSupported(string rodzaj, int wersja, string wersja_schemy)
        {
            if (rodzaj == "VAT")
            {
                if (wersja == 3)
                    return true;
                else
                    return false;
            }
            else if (rodzaj == "V7K" || rodzaj == "V7M")
            {
                if (wersja == 1 && wersja_schemy == "1-2E")
                    return true;
                else if (wersja == 2 && wersja_schemy == "1-0E")
                    return true;
                else if (wersja == 3 && wersja_schemy == "1-0E")
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
    }
}
