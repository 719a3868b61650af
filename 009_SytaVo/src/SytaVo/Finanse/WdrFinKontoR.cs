using SytaVo.SQL.Finanse;
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Wydruk kont rozrachunkowych .
    /// </summary>
    public class WdrFinKontoR : eBiznesRaport
    {
        #region Zmienne

        private ds_finRap _dataSet;
        private long _plan_id;
        private long _plan_poz_id;
        /// <summary>
        /// Shown only in the header row and not sent to the query.
        /// </summary>
        private String _plan_kont = "";

        #endregion

        #region Właściwości

        public override string Nazwa
        {
            get { return "Konta rozrachunkowe."; }
        }

        public override string Wersja
        {
            get { return "0"; }
        }

        public override string Raport
        {
            get { return this.GetType().Namespace + ".rap_fin_konto_r.rdlc"; }
        }

        public override DataSet DataSet
        {
            get { return _dataSet; }
            // Values that are not a ds_finRap are ignored.
            set { if (value is ds_finRap) _dataSet = (ds_finRap)value; }
        }

        public String Plan_kont
        {
            get { return _plan_kont; }
            set { _plan_kont = value; }
        }

        #endregion

        #region Metody

        public WdrFinKontoR(Form okno, long plan_id, long plan_poz_id)
            : base(okno)
        {
            _dataSet = new ds_finRap();
            _plan_id = plan_id;
            _plan_poz_id = plan_poz_id;
        }

        public override void PrepareRaport()
        {
            this.DataSet = _dataSet;

            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                // The two ids are the only selection criteria; the rows go into the dataset passed
                // as the last argument.
                SytaVo.SQL.Finanse.FinKonto.rFinKontoR(App.SQLConnection, null, _plan_id, _plan_poz_id, this.DataSet);

                // Added after the query, so a failing query leaves no header row.
                _dataSet.KontoR_naglowek.AddKontoR_naglowekRow(_plan_kont);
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
