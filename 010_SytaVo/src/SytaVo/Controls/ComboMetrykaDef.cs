/*
 * Picks a metric dictionary entry for a parent object and document header. The picker form gets
 * ObiektNad, DokNag_id and the current selection, and its close handler passes an OK choice to
 * SetItem. Lookup by id reloads the dictionaries for the same pair and searches them, so both
 * properties must be set before either path runs.
 */
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.Forms;
using SytaVo.SQL.Typy;

namespace SytaVo.Controls
{
    /// <summary>
    /// Kontrolka do wyboru metryki z definicji metryki.
    /// </summary>
    public class ComboMetrykaDef : ComboFormSelectorClassBase<MetrykaSlownik>
    {
        /// <summary>
        /// Obicket - nadrzędny dla metryki.
        /// </summary>
        public SQL.Obiekt ObiektNad { get; set; }
        /// <summary>
        /// Nagłówek dokumentu nadrzędnego dla metryki.
        /// </summary>
        public long DokNag_id { get; set; }

        protected override Form ShowWyborForm(string filtr)
        {
            var frm = new frm_metryka_select();
            // The picker is made three pixels narrower than the combo.
            frm.Width = Width - 3;
            frm.DokNag_id = DokNag_id;
            frm.ObiektNad = ObiektNad;
            frm.SelectedItem = _selectedItem;
            // The owning form is captured before the picker opens, and the close handler uses that
            // same reference to enable it again.
            var form = FindForm();
            frm = App.OknoGlowne.ShowMdiChildForm(frm, PointToScreen(System.Drawing.Point.Empty));
            frm.FormClosed += (sender, e) =>
                {
                    // If the control is already disposed, the owning form is left disabled and the
                    // result is ignored.
                    if (!IsDisposed)
                    {
                        DroppedDown = false;
                        form.Enabled = true;
                        if (frm != null && frm.DialogResult == DialogResult.OK && frm.SelectedItem != null)
                        {
                            SetItem(frm.SelectedItem);
                        }
                    }
                };
            frm.Show();
            frm.Activate();
            form.Enabled = false;
            return frm;
        }

        protected override string GetItemText(MetrykaSlownik obiekt)
        {
            return obiekt.Slownik + " - " + obiekt.SlownikPoz.Nazwa;
        }

        /// <summary>
        /// Compares SlownikPoz.Slownik_uid with id over all returned entries and returns the first
        /// match, or null if there is none.
        /// </summary>
        protected override MetrykaSlownik GetItemById(long id)
        {
            var ds = SQL.Dok.DokMetryka.pDokMetrykaGetSlownik(App.SQLConnection, null, (long)ObiektNad, DokNag_id);
            foreach (var slownik in MetrykaSlownik.Parse(ds))
            {
                if (slownik.SlownikPoz.Slownik_uid == id)
                {
                    return slownik;
                }
            }
            return null;
        }
    }
}
