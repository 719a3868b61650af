using System.ComponentModel;
using System.Windows.Forms;

using SytaVo.Classes;
using SytaVo.Forms;
using SytaVo.Kontrahenci;

namespace SytaVo.Controls
{
    /// <summary>
    /// Kontrolka wyświetlająca wybier Kontrahenta
    /// </summary>
    public class ComboKontrahent : ComboFormSelectorClassBase<Kontrahent>
    {
        /// <summary>
        /// Czy mozna wybrac tylko aktywnego kontrahenta
        /// </summary>
        [DefaultValue(false), Description("Czy mozna wybrac tylko aktywnego kontrahenta")]
        public bool OnlyActive { get; set; }

        /// <summary>
        /// Wyświetlenie okna wyboru
        /// </summary>
        /// <param name="filtr">Filtr opening do textu w kontrolce</param>
        /// <returns>Uchwyt do okna</returns>
        protected override Form ShowWyborForm(string filtr)
        {
            // Utworzenie okna
            var okno_wybor = new frm_kontrahent_select_base(_selectedItem != null ? _selectedItem.Kontrahent_id : 0, filtr)
            { OnlyActive = OnlyActive };

            //Wyświetlenie okna startowego
            okno_wybor = App.OknoGlowne.ShowMdiChildForm<frm_kontrahent_select_base>(okno_wybor, CalculateWyborFormLocation(okno_wybor), OknoGlowneForm.ShowMdiChildFormTryb.CloseOld);
            // Funkcja zadziała dopiero gdy okno zostanie zamknięte
            okno_wybor.FormClosed += (sender, e) =>
            {
                // Everything in this handler runs only when the window closes, after ShowWyborForm
                // has long returned.
                DroppedDown = false;

                // Re-enables the owner form that was disabled below. Without this the form would
                // stay locked.
                this.FindForm().Enabled = true;
                //Jeśli utworzono poprawny wybór i nie zniknął uchwyt
                if (!IsDisposed && okno_wybor != null)
                {
                    //Jeśli wybrano poprawny wybór 
                    if (okno_wybor.DialogResult == DialogResult.OK && okno_wybor.SelectedKontrahnet != null)
                    {
                        //Ustaw wartość wybraną
                        SetItem(okno_wybor.SelectedKontrahnet);
                    }
                    else
                    {
                        // Cancelling clears the selection. In a writable combo the text the user
                        // typed in the search window is kept as free text.
                        SetItem(null);
                        if (CanWrite)
                        {
                            Text = okno_wybor.TextFilter;
                        }
                    }
                }
            };
            //Wyświetlenie okna startowego
            okno_wybor.Show();
            okno_wybor.Activate();

            // Disabled after showing, so the search window gets focus while the underlying form is
            // blocked.
            FindForm().Enabled = false;
            return okno_wybor;
        }

        /// <summary>
        /// Ustawia tekst na podstawie obiektu
        /// </summary>
        /// <param name="obiekt">Obiekt do konwersji</param>
        /// <returns>Test wyświetlany w kontrolce</returns>
        protected override string GetItemText(Kontrahent obiekt)
        {
            return obiekt.Nazwa;
        }

        /// <summary>
        /// Metoda konwertuje ID obiektu na jego instancję
        /// </summary>
        /// <returns>Inastncja</returns>
        protected override Kontrahent GetItemById(long id)
        {
            return Kontrahent.GetKontrahent(id);
        }
    }
}
