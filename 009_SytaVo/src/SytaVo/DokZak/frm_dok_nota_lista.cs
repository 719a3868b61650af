using System;
using System.Data.SqlClient;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokZak
{
    /// <summary>
    /// The list of correction notes (main menu, purchase): adds, edits and shows a note in
    /// frm_dok_nota_edit, prints the chosen note (Wdr_DokNota) and deletes.
    /// </summary>
    public class frm_dok_nota_lista : FormListaSiatka
    {
        public frm_dok_nota_lista()
            : base("Noty korygujące", "nota_id", () => DokNota.pDokNota_lst(App.SQLConnection, null, 0, 0, 0))
        {
            DokTyp = Obiekt.NotaKorygujaca;
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new frm_dok_nota_edit(id, false), this);
            Podglad = id => App.OknoGlowne.ShowMdiChildForm(new frm_dok_nota_edit(id, true), this);
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                DokNota.pDokNota_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["nota_id"].Value), PS_Usr.Nazwa, ref blad, ref info);
        }

        public override EventHandler PrintItemClick
        {
            get
            {
                long id = Wybrany_id;
                if (id <= 0) return null;
                string symbol = dtg_lista.Columns.Contains("symbol") ? Convert.ToString(dtg_lista.SelectedRows[0].Cells["symbol"].Value) : "";
                return delegate { new Wdr_DokNota(this, id, symbol).Show(); };
            }
        }
    }
}
