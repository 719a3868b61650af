/*
 * Lists the fast-sale products and opens the editor for a new one (id 0) or for the fast_id of the
 * current row. The list loads on first show, and reloads on refresh and after any editor window
 * closes.
 */
using System;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.DokSprFast
{
    /// <summary>
    /// Towary szybkiej sprzedaży (pTowarFast_lst); dodanie i edycja w frm_towar_fast_edit.
    /// </summary>
    public class frm_towar_fast_lista : FormList
    {
        private readonly DataGridView dtg_lista;

        public frm_towar_fast_lista()
        {
            Text = "Towary szybkiej sprzedaży";
            Width = 700;
            Height = 420;
            dtg_lista = FormListaSiatka.Siatka(this);
            // A double-click on the header row (RowIndex -1) is ignored.
            dtg_lista.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Edytuj(FormListaSiatka.Wartosc<long>(dtg_lista, "fast_id")); };
        }

        /// <summary>
        /// Each getter returns a new handler that captures nothing, so the current row is read only
        /// when the command runs.
        /// </summary>
        public override EventHandler RefreshItemClick { get { return (s, e) => Wczytaj(); } }
        public override EventHandler AddItemClick { get { return (s, e) => Edytuj(0); } }
        public override EventHandler EditItemClick { get { return (s, e) => Edytuj(FormListaSiatka.Wartosc<long>(dtg_lista, "fast_id")); } }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Wczytaj();
        }

        private void Wczytaj()
        {
            dtg_lista.DataSource = FormListaSiatka.Wczytaj(this, () => SQL.TowarFast.pTowarFast_lst(App.SQLConnection, null, 0));
        }

        private void Edytuj(long fast_id)
        {
            // fast_id 0 opens the editor for a new product.
            frm_towar_fast_edit okno = new frm_towar_fast_edit(fast_id);
            // The list reloads whatever the editor's outcome. The IsDisposed check covers a list
            // that was closed while the editor was still open.
            okno.FormClosed += (s, e) => { if (!IsDisposed) Wczytaj(); };
            App.OknoGlowne.ShowMdiChildForm(okno, this);
        }
    }
}
