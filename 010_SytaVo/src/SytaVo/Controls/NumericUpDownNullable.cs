/*
 * A numeric up-down editor whose value can be empty: a small check box placed over its left edge
 * decides whether Value returns a number or null, and unchecking it clears the text and makes the
 * inner text box read-only. Maximum and Minimum keep their own copies, and the Value setter widens
 * the base range for values outside them and narrows it back once a value fits again. The key
 * press and text change handlers limit the digits after the decimal separator to DecimalPlaces.
 * The background color is recomputed by one OnBackColorChanged method, which the color,
 * WymaganyValue and ReadOnly setters and the focus, enter, leave, enabled and value events all
 * call. The inner text box is captured in the resize handler and then laid out to the right of the
 * check box.
 */
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SytaVo.SQL;
using ZenriBex;
using SQLS=SytaVo.SQL;

namespace SytaVo.Controls
{
    /// <summary>
    /// Kontrolka NumericUpDownNullable
    /// </summary>
    public class NumericUpDownNullable : RalberiaNumUpDown
    {
        /// <summary>
        /// Hosted at (1,1) and 18 pixels wide; while ShowCheckBox is true, its Checked state alone
        /// decides whether Value is null.
        /// </summary>
        CheckBox _chb = new CheckBox();
        /// <summary>
        /// _maximum and _minimum hold the range the user set, while base.Maximum and base.Minimum
        /// may differ from them for a while after Value is set outside that range.
        /// </summary>
        decimal _maximum = new decimal(100);
        [System.ComponentModel.Description("NumericUpDownMaximumDescr")]
        [System.ComponentModel.Category("CatData")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
        [System.ComponentModel.DefaultValue(typeof(decimal), "100")]
        public new decimal Maximum
        {
            get { return this._maximum; }
            set {
                // Writing both the own copy and the base range drops any widening that the Value
                // setter made earlier.
                this._maximum = value;
                base.Maximum = this._maximum;
            }
        }
        decimal _minimum;
        [System.ComponentModel.Description("NumericUpDownMinimumDescr")]
        [System.ComponentModel.Category("CatData")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
        [System.ComponentModel.DefaultValue(typeof(decimal), "0")]
        public new decimal Minimum
        {
            get { return this._minimum; }
            set
            {
                this._minimum = value;
                base.Minimum = this._minimum;
            }
        }

        bool _showCheckBox = true;
        [System.ComponentModel.Description("NumericUpDownMinimumDescr")]
        [System.ComponentModel.Category("CatData")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowCheckBox
        {
            get { return this._showCheckBox; }
            set {
                if (value != this._showCheckBox) {
                    this._showCheckBox = value;
                    // Changing visibility also changes the layout: with the box hidden,
                    // SetTexboxRectangle falls back to the base layout instead of placing the text
                    // box after the check box.
                    this._chb.Visible = this._showCheckBox;
                    SetTexboxRectangle();
                }
            }
        }
        /// <summary>
        /// Opis właściwości. 
        /// </summary>
        [System.ComponentModel.Category("CatAppearance")]
        [System.ComponentModel.Description("NumericUpDownValueDescr")]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.DefaultValue(null)]
        new public decimal? Value
        {
            // Truncates toward zero to DecimalPlaces digits rather than rounding. With
            // DecimalPlaces 2 the step is 0.01, so 12.345 gives 12.345 - 0.005 = 12.34, and
            // -12.345 gives -12.34 because the remainder keeps the sign of the dividend. With
            // ShowCheckBox false, null is never returned.
            get { return (this._showCheckBox && !this._chb.Checked) ? (decimal?)null : base.Value - base.Value % (decimal)Math.Pow(0.1, base.DecimalPlaces); }
            set
            {
                if (value != null)
                {
                    // Widens the base range so that base.Value below is assigned within it. With
                    // _maximum 100, setting 250 raises base.Maximum to 250, and a later 50 lowers
                    // it back to 100.
                    if (value.Value > base.Maximum)
                        base.Maximum = value.Value;
                    else if (value.Value <= this._maximum && base.Maximum > this._maximum)
                        base.Maximum = this._maximum;

                    if (value.Value < base.Minimum)
                        base.Minimum = value.Value;
                    else if (value.Value >= this._minimum && base.Minimum < this._minimum)
                        base.Minimum = this._minimum;

                    // value_internal lets _chb_CheckedChanged act even when ReadOnly is set. If
                    // the box was unchecked, that handler re-enters this setter with base.Minimum,
                    // and base.Value is then overwritten below, so the caller's value still ends
                    // up as the final one.
                    this.value_internal = true;
                    this._chb.Checked = true;
                    this.value_internal = false;
                    this._txt.ReadOnly = false;

                    base.Value = value.Value;
                    // Reformats at once, so the text shows the truncated value in N or F form.
                    UpdateEditText();
                }
                else
                {
                    // Null path: the box is unchecked without the handler treating it as a user
                    // click, and the text box is emptied and locked until a number is set again.
                    this.value_internal = true;
                    this._chb.Checked = false;
                    this.value_internal = false;
                    this._txt.ReadOnly = true;
                    this.Text = "";
                }
            }
        }
        /// <summary>
        /// Definicja metody <see cref="NumericUpDownNullable.OnPreviewKeyDown"/>
        /// </summary>
        /// <param name="e"> Instancja obiektu PreviewKeyDownEventArgs z System.Windows.Forms </param>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            //całe liczby
            if (!(char.IsDigit((char)e.KeyCode)) || this.Text.Length <= this.Maximum.ToString("N0").Length + (this.DecimalPlaces > 0 ? this.DecimalPlaces + 1 : 0))
                base.OnPreviewKeyDown(e);
        }
        /// <summary>
        /// Definicja metody <see cref="NumericUpDownNullable.OnTextBoxKeyPress"/>
        /// </summary>
        /// <param name="source"> Obiekt źródłowy </param>
        /// <param name="e"> Instancja obiektu KeyPressEventArgs z System.Windows.Forms </param>
        protected override void OnTextBoxKeyPress(object source, KeyPressEventArgs e)
        {
            TextBox senderTextBox = source as TextBox;
            if (senderTextBox != null)
            {
                // Only the first character of the current culture's decimal separator is compared.
                // A separator key is dropped when DecimalPlaces is 0 or when the text already
                // contains one.
                if (e.KeyChar == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0])
                    if (this.DecimalPlaces == 0 || senderTextBox.Text.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) >= 0)
                    {
                        e.Handled = true;
                        return;
                    }

                // Drops a digit typed past the allowed fraction. For "12.34" with DecimalPlaces 2,
                // the separator index is 2 and a caret at 5 gives 5-2-1 = 2 ≥ 2, so the digit is
                // dropped; a caret in the integer part gives a negative result, and the digit is
                // accepted.
                if (char.IsDigit(e.KeyChar) && this.DecimalPlaces > 0)
                {
                    Int32 index = senderTextBox.Text.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    if (index >= 0)
                        if (senderTextBox.SelectionStart - index - 1 >= this.DecimalPlaces)
                        {
                            e.Handled = true;
                            return;
                        }
                }
            }

