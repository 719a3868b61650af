using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.DokWyd
{
    /// <summary>
    /// An issue document: kind, date, buyer, delivery, description and lines, saved with its lines
    /// through pDokWyd. It opens a document of the list by id (to edit or read-only), or a new one
    /// made from orders (the order list): the source documents, the buyer and delivery they share,
    /// and the lines the database proposes (pDokZaoDokWyd). New lines are goods of the chosen
    /// warehouse, issued with their stock checked.
    /// </summary>
    public class frm_dok_wyd_edit : OknoDokumentu
    {
        private readonly Obiekt _doktyp_nad = Obiekt.Unknown;
        private readonly DDane _dok_nad_ids;
        private readonly long _kontrahent_id;
        private readonly System.Windows.Forms.TextBox txt_dostawa = new System.Windows.Forms.TextBox();

        public frm_dok_wyd_edit(long dokwyd_id, bool czy_podglad) : base("Dokument wydania", dokwyd_id, czy_podglad)
        {
            Utworz();
        }

        public frm_dok_wyd_edit(Obiekt doktyp_nad, DDane dok_nad_ids, long kontrahent_id, string dostawa, List<Classes.DokumentPoz> pozycje)
            : base("Dokument wydania", 0, false)
        {
            _doktyp_nad = doktyp_nad;
            _dok_nad_ids = dok_nad_ids;
            _kontrahent_id = kontrahent_id;
            Utworz();
            List<string> symbole = new List<string>();
            foreach (DDane.Poz poz in dok_nad_ids)
                symbole.Add(poz.Opis);
            Text += " - " + string.Join(", ", symbole);
            txt_dostawa.Text = dostawa;
            foreach (Classes.DokumentPoz p in pozycje)
                Pozycje.Add(p);
        }

        private void Utworz()
        {
            DokTyp = Obiekt.DokWyd;
            Naglowek(null, "Kontrahent");
            Pole("Dostawa", "dostawa", txt_dostawa);
            Pole("Opis", "opis", txt_opis);
        }

        protected override DataTable Lista() { return SQL.DokWyd.pDokWyd_lst(App.SQLConnection, Id, App.OkresBierzacy.Okres_id); }

        protected override DataTable Rodzaje() { return DokWydRodz.pDokWydRodz_lst(App.SQLConnection, null, 0); }

        protected override DataTable ListaPozycji() { return Id > 0 ? SQL.DokWyd.pDokWyd_lst_poz(App.SQLConnection, Id) : null; }

        /// <summary>Goods go out of the warehouse to the buyer.</summary>
        protected override bool CzyPrzychod { get { return false; } }

        protected override bool CzyZewnetrzny { get { return true; } }

        protected override bool CzyPrzesuniecie { get { return false; } }

        protected override void Wczytaj()
        {
            base.Wczytaj();
            if (Id <= 0)
                cmb_kontrahent.SelectedItemID = _kontrahent_id;
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            SQL.DokWyd.pDokWyd(App.SQLConnection, t, ref Id, Wartosc(cmb_rodzaj), dtp_data.Value.Date, cmb_kontrahent.SelectedItemID, txt_dostawa.Text,
                (int)_doktyp_nad, _dok_nad_ids ?? new DDane(), txt_opis.Text, PS_Usr.UsrId, PS_Usr.Nazwa, Pozycje, ref blad, ref info);
        }
    }
}
