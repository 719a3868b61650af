using SytaVo.SQL.Finanse;
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Finanse
{
    public class WdrFinDokBOTest : eBiznesRaport
    {
        #region Zmienne

        private ds_finanse _dataSet;
        private long _plan_id;
        private long _plan_id_get;
        private DateTime _data_bo;
        private bool _czy_robocze;

        #endregion

        #region Właściwości

        /// <summary>
        /// Nazwa raportu, używany do wydruków.
        /// </summary>
        public override string Nazwa
        {
            get { return "Bilans otwarcia test"; }
        }

        /// <summary>
        /// Wersja raportu, używane do obsługi transformacji.
        /// </summary>
        public override string Wersja
        {
            get { return "0"; }
        }

        public override string Raport
        {
            get { return this.GetType().Namespace + ".rap_fin_dok_bo_test.rdlc"; }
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

        public WdrFinDokBOTest(Form okno, long plan_id, long plan_id_get, DateTime data_bo, bool czy_robocze)
            : base(okno)
        {
            _dataSet = new ds_finanse();
            _plan_id = plan_id;
            _plan_id_get = plan_id_get;
            _data_bo = data_bo;
            _czy_robocze = czy_robocze;
        }

        public override void PrepareRaport()
        {
            this.DataSet = _dataSet;

            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                string _err_str = "";
                // Seeded with -255 so that, if the call leaves it untouched, it still falls into
                // the error branch, because -255 is not above -100.
                Int16 _err_int = -255; // Wartosc błędu
                // MissingSchemaAction.Ignore drops result columns that FinDokBOTest does not
                // define.
                _dataSet.FinDokBOTest.Merge(SytaVo.SQL.Finanse.FinDok.pFinDokBOTest(App.SQLConnection, null, _plan_id, _plan_id_get, _data_bo, _czy_robocze, ref _err_int, ref _err_str), false, MissingSchemaAction.Ignore);
                // The cursor is reset before any message box is shown.
                _okno.Cursor = Cursors.Default;
                // Threshold example: -100 takes the error branch, while -99 or 0 takes the
                // informational branch.
                if (_err_int <= -100)
                {
                    if (String.IsNullOrEmpty(_err_str))
                    {
                        MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas pobierania danych !", this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show(_okno, _err_str, this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    // A non-error status with empty text shows nothing.
                    if (!String.IsNullOrEmpty(_err_str))
                    {
                        MessageBox.Show(_okno, _err_str, this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception err)
            {
                _okno.Cursor = Cursors.Default;
                App.OnError(_okno, "pobierania danych raportu ", err);
                return;
            }

            // Also reached after an error status, since only the catch block returns early.
            base.PrepareRaport();
        }
        #endregion
    }
}