            // Accepted keys and any source that is not a TextBox reach the base handler.
            base.OnTextBoxKeyPress(source, e);
        }
        /// <summary>
        /// Definicja metody <see cref="NumericUpDownNullable.OnTextBoxTextChanged"/>
        /// </summary>
        /// <param name="source"> Obiekt źródłowy </param>
        /// <param name="e"> Instancja obiektu EventArgs z System.Windows.Forms </param>
        protected override void OnTextBoxTextChanged(object source, EventArgs e)
        {
            TextBox senderTextBox = source as TextBox;
            if (senderTextBox != null)
                if (this.DecimalPlaces > 0)
                {
                    Int32 index = senderTextBox.Text.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    // Catches extra decimals that arrive by paste or by assignment. For "1.2345"
                    // with DecimalPlaces 2: index 1, and 6-2-1 = 3 > 1, so the text is cut to its
                    // first 1+1+2 = 4 characters, giving "1.23".
                    if (index >= 0)
                        if (senderTextBox.Text.Length - this.DecimalPlaces - 1 > index)
                        {
                            Int32 start = senderTextBox.SelectionStart;
                            senderTextBox.Text = senderTextBox.Text.Substring(0, index + 1 + this.DecimalPlaces);
                            // Assigning Text raises this handler again, but the shortened text
                            // fails the length test, so there is no further cut. The caret is put
                            // back where it was.
                            senderTextBox.SelectionStart = start;
                        }
                }

            base.OnTextBoxTextChanged(source, e);
        }
        /// <summary>
        /// Definicja metody <see cref="NumericUpDownNullable.UpdateEditText"/>
        /// </summary>
        protected override void UpdateEditText()
        {
            // "N" adds group separators and "F" does not; for 1234.5 with DecimalPlaces 2 in an
            // en-US culture these give "1,234.50" and "1234.50". A null Value shows an empty text.
            if (this.Value != null)
                if (this.ThousandsSeparator)
                    this.Text = this.Value.Value.ToString("N" + this.DecimalPlaces);
                else
                    this.Text = this.Value.Value.ToString("F" + this.DecimalPlaces);
            else
                this.Text = "";
        }
        
