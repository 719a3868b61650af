/*
 * Prepares the set valuation report. PrepareRaport first asks the user whether components are
 * valued at the average price. It passes the answer to TowarKomplet.rTowarKompletWycena, which
 * fills this.DataSet directly, and then stores the same answer as a row in the cena_sr table so
 * the report can show which price basis was used. Typ returns DokMagazynowy.
 */
using System;
using System.Data;
using System.Windows.Forms;

using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.Towary
{
    public class WdrTowarKompletWycena : eBiznesRaport
    {
        private ds_towarStan _dataSet;
        private DDane _dtowar;

        //_______________________________________________________________________________
        public override DataSet DataSet
        {
            get { return _dataSet; }
            set
            {
                if (value is ds_towarStan)
                {
                    _dataSet = (ds_towarStan)value;
                }
                else
                {
                    throw (new Exception("Nieprawidłowy typ DataSet-u."));
                }
            }
        }

        //_________
        public override eBiznesRaport.TypEnum Typ
        {
            get { return eBiznesRaport.TypEnum.DokMagazynowy; }
        }

        //_________
        public override string Nazwa
        {
            get { return "Wycena kompletów."; }
        }

        //_________
        public override string Wersja
        {
            get { return "0"; }
        }

        //_______________________________________________________________________________
        public WdrTowarKompletWycena(Form okno, DDane dtowar)
            : base(okno)
        {
            _dataSet = new ds_towarStan();
            _raport = this.GetType().Namespace + ".rap_towar_komplet_wycena.rdlc";
            _dtowar = dtowar;
        }

        //_____________________________________________________________________________
        public override void PrepareRaport()
        {
            try
            {
                this._okno.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // The question has no owner window and appears after the wait cursor is set; Yes
                // selects average prices and No selects the other basis.
                if (System.Windows.Forms.MessageBox.Show("Czy składniki według ceny średniej ?", "Wycena kompletów.", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The fill routine receives the whole DataSet and writes into it itself, so
                    // this report has no Merge step, unlike the other reports.
                    SytaVo.SQL.TowarKomplet.rTowarKompletWycena(App.SQLConnection, null, _dtowar, true, this.DataSet);

                    // Each call adds one row, so running PrepareRaport twice on the same instance
                    // leaves two rows in cena_sr.
                    this._dataSet.cena_sr.Addcena_srRow(true);
                }
                else
                {
                    SytaVo.SQL.TowarKomplet.rTowarKompletWycena(App.SQLConnection, null, _dtowar, false, this.DataSet);

                    this._dataSet.cena_sr.Addcena_srRow(false);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this._okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", this.Nazwa, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                // After an error the base preparation is skipped.
                return;
            }

            base.PrepareRaport();
        }
    }
}
