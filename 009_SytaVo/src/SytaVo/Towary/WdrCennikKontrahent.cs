/*
 * Turns a DataTable supplied by the caller into a price-list report built on eBiznesRaport. The
 * constructor picks the embedded report definition and keeps the table. PrepareRaport copies the
 * table's rows into the cennik_kontrahent table of a fresh ds_towarCennik and only then hands over
 * to the base class. The DataSet setter accepts only a ds_towarCennik and throws for anything
 * else.
 */
using System;
using System.Windows.Forms;
using ZenriBex;
using System.Data;

namespace SytaVo.Towary
{
    public class WdrCennikKontrahent : eBiznesRaport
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
        public override string Nazwa { get { return "Cenniki towarów"; } }
        public override string Wersja { get { return "0"; } }
        //-------------------------------------------------
        private DataTable _dt;
        //-------------------------------------------------
        public WdrCennikKontrahent(Form okno, DataTable dt)
            :base(okno)
        {
            _dataSet = new ds_towarCennik();
            // Resolves to SytaVo.Towary.rap_cennik_kontrahent.rdlc, so moving the class to another
            // namespace changes which resource is named.
            _raport = this.GetType().Namespace + ".rap_cennik_kontrahent.rdlc";
            _dt = dt;
        }
        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;
                 _dataSet.cennik_kontrahent.Merge(_dt, false, MissingSchemaAction.Ignore);
            }
            catch (Exception e)
            {
                MessageBox.Show((IWin32Window)_okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + e.Message + "]", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Returning here skips base.PrepareRaport after a failed copy.
                return;
            }
            base.PrepareRaport();
        }
    }
}
