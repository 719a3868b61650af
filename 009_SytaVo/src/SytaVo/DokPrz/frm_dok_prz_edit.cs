using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.DokPrz
{
    /// <summary>
    /// A receipt document of the list: kind (pDokPrzRodz_lst), date, warehouse, supplier,
    /// description and lines (pDokPrz_lst_poz), saved with its lines through pDokPrz. A line is a
    /// counted lot that frm_dok_prz_partia_edit adds to the saved document itself, so a new
    /// document is saved before its first lot.
    /// </summary>
    public class frm_dok_prz_edit : OknoDokumentu
    {
        public frm_dok_prz_edit(long dokprz_id, bool czy_podglad) : base("Dokument przyjęcia", dokprz_id, czy_podglad)
        {
            DokTyp = Obiekt.DokPrz;
            Naglowek("magazyn_id", "Dostawca");
            Pole("Opis", "opis", txt_opis);
        }

        protected override DataTable Lista() { return SQL.DokPrz.pDokPrz_lst(App.SQLConnection, Id, App.OkresBierzacy.Okres_id); }

        protected override DataTable Rodzaje() { return DokPrzRodz.pDokPrzRodz_lst(App.SQLConnection, null, 0); }

        protected override DataTable ListaPozycji() { return Id > 0 ? SQL.DokPrz.pDokPrz_lst_poz(App.SQLConnection, Id) : null; }

        protected override void DodajPozycje()
        {
            if (Id <= 0 && !Zapisz())
                return;
            var okno = new frm_dok_prz_partia_edit(new DDane(), Obiekt.Unknown, Id);
            okno.FormClosed += delegate
            {
                if (!IsDisposed && okno.DialogResult == DialogResult.OK)
                    WczytajPozycje();
            };
            App.OknoGlowne.ShowMdiChildForm(okno, this);
        }


        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            SQL.DokPrz.pDokPrz(App.SQLConnection, t, ref Id, Wartosc(cmb_rodzaj), dtp_data.Value.Date, Wartosc(cmb_magazyn), cmb_kontrahent.SelectedItemID,
                txt_opis.Text, PS_Usr.UsrId, PS_Usr.Nazwa, Pozycje, ref blad, ref info);
        }
    }
}
