using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.DokSpr
{
    /// <summary>
    /// Definicje sprzedaży: zakładki z rodzajami dokumentów (pDokSprRodz_lst, usuwanie
    /// pDokSprRodz_del), typami, rejestrami, typami księgowania i typami VAT; typy, rejestry i typy
    /// księgowania dodaje się i poprawia w ich oknach edycji (nowy typ na wzór zaznaczonego), typy
    /// VAT (pDokSprTypVat_lst) tylko poprawia w frm_dok_spr_typ_vat_edit.
    /// </summary>
    public class frm_dok_spr_definicje : Definicje
    {
        public frm_dok_spr_definicje() : base("Definicje sprzedaży")
        {
            Dodaj("Rodzaje dokumentów", "rodzaj_id", () => SQL.DokSprRodz.pDokSprRodz_lst(App.SQLConnection, null, 0), null, false,
                row => (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) => SQL.DokSprRodz.pDokSprRodz_del(App.SQLConnection, t,
                    Convert.ToInt64(row.Cells["rodzaj_id"].Value), Convert.ToString(row.Cells["nazwa"].Value), PS_Usr.Nazwa, ref blad, ref info));
            DataGridView dtg_typ = null;
            dtg_typ = Dodaj("Typy", "typ_id", () => SQL.DokSprTyp.pDokSprTyp_lst(App.SQLConnection, 0),
                id => new frm_dok_spr_typ_edit(id, id > 0 ? id : FormListaSiatka.Wartosc<long>(dtg_typ, "typ_id"), false));
            Dodaj("Rejestry", "typ_rej_id", () => SQL.DokSprTypRej.pDokSprTypRej_lst(App.SQLConnection, 0), id => new frm_dok_spr_typrej_edit(id));
            Dodaj("Księgowanie", "typ_ksi_id", () => SQL.DokSprTypKsi.pDokSprTypKsi_lst(App.SQLConnection, 0), id => new frm_dok_spr_typksi_edit(id));
            DataGridView dtg_typ_vat = null;
            dtg_typ_vat = Dodaj("Typy VAT", "typ_vat_id", () => Tabela(SQL.DokSprTypVat.pDokSprTypVat_lst(App.SQLConnection, 0)),
                id => new frm_dok_spr_typ_vat_edit(id, FormListaSiatka.Wartosc(dtg_typ_vat, "nazwa", "")), false);
        }

        private static DataTable Tabela(DataSet ds) { return ds.Tables.Count > 0 ? ds.Tables[0] : null; }
    }
}
