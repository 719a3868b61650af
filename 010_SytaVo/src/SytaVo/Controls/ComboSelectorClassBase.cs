using System;
using System.ComponentModel;
using System.Windows.Forms;

using SytaVo.Classes;

namespace SytaVo.Controls
{
    /// <summary>
    /// Kontrolka Wyboru elementu
    /// </summary>
    /// <typeparam name="T">Typ obiektu wyboru</typeparam>
    public class ComboSelectorClassBase<T> : ComboBase, ComboIiD where T : IiD
    {
        #region Właściwości

        /// <summary>
        /// Instancja została wybrana z listy
        /// </summary>
        protected T _selectedItem;


        /// <summary>
        /// Element wybrany z listy
        /// </summary>
        [Browsable(false), Obsolete("Nie ma już uzycia", true)]
        public new int SelectedIndex { get; set; }

        /// <summary>
        /// Instancja zostania wybrana z listy
        /// </summary>
        [Browsable(false), Obsolete("Nie ma już uzycia", true)]
        public new object SelectedValue { get; set; }

        /// <summary>
        /// Instancja zostania wybrana z listy
        /// </summary>
        [Browsable(false), DefaultValue(null), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public T SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // Sprawdzenie czy Wybrany element jest inny od zapamiętanego
                if (_selectedItem == null ^ value == null || (_selectedItem != null && !_selectedItem.Equals(value)) || (value != null && !value.Equals(_selectedItem)))
                {
                    SetItem(value);
                }
            }
        }

        /// <summary>
        /// Numer ID przypisany do wyświetlonego elementu
        /// </summary>
        [Browsable(false), DefaultValue(0), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public long SelectedItemID
        {
            get
            {
                if (_selectedItem == null)
                    return 0;
                else
                    return _selectedItem.ID;
            }
            set
            {
                // A value of 0 or less with no selection does nothing. A value of 0 or less with a
                // selection clears it. A positive value loads the item through GetItemById.
                if ((_selectedItem != null && _selectedItem.ID != value) || (_selectedItem == null && value > 0))
                {
                    if (value > 0)
                        SetItem(GetItemById(value));
                    else
                        SetItem(default(T));
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia czy ma być resetowane ID przy wpisywaniu tekstu w pole
        /// </summary>
        [Description("Czy resetować powiązanie z obiektem przy wpisywaniu w pole")]
        [DefaultValue(true)]
        public bool ResetOnTextUpdate
        {
            get; set;
        } 
        #endregion

        #region Konstruktor
        /// <summary>
        /// Konstruktor 
        /// </summary>
        public ComboSelectorClassBase()
        {
            ResetOnTextUpdate = true;
        }
        #endregion

        #region Zdarzenia
        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
            // With ResetOnTextUpdate on, any text the user edits breaks the link to the selected
            // object, so text and selection cannot disagree.
            if (ResetOnTextUpdate)
            {
                SetItem(default(T));
            }
        }
        #endregion

        #region Metody
        /// <summary>
        /// Ustawia wartości w kontrolce na podstawie instancji obiektu
        /// </summary>
        /// <param name="obiekt">Obiekt do konwersji</param>
        protected void SetItem(T obiekt)
        {
            // Text is set before the selection changes, so handlers of the change events already
            // see the new text.
            if (obiekt != null)
            {
                Text = GetItemText(obiekt);
            }
            else if (!CanWrite)
            {
                Text = "";
            }

            // The three change events are raised in a fixed order and only on a real change.
            // Setting the same item twice raises nothing.
            if ((_selectedItem != null && !_selectedItem.Equals(obiekt)) || (_selectedItem == null && obiekt != null))
            {
                _selectedItem = obiekt;
                OnSelectedItemChanged(EventArgs.Empty);
                OnSelectedIndexChanged(EventArgs.Empty);
                OnSelectedValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Ustawia tekst na podstawie obiektu
        /// </summary>
        /// <param name="obiekt">Obiekt do konwersji</param>
        /// <returns>Test wyświetlany w kontrolce</returns>
        protected virtual string GetItemText(T obiekt)
        {
            return base.GetItemText(obiekt);
        }

        /// <summary>
        /// Metoda konwertuje ID obiektu na jego instancję
        /// </summary>
        /// <returns>Inastncja</returns>
        protected virtual T GetItemById(long id)
        {
            // The base cannot resolve ids and returns null, so the selection is cleared.
            return default(T);
        } 
        #endregion
    }
}
