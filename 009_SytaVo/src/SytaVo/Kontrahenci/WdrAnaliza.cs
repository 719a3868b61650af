/*
 * Builds the sales-analysis report for one contractor. The constructor creates a ds_analiza
 * dataset and seeds its kontrahent table with one row from the given id, name, address and NIP.
 * PrepareRaport then fills the analiza table for that id and passes on to the base report only
 * when loading succeeds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.Controls;

namespace SytaVo.Kontrahenci
{
    public class WdrAnaliza : eBiznesRaport
    {
        public override string Nazwa { get { return "Analiza sprzedaży"; } }
        public override string Wersja { get { return "1"; } }
        public override string Raport { get { return this.GetType().Namespace + ".rap_analiza.rdlc"; } }

        #region Atrybuty
        private long _kontrahent_id;
        public long Kontrahent_id { get { return _kontrahent_id; } set { _kontrahent_id = value; } }
        #endregion

        public WdrAnaliza(Form okno, long kontrahent_id,  string nazwa, string nip, string adres)
            : base(okno)
        {   _kontrahent_id = kontrahent_id;
            ds_analiza ds = new ds_analiza();
            DataSet = ds;
            // Arguments go in the order id, name, address, NIP, which differs from the
            // constructor's order of name, NIP, address.
            ds.kontrahent.AddkontrahentRow(_kontrahent_id, nazwa, adres, nip);
        }

        #region Raport::BindingSource
        public override void PrepareRaport()
        {
            ds_analiza ds = DataSet as ds_analiza;

            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                DataSet tableAnaliza = SQL.Kontrahent.pKontrahentAnaliza_lst(App.SQLConnection, null, _kontrahent_id, false);
                // Only the first result table is used, and columns that ds.analiza lacks are
                // dropped because of MissingSchemaAction.Ignore.
                ds.analiza.Merge(tableAnaliza.Tables[0], false, MissingSchemaAction.Ignore);

                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // On failure the cursor is restored and the error is reported, and the early
                // return skips base.PrepareRaport.
                _okno.Cursor = Cursors.Default;
                App.OnError(_okno, "generowania raportu", ex);
                return;
            }
            //modul wykonany
            base.PrepareRaport();
        }
        #endregion
    }
}
