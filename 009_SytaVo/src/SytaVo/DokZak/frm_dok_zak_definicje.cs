/*
 * Shows four tabs of purchase definitions. Each Dodaj call gives a title, the id column, a list
 * loader, an editor factory, a flag and a delete built by Usun. Usun adapts a delete procedure
 * that takes an id and a name into a function from a grid row to an operation. AddPodItemClick
 * gives a handler only when Numer is 1 and a row is selected.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.DokZak
{
    /// <summary>
    /// The definitions of purchase (main menu): kinds, types, register types and booking types,
    /// one tab each; the commands act on the tab shown, opening its editor or deleting.
    /// </summary>
    public class frm_dok_zak_definicje : Definicje
    {
        /// <summary>
        /// A custom delegate is needed because Func and Action cannot declare ref parameters.
        /// </summary>
        private delegate void Usun_d(SqlTransaction t, long id, string nazwa, ref short blad, ref string info);

        public frm_dok_zak_definicje() : base("Definicje dokumentów zakupu")
        {
            ClientSize = new System.Drawing.Size(800, 500);
            Dodaj("Rodzaje", "rodzaj_id", () => DokZakRodz.pDokZakRodz_lst(App.SQLConnection, 0), id => new frm_dok_zak_rodz_edit(id), true,
                Usun((SqlTransaction t, long id, string n, ref short b, ref string i) => DokZakRodz.pDokZakRodz_del(App.SQLConnection, t, id, n, PS_Usr.Nazwa, ref b, ref i), "rodzaj_id"));
            Dodaj("Typy", "typ_id", () => DokZakTyp.pDokZakTyp_lst(App.SQLConnection, 0), id => new frm_dok_zak_typ_edit(id, 0, false), true,
                Usun((SqlTransaction t, long id, string n, ref short b, ref string i) => DokZakTyp.pDokZakTyp_del(App.SQLConnection, t, id, n, PS_Usr.Nazwa, ref b, ref i), "typ_id"));
            Dodaj("Rejestry", "typ_rej_id", () => DokZakTypRej.pDokZakTypRej_lst(App.SQLConnection, 0), id => new frm_dok_zak_typrej_edit(id), true,
                Usun((SqlTransaction t, long id, string n, ref short b, ref string i) => DokZakTypRej.pDokZakTypRej_del(App.SQLConnection, t, id, n, PS_Usr.Nazwa, ref b, ref i), "typ_rej_id"));
            Dodaj("Księgowanie", "typ_ksi_id", () => DokZakTypKsi.pDokZakTypKsi_lst(App.SQLConnection, 0), id => new frm_dok_zak_typksi_edit(id), true,
                Usun((SqlTransaction t, long id, string n, ref short b, ref string i) => DokZakTypKsi.pDokZakTypKsi_del(App.SQLConnection, t, id, n, PS_Usr.Nazwa, ref b, ref i), "typ_ksi_id"));
        }

        /// <summary>The delete of a tab's row: its id and name go to the procedure.</summary>
        private static Func<DataGridViewRow, Controls.FormListaSiatka.Operacja> Usun(Usun_d usun, string kolumna)
        {
            return row =>
            {
                // The id and the name are read when the delete is requested and captured, so the
                // operation uses these values even if it runs later.
                long id = Convert.ToInt64(row.Cells[kolumna].Value);
                // A tab without a nazwa column passes an empty name.
                string nazwa = row.DataGridView.Columns.Contains("nazwa") ? Convert.ToString(row.Cells["nazwa"].Value) : "";
                return (SqlTransaction t, ref short b, ref string i) => usun(t, id, nazwa, ref b, ref i);
            };
        }

        public override EventHandler AddPodItemClick
        {
            // The handler opens frm_dok_zak_typ_edit for a new record (0), with the selected id
            // and true. Other tabs, or no selection (id 0 or less), get null.
            get { long id = Wybrany; return Numer == 1 && id > 0 ? delegate { Otworz(new frm_dok_zak_typ_edit(0, id, true)); } : (EventHandler)null; }
        }
    }
}
