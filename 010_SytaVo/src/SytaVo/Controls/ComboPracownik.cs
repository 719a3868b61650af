using System.ComponentModel;
using System.Windows.Forms;

using SytaVo.Classes;
using SytaVo.Forms;

namespace SytaVo.Controls
{
    /// <summary>
    /// Kontrolka wyświetlająca wybór Pracownika
    /// </summary>
    public class ComboPracownik : ComboFormSelectorClassBase<Pracownik>
    {
        /// <summary>
        /// Okno wyboru
        /// </summary>
        protected frm_pracownik_select okno_wybor;
        
        /// <summary>
        /// Czy przypisywać tylko Pracwonikó Kierowców
        /// </summary>
        [DefaultValue(false)]
        public bool Czy_kierowca { get; set; }

        /// <summary>
        /// Czy przypisywać tylko Pracwonikó Handlowców
        /// </summary>
        [DefaultValue(false)]
        public bool Czy_handlowiec { get; set; }

        /// <summary>
        /// Czy w oknie wyboru wyświetlać dane wrażliwe
        /// </summary>
        [DefaultValue(false)]
        public bool ShowSensitiveData { get; set; }

        /// <summary>
        /// Wyświetlenie okna wyboru
        /// </summary>
        /// <param name="filtr">Filtr opening do textu w kontrolce</param>
        /// <returns>Uchwyt do okna</returns>
        protected override Form ShowWyborForm(string filtr)
        {
            //Sprawdzenie czy Okno dalej istnieje
            if (okno_wybor != null && !okno_wybor.IsDisposed)
            {
                okno_wybor.Dispose();
            }

            //Utworzenie okna
            okno_wybor = new frm_pracownik_select((SytaVo.SQL.Personel.Pracownik)_selectedItem, filtr);
            okno_wybor.Czy_kierowca = Czy_kierowca;
            okno_wybor.Czy_handlowiec = Czy_handlowiec;
            okno_wybor.ShowSensitiveData = ShowSensitiveData;
            //Wyświetlenie okna startowego
            okno_wybor = App.OknoGlowne.ShowMdiChildForm<frm_pracownik_select>(okno_wybor, CalculateWyborFormLocation(okno_wybor));
            //Funkcja zadziała dopiero gdy okno zostanie zamknięte
            okno_wybor.FormClosed += new FormClosedEventHandler(delegate(object sender, FormClosedEventArgs e)
            {
                // Unlike the contractor picker, cancelling here leaves the existing selection and
                // text untouched.
                DroppedDown = false;

                this.FindForm().Enabled = true;
                //Jeśli utworzono poprawny wybór i nie zniknął uchwyt
                if (!IsDisposed && okno_wybor != null)
                {
                    //Jeśli wybrano poprawny wybór 
                    if (okno_wybor.DialogResult == DialogResult.OK && okno_wybor.SelectedPracownik != null)
                    {
                        //Ustaw wartość wybraną
                        SetItem(new Pracownik(okno_wybor.SelectedPracownik));
                    }
                }
            });
            //Wyświetlenie okna startowego
            okno_wybor.Show();
            okno_wybor.Activate();
            
            FindForm().Enabled = false;
            return okno_wybor;
        }

        /// <summary>
        /// Ustawia tekst na podstawie obiektu
        /// </summary>
        /// <param name="obiekt">Obiekt do konwersji</param>
        /// <returns>Test wyświetlany w kontrolce</returns>
        protected override string GetItemText(Pracownik obiekt)
        {
            return obiekt.Nazwa;
        }

        /// <summary>
        /// Metoda konwertuje ID obiektu na jego instancję
        /// </summary>
        /// <returns>Inastncja</returns>
        protected override Pracownik GetItemById(long id)
        {
            // Looks up one employee by id. An empty result falls back to the base, which returns
            // null.
            var lst_prac = Pracownik.Parse(SytaVo.SQL.Personel.Pracownik.pPracownik_lst(App.SQLConnection, null, id, 0, 0));
            if (lst_prac.Count > 0)
                return lst_prac[0];
            return base.GetItemById(id);
        }
    }
}
