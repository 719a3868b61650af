/*
 * Prepares a warranty card report for one document id together with a goods filter. The
 * constructor keeps both values and names the embedded rap_towar_gwarancja.rdlc. PrepareRaport
 * passes them to TowarGwarancja.rTowarGwarancja, merges the result into the TowarGwarancja table,
 * restores the cursor and calls the base preparation. On any exception it shows the message under
 * the Nazwa caption and stops without calling the base.
 */
using System;
using System.Data;
using System.Windows.Forms;

using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.Towary
{
    public class WdrTowarGwarancja : eBiznesRaport
    {
        private ds_towarStan _dataSet;
        private long _dokspr_id;
        private DDane _dtowar;

        //_______________________________________________________________________________
        public override DataSet DataSet
        {
            get { return _dataSet; }
            set
            {
                // The setter accepts only the typed ds_towarStan and throws for any other DataSet,
                // so the TowarGwarancja table used below always exists.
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
        public override string Nazwa
        {
            get { return "Karta gwarancyjna"; }
        }

        //_________
        public override eBiznesRaport.TypEnum Typ
        {
            get { return eBiznesRaport.TypEnum.TowarGwarancja; }
        }

        //__________
        public override SQL.Obiekt Obiekt
        {
            // Obiekt reports Indeksy, the same value as the price-list report.
            get { return SytaVo.SQL.Obiekt.Indeksy; }
        }

        //_________
        public override string Wersja
        {
            get { return "0"; }
        }

        //_______________________________________________________________________________
        public WdrTowarGwarancja(Form okno, long dokspr_id, DDane dtowar)
            : base(okno)
        {
            _dataSet = new ds_towarStan();
            _raport = this.GetType().Namespace + ".rap_towar_gwarancja.rdlc";
            _dokspr_id = dokspr_id;
            _dtowar = dtowar;
        }

        //_______________________________________________________________________________
        public override void PrepareRaport()
        {
            try
            {
                this._okno.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // The read is given null in place of a transaction, and both the document id and
                // the filter stored by the constructor.
                DataTable dt_towarGwarancja = TowarGwarancja.rTowarGwarancja(App.SQLConnection, null, _dokspr_id, _dtowar);

                // Merging with MissingSchemaAction.Ignore keeps the typed schema and drops any
                // extra columns the query returns.
                this._dataSet.TowarGwarancja.Merge(dt_towarGwarancja, false, MissingSchemaAction.Ignore);

                this._okno.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                this._okno.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this._okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", this.Nazwa, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                // The early return leaves base.PrepareRaport uncalled after an error.
                return;
            }

            base.PrepareRaport();
        }
    }
}
