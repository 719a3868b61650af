/*
 * Lists the goods with their stock levels in one grid. They are read through pTowar_lst when the
 * window is first shown and again each time Refresh is used from the menu, and each read replaces
 * the grid's data.
 */
using System;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Towary
{
    /// <summary>
    /// Stany magazynowe: towary (bez usług) z pTowar_lst wraz ze stanami, odświeżane z menu.
    /// </summary>
    public class frm_stany : FormList
    {
        private readonly DataGridView dtg_lista;

        public frm_stany()
        {
            Text = "Stany magazynowe";
            Width = 800;
            Height = 500;
            dtg_lista = FormListaSiatka.Siatka(this);
        }

        public override EventHandler RefreshItemClick { get { return (s, e) => Wczytaj(); } }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Reading here rather than in the constructor puts the load after the window is on
            // screen.
            Wczytaj();
        }

        private void Wczytaj()
        {
            dtg_lista.DataSource = FormListaSiatka.Wczytaj(this, () => SQL.Towar.pTowar_lst(App.SQLConnection, null, 0, null, true, null, null, null, null, 0, 0, false, null, false));
        }
    }
}