        /// <summary>
        /// These constructor arguments make decimal.MinValue, which matches the DefaultValue
        /// attribute; with this default, the required color appears only when Value equals that
        /// minimum.
        /// </summary>
        private decimal _WymaganyValue = new decimal(-1, -1, -1, true, (Byte)0);
        /// <summary>
        /// Kontrolka NumericUpDownNullable WymaganyValue
        /// </summary>
        [System.ComponentModel.Category("CatAppearance")]
        [System.ComponentModel.Description("Wartość opisana jako pole niewypałnione")]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.DefaultValue(typeof(decimal), "-79228162514264337593543950335")]
        public decimal WymaganyValue
        {
            get { return this._WymaganyValue; }
            set
            {
                this._WymaganyValue = value;
                // Unlike the other setters there is no equality check, so every assignment
                // recomputes the background.
                OnBackColorChanged(EventArgs.Empty);
            }
        }
        
        /// <summary>
        /// Used only when the control is editable, enabled, has no focus inside it and Value equals
        /// WymaganyValue.
        /// </summary>
        private Color _WymaganyColor = Color.Linen;
        /// <summary>
        /// Metoda opisująca zgodność WymaganyColor
        /// </summary>
        [System.ComponentModel.Category("CatAppearance")]
        [System.Runtime.InteropServices.DispId(-501)]
        [System.ComponentModel.Description("Color tła składnika")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Linen")]
        public Color WymaganyColor
        {
            get { return this._WymaganyColor; }
            set
            {
                if (this._WymaganyColor != value)
                {
                    this._WymaganyColor = value;
                    OnBackColorChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The normal-state color. This property hides the base BackColor, so base.BackColor holds
        /// the color actually painted, as chosen by OnBackColorChanged.
        /// </summary>
        private Color _backColor = SystemColors.Window;
        /// <summary>
        /// Metoda opisująca zgodność BackColor
        /// </summary>
        [System.ComponentModel.Category("CatAppearance")]
        [System.Runtime.InteropServices.DispId(-501)]
        [System.ComponentModel.Description("Color tła składnika")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Window")]
        public new System.Drawing.Color BackColor
        {
            get { return this._backColor; }
            set
            {
                if (this._backColor != value)
                {
                    this._backColor = value;
                    OnBackColorChanged(EventArgs.Empty);
                }
            }
        }

        private Color _FocusedColor = Color.FromArgb(255, 255, 128);
        [System.ComponentModel.Category("CatAppearance")]
        [System.Runtime.InteropServices.DispId(-501)]
        [System.ComponentModel.Description("Color tła gry ma FOCUS")]
        [System.ComponentModel.DefaultValue(typeof(Color), "255, 255, 128")]
        public Color KolorFocesed
        {
            get { return this._FocusedColor; }
            set
            {
                if (this._FocusedColor != value)
                {
                    this._FocusedColor = value;
                    OnBackColorChanged(EventArgs.Empty);
                }
            }
        }

        /// <exclude/>
        [System.ComponentModel.Category("CatBehavior")]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("TextBoxReadOnlyDescr")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        new public bool ReadOnly
        {
            get { return base.ReadOnly; }
            set
            {
                if (base.ReadOnly != value)
                {
                    base.ReadOnly = value;
                    // Disabling the check box keeps the user from toggling between null and a
                    // number while the control is read-only.
                    this._chb.Enabled = !base.ReadOnly;
                    OnBackColorChanged(EventArgs.Empty);
                }
            }
        }

        /// <exclude/>
        protected void OnBackColorChanged(EventArgs e)
        {
            // Priority: read-only or disabled gives Control; focus anywhere inside (ContainsFocus
            // includes the child text box and check box) gives the focused color; a Value equal to
            // WymaganyValue gives the required color; anything else gives the own back color. A
            // null Value never equals WymaganyValue under the lifted comparison. Because this
            // method hides rather than overrides, calls made from the base class do not reach it.
            base.OnBackColorChanged(e);
            if (base.ReadOnly || !base.Enabled)
                base.BackColor = SystemColors.Control;
            else
                if (base.ContainsFocus)
                    base.BackColor = this._FocusedColor;
                else 
                    if (this.Value == this.WymaganyValue) 
                        base.BackColor = this._WymaganyColor;
                    else
                        base.BackColor = this._backColor;
        }
        
        /// <summary>
        /// Cleared while SetTexboxRectangle resizes the text box, so that the resize event this
        /// raises does not run the base layout and undo the placement.
        /// </summary>
        private Boolean resize_internal = true;
        /// <summary>
        /// Set only around the Value setter's own changes to the check box, so that
        /// _chb_CheckedChanged can tell them from user clicks.
        /// </summary>
        private Boolean value_internal = false;

        /// <summary>
        /// Metoda opisująca zgodność NumericUpDownNullable
        /// </summary>
        public NumericUpDownNullable()
        {
            // Goes through the property setter, so the background is computed once during
            // construction.
            this.WymaganyValue = new decimal(-1, -1, -1, true, (Byte)0);

            this._chb.Text = "";
            this._chb.AutoSize = false;
            this._chb.Location = new System.Drawing.Point(1, 1);
            this._chb.Width = 18;
            this._chb.CheckAlign = ContentAlignment.MiddleRight;
            this._chb.CheckedChanged += new EventHandler(_chb_CheckedChanged);
            base.Controls.Add(this._chb);
            // Sizes the check box to the control height minus 2 before any resize has happened.
            OnSizeChanged(EventArgs.Empty);
        }
        /// <param name="sender">Pobiera instancję obiektu do włączenia do kontroli</param>
        /// <param name="e"> Reprezentuje bazową klasę argumentów zdarzeń dla <see cref="NumericUpDownNullable._chb_CheckedChanged"/>.</param>
        private void _chb_CheckedChanged(object sender, EventArgs e)
        {
            // Acts on user clicks only when the control is not read-only. Checking sets Value to
            // base.Minimum and unchecking sets it to null; both paths go through the Value setter.
            if (!this.ReadOnly || this.value_internal)
            {
                if (this._chb.Checked)
                    this.Value = base.Minimum;
                else
                    this.Value = null;

                // Re-layout is needed because the text box width depends on whether Value is null.
                SetTexboxRectangle();
            }
            else
            {
                // Detaching the handler first lets the click be reverted without this handler
                // running again on the reverting change.
                this._chb.CheckedChanged -= new EventHandler(_chb_CheckedChanged);
                this._chb.Checked = !this._chb.Checked;
                this._chb.CheckedChanged += new EventHandler(_chb_CheckedChanged);
            }
        }
        /// <exclude/>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this._chb.Size = new Size(18, Height - 2);
        }
        /// <exclude/>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Repaints the check box after the base paint so that it stays drawn over the
            // control's surface.
            this._chb.Invalidate();
        }

        /// <exclude/>
        protected override void OnTextBoxResize(object source, EventArgs e)
        {
            if (this.resize_internal) base.OnTextBoxResize(source, e);

            // The inner text box is known only from this event's source; until it arrives,
            // SetTexboxRectangle does nothing.
            if (source is TextBox) 
                this._txt = source as TextBox;
            SetTexboxRectangle();
        }

        TextBox _txt;
        private void SetTexboxRectangle()
        {
            if (this._txt != null)
                if (this._showCheckBox)
                {
                    this.resize_internal = false;
                    // For a control 120 wide: 120-18-18 = 84 when Value is set and 120-18-3 = 99
                    // when it is null. The text box starts at _chb.Right, which is 1+18 = 19.
                    this._txt.Width = this.Width - this._chb.Width - (this.Value != null ? 18 : 3);
                    this._txt.Left = this._chb.Right;
                    this._txt.BringToFront();
                    this.resize_internal = true;
                }
                else 
                    base.OnTextBoxResize(this._txt, EventArgs.Empty);
        }
        /// <exclude/>
        protected override void OnEnter(EventArgs e) { base.OnEnter(e); OnBackColorChanged(e); this.Select(0, this.Text.Length); }
        /// <exclude/>
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); OnBackColorChanged(e); }
        /// <exclude/>
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); OnBackColorChanged(e); }
        /// <exclude/>
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); OnBackColorChanged(e); }
        /// <exclude/>
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); OnBackColorChanged(e); }
        /// <exclude/>
        protected override void OnValueChanged(EventArgs e) { OnBackColorChanged(e); base.OnValueChanged(e); }
    }
}
