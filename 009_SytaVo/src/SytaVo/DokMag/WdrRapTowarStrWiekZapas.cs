/*
 * Builds the data for one report: the constructor stores the user, date, product set and filter
 * labels, and PrepareRaport later uses them to fill a ds_rap_mag data set through
 * TowarStrWiek.rTowarStrWiekZapas. It then appends one filtry row describing the chosen criteria
 * and passes control to the base class's PrepareRaport. Errors are shown to the user in a message
 * box instead of being thrown.
 */
using System;
using SytaVo.SQL;
using Typy = SytaVo.SQL.Typy;
using System.Data;
using System.Windows.Forms;

namespace SytaVo.DokMag
{
    public class WdrRapTowarStrWiekZapas : eBiznesRaport
    {
        ds_rap_mag _dataSet;
        long _usr_id;
        DateTime _data;
        Typy.DDaneDod _towary;
        string _filtry_dodatkowe;
        string _towar_rodzaj_nazwa;
        string _magazyn_nazwa;
        string _grupa_nazwa;
        bool _czy_stan_zero;
        /// <summary>
        /// Dodatkowy zestaw danych objetych raportem. Należy zastosować typowy zestaw danych danego raportu.
        /// </summary>
        public override DataSet DataSet
        {
            get {return _dataSet;}
            // Accepts only a ds_rap_mag instance and throws otherwise, so _dataSet always stays
            // typed and PrepareRaport can reach its filtry table.
            set
            {
                if (value is ds_rap_mag)
                    _dataSet = (ds_rap_mag)value;
                else
                    throw new Exception("Nieprawidłowy typ DataSet-u.");
            }
        }
        /// <summary>
        /// Dla jakiego obszaru wykorzystywana jest dana klasa.
        /// </summary>
        public override eBiznesRaport.TypEnum Typ
        {
            get { return eBiznesRaport.TypEnum.DokMagazynowy; }
        }
        /// <summary>
        /// Nazwa raportu pojawiająca się w menu.
        /// </summary>
        public override string Nazwa
        {
            get { return "Dokument magazynowy";  }
        }
        /// <summary>
        /// Wersja raportu pojawiająca się w menu.
        /// </summary>
        public override string Wersja
        {
            get { return "0"; }
        }

        public WdrRapTowarStrWiekZapas(Form okno, long usr_id, DateTime data, Typy.DDaneDod towary, string filtry_dodatkowe, string towar_rodzaj_nazwa, string magazyn_nazwa, string grupa_nazwa, bool czy_stan_zero)
            : base(okno)
        {
            _dataSet = new ds_rap_mag();
            // The report file name is built from this class's namespace, so moving the class to
            // another namespace changes the name stored in _raport.
            _raport = this.GetType().Namespace + ".rap_towar_str_wiek_zapas.rdlc";
            _usr_id = usr_id;
            _data = data;
            _towary = towary;
            _filtry_dodatkowe = filtry_dodatkowe;
            _towar_rodzaj_nazwa = towar_rodzaj_nazwa;
            _magazyn_nazwa = magazyn_nazwa;
            _grupa_nazwa = grupa_nazwa;
            _czy_stan_zero = czy_stan_zero;
        }

        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Passes the DataSet property, which returns the same _dataSet instance, so the
                // fill and the filtry row below land in one data set.
                TowarStrWiek.rTowarStrWiekZapas(App.SQLConnection, _usr_id, _data, _towary, DataSet);
                _dataSet.filtry.AddfiltryRow(_filtry_dodatkowe, _towar_rodzaj_nazwa, _magazyn_nazwa, _grupa_nazwa, _data, _czy_stan_zero, "");
                _okno.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset on failure too, and the return skips base.PrepareRaport, so
                // no report is prepared from partly filled data.
                _okno.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(_okno,"Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            base.PrepareRaport();
        }
    }
}
