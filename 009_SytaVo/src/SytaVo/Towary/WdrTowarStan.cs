/*
 * Builds the report based on eBiznesRaport and fills a ds_towarStan with TowarStan.rTowarStan_lst.
 * When a DDane value is given, the filters passed to the constructor are used as they are. When
 * DDane is null, a parameter dialog asks for the filters first, and the names picked there go into
 * a header row. Cancelling the dialog or any exception ends the call before the base PrepareRaport
 * runs, so no report is shown.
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
    public class WdrTowarStan : eBiznesRaport
    {
        private ds_towarStan _dataSet;

        public override DataSet DataSet
        {
            get { return _dataSet; }
            set
            {
                // Any value other than a ds_towarStan throws, which keeps _dataSet typed for the
                // naglowek table used below.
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
            get { return "Stany magazynowe."; }
        }
        public override string Wersja
        {
            get { return "0"; }
        }
        /// <summary>
        /// These filters come from the constructor; in the dialog path they are overwritten with
        /// the dialog values before the query runs.
        /// </summary>
        long _rodzaj_id;
        long _grupa_id;
        long _magazyn_id;
        long _zmiana_id;
        bool _czy_stan;
        SytaVo.SQL.Typy.DDane _dtowar;
        public bool CzyTowarRodzaj = false;

        public WdrTowarStan(Form okno,SytaVo.SQL.Typy.DDane dtowar, long rodzaj_id, long grupa_id, long magazyn_id, long zmiana_id, bool czy_stan) : base(okno)
        {
            _dataSet = new ds_towarStan();
            _raport = this.GetType().Namespace+".rap_towar_stan.rdlc";
            _rodzaj_id = rodzaj_id;
            _grupa_id = grupa_id;
            _magazyn_id = magazyn_id;
            _zmiana_id = zmiana_id;
            _czy_stan = czy_stan;
            _dtowar = dtowar;
        }
        
        frm_towar_stan_parametry okno;

        public override void PrepareRaport()  // przygotowanie i wyświetlnie okna z raportem
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                // A non-null DDane skips the dialog, and no naglowek row is added on this path.
                if (_dtowar != null)
                {
                    SytaVo.SQL.TowarStan.rTowarStan_lst(App.SQLConnection, null, _dtowar, _rodzaj_id, _grupa_id, _magazyn_id, _zmiana_id, _czy_stan, DataSet);
                }
                else
                {
                    okno = new frm_towar_stan_parametry();
                    // The using block disposes the dialog, but the field still points to it
                    // afterwards.
                    using (okno)
                    {
                        if (okno.ShowDialog() == DialogResult.OK)
                        {
                            _rodzaj_id = okno.Rodzaj_id; 
                            _grupa_id = okno.Grupa_id;
                            _magazyn_id = okno.Magazyn_id;
                            _zmiana_id = okno.Zmiana_id;
                            _czy_stan = okno.Czy_stan;

                            // Passing null here matches _dtowar, which is null in this branch.
                            SytaVo.SQL.TowarStan.rTowarStan_lst(App.SQLConnection, null, null, _rodzaj_id, _grupa_id, _magazyn_id, _zmiana_id, _czy_stan, DataSet); 
                            // The header row takes the display names chosen in the dialog,
                            // alongside the Czy_stan flag.
                            _dataSet.naglowek.AddnaglowekRow(okno.Rodzaj_nazwa, okno.Grupa_nazwa, okno.Magazyn_nazwa, okno.Zmiana_nazwa, okno.Czy_stan, true);
                       }
                        else
                        {
                            // Cancel restores the cursor and returns before the base call, so
                            // nothing is displayed.
                            _okno.Cursor = Cursors.Default;
                            return;
                        }
                    }
                }
                // The cursor is reset on success too, before the base class opens the report.
                _okno.Cursor = Cursors.Default;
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
