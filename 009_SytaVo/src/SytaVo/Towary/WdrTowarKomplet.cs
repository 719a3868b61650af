/*
 * Builds a report on top of eBiznesRaport. The constructor keeps the window and the DDane value,
 * creates an empty ds_towarStan and sets _raport to the embedded rap_towar_komplet.rdlc resource.
 * PrepareRaport fills that dataset through TowarKomplet.rTowarKomplet and then hands over to the
 * base PrepareRaport. If filling fails, the user sees a message box and the base call is skipped.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SytaVo.Towary
{
    /// <summary>
    /// Wydruk raportu
    /// </summary>
    public class WdrTowarKomplet : eBiznesRaport
    {
        private ds_towarStan _dataSet;

        public override DataSet DataSet
        {
            get { return _dataSet; }
            set
            {
                // Only a ds_towarStan is accepted, so the typed _dataSet always matches what the
                // report expects; any other DataSet, or null, throws.
                if (value is ds_towarStan) _dataSet = (ds_towarStan)value;
                else throw new Exception("Nieprawidłowy typ DataSet-u.");
            }
        }
        public override TypEnum Typ
        {
            get { return TypEnum.DokMagazynowy; }
        }
        public override string Nazwa
        {
            get { return "Lista kompletów."; }
        }
        public override string Wersja
        {
            get { return "0"; }
        }
        SytaVo.SQL.Typy.DDane _dtowar;

        public WdrTowarKomplet(Form okno,SytaVo.SQL.Typy.DDane dtowar) : base(okno)
        {
            _dataSet = new ds_towarStan();
            // The resource name is built from this class's namespace, giving
            // "SytaVo.Towary.rap_towar_komplet.rdlc".
            _raport = this.GetType().Namespace+".rap_towar_komplet.rdlc";
            _dtowar=dtowar;
        }
        
        public override void PrepareRaport()  // przygotowanie i wyświetlnie okna z raportem
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;
                // The dataset is filled in place through the DataSet property, which is the same
                // object as _dataSet.
                SytaVo.SQL.TowarKomplet.rTowarKomplet(App.SQLConnection, null, _dtowar, DataSet);
            }
            catch (Exception ee)
            {
                _okno.Cursor = Cursors.Default;
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ee.Message + "]", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            base.PrepareRaport();  //przygotowanie i wyświetlenie okna z raportem
        }
    }
}
