/*
 * Picks a vehicle through frm_pojazd_select, which opens as an MDI child at the control with the
 * current selection and the CzyPrzyczepa flag. The owning form is disabled while the picker is
 * open and enabled again when it closes. An OK choice goes to SetItem, and the vehicle Numer is
 * the display text.
 */
using System.Linq;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.SQL.Pojazdy;
using SytaVo.Forms;

namespace SytaVo.Controls
{
    /// <summary>
    /// Kontrolka do wybierania pojazdów.
    /// </summary>
    public class ComboPojazd : ComboFormSelectorClassBase<Pojazd>
    {

        /// <summary>
        /// Gets or sets the czy przyczepa.
        /// </summary>
        /// <value>The czy przyczepa.</value>
        [System.ComponentModel.DefaultValue(null)]
        public bool? CzyPrzyczepa { get; set; }

        protected override Form ShowWyborForm(string filtr)
        {
            var frm = new frm_pojazd_select();
            frm.SelectedItem = _selectedItem;
            frm.CzyPrzyczepa = CzyPrzyczepa;
            frm = App.OknoGlowne.ShowMdiChildForm(frm, PointToScreen(System.Drawing.Point.Empty));
            frm.FormClosed += (sender, e) =>
                {
                    // The dropdown is closed and the owning form enabled even when the control is
                    // already disposed; only SetItem is skipped.
                    DroppedDown = false;
                    FindForm().Enabled = true;
                    if(!IsDisposed && frm != null && frm.DialogResult == DialogResult.OK && (frm as frm_pojazd_select).SelectedItem != null)
                    {
                        SetItem((frm as frm_pojazd_select).SelectedItem);
                    }
                };
            frm.Show();
            frm.Activate();
            FindForm().Enabled = false;
            return frm;
        }

        protected override string GetItemText(Pojazd obiekt)
        {
            return obiekt.Numer;
        }

        protected override Pojazd GetItemById(long id)
        {
            // Returns null when the id has no vehicle row.
            return Pojazd.Parse(Sam.pSamPojazdWybor(App.SQLConnection, null, id, null)).FirstOrDefault();
        }
    }
}
