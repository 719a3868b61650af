/*
 * Builds the envelope report: the constructor stores two DDane selections and an empty ds_koperta.
 * PrepareRaport uses them to fetch contractor addresses into the koperta table, then hands over to
 * the base report. If the query fails, the base step is skipped.
 */
using System;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using SytaVo.Controls;

namespace SytaVo.Kontrahenci
{
    public class WdrKontaktEtykieta : eBiznesRaport
    {
        public override string Nazwa { get { return "Koperta"; } }
        public override string Wersja { get { return "1"; } }
        public override string Raport { get { return this.GetType().Namespace + ".rap_KontaktEtykieta.rdlc"; } }

        private DDane _dCRM;
        private DDane _dPola;
        public WdrKontaktEtykieta(Form okno, DDane dCRM, DDane dPola)
            : base(okno)
        {   DataSet = new ds_koperta();
            _dCRM = dCRM;
            _dPola = dPola;
        }

        #region Raport::BindingSource
        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                // Both stored DDane values are passed unchanged to the address query, and the
                // result is merged into koperta with extra columns ignored.
                System.Data.DataTable table = SQL.CRM.rKontrahentCRM_adres(App.SQLConnection, null, _dCRM, _dPola);
                (DataSet as ds_koperta).koperta.Merge(table, false, System.Data.MissingSchemaAction.Ignore);

                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {   _okno.Cursor = Cursors.Default;
                // The return skips base.PrepareRaport, so a failed load does not go on to the base
                // report step.
                App.OnError(_okno, "generowania raportu", ex);
                return;
            }
            //modul wykonany
            base.PrepareRaport();
        }
        #endregion
    }
}
