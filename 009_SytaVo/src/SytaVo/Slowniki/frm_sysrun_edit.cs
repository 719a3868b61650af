/*
 * Edits an action that a window can run. The fields cover its name, the window it belongs to, the
 * procedure or program to run, which document parts and files it takes or gives, the file
 * encodings and separator, where the result goes, a sort order and an active flag. The controls
 * are bound to columns for loading, and Zapisz reads every one of them and passes them in the same
 * order to pSysRun with the user's name.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Slowniki
{
    /// <summary>An action run from a window (a procedure or a program), through pSysRun_lst / pSysRun.</summary>
    public class frm_sysrun_edit : OknoEdycji
    {
        private readonly TextBox _nazwa, _forms, _procedura, _program, _strkod_in, _strkod_out, _separator;
        private readonly CheckBox _doknag, _nagmulti, _dokpoz, _plik_in, _plik_out, _frm_out, _wdrdok, _defprm, _aktywny;
        private readonly NumericUpDown _sort;

        public long Run_id { get { return Id; } }

        public frm_sysrun_edit(long run_id) : base("Akcja", run_id, "run_id", "pSysRun")
        {
            _nazwa = Tekst("Nazwa", "nazwa");
            _forms = Tekst("Okno", "forms");
            _procedura = Tekst("Procedura", "procedura");
            _program = Tekst("Program", "program");
            _doknag = Znacznik("Nagłówek dokumentu", "czy_doknag");
            _nagmulti = Znacznik("Wiele nagłówków", "czy_nagmulti");
            _dokpoz = Znacznik("Pozycje dokumentu", "czy_dokpoz");
            _plik_in = Znacznik("Plik wejściowy", "czy_plik_in");
            _strkod_in = Tekst("Kodowanie wejścia", "strkod_in");
            _plik_out = Znacznik("Plik wyjściowy", "czy_plik_out");
            _strkod_out = Tekst("Kodowanie wyjścia", "strkod_out");
            _separator = Tekst("Separator", "separator");
            _frm_out = Znacznik("Wynik w oknie", "czy_frm_out");
            _wdrdok = Znacznik("Wydruk dokumentu", "czy_wdrdok");
            _defprm = Znacznik("Parametry", "czy_defprm");
            _sort = Liczba("Kolejność", "sort");
            _aktywny = Znacznik("Aktywna", "aktywny");
            // The box is checked before any record is read, so a new action starts as active.
            _aktywny.Checked = true;
        }

        protected override DataTable Lista() { return SysRun.pSysRun_lst(App.SQLConnection, null, Id); }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // The arguments are passed by position, so their order must match the parameters of
            // SysRun.pSysRun. The sort order is cast from decimal to short, which drops any
            // fraction.
            SysRun.pSysRun(App.SQLConnection, t, ref Id, _nazwa.Text, _forms.Text, _procedura.Text, _program.Text, _doknag.Checked, _nagmulti.Checked,
                _dokpoz.Checked, _plik_in.Checked, _strkod_in.Text, _plik_out.Checked, _strkod_out.Text, _separator.Text, _frm_out.Checked,
                _wdrdok.Checked, _defprm.Checked, (short)_sort.Value, _aktywny.Checked, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
