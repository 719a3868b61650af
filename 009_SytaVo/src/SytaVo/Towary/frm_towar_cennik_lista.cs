/*
 * Shows the price list positions, read through pTowarCennik_lst_poz when the window is shown and
 * on Refresh. Add opens an empty position editor and Edit opens the selected position, both as MDI
 * children, and the list reloads when the editor closes. When opened for choosing (wybor true),
 * Enter, a double-click or Select stores the position's id and closes with OK. Otherwise a
 * double-click opens the editor instead.
 */
using System;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Towary
{
    /// <summary>
    /// Lista pozycji cenników (pTowarCennik_lst_poz); dodanie i edycja w frm_towar_cennik_poz_edit.
    /// W trybie wyboru Enter lub podwójne kliknięcie zwraca pozycję (Cennik_poz_id, DialogResult.OK).
    /// </summary>
    public class frm_towar_cennik_lista : FormList
    {
        private readonly bool _wybor;
        private readonly DataGridView dtg_lista;

        public frm_towar_cennik_lista(bool wybor)
        {
            _wybor = wybor;
            Text = "Cenniki";
            Width = 700;
            Height = 420;
            KeyPreview = true;
            dtg_lista = FormListaSiatka.Siatka(this);
            // Clicks on the header have RowIndex -1 and are skipped.
            dtg_lista.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Wybierz(); };
        }

        public long Cennik_poz_id { get; private set; }

        public override EventHandler RefreshItemClick { get { return (s, e) => Wczytaj(); } }
        public override EventHandler AddItemClick { get { return (s, e) => Edytuj(0); } }
        public override EventHandler EditItemClick { get { return (s, e) => Edytuj(FormListaSiatka.Wartosc<long>(dtg_lista, "cennik_poz_id")); } }
        /// <summary>
        /// When the window is not opened for choosing, no Select handler is offered.
        /// </summary>
        public override EventHandler SelectItemClick { get { return _wybor ? (s, e) => Wybierz() : (EventHandler)null; } }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Wczytaj();
        }

        private void Wczytaj()
        {
            dtg_lista.DataSource = FormListaSiatka.Wczytaj(this, () => SQL.TowarCennik.pTowarCennik_lst_poz(App.SQLConnection, null, 0, 0));
        }

        private void Edytuj(long cennik_poz_id)
        {
            frm_towar_cennik_poz_edit okno = new frm_towar_cennik_poz_edit(FormListaSiatka.Wartosc<long>(dtg_lista, "cennik_id"), cennik_poz_id);
            // The editor can outlive this list, so the reload is skipped once the list is
            // disposed.
            okno.FormClosed += (s, e) => { if (!IsDisposed) Wczytaj(); };
            App.OknoGlowne.ShowMdiChildForm(okno, this);
        }

        private void Wybierz()
        {
            if (!_wybor)
            {
                EditItemClick(this, EventArgs.Empty);
                return;
            }
            Cennik_poz_id = FormListaSiatka.Wartosc<long>(dtg_lista, "cennik_poz_id");
            // With no usable row the id is 0 and the window stays open without a DialogResult.
            if (Cennik_poz_id == 0)
                return;
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter is taken here only when choosing; returning true stops it from being handled
            // again by the grid.
            if (keyData == Keys.Return && _wybor)
            {
                Wybierz();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
