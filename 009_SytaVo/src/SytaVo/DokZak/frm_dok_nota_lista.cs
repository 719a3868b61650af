using System;
using System.Data.SqlClient;
using SytaVo.SQL;

namespace SytaVo.DokZak
{
    /// <summary>
    /// The list of correction notes (main menu, purchase): adds, edits and shows a note in
    /// frm_dok_nota_edit, prints the chosen note (Wdr_DokNota) and deletes.
    /// </summary>
    public class frm_dok_nota_lista : ListaDokumentow
    {
        public frm_dok_nota_lista()
            : base("Noty korygujące", Obiekt.NotaKorygujaca, "nota_id", () => DokNota.pDokNota_lst(App.SQLConnection, null, 0, 0, 0),
                (id, podglad) => new frm_dok_nota_edit(id, podglad),
                id => (SqlTransaction t, ref short blad, ref string info) => DokNota.pDokNota_del(App.SQLConnection, t, id, PS_Usr.Nazwa, ref blad, ref info))
        {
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
