/*
 * Prepares a label report for the items described by a DDaneDod. PrepareRaport fetches rows
 * through Towar.rTowarEtykieta, merges them into the Etykieta table of ds_towarStan and then calls
 * the base preparation. A failure restores the cursor, shows the exception message and stops
 * before the base call. IsReadyToShow adds the canceled flag to the base readiness check.
 */
using System;
using System.Windows.Forms;
using SytaVo.SQL;
using ZenriBex;
using System.Data;
using SytaVo.SQL.Typy;

namespace SytaVo.Towary
{
    public class WdrTowarEtykieta : eBiznesRaport
    {
        private ds_towarStan _dataSet;				// typed dataset

        public override DataSet DataSet					// publiczny dostęp
        {
            get { return _dataSet; }
            set
            {
                // musi być obsłużony nieprawidłowy typ
                if (value is ds_towarStan)    // to podstawowy przypadek
                    _dataSet = (ds_towarStan)value;
                else
                    throw new Exception("Nieprawidłowy typ DataSet-u.");
            }
        }
        //-------------------------------------------------
        public override TypEnum Typ { get { return TypEnum.TowarEtykieta; } }
        //-------------------------------------------------
        public override Obiekt Obiekt { get { return Obiekt.Indeksy; } }
        //-------------------------------------------------
        public override string Nazwa { get { return "Etykiety"; } }
        //-------------------------------------------------
        public override string Wersja { get { return "0"; } }
        //-------------------------------------------------
        DDaneDod _dtowar;
        /// <summary>
        /// Starts false; IsReadyToShow reports not ready whenever it is true.
        /// </summary>
        bool canceled = false;
        //-------------------------------------------------
        public WdrTowarEtykieta(Form okno, DDaneDod dtowar)
            : base(okno)
        {
            _dataSet = new ds_towarStan();
            _raport = this.GetType().Namespace + ".rap_towar_etykieta.rdlc";
            _dtowar = dtowar;
        }
        //-------------------------------------------------
        public override void PrepareRaport()
        {
            try
            {
                // Unlike the other reports here, the merge uses MissingSchemaAction.Add, so
                // columns returned by rTowarEtykieta that Etykieta lacks are added to the table
                // rather than dropped.
                _okno.Cursor = Cursors.WaitCursor;
                // pobranie danych
                _dataSet.Etykieta.Merge(Towar.rTowarEtykieta(App.SQLConnection, _dtowar), false, MissingSchemaAction.Add);
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                _okno.Cursor = Cursors.Default;
                // The exception message is appended in brackets, and the report name serves as the
                // caption.
                MessageBox.Show((IWin32Window)_okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + e.Message + "]", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            base.PrepareRaport();
        }

        public override bool IsReadyToShow()
        {
            return base.IsReadyToShow() && !canceled;
        }
    }
}
