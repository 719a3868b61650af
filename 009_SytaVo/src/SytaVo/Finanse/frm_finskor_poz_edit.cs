/*
 * Edits one entry of an account index through OknoEdycji. The constructor shows the index's format
 * in the symbol label, and Lista reads the entry by its own id, plan and index. Sprawdz requires a
 * symbol and a name. Zapisz sends the trimmed texts with the index and plan ids, passing Id by ref
 * so a new entry can receive its id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    /// <summary>
    /// An entry of an account index (symbol in the index's format, name, description, active),
    /// read by pFinSkorPoz_lst and saved by pFinSkorPoz.
    /// </summary>
    public class frm_finskor_poz_edit : OknoEdycji
    {
        private readonly long _skor_id, _plan_id;
        private readonly TextBox txt_symbol, txt_nazwa, txt_opis;
        private readonly CheckBox chb_aktywny;

        public long Skor_poz_id { get { return Id; } }
        public long Skor_id { get { return _skor_id; } }
        public long Plan_id { get { return _plan_id; } }

        /// <summary>
        /// The format is only put into the label, so "XX-99" gives "Symbol (XX-99):". Nothing here
        /// checks the symbol against it.
        /// </summary>
        public frm_finskor_poz_edit(long skor_poz_id, long skor_id, string format, long plan_id) : base(skor_poz_id > 0 ? "Pozycja skorowidza - edycja" : "Pozycja skorowidza - nowa", skor_poz_id)
        {
            _skor_id = skor_id;
            _plan_id = plan_id;
            txt_symbol = Pole("Symbol (" + format + "):", "symbol", new TextBox());
            txt_nazwa = Pole("Nazwa:", "nazwa", new TextBox());
            txt_opis = Pole("Opis:", "opis", new TextBox());
            // A new entry starts as active.
            chb_aktywny = Pole("Aktywny:", "czy_aktywny", new CheckBox { Checked = true });
        }

        protected override DataTable Lista()
        {
            return FinSkorPoz.pFinSkorPoz_lst(App.SQLConnection, Id, _plan_id, _skor_id);
        }

        protected override bool Sprawdz()
        {
            // The && short-circuits, so Wymagane for the name runs only after the symbol passes.
            return Wymagane(txt_symbol, "Symbol") && Wymagane(txt_nazwa, "Nazwa");
        }

        protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
        {
            // The description is trimmed like the other texts, so an entry of spaces only is saved
            // as an empty string.
            FinSkorPozEdit.pFinSkorPoz(App.SQLConnection, tran, ref Id, _skor_id, _plan_id, txt_symbol.Text.Trim(), txt_nazwa.Text.Trim(),
                txt_opis.Text.Trim(), chb_aktywny.Checked, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
