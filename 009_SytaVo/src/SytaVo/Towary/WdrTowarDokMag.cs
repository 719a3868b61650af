/*
 * Prepares a report on goods that appear on warehouse documents or, when the constructor flag is
 * set, goods that do not appear on them. That one flag decides both the title returned by Nazwa
 * and the query sent to Towar.rTowarDokMag. PrepareRaport merges the returned table into
 * TowarDokMag of a ds_towarStan and then runs the base preparation. The report resource comes from
 * the Raport override rather than from the _raport field.
 */
using System;
using System.Data;
using System.Windows.Forms;

using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.Towary
{
    public class WdrTowarDokMag : eBiznesRaport
    {
        private ds_towarStan _dataSet;
        private bool _czy_brak;
        private DDane _dDokMag;
        frm_towar_stan_parametry okno;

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
            get
            {
                // Nazwa is also the caption of the error box in PrepareRaport, so that caption
                // changes with the flag as well.
                if (_czy_brak)
                {
                    return "Towary nie występujące na dokumentach magazynowych.";
                }
                else
                {
                    return "Towary na dokumentach magazynowych.";
                }
            }
        }

        //_________
        public override string Raport
        {
            // The name is built on every read from the namespace, giving
            // SytaVo.Towary.rap_towar_dokmag.rdlc.
            get { return this.GetType().Namespace + ".rap_towar_dokmag.rdlc"; }
        }

        //_________
        public override string Wersja
        {
            get { return "0"; }
        }

        //_______________________________________________________________________________
        public WdrTowarDokMag(Form okno, DDane dDokMag, bool czy_brak)
            : base(okno)
        {
            _dataSet = new ds_towarStan();
            _czy_brak = czy_brak;
            _dDokMag = dDokMag;
        }

        //_______________________________________________________________________________
        public override void PrepareRaport()
        {
            try
            {
                this._okno.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // The same flag is passed to the query, so the rows always match the chosen title.
                DataTable dt_towarDokMag = SytaVo.SQL.Towar.rTowarDokMag(App.SQLConnection, null, _dDokMag, _czy_brak);

                this._dataSet.TowarDokMag.Merge(dt_towarDokMag, false, MissingSchemaAction.Ignore);

                // The cursor is reset on both the success path and the error path, so the window
                // does not stay busy after a failure.
                this._okno.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                this._okno.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this._okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", this.Nazwa, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                // Returning skips base.PrepareRaport, so nothing is passed on after an error.
                return;
            }

            base.PrepareRaport();
        }
    }
}
