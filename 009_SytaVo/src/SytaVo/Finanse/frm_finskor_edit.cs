/*
 * Edits one account index of a plan through the OknoEdycji base. The constructor builds six
 * fields. Lista reads the record by plan and Id, and Sprawdz requires a symbol and a name. Zapisz
 * passes Id by ref inside the transaction it is given, so the procedure can set it for a new
 * index. The query box is usable only while the SQL checkbox is ticked.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    /// <summary>
    /// An account index of a chart (symbol, name, the account format, and the SQL that fills it
    /// when it is kept by a query), read by pFinSkor_lst and saved by pFinSkor.
    /// </summary>
    public class frm_finskor_edit : OknoEdycji
    {
        private readonly long _plan_id;
        private readonly TextBox txt_symbol, txt_nazwa, txt_format, txt_sqlexe;
        private readonly CheckBox chb_sql, chb_archiwum;

        public long Plan_id { get { return _plan_id; } }
        public long Skor_id { get { return Id; } }

        /// <summary>
        /// A positive skor_id gives the edit title, and 0 or less opens the window for a new index.
        /// </summary>
        public frm_finskor_edit(long skor_id, long plan_id) : base(skor_id > 0 ? "Skorowidz - edycja" : "Skorowidz - nowy", skor_id)
        {
            _plan_id = plan_id;
            txt_symbol = Pole("Symbol:", "symbol", new TextBox());
            txt_nazwa = Pole("Nazwa:", "nazwa", new TextBox());
            txt_format = Pole("Format:", "format", new TextBox());
            chb_sql = Pole("Z zapytania SQL:", "czy_sql", new CheckBox());
            txt_sqlexe = Pole("Zapytanie:", "sqlexe", new TextBox());
            chb_archiwum = Pole("Archiwalny:", "czy_archiwum", new CheckBox());
            // The query box starts disabled and follows the checkbox from then on, through this
            // handler only.
            chb_sql.CheckedChanged += delegate { txt_sqlexe.Enabled = chb_sql.Checked; };
            txt_sqlexe.Enabled = false;
        }

        protected override DataTable Lista()
        {
            return FinSkor.pFinSkor_lst(App.SQLConnection, _plan_id, Id);
        }

        protected override bool Sprawdz()
        {
            // The && stops at the first failure, so when the symbol is missing the name check is
            // never called.
            return Wymagane(txt_symbol, "Symbol") && Wymagane(txt_nazwa, "Nazwa");
        }

        protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
        {
            // The symbol, name and format are trimmed, but the query text is saved exactly as
            // typed, with its spaces and line breaks.
            FinSkorEdit.pFinSkor(App.SQLConnection, tran, ref Id, _plan_id, txt_symbol.Text.Trim(), txt_nazwa.Text.Trim(), txt_format.Text.Trim(),
                chb_sql.Checked, txt_sqlexe.Text, chb_archiwum.Checked, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
