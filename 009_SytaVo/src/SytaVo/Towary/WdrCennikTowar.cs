/*
 * Builds the companion price-list report from a caller's DataTable with the same steps as the
 * cennik_kontrahent report, but it fills cennik_towar and uses rap_cennik_towar.rdlc. Rows are
 * copied only when PrepareRaport runs, and base.PrepareRaport follows only if that copy succeeded.
 */
using System;
using System.Windows.Forms;
using ZenriBex;
using System.Data;

namespace SytaVo.Towary
{
    public class WdrCennikTowar : eBiznesRaport
    {
        private ds_towarCennik _dataSet;				// typed dataset

        public override DataSet DataSet					// publiczny dostęp
        {
            get { return _dataSet; }
            set
            {
                // musi być obsłużony nieprawidłowy typ
                if (value is ds_towarCennik)    // to podstawowy przypadek
                    _dataSet = (ds_towarCennik)value;
                else
                    throw new Exception("Nieprawidłowy typ DataSet-u.");
            }
        }
        public override string Nazwa { get { return "Cenniki kontrahentów"; } }
        public override string Wersja { get { return "0"; } }
        //-------------------------------------------------
        private DataTable _dt;
        //-------------------------------------------------
        public WdrCennikTowar(Form okno, DataTable dt)
            : base(okno)
        {
            _dataSet = new ds_towarCennik();
            _raport = this.GetType().Namespace + ".rap_cennik_towar.rdlc";
            _dt = dt;
        }
        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;
                // Passing false for preserveChanges lets incoming values overwrite rows with
                // matching keys, and MissingSchemaAction.Ignore drops any columns of _dt that
                // cennik_towar lacks.
                _dataSet.cennik_towar.Merge(_dt, false, MissingSchemaAction.Ignore);
            }
            catch (Exception e)
            {
                // A failure is shown to the user with the exception message and the report name as
                // caption, and is then swallowed.
                MessageBox.Show((IWin32Window)_okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + e.Message + "]", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            base.PrepareRaport();
        }
    }
}
