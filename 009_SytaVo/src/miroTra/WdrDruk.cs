/*
 * Builds the payment-form report from the stored id, period, amount and the czy_zus and
 * czy_ryczalt flags. PrepareRaport first asks the user through frm_wdr_druk whether this is a
 * payment, then loads rows from SytaVo.SQL.App.rDruk into a fresh ds_druk and hands over to
 * base.PrepareRaport. Cancelling the dialog sets canceled, so IsReadyToShow returns false, while a
 * loading error is shown in a message box and stops preparation.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.SQL;
using SytaVo;

namespace miroTra
{
    public class WdrDruk : eBiznesRaport
    {
		ds_druk _dataSet;
		
        long _dane_id;
        long _okres_id;
        decimal _kwota;
        bool _czy_zus;
        long _ksi_zus_id;
        bool _czy_ryczalt;

		public override System.Data.DataSet DataSet
		{
			get { return _dataSet; }
			set 
            { 
                // Only a ds_druk is accepted; any other DataSet, and null (for which the is test
                // fails), throws.
                if (value is ds_druk)
                    _dataSet = (ds_druk)value;
                else
				    throw new Exception("Nieprawidłowy typ DataSet-u.");
			}
		}
		
        public override TypEnum Typ
        {
            get { return TypEnum.DokMagazynowy; }
        }
        public override string Nazwa
        {
            get
            {
                return "Formularz wpłaty";
            }
        }
        public override string Wersja
        {
            get
            {
                return "0";
            }
        }

        public WdrDruk(Form okno, long dane_id, long okres_id, decimal kwota, bool czy_zus, long ksi_zus_id = 0, bool czy_ryczalt = false)
            : base(okno)
        {
            _dataSet = new ds_druk();
            // The report definition name is the namespace of SytaVo.Program followed by the file
            // name, so a namespace X gives X.rap_druk.rdlc.
            _raport = typeof(SytaVo.Program).Namespace + ".rap_druk.rdlc";

            _dane_id = dane_id;
            _okres_id = okres_id;
            _kwota = kwota;
            _czy_zus = czy_zus;
            _ksi_zus_id = ksi_zus_id;
            _czy_ryczalt = czy_ryczalt;
        }
		
		public override void PrepareRaport()
        {
            ds_druk ds = new ds_druk();
			DataSet = ds;
			
            try
			{
				bool czy_wplata = false;
                using (frm_wdr_druk f = new frm_wdr_druk())
                    if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        czy_wplata = f.CzyWplata;
                    else
                    {
                        // Cancel marks the report as not ready and returns before
                        // base.PrepareRaport is called.
                        canceled = true;
                        return;
                    }


				_okno.Cursor = Cursors.WaitCursor;
                {
                    var dd = SytaVo.SQL.App.rDruk(SytaVo.App.SQLConnection, czy_wplata, _dane_id, _okres_id, _kwota, _czy_zus, _ksi_zus_id, _czy_ryczalt);
                    // Merging with MissingSchemaAction.Ignore copies only the columns ds.druk
                    // already defines, and drops any extra columns in the query result.
                    ds.druk.Merge(dd.Tables[0], false, System.Data.MissingSchemaAction.Ignore);
                    _okno.Cursor = Cursors.Default;
                }
			}
			catch (Exception ex)
			{
				// Errors restore the cursor, are shown to the user and end preparation, so
				// base.PrepareRaport is skipped.
				_okno.Cursor = Cursors.Default;
				MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

            this.DataSet = ds;

			base.PrepareRaport();
		}
		
		bool canceled;
		public override bool IsReadyToShow()
		{
			return base.IsReadyToShow() && !canceled;
		}
    }
}
