using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using SytaVo.Classes;

namespace SytaVo.Controls
{
    /// <summary>
    /// Kontrolka Wyboru elementu z podpięciem okna wyszukiwawczego i listy rozwijanej
    /// </summary>
    /// <typeparam name="T">Typ obiektu wyboru</typeparam>
    public class ComboFormSelectorClassBase<T> : ComboFormSelectorClassBase<T, Form> where T : IiD
    {
    }

    /// <summary>
    /// Kontrolka Wyboru elementu z podpięciem okna wyszukiwawczego i listy rozwijanej,
    /// niedostosowana do okna wyszukiwania do aplikacji sytaVo
    /// </summary>
    /// <typeparam name="T">Typ obiektu wyboru</typeparam>
    /// <typeparam name="F">Rodzaj okna wyboru</typeparam>
    public class ComboFormSelectorClassBase<T, F> : ComboSelectorClassBase<T> where T : IiD where F : Form
    {
        #region Właściwości
        /// <summary>
        /// Wewnętrzna instancja okna wyboru
        /// </summary>
        protected F _okno_wybor;

        /// <summary>
        /// Pobiera lub ustawia wysokość listy rozwijanej w pikselach
        /// </summary>
        [Browsable(false), Obsolete("Nie ma już uzycia", true), DefaultValue(1)]
        public new int DropDownHeight
        {
            get { return base.DropDownHeight; }
            set { base.DropDownHeight = value; }
        }

        /// <summary>
        /// Pobiera lub ustawia szerokość listy rozwijanej w pikselach
        /// </summary>
        [Browsable(false), Obsolete("Nie ma już uzycia", true), DefaultValue(1)]
        public new int DropDownWidth
        {
            get { return base.DropDownWidth; }
            set { base.DropDownWidth = value; }
        }

        /// <summary>
        /// Pobiera lub ustawia prawą krawędź listy rozwijanej
        /// </summary>
        [Description("Sposób wyświetlania okna listującego"), DefaultValue(ContentAlignment.BottomLeft)]
        public ContentAlignment DropDownAlligment { get; set; }

        /// <summary>
        /// Pobiera lub ustawia czy zostanie wyświetlone okno wyboru
        /// </summary>
        [Description("Czy wyświetlać okno wyboru przy pisaniu"), DefaultValue(true)]
        public bool DropOnKeyPress { get; set; }

        /// <summary>
        /// Pobiera lub ustawia wszystkie Elementy wybrane na dokumencie
        /// </summary>
        [Description("Wszystkie Elementy wybrane na dokumencie"), DefaultValue(null)]
        public IEnumerable<T> SelectedItemsOnDocuments
        {
            get;
            set;
        }

        /// <summary>
        /// Znaki które nie powodują odpinania wybranego elementu
        /// </summary>
        [Description("Znaki które nie powodują odpinania wybranego elementu"), DefaultValue("")]
        public string AllowedChars { get; set; } = "";
        #endregion

        #region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ComboFormSelectorClassBase() : base()
        {
            // A 1-pixel native dropdown effectively hides it, because the search window takes the
            // place of the list.
            base.DropDownHeight = 1;
            base.DropDownWidth = 1;
            DropDownAlligment = ContentAlignment.BottomLeft;
            DropOnKeyPress = true;
        }
        #endregion

        #region Zdarzenia komponentu
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Wymuszenie wywyołanie działania zdarzenia rodzica
            base.OnKeyDown(e);

            // Poprawnie skonfigurowane własnosci
            if (this.Enabled && !ReadOnly)
            {
                // Skasowanie naciśnięciem klawisza Delete
                if (e.KeyCode == Keys.Delete)
                {
                    SetItem(default(T));
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                else if (string.IsNullOrEmpty(Text) || SelectionLength == Text.Length)
                {
                    // Właczenie kreatora wyboru pozycji
                    if (VisualSettings.IsDigitOrLetter(e) && DropOnKeyPress)
                    {
                        // Zamknięcie poprzedniego okna wyboru
                        CloseWyborForm();
                        // Utworzenie nowego okna wyboru
                        _okno_wybor = ShowWyborForm(VisualSettings.KeysToChar(e).ToString());
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                }
                else
                {
                    // With partial text selected, any key outside AllowedChars unbinds the element
                    // and is suppressed. With AllowedChars empty, nothing is checked here.
                    if (!string.IsNullOrEmpty(AllowedChars))
                    {
                        if (!AllowedChars.Contains(VisualSettings.KeysToChar(e).ToString()))
                        {
                            SetItem(default(T));
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Funkcja obsługuje zdarzenie zwinięcia okna wyboru
        /// </summary>
        /// <param name="e">Parametry zdarzenia</param>
        protected override void OnDropDown(EventArgs e)
        {
            // Wymuszenie wywyołanie działania zdarzenia rodzica
            base.OnDropDown(e);
            // Zamknięcie poprzedniego okna wyboru
            CloseWyborForm();
            // Utworzenie nowego okna wyboru
            _okno_wybor = ShowWyborForm("");

            // Closes the native list after the current message is processed. Setting it directly
            // inside OnDropDown would not take effect.
            this.BeginInvoke((MethodInvoker)delegate { DroppedDown = false; });
        }
        #endregion

        #region Metody
        /// <summary>Zwalnia wykorzystywane zasoby.</summary>
        protected override void Dispose(bool disposing)
        {
            // Zamknięcie poprzedniego okna wyboru
            CloseWyborForm();
            // Wymuszenie działania zdarzenia rodzica
            base.Dispose(disposing);
        }

        /// <summary>
        /// Zamknięcie okna wyboru
        /// </summary>
        protected virtual void CloseWyborForm()
        {
            if (_okno_wybor != null && !_okno_wybor.IsDisposed)
            {
                _okno_wybor.Dispose();
            }
        }

        /// <summary>
        /// Wyświetlenie okna wyboru
        /// </summary>
        /// <param name="filtr">Filtr opening do textu w kontrolce</param>
        /// <returns>Uchwyt do okna</returns>
        protected virtual F ShowWyborForm(string filtr)
        {
            // The base returns null. Subclasses must override it to get a search window.
            return default(F);
        }

        /// <summary>
        /// Miesce wyświetlenia okna wyboru
        /// </summary>
        /// <param name="okno">Uchwyt do okna wyboru</param>
        /// <returns>Punkt głównego okna wyboru</returns>
        protected Point CalculateWyborFormLocation(Form okno)
        {
            switch (DropDownAlligment)
            {
                case ContentAlignment.TopRight:
                    // The Top cases place the window above the control, with a 3-pixel gap. The
                    // Bottom cases start at the control's own top edge, so the window covers it.
                    return PointToScreen(new Point(Width - okno.Width - 3, -Height - okno.Height - 3));
                case ContentAlignment.TopCenter:
                    return PointToScreen(new Point((Width - okno.Width) / 2, -Height - okno.Height - 3));
                case ContentAlignment.TopLeft:
                    return PointToScreen(new Point(Width - okno.Width, -Height - okno.Height - 3));
                case ContentAlignment.BottomRight:
                    return PointToScreen(new Point(Width - okno.Width - 3, 0));
                case ContentAlignment.BottomCenter:
                    return PointToScreen(new Point((Width - okno.Width) / 2, 0));
                case ContentAlignment.BottomLeft:
                default:
                    // BottomLeft and any unlisted alignment are offset by (-2, -1) to line up with
                    // the control's border.
                    return PointToScreen(new Point(-2, -1));
            }
        }
        #endregion
    }
}
