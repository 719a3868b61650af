using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    /// <summary>A ledger journal (symbol, name), read by pFinDziennik_lst and saved by pFinDziennik.</summary>
    public class frm_fin_dziennik_edit : FinEditForm
    {
        private long _dziennik_id;
        private readonly TextBox txt_symbol, txt_nazwa;

        public long Dziennik_id { get { return _dziennik_id; } }

        public frm_fin_dziennik_edit(long dziennik_id) : base(dziennik_id > 0 ? "Dziennik - edycja" : "Dziennik - nowy")
        {
            _dziennik_id = dziennik_id;
            txt_symbol = Pole("Symbol:", "symbol", new TextBox());
            txt_nazwa = Pole("Nazwa:", "nazwa", new TextBox());
            Przyciski();
        }

        protected override DataTable Pobierz()
        {
            return _dziennik_id > 0 ? FinDziennik.pFinDziennik_lst(App.SQLConnection, _dziennik_id) : null;
        }

        protected override bool Sprawdz()
        {
            return Wymagane(txt_symbol, "Symbol") && Wymagane(txt_nazwa, "Nazwa");
        }

        protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
        {
            FinDziennikEdit.pFinDziennik(App.SQLConnection, tran, ref _dziennik_id, txt_symbol.Text.Trim(), txt_nazwa.Text.Trim(), PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
