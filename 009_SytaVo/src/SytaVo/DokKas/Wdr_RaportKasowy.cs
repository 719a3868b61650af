/*
 * Builds the cash report from one of two sources: a cash report id or a finance document id, both
 * passed to the constructor. PrepareRaport loads a two-table result into the raport and dokkas
 * tables of a new ds_dokkas and writes each row's amount in words. It then hands over to the base
 * class. On any error it shows a message box and stops before the base step.
 */
using System;
using System.Data;
using System.Windows.Forms;

using SytaVo.Items;
using SytaVo.SQL;

namespace SytaVo.DokKas
{
    public class Wdr_RaportKasowy : eBiznesRaport
    {
        private long _raport_id;
        private long _findok_id;

        public override String Nazwa { get { return "Raport kasowy"; } }

        public override String Wersja { get { return "0"; } }

        public override String Raport { get { return this.GetType().Namespace + ".rap_raport_kasowy.rdlc"; } }

        public Wdr_RaportKasowy(Form okno, long raport_id, long findok_id) : base(okno)
        {
            _raport_id = raport_id;
            _findok_id = findok_id;
        }

        public override void PrepareRaport()
        {
            var ds = new ds_dokkas();
            this.DataSet = ds;
            try
            {
                _okno.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // _raport_id wins when it is positive, and _findok_id is used only otherwise. If
                // neither id is positive, no branch runs and the report is built from empty
                // tables.
                if (_raport_id > 0)
                {
                    var data = SytaVo.SQL.DokKas.rDokKasRaport(App.SQLConnection, _raport_id, Usr_id);
                    // Table 0 of the result goes into the report header and table 1 into the
                    // documents. MissingSchemaAction.Ignore drops result columns that the typed
                    // tables lack, and preserveChanges false lets incoming values replace existing
                    // ones.
                    ds.raport.Merge(data.Tables[0], false, System.Data.MissingSchemaAction.Ignore);
                    ds.dokkas.Merge(data.Tables[1], false, System.Data.MissingSchemaAction.Ignore);
                }
                else if (_findok_id > 0)
                {
                    var data = SytaVo.SQL.Finanse.FinDok.rFinDokRapKas(App.SQLConnection, _findok_id, Usr_id);
                    ds.raport.Merge(data.Tables[0], false, System.Data.MissingSchemaAction.Ignore);
                    ds.dokkas.Merge(data.Tables[1], false, System.Data.MissingSchemaAction.Ignore);
                }
                // Fills kwota_slownie for rows from either source; a null kwota throws and is
                // caught below.
                foreach (System.Data.DataRow row in ds.dokkas.Rows) row.SetField<String>(ds.dokkas.kwota_slownieColumn, Kwota.kwotaSlownie(row.Field<decimal>(ds.dokkas.kwotaColumn)));
                _okno.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                _okno.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Skips base.PrepareRaport after a failure, so the report is not built from partly
                // loaded data.
                return;
            }
            base.PrepareRaport();
        }
    }
}
