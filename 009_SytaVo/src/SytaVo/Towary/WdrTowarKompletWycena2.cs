/*
 * Prepares a report from the result of TowarKomplet.rTowarKompletWycena2, with a single subreport.
 * The constructor fixes the report definition and stores six values. PrepareRaport passes those
 * values unchanged to the query, merges its two result tables into ds_towarStan and then calls the
 * base preparation. On failure the cursor is restored, the error goes to App.OnError and the base
 * call is skipped.
 */
using System;
using System.Windows.Forms;
using ZenriBex;
using System.Data;
using SytaVo.SQL.Typy;
using SytaVo.SQL;

namespace SytaVo.Towary
{
    public class WdrTowarKompletWycena2 : eBiznesRaport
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
        public override string Nazwa { get { return "Wycena kompletów."; } }
        //-------------------------------------------------
        public override string Wersja { get { return "0"; } }
        //-------------------------------------------------
        public override string[] SubRaports
        {
            get
            {
                // Always one subreport, unlike WdrTowarDieta, whose list depends on the layout.
                return (new string[] {
                    (this.GetType().Namespace + ".raps_towar_wycena_skladnik.rdlc") });
            }
        }
        //-------------------------------------------------
        private long _typ_id;
        private DDane _dtowar;
        private decimal _narzut;
        private decimal _zysk_min;
        private short _rodzaj_ceny;
        private bool _czy_polprodukt;
        //-------------------------------------------------
        public WdrTowarKompletWycena2(Form okno, long typ_id, DDane dtowar, short rodzaj_ceny, bool czy_polprodukt, decimal narzut, decimal zysk_min)
            : base(okno)
        {
            _dataSet = new ds_towarStan();
            _raport = this.GetType().Namespace + ".rap_towar_wycena.rdlc";
            // The values are only stored here; nothing is fetched until PrepareRaport, so the
            // report reflects the database at that later moment.
            _typ_id = typ_id;
            _dtowar = dtowar;
            _rodzaj_ceny = rodzaj_ceny;
            _czy_polprodukt = czy_polprodukt;
            _narzut = narzut;
            _zysk_min = zysk_min;
        }
        //-------------------------------------------------
        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;
                // pobranie danych
                DataSet ds = TowarKomplet.rTowarKompletWycena2(App.SQLConnection, null, _typ_id, _dtowar, _rodzaj_ceny, _czy_polprodukt, _narzut, _zysk_min);
                // załadowanie do DataSet-a
                _dataSet.wycena.Merge(ds.Tables[0], false, MissingSchemaAction.Ignore);
                // Tables[0] goes to wycena and Tables[1] to skladnik by position, so the order of
                // tables returned by rTowarKompletWycena2 must match; fewer than two tables throws
                // and lands in the catch.
                _dataSet.skladnik.Merge(ds.Tables[1], false, MissingSchemaAction.Ignore);
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                _okno.Cursor = Cursors.Default;
                // Errors are reported through App.OnError rather than a message box.
                App.OnError((Form)_okno, "generowania raportu", e);
                return;
            }

            base.PrepareRaport();
        }
    }
}
