/*
 * Builds the data for the goods price-list report. The constructor stores the DDane filter and
 * names the embedded report definition. PrepareRaport then reads rows through
 * TowarCennik.rTowarCennik on the application's shared connection, merges them into the
 * TowarCennik table of a ds_towarStan set, and hands over to the base class.
 */
using System;
using System.Data;
using System.Windows.Forms;

using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.Towary
{
    public class WdrTowarCennik : eBiznesRaport
    {
        private ds_towarStan _dataSet;
        private DDane _dtowar;

        //_______________________________________________________________________________
        public override DataSet DataSet
        {
            get { return _dataSet; }
            set
            {
                // Any DataSet other than ds_towarStan raises an exception instead of being
                // ignored, so the report always finds the typed tables it binds to.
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
            get { return eBiznesRaport.TypEnum.TowarCennik; }
        }

        //__________
        public override SQL.Obiekt Obiekt
        {
            get { return SytaVo.SQL.Obiekt.Indeksy; }
        }

        //_________
        public override string Nazwa
        {
            get { return "Ceny towarów"; }
        }

        //_________
        public override string Wersja
        {
            get { return "0"; }
        }

        //_______________________________________________________________________________
        public WdrTowarCennik(Form okno, DDane dtowar)
            : base(okno)
        {
            _dataSet = new ds_towarStan();
            // The resource name is taken from the class namespace, giving
            // SytaVo.Towary.rap_towar_cennikC.rdlc here.
            _raport = this.GetType().Namespace + ".rap_towar_cennikC.rdlc";
            _dtowar = dtowar;
        }

        //_______________________________________________________________________________
        public override void PrepareRaport()
        {
            try
            {
                this._okno.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                DataTable dt_towarStan = TowarCennik.rTowarCennik(App.SQLConnection, null, _dtowar);

                // With preserveChanges false and MissingSchemaAction.Ignore, columns that the
                // typed table lacks are dropped rather than added to its schema.
                this._dataSet.TowarCennik.Merge(dt_towarStan, false, MissingSchemaAction.Ignore);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this._okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", this.Nazwa, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                // Returning here skips base.PrepareRaport, so a failed read shows only the message
                // box.
                return;
            }

            base.PrepareRaport();
        }
    }
}
