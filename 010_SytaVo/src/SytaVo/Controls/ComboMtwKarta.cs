/*
 * A combo box that picks MtwKarta records through a frm_mtw_karta_select window and shows each
 * record by its Symbol. The window's close handler re-enables the owning form and, on OK with a
 * chosen card, wraps SelectedKarta in a new MtwKarta for SetItem.
 */
using SytaVo.Classes;
using SytaVo.Forms;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SytaVo.Controls
{
    public class ComboMtwKarta : ComboFormSelectorClassBase<MtwKarta>
    {
        [DefaultValue(null)]
        public bool? CzyCzynny
        {
            get;
            set;
        }

        protected override Form ShowWyborForm(string filtr)
        {
            frm_mtw_karta_select q = new frm_mtw_karta_select((Form)null, (SytaVo.SQL.MtwKarta)_selectedItem, 0);
            // The returned form is kept because the handler and the Show and Activate calls work
            // on it; it opens at the control's top-left corner in screen coordinates.
            q = App.OknoGlowne.ShowMdiChildForm(q, this.PointToScreen(new System.Drawing.Point(0, 0)));
            q.FormClosed += (object sender, FormClosedEventArgs e) =>
            {
                DroppedDown = false;
                this.FindForm().Enabled = true;

                if (!IsDisposed && q != null && q.DialogResult == DialogResult.OK && q.SelectedKarta != null)
                {
                    SetItem(new MtwKarta(q.SelectedKarta));
                }
            };
            q.Show();
            q.Activate();
            // The owning form stays disabled until the close handler above re-enables it.
            FindForm().Enabled = false;

            return q;
        }

        protected override string GetItemText(MtwKarta obiekt)
        {
            return obiekt.Symbol;
        }

        protected override MtwKarta GetItemById(Int64 id)
        {
            // Takes the first row returned for the ID; an empty result returns null.
            return Classes.MtwKarta.Parse(SytaVo.SQL.MtwKarta.pMtwKarta_lst(App.SQLConnection, null, id, 0, 0, 0, PS_Usr.UsrId)).FirstOrDefault();
        }
    }
}
