/*
 * Provides a contractor-picking combo that opens a selection window instead of a plain dropdown
 * list. The window gets the current selection's id, the typed filter and the permission flags, and
 * opens at this control's screen position. While it is open the owning form is disabled; closing
 * it re-enables the form and writes the result back into the combo.
 */
using SytaVo.Classes;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Kontrahenci
{
    /// <summary>
    /// Kontrolka Combo z podpowiedziami do wyboru kontrahenta/pracownika
    /// </summary>
    public class ComboKontrahentEx : Controls.ComboKontrahent
    {
        [DefaultValue(false)]
        public bool CzyEdit { get; set; }
        [DefaultValue(false)]
        public bool CzyAdd { get; set; }
        [DefaultValue(false)]
        public bool CzyDel { get; set; }
        /// <summary>
        /// NIP po którym domyślnie ma się odbywać filtracja.
        /// </summary>
        [DefaultValue(null)]
        public string NIPFiltr { get; set; }

        protected override Form ShowWyborForm(string filtr)
        {
            // With nothing selected the window receives id 0.
            frm_kontrahent_select okno_towar_wybor = new frm_kontrahent_select(_selectedItem != null ? _selectedItem.Kontrahent_id : 0, filtr);

            okno_towar_wybor.OnlyActive = this.OnlyActive;
            okno_towar_wybor.CzyAdd = CzyAdd;
            okno_towar_wybor.CzyEdit = CzyEdit;
            okno_towar_wybor.CzyDel = CzyDel;
            okno_towar_wybor.NIPFiltr = NIPFiltr;

            // The form returned by ShowMdiChildForm replaces the local one, so the handler and
            // Show below act on the window actually displayed.
            okno_towar_wybor = App.OknoGlowne.ShowMdiChildForm(okno_towar_wybor, this.PointToScreen(Point.Empty), SytaVo.Controls.OknoGlowneForm.ShowMdiChildFormTryb.CloseOld);

            // The handler is attached before Show, so every close re-enables the owning form, even
            // when this control is already disposed.
            okno_towar_wybor.FormClosed += (object sender, FormClosedEventArgs e) =>
            {
                this.DroppedDown = false;
                this.FindForm().Enabled = true;

                if (!this.IsDisposed && okno_towar_wybor != null)
                {
                    if (okno_towar_wybor.DialogResult == DialogResult.OK && okno_towar_wybor.SelectedKontrahnet != null)
                    {
                        this.SetItem(okno_towar_wybor.SelectedKontrahnet);

                    }
                    else
                    {
                        // On cancel or an empty choice, an editable combo clears its selection but
                        // keeps the text typed in the window, so the user's input is not lost.
                        if (CanWrite)
                        {
                            this.SetItem(null);
                            this.Text = okno_towar_wybor.TextFilter;
                        }
                    }
                }
            };

            okno_towar_wybor.Show();
            okno_towar_wybor.Activate();
            // The form is disabled only after the window is shown and active, and the close
            // handler undoes this.
            this.FindForm().Enabled = false;
            return okno_towar_wybor;
        }

        protected override string GetItemText(Kontrahent obiekt)
        {
            return obiekt.Nazwa;
        }

        protected override Kontrahent GetItemById(long id)
        {
            return Kontrahent.GetKontrahent(id);
        }
    }
}
