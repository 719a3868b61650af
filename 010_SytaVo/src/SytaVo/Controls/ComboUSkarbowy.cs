/*
 * Picks a tax office through frm_uskarbowy_select, which opens as an MDI child at the control with
 * the current selection. The owning form is disabled until the picker closes, and an OK choice
 * goes to SetItem. Offices are shown by Nazwa and looked up by id through pUSkarbowy_lst.
 */
using System.Linq;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.SQL;
using SytaVo.Forms;

namespace SytaVo.Controls
{
    /// <summary>
    /// Control do wybierania urzędu skarbowego.
    /// </summary>
    public class ComboUSkarbowy : ComboFormSelectorClassBase<UrzadSkarbowy>
    {
        protected override Form ShowWyborForm(string filtr)
        {
            var frm = new frm_uskarbowy_select();
            frm.SelectedItem = _selectedItem;
            frm = App.OknoGlowne.ShowMdiChildForm(frm, PointToScreen(System.Drawing.Point.Empty));
            frm.FormClosed += (sender, e) =>
                {
                    DroppedDown = false;
                    // The owning form is enabled again before the disposed check, so it is never
                    // left locked.
                    FindForm().Enabled = true;
                    if(!IsDisposed && frm != null && frm.DialogResult == DialogResult.OK && (frm as frm_uskarbowy_select).SelectedItem != null)
                    {
                        SetItem((frm as frm_uskarbowy_select).SelectedItem);
                    }
                };
            frm.Show();
            frm.Activate();
            FindForm().Enabled = false;
            return frm;
        }

        protected override string GetItemText(UrzadSkarbowy obiekt)
        {
            return obiekt.Nazwa;
        }

        protected override UrzadSkarbowy GetItemById(long id)
        {
            // Returns null when no tax office has this id.
            return UrzadSkarbowy.Parse(USkarbowy.pUSkarbowy_lst(App.SQLConnection, null, id)).FirstOrDefault();
        }
    }
}
