/*
 * Loads the bank report data for one report id into a fresh typed dataset, then passes control to
 * the base report preparation. A wait cursor shows while the query runs. On an exception the
 * cursor is reset, the message is shown in an error box, and the base preparation is skipped.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace SytaVo.DokBank
{
    public class Wdr_RaportBankowy : eBiznesRaport
    {
        public override string Nazwa { get { return "Raport bankowy"; } }
        public override string Wersja { get { return "0"; } }
		public override string Raport { get { return this.GetType().Namespace + ".rap_raport_bankowy.rdlc";  } }

		public long Raport_id { get; set; }

        public Wdr_RaportBankowy(Form okno) : base(okno) {}

        public override void PrepareRaport()
        {
			ds_dokbank ds = new ds_dokbank();
			// The dataset is assigned before the query so that the query fills this same instance.
			DataSet = ds;

            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                SQL.DokBank.rDokBankRaport(App.SQLConnection, Raport_id, Usr_id, DataSet);

                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Returning here keeps the base preparation from running on a failed load.
                return;
            }

            base.PrepareRaport();
        }
    }
}
