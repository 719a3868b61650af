/*
 * Edits one posting variable for the record kind the caller supplies. Lista reads the variable by
 * Id and kind. Sprawdz requires a name and a function. Zapisz sends the trimmed texts, the active
 * flag and the user's name to the save procedure. Id is passed by ref there, and Zmienna_id
 * exposes it afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    /// <summary>
    /// A posting variable of a kind of record (name, function, active), read by pFinDekretObiZmn_lst
    /// and saved by pFinDekretObiZmn.
    /// </summary>
    public class frm_fin_dekret_obi_zmn_edit : OknoEdycji
    {
        private readonly Obiekt _obiekt;
        private readonly TextBox txt_nazwa, txt_funkcja;
        private readonly CheckBox chb_aktywny;

        public long Zmienna_id { get { return Id; } }

        /// <summary>
        /// A positive id gives the edit title; zero or less gives the title for a new variable.
        /// </summary>
        public frm_fin_dekret_obi_zmn_edit(long zmienna_id, Obiekt obiekt) : base(zmienna_id > 0 ? "Zmienna - edycja" : "Zmienna - nowa", zmienna_id)
        {
            _obiekt = obiekt;
            txt_nazwa = Pole("Nazwa:", "nazwa", new TextBox());
            txt_funkcja = Pole("Funkcja:", "funkcja", new TextBox());
            // A new variable starts checked as active.
            chb_aktywny = Pole("Aktywna:", "aktywny", new CheckBox { Checked = true });
        }

        protected override DataTable Lista()
        {
            return FinDekretObiZmn.pFinDekretObiZmn_lst(App.SQLConnection, null, Id, (long)_obiekt);
        }

        protected override bool Sprawdz()
        {
            return Wymagane(txt_nazwa, "Nazwa") && Wymagane(txt_funkcja, "Funkcja");
        }

        protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
        {
            FinDekretObiZmnEdit.pFinDekretObiZmn(App.SQLConnection, tran, ref Id, (long)_obiekt, txt_nazwa.Text.Trim(), txt_funkcja.Text.Trim(),
                chb_aktywny.Checked, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
