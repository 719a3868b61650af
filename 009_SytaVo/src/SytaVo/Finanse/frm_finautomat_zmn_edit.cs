/*
 * Edits one variable of a posting rule, identified by Id within the rule given as automat_id. The
 * fields are a name, a side checkbox labelled Strona Ma, a function number, an account and three
 * flags. Lista reads the variable for the rule, Sprawdz requires only the name, and Zapisz writes
 * all fields in the transaction it is given.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL.Finanse.Automaty;
using SytaVo.SQL.Typy;

namespace SytaVo.Finanse
{
    /// <summary>
    /// A variable of a posting rule (name, side, function, account and its flags), read by
    /// pFinAutomatZmn_lst and saved by pFinAutomatZmn.
    /// </summary>
    public class frm_finautomat_zmn_edit : OknoEdycji
    {
        private readonly long _automat_id, _plan_id;
        private readonly TextBox txt_zmienna, txt_konto;
        private readonly CheckBox chb_strona, chb_add_bo, chb_iteracja, chb_robocze;
        private readonly NumericUpDown num_funkcja;

        public long Automat_id { get { return _automat_id; } }
        public long Automat_zmn_id { get { return Id; } }
        public long Plan_id { get { return _plan_id; } }

        public frm_finautomat_zmn_edit(long automat_zmn_id, long plan_id, long automat_id, bool czy_dowod) : base(automat_zmn_id > 0 ? "Zmienna automatu - edycja" : "Zmienna automatu - nowa", automat_zmn_id)
        {
            _automat_id = automat_id;
            _plan_id = plan_id;
            txt_zmienna = Pole("Zmienna:", "zmienna", new TextBox());
            chb_strona = Pole("Strona Ma:", "strona", new CheckBox());
            // The function id runs from 0 to 255 and is widened to long on save.
            num_funkcja = Pole("Funkcja:", "funkcja_id", new NumericUpDown { Maximum = byte.MaxValue });
            txt_konto = Pole("Konto:", "konto", new TextBox());
            chb_add_bo = Pole("Z BO:", "czy_add_bo", new CheckBox());
            chb_iteracja = Pole("Iteracja:", "czy_iteracja", new CheckBox());
            chb_robocze = Pole("Robocze:", "czy_robocze", new CheckBox());
        }

        protected override DataTable Lista()
        {
            return FinAutomatZmn.pFinAutomatZmn_lst(App.SQLConnection, null, Id, _automat_id);
        }

        protected override bool Sprawdz()
        {
            // The account may stay empty and the function may stay 0; only the variable name is
            // checked.
            return Wymagane(txt_zmienna, "Zmienna");
        }

        protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
        {
            // The account is sent both as trimmed text and as a DFinKonto.Poz built from 0 and
            // that text. Id is passed by ref, so the procedure can return a new variable's id.
            FinAutomatZmn.pFinAutomatZmn(App.SQLConnection, tran, ref Id, _automat_id, txt_zmienna.Text.Trim(), chb_strona.Checked,
                (long)num_funkcja.Value, txt_konto.Text.Trim(), new DFinKonto.Poz(0, txt_konto.Text.Trim()), chb_add_bo.Checked, chb_iteracja.Checked,
                chb_robocze.Checked, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
