/*
 * Edits one entry line of a posting rule, tied to its owner through automat_id, which is used both
 * for listing and for saving. The czy_dowod flag of the owner decides which field can be typed:
 * for a voucher rule Wartość is enabled and Wyrażenie is disabled, and for any other rule it is
 * the reverse. Lista reads the line by Id within that rule. Zapisz writes every field in the given
 * transaction, disabled ones included.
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
    /// An entry line of a posting rule (debit and credit accounts, description, the expression or,
    /// for a voucher rule, the value, and its flags), read by pFinAutomatPoz_lst and saved by
    /// pFinAutomatPoz.
    /// </summary>
    public class frm_finautomat_poz_edit : OknoEdycji
    {
        /// <summary>
        /// Both are set once by the caller. _plan_id is only handed out through Plan_id; nothing
        /// here reads it.
        /// </summary>
        private readonly long _automat_id, _plan_id;
        private readonly TextBox txt_konto_wn, txt_konto_ma, txt_opis, txt_wyrazenie, txt_zmienna;
        private readonly NumericUpDown num_wartosc;
        private readonly CheckBox chb_iteracja, chb_dwustr, chb_reszta;

        public long Automat_id { get { return _automat_id; } }
        public long Automat_poz_id { get { return Id; } }
        public long Plan_id { get { return _plan_id; } }

        public frm_finautomat_poz_edit(long automat_poz_id, long plan_id, long automat_id, bool czy_dowod) : base(automat_poz_id > 0 ? "Pozycja automatu - edycja" : "Pozycja automatu - nowa", automat_poz_id)
        {
            _automat_id = automat_id;
            _plan_id = plan_id;
            txt_konto_wn = Pole("Konto Wn:", "konto_wn", new TextBox());
            txt_konto_ma = Pole("Konto Ma:", "konto_ma", new TextBox());
            txt_opis = Pole("Opis:", "opis", new TextBox());
            txt_wyrazenie = Pole("Wyrażenie:", "wyrazenie", new TextBox { Enabled = !czy_dowod });
            // Two decimal places over the whole decimal range, so negative amounts can be entered
            // too.
            num_wartosc = Pole("Wartość:", "wartosc", new NumericUpDown { DecimalPlaces = 2, Minimum = decimal.MinValue, Maximum = decimal.MaxValue, Enabled = czy_dowod });
            txt_zmienna = Pole("Zmienna:", "zmienna", new TextBox());
            chb_iteracja = Pole("Iteracja:", "czy_iteracja", new CheckBox());
            chb_dwustr = Pole("Dwustronnie:", "czy_dwustr", new CheckBox());
            chb_reszta = Pole("Reszta:", "czy_reszta", new CheckBox());
        }

        protected override DataTable Lista()
        {
            return FinAutomatPoz.pFinAutomatPoz_lst(App.SQLConnection, null, Id, _automat_id);
        }

        protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
        {
            // Each account is sent twice, as trimmed text and as a DFinKonto.Poz built from 0 and
            // that same text. Id is passed by ref, so the procedure can return the id of a new
            // line.
            FinAutomatPoz.pFinAutomatPoz(App.SQLConnection, tran, ref Id, _automat_id, txt_konto_wn.Text.Trim(), new DFinKonto.Poz(0, txt_konto_wn.Text.Trim()),
                txt_konto_ma.Text.Trim(), new DFinKonto.Poz(0, txt_konto_ma.Text.Trim()), txt_opis.Text.Trim(), txt_wyrazenie.Text.Trim(), num_wartosc.Value,
                txt_zmienna.Text.Trim(), chb_iteracja.Checked, chb_dwustr.Checked, chb_reszta.Checked, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
