/*
 * Re-exposes several members of the RalberiaCombo base with designer default values, so the
 * Windows Forms designer saves only values that differ from them. It also gives DropDownWidth a
 * rule that maps zero to the control's width.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenriBex;

namespace SytaVo.Controls
{
    /// <summary>
    /// Kontrolka zawiera podstawową funkcjonalność, stosowaną dla całej kolekcji kontrolek ComboBase.
    /// Miedzy innymi obsługę kolorowania komponentów i pustego pola (wieloselektu).
    /// </summary>
    public class ComboBase : RalberiaCombo
    {
        #region Właściwości

        /// <summary>
        /// Status Składnika
        /// </summary>
        [DefaultValue("")]
        public string AktywnyMember
        {
            get { return base.AktywnyMember; }
            set { base.AktywnyMember = value; }
        }

        [DefaultValue(typeof(Color), "Gray")]
        public Color DisabledColor
        {
            get { return base.DisabledColor; }
            set { base.DisabledColor = value; }
        }
        [DefaultValue(FontStyle.Regular)]
        public FontStyle DisabledFont
        {
            get { return base.DisabledFont; }
            set { base.DisabledFont = value; }
        }



        #region Sprawdzenie na mandatory

        /// <summary>
        /// Declared with new, so it hides the base member: code that holds the control as its base
        /// type reaches the base member directly and skips this wrapper.
        /// </summary>
        [DefaultValue(null)]
        public new object WymaganyValue
        {
            get { return base.WymaganyValue; }
            set { base.WymaganyValue = value; }
        }
        #endregion

        [DefaultValue(0)]
        public new int DropDownWidth
        {
            get { return base.DropDownWidth; }
            set
            {
                // Zero is replaced by the Width at the moment of assignment; with Width 120,
                // assigning 0 passes 120 to the base.
                if (value == 0)
                {
                    base.DropDownWidth = this.Width;
                }
                else
                {
                    base.DropDownWidth = value;
                }
            }
        }

        #endregion
    }
}
