/*
 * Edits one journal in an OknoEdycji dialog. The base gets the id, with a title chosen by whether
 * the id is positive. Lista reads the journal by Id, Sprawdz requires both fields, and Zapisz
 * sends the trimmed text to the procedure inside the transaction it is handed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    /// <summary>A ledger journal (symbol, name), read by pFinDziennik_lst and saved by pFinDziennik.</summary>
    public class frm_fin_dziennik_edit : OknoEdycji
    {
        private readonly TextBox txt_symbol, txt_nazwa;

        /// <summary>
        /// Exposes the base Id, which Zapisz passes by ref so the procedure can write back the id
        /// of a new journal.
        /// </summary>
        public long Dziennik_id { get { return Id; } }

        public frm_fin_dziennik_edit(long dziennik_id) : base(dziennik_id > 0 ? "Dziennik - edycja" : "Dziennik - nowy", dziennik_id)
        {
            txt_symbol = Pole("Symbol:", "symbol", new TextBox());
            txt_nazwa = Pole("Nazwa:", "nazwa", new TextBox());
        }

        protected override DataTable Lista()
        {
            return FinDziennik.pFinDziennik_lst(App.SQLConnection, Id);
        }

        protected override bool Sprawdz()
        {
            // The && short-circuit means the name is checked only after the symbol passes.
            return Wymagane(txt_symbol, "Symbol") && Wymagane(txt_nazwa, "Nazwa");
        }

        protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
        {
            FinDziennikEdit.pFinDziennik(App.SQLConnection, tran, ref Id, txt_symbol.Text.Trim(), txt_nazwa.Text.Trim(), PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
