using SytaVo.SQL.Finanse;
using SytaVo.SQL.Typy;
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Wydruk zestawienia obrotów i sald.
    /// </summary>
    public class WdrFinObroty : eBiznesRaport
    {
        #region Zmienne

        /// <summary>
        /// The period ids go to the query, and the matching labels go only to the filter row.
        /// </summary>
        private long _okres_id_od;
        private String _okres_od;
        private long _okres_id_do;
        private String _okres_do;

        private ds_finanse _dataSet;

        #endregion

        #region Właściwości

        public override string Nazwa
        {
            get { return "Zestawienie obrotów i sald"; }
        }

        public override string Wersja
        {
            get { return "0"; }
        }

        /// <summary>
        /// Plan_id selects the data, while Plan_nazwa is used only in the filter row.
        /// </summary>
        public long Plan_id { get; set; }
        public String Plan_nazwa { get; set; }
        public int Poziom { get; set; }
        /// <summary>
        /// These three options start as true, and the other flags start as false, unless the caller
        /// changes them.
        /// </summary>
        public bool Czy_bo_in_suma { get; set; } = true;
        public bool Czy_pomin_obnar_zero { get; set; } = true;
        public bool Czy_pomin_saldo_zero { get; set; } = true;
        public bool Czy_wdr_waluta { get; set; }
        public bool Czy_wdr_bo { get; set; }
        public bool Czy_wdr_bz { get; set; }
        public bool Czy_suma_psald { get; set; }
        public bool Czy_saldo_nierozrach { get; set; }
        /// <summary>
        /// The account range and CzyRobocze go to the query but are not stored in the filter row.
        /// </summary>
        public String Konto_od { get; set; }
        public String Konto_do { get; set; }
        public bool CzyRobocze { get; set; }

        public override string Raport
        {
            get { return this.GetType().Namespace + ".rap_fin_obroty.rdlc"; }
        }

        /// <summary>
        /// DataSource dla raportu.
        /// </summary>
        public override DataSet DataSet
        {
            get { return _dataSet; }
            set { if (value is ds_finanse) _dataSet = (ds_finanse)value; }
        }

        #endregion

        #region Metody

        public WdrFinObroty(Form okno, long okres_id_od, String okres_od, long okres_id_do, String okres_do)
            : base(okno)
        {
            _dataSet = new ds_finanse();
            _okres_id_od = okres_id_od;
            _okres_od = okres_od;
            _okres_id_do = okres_id_do;
            _okres_do = okres_do;
        }

        public override void PrepareRaport()
        {
            this.DataSet = _dataSet;

            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                DataSet _ds = null;
                _ds = SytaVo.SQL.Finanse.Obroty.rFinObroty(App.SQLConnection, null, this.Plan_id, this.Poziom, _okres_id_od, _okres_id_do, this.Czy_bo_in_suma, this.Czy_pomin_obnar_zero, this.Czy_pomin_saldo_zero, this.Czy_wdr_waluta, this.Czy_wdr_bo, this.Czy_wdr_bz, this.Czy_suma_psald, this.Czy_saldo_nierozrach, this.Konto_od, this.Konto_do, this.CzyRobocze);

                // Merge(DataTable, bool) adds result columns that fin_obroty lacks, unlike the
                // merges elsewhere that use MissingSchemaAction.Ignore. Only Tables[0] is used.
                _dataSet.fin_obroty.Merge(_ds.Tables[0], false);
                // Poziom is an int but is cast to Int16 to match the filter column. For example, a
                // level of 3 is stored as 3.
                _dataSet.fin_obroty_filtry.Addfin_obroty_filtryRow(this.Plan_nazwa, (Int16)this.Poziom, _okres_od, _okres_do, this.Czy_bo_in_suma, this.Czy_pomin_obnar_zero, this.Czy_pomin_saldo_zero, this.Czy_wdr_waluta, this.Czy_wdr_bo, this.Czy_wdr_bz, this.Czy_suma_psald, this.Czy_saldo_nierozrach);
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                _okno.Cursor = Cursors.Default;
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[" + err.Message + "]", this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            base.PrepareRaport();
        }
        #endregion
    }
}
