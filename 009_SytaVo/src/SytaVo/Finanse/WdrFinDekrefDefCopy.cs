/*
 * Loads the data for the copy-definition report of a single plan. The constructor keeps the plan
 * id and plan text. PrepareRaport passes the id to FinDekretDef.rFinDekretDefCopy, merges the
 * returned rows into FinDekretDefCopy, and adds one FinDekretDefCopy_filtry row carrying the id
 * and text. The base PrepareRaport runs only if all of that completes. On an exception, the cursor
 * is reset, the error text is shown, and the method returns early.
 */
using SytaVo.SQL.Finanse;
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Finanse
{
    public class WdrFinDekrefDefCopy : eBiznesRaport
    {
        #region Zmienne

        /// <summary>
        /// Created in the constructor and filled in place by PrepareRaport; the DataSet property
        /// exposes this same instance.
        /// </summary>
        private ds_finanse _dataSet;
        private long _plan_id;
        private string _plan;

        #endregion

        #region Właściwości

        public override string Nazwa
        {
            get { return "Raport kopiowania definicji dekretacji"; }
        }

        public override string Wersja
        {
            get { return "0"; }
        }

        public override string Raport
        {
            get { return this.GetType().Namespace + ".rap_fin_dekret_def_copy.rdlc"; }
        }

        public override DataSet DataSet
        {
            get { return _dataSet; }
            // A value that is not a ds_finanse is silently ignored, so the field keeps its current
            // instance.
            set { if (value is ds_finanse) _dataSet = (ds_finanse)value; }
        }

        #endregion

        #region Metody

        public WdrFinDekrefDefCopy(Form okno, long plan_id, string plan)
            : base(okno)
        {
            _dataSet = new ds_finanse();
            _plan_id = plan_id;
            _plan = plan;
        }

        public override void PrepareRaport()
        {
            // Goes through the setter with the field's own value, so the instance stays the same.
            this.DataSet = _dataSet;

            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                // The plan id is the only filter sent to the query; the plan text is used only in
                // the filter row.
                DataTable _dt = SytaVo.SQL.Finanse.FinDekretDef.rFinDekretDefCopy(App.SQLConnection, null, _plan_id);
                _dataSet.FinDekretDefCopy.Merge(_dt);

                // The filter row holds the inputs, so the report can print what the data was
                // selected for.
                ds_finanse.FinDekretDefCopy_filtryRow _frow = _dataSet.FinDekretDefCopy_filtry.NewFinDekretDefCopy_filtryRow();
                _frow.plan_id = _plan_id;
                _frow.plan = _plan;
                _dataSet.FinDekretDefCopy_filtry.Rows.Add(_frow);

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
