using SytaVo.SQL.Typy;
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Wydruk dziennika.
    /// </summary>
    public class WdrFinDziennik : eBiznesRaport
    {
        #region Zmienne

        private ds_finanse _dataSet;
        private String _filtry = "";
        /// <summary>
        /// Created in the constructor and exposed read-only; callers set their criteria on this
        /// instance before PrepareRaport.
        /// </summary>
        private DDane _dane;
        private String _plan_kont = "";

        #endregion

        #region Właściwości

        public override string Nazwa
        {
            get { return "Zbiorczy dziennik księgowań"; }
        }

        public override string Wersja
        {
            get { return "0"; }
        }

        public String Filtry
        {
            get { return _filtry; }
            set { _filtry = value; }
        }

        public override string Raport
        {
            get
            {
                // Example: with Czy_kolumna never set it is false, so the v2 layout is used.
                if (Czy_kolumna == true)
                {
                    return this.GetType().Namespace + ".rap_findziennik.rdlc";
                }
                else
                {
                    return this.GetType().Namespace + ".rap_findziennik_v2.rdlc";
                }
            }
        }

        public override DataSet DataSet
        {
            get { return _dataSet; }
            set { if (value is ds_finanse) _dataSet = (ds_finanse)value; }
        }

        public DDane Dane
        {
            get { return _dane; }
        }

        public String Plan_kont
        {
            get { return _plan_kont; }
            set { _plan_kont = value; }
        }

        /// <summary>
        /// DateTime auto-properties default to DateTime.MinValue if the caller does not set them.
        /// </summary>
        public DateTime data_od { get; set; }
        public DateTime data_do { get; set; }

        public Boolean Czy_kolumna { get; set; }
        #endregion

        #region Metody

        public WdrFinDziennik(Form okno)
            : base(okno)
        {
            _dataSet = new ds_finanse();
            _dane = new DDane();
        }

        public override void PrepareRaport()
        {
            this.DataSet = _dataSet;

            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                // The dataset is passed in rather than merged afterwards, so whatever the call
                // writes lands directly in _dataSet.
                SytaVo.SQL.Finanse.FinDziennik.rFinDziennik2(App.SQLConnection, null, _dane, data_od, false, this.DataSet);

                // The filter row is added after the query, so nothing is added if the query
                // throws.
                _dataSet.dziennik_filtry.Adddziennik_filtryRow(data_od, this.data_do, this.Plan_kont);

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
