/*
 * Prepares a report in one of two layouts, Lista or Etykieta, chosen at construction. The layout
 * decides both the main report definition and the subreport list that the base class reads through
 * SubRaports. PrepareRaport fetches data for the stored DDane through TowarDieta.rTowarDieta,
 * copies its two result tables into ds_towarStan and then calls the base preparation. On failure
 * it restores the cursor, reports through App.OnError and stops.
 */
using System;
using System.Windows.Forms;
using ZenriBex;
using System.Data;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.Towary
{
    public class WdrTowarDieta : eBiznesRaport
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
        public override string Nazwa { get { return "Składniki spożywcze"; } }
        public override string Wersja { get { return "0"; } }
        //-------------------------------------------------
        private RodzajWdr _rodzaj;
        //-------------------------------------------------
        public enum RodzajWdr
        {
            Lista,
            Etykieta
        }
        //-------------------------------------------------
        public override string[] SubRaports
        {
            get
            {
                // Lista uses two subreport definitions and Etykieta one; any other value yields an
                // empty array rather than null.
                switch (_rodzaj)
                {
                    case RodzajWdr.Lista:
                        return (new string[] {
                            (this.GetType().Namespace + ".raps_towar_dieta_ener.rdlc"),
                            (this.GetType().Namespace + ".raps_towar_dieta_odz.rdlc") });
                    case RodzajWdr.Etykieta:
                        return (new string[] { 
                            (this.GetType().Namespace + ".raps_towar_etykieta_spoz_ener.rdlc") });
                    default:
                        return new string[] { };
                }
            }
        }
        //-------------------------------------------------
        private DDane _dtowar;
        //-------------------------------------------------
        public WdrTowarDieta(Form okno, RodzajWdr rodzaj, DDane dtowar): base(okno)
        {
            _dataSet = new ds_towarStan();
            _rodzaj = rodzaj;

            // Only the two enum values set _raport; a value cast from any other number leaves
            // _raport untouched here.
            switch (rodzaj)
            {
                case RodzajWdr.Lista:
                    _raport = this.GetType().Namespace + ".rap_towar_dieta.rdlc";
                    break;
                case RodzajWdr.Etykieta:
                    _raport = this.GetType().Namespace + ".rap_towar_etykieta_spoz.rdlc";
                    break;
            }

            _dtowar = dtowar;
        }
        //-------------------------------------------------
        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;
                // pobranie danych
                DataSet ds = TowarDieta.rTowarDieta(App.SQLConnection, null, _dtowar);
                // załadowanie do DataSet-a
                _dataSet.komplet.Merge(ds.Tables[0], false, MissingSchemaAction.Ignore);
                // The result tables are taken by position, so Tables[0] must hold the komplet data
                // and Tables[1] the dieta data; a change in the order rTowarDieta returns them
                // would fill the wrong tables, or fail on a missing index and end in the catch.
                _dataSet.dieta.Merge(ds.Tables[1], false, MissingSchemaAction.Ignore);
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                _okno.Cursor = Cursors.Default;
                // Returning skips base.PrepareRaport, so no report is prepared after a failed
                // fetch.
                App.OnError((Form)_okno, "generowania raportu", e);
                return;
            }

            base.PrepareRaport();
        }
    }
}
