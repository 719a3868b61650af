using SytaVo.SQL.Finanse;
using SytaVo.SQL.Typy;
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Wydruk pojedynczego dowodu księgowego.
    /// </summary>
    public class WdrFinDok : eBiznesRaport
    {
        #region Zmienne

        private ds_finanse _dataSet;
        private String _filtry = "";
        /// <summary>
        /// Created once in the constructor and never replaced, because Dane has no setter; callers
        /// change this instance in place.
        /// </summary>
        private DDane _dane;

        #endregion

        #region Właściwości

        /// <summary>
        /// Nazwa raportu, używany do wydruków.
        /// </summary>
        public override string Nazwa
        {
            get { return "Dowody księgowe"; }
        }

        /// <summary>
        /// Wersja raportu, używane do obsługi transformacji.
        /// </summary>
        public override string Wersja
        {
            get { return "0"; }
        }

        /// <summary>
        /// Parametry filtrowania dla wydruku.
        /// </summary>
        public String Filtry
        {
            get { return _filtry; }
            set { _filtry = value; }
        }

        public override string Raport
        {
            get { return this.GetType().Namespace + ".rap_fin_dok.rdlc"; }
        }

        /// <summary>
        /// DataSource dla raportu.
        /// </summary>
        public override DataSet DataSet
        {
            get { return _dataSet; }
            set { if (value is ds_finanse) _dataSet = (ds_finanse)value; }
        }

        public DDane Dane
        {
            get { return _dane; }
        }

        public String okres_pod_vat { get; set; }

        #endregion

        #region Metody

        public WdrFinDok(Form okno)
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

                DataSet _ds = SytaVo.SQL.Finanse.FinDok.rFinDok(App.SQLConnection, null, _dane);

                // Only Tables[0] is used. MissingSchemaAction.Ignore keeps the typed schema of
                // finDok_naglowek unchanged when the query returns extra columns.
                _dataSet.finDok_naglowek.Merge(_ds.Tables[0], false, MissingSchemaAction.Ignore);
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                // The cursor is reset before the dialog, so the wait cursor does not stay on while
                // the message is shown.
                _okno.Cursor = Cursors.Default;
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[" + err.Message + "]", this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Reached only when loading succeeded, because the catch block returns first.
            base.PrepareRaport();
        }
        #endregion
    }
}
