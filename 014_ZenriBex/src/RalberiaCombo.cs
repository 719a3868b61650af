/*
 * ComboBox that owner-draws its items to grey out inactive ones and keeps its back colour in step
 * with read-only, enabled, focus and required state. AktywnyMember names a bool member, read
 * through TypeDescriptor; setting it switches the control to owner-draw. The new BackColor hides
 * the base one and only stores the normal colour. UpdateBackColor is called from every setter and
 * event that can change the outcome, and it picks the colour actually shown. Read-only works by
 * swallowing keys, typed characters and left clicks, without disabling the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriBex
{
    /// <summary>
    /// Combo of the program's forms. Items whose AktywnyMember is false are drawn in the disabled
    /// colour and font; unless CanWrite is set the user picks items and types no free text; the
    /// back colour marks read-only, focused and required-but-unset states.
    /// </summary>
    public class RalberiaCombo : ComboBox
    {
        private string _aktywnyMember = "";
        private bool _readOnly;
        private object _wymaganyValue;
        /// <summary>
        /// Normal colour, shown only when none of the other states applies.
        /// </summary>
        private Color _backColor = SystemColors.Window;

        public RalberiaCombo()
        {
            DisabledColor = Color.Gray;
            DisabledFont = FontStyle.Regular;
            WymaganyColor = Color.Linen;
            KolorFocesed = Color.FromArgb(255, 255, 128);
        }

        /// <summary>
        /// Name of the item member telling whether the item is active.
        /// </summary>
        [Category("CatData"), DefaultValue("")]
        public string AktywnyMember
        {
            get { return _aktywnyMember; }
            set
            {
                // null becomes empty, which turns the active check off. Owner-draw is switched on
                // only from Normal, so an owner-draw mode that is already set is kept.
                _aktywnyMember = value ?? "";
                if (_aktywnyMember.Length > 0 && DrawMode == DrawMode.Normal)
                    DrawMode = DrawMode.OwnerDrawFixed;
            }
        }

        [Category("Appearance"), DefaultValue(typeof(Color), "Gray")]
        public Color DisabledColor { get; set; }

        [Category("Appearance"), DefaultValue(FontStyle.Regular)]
        public FontStyle DisabledFont { get; set; }

        /// <summary>
        /// Lets the user type text that is no item.
        /// </summary>
        [Category("CatBehavior"), DefaultValue(false)]
        public bool CanWrite { get; set; }

        [Category("CatBehavior"), DefaultValue(false)]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; UpdateBackColor(); }
        }

        /// <summary>
        /// Selected value that counts as not filled in; the field then shows WymaganyColor.
        /// </summary>
        [Category("CatAppearance"), DefaultValue(null)]
        public object WymaganyValue
        {
            get { return _wymaganyValue; }
            set { _wymaganyValue = value; UpdateBackColor(); }
        }

        [Category("CatAppearance"), DefaultValue(typeof(Color), "Linen")]
        public Color WymaganyColor { get; set; }

        [Category("CatAppearance"), DefaultValue(typeof(Color), "255, 255, 128")]
        public Color KolorFocesed { get; set; }

        [Category("CatAppearance"), DefaultValue(typeof(Color), "Window")]
        public new Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; UpdateBackColor(); }
        }

        /// <summary>
        /// True unless the item's AktywnyMember value is false.
        /// </summary>
        public bool IsItemActive(object item)
        {
            if (item == null || _aktywnyMember.Length == 0)
                return true;
            // The member is looked up by name ignoring case. A missing member, or a value that is
            // not a bool, counts as active.
            PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Find(_aktywnyMember, true);
            object v = pd == null ? null : pd.GetValue(item);
            return !(v is bool) || (bool)v;
        }

        private void UpdateBackColor()
        {
            Color c;
            // The order decides which state wins: read-only or disabled over focus, and focus over
            // required. For example, a focused field holding WymaganyValue shows KolorFocesed.
            if (_readOnly || !Enabled)
                c = SystemColors.Control;
            else if (ContainsFocus)
                c = KolorFocesed;
            else if (_wymaganyValue != null && _wymaganyValue.Equals(SelectedValue))
                c = WymaganyColor;
            else
                c = _backColor;
            base.BackColor = c;
        }

        protected override void OnEnter(EventArgs e) { base.OnEnter(e); UpdateBackColor(); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); UpdateBackColor(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); UpdateBackColor(); }
        /// <summary>
        /// Each of these events can change which colour wins, so each one recomputes it.
        /// </summary>
        protected override void OnSelectedValueChanged(EventArgs e) { base.OnSelectedValueChanged(e); UpdateBackColor(); }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Without AktywnyMember, or for index -1 (drawn when there is no item), the base
            // drawing is used.
            if (_aktywnyMember.Length == 0 || e.Index < 0)
            {
                base.OnDrawItem(e);
                return;
            }
            object item = Items[e.Index];
            bool active = IsItemActive(item);
            e.DrawBackground();
            // A disabled font is created only for inactive items and disposed after drawing;
            // active items use the event's own font.
            using (Font f = active ? null : new Font(e.Font, DisabledFont))
            {
                // Selected items take the highlight text colour even when inactive, so they stay
                // readable on the highlight background.
                Color fore = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText
                    : active ? e.ForeColor : DisabledColor;
                TextRenderer.DrawText(e.Graphics, GetItemText(item), f ?? e.Font, e.Bounds, fore,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            // Called after the custom drawing, so DrawItem handlers still run.
            base.OnDrawItem(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Read-only: no key may change the selection or open the list.
            if (_readOnly && e.KeyCode != Keys.Tab)
            {
                // Tab is let through so focus can still leave the field.
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Characters already handled, and control characters such as Backspace, pass on
            // unchanged.
            if (e.Handled || char.IsControl(e.KeyChar))
                return;
            if (_readOnly)
            {
                e.Handled = true;
                return;
            }
            // DropDownList already selects by typed key, so only the editable styles need this.
            if (!CanWrite && DropDownStyle != ComboBoxStyle.DropDownList)
            {
                // No free text: the key picks the first item whose text starts with it.
                e.Handled = true;
                // The search starts after the current item and wraps to the top, so pressing the
                // same letter again moves to the next match.
                int i = FindString(e.KeyChar.ToString(), SelectedIndex);
                if (i >= 0)
                    SelectedIndex = i;
            }
        }

        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONDBLCLK = 0x203;

        protected override void WndProc(ref Message m)
        {
            // A left click or double click on a read-only field only focuses it, so the mouse
            // never opens the list.
            if (_readOnly && (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_LBUTTONDBLCLK))
            {
                Focus();
                return;
            }
            base.WndProc(ref m);
        }
    }
}
