/*
 * A numeric up-down whose Maximum and Minimum act as soft limits: assigning a Value outside them
 * widens the base range to accept it, and assigning one back inside restores the stored limits.
 * Key handling and text-change handling keep the decimal separator and the number of fraction
 * digits within DecimalPlaces. The displayed background is worked out in one place from read-only
 * and enabled state, focus, and whether Value equals WymaganyValue. The color properties, ReadOnly
 * and the focus, enabled and value events all call that method.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenriBex;
using System.Globalization;
using System.Runtime.InteropServices;

namespace SytaVo.Controls
{
    public class NumericUpDownWithoutLimit : RalberiaNumUpDown
  {
    /// <summary>
    /// The stored limit; base.Maximum can be temporarily larger than this after a Value assignment.
    /// </summary>
    private decimal _maximum = new decimal(100);
    private decimal _minimum;
    /// <summary>
    /// All 96 magnitude bits set, negative sign and scale 0 give decimal.MinValue,
    /// -79228162514264337593543950335, matching the DefaultValue on WymaganyValue.
    /// </summary>
    private decimal _WymaganyValue = new decimal(-1, -1, -1, true, 0);
    private Color _WymaganyColor = Color.Linen;
    private Color _backColor = SystemColors.Window;
    private Color _FocusedColor=Color.FromArgb(255, 255, 128);

    [Description("NumericUpDownIncrementDescr")]
    [Category("CatData")] 
    public new decimal Increment
    {
        get { return base.Increment; }
        set
        {
            base.Increment = value;
        }
    }
    private bool ShouldSerializeIncrement()
    {
        // Serializes Increment only when it differs from one unit of the last decimal place, for
        // example 0.01 when DecimalPlaces is 2.
        return (this.Increment != (decimal)(1 * Math.Pow(10, -this.DecimalPlaces)));
    }
    [Category("CatData")]
    [DefaultValue(0)]
    [Description("NumericUpDownDecimalPlacesDescr")]
    public new int DecimalPlaces
    {
        get { return base.DecimalPlaces; }
        set
        {
            base.DecimalPlaces = value;
            // Any custom Increment is overwritten here, so set Increment after DecimalPlaces.
            this.Increment = (decimal)(1 * Math.Pow(10, -this.DecimalPlaces));
        }
    }
    [Description("NumericUpDownMaximumDescr")]
    [Category("CatData")]
    [RefreshProperties(RefreshProperties.All)]
    [DefaultValue(typeof(decimal), "100")]
    public decimal Maximum
    {
        get { return _maximum; }
        set
        {
            _maximum = value;
            base.Maximum = _maximum;
        }
    }
    [Description("NumericUpDownMinimumDescr")]
    [Category("CatData")]
    [RefreshProperties(RefreshProperties.All)]
    [DefaultValue(typeof(decimal), "0")]
    public decimal Minimum
    {
        get { return _minimum; }
        set
        {
            _minimum = value;
            base.Minimum = _minimum;
        }
    }
    [DefaultValue(true)]
    [Localizable(true)]
    [Category("CatData")]
    [Description("NumericUpDownThousandsSeparatorDescr")]
    public new bool ThousandsSeparator
    {
        get { return base.ThousandsSeparator; }
        set
        {
            base.ThousandsSeparator = value;
        }
    }
    [Description("NumericUpDownValueDescr")]
    [Bindable(true)]
    [Category("CatAppearance")] 
    public new decimal Value
    {
        // Drops digits beyond DecimalPlaces toward zero: with DecimalPlaces 2 and base value
        // 3.14159, the remainder 0.00159 is subtracted to give 3.14, and -3.14159 gives -3.14
        // because the remainder keeps the dividend's sign.
        get { return base.Value - (base.Value % (decimal) Math.Pow(0.1, DecimalPlaces)); }
        set
        {
            // The base range is adjusted before base.Value is assigned so the base accepts the
            // value. With Maximum 100, setting 150 raises base.Maximum to 150; setting 50 later
            // lowers it back to 100.
            if (value > base.Maximum)
            {
                base.Maximum = value;
            }
            else
            {
                if (value <= _maximum && base.Maximum > _maximum)
                {
                    base.Maximum = _maximum;
                }
            }
            if (value < base.Minimum)
            {
                base.Minimum = value;
            }
            else
            {
                if (value >= _minimum && base.Minimum < _minimum)
                {
                    base.Minimum = _minimum;
                }
            }
            base.Value = value;
        }
    }
    protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
    {
        // When a top-row digit key arrives and the text is already longer than Maximum formatted
        // with group separators plus separator and fraction digits, the base handler is not
        // called. With Maximum 100 and DecimalPlaces 2 the threshold is 3 + 3 = 6 characters.
        // Numeric-keypad key codes do not convert to digit characters here.
        if (Char.IsDigit((char)e.KeyCode) && Text.Length > (Maximum.ToString("N0").Length + (this.DecimalPlaces > 0 ? this.DecimalPlaces + 1 : 0)))
        {
            return;
        }
        base.OnPreviewKeyDown(e);
    }
    protected override void OnTextBoxKeyPress(object source, KeyPressEventArgs e)
    {
        TextBox textBox = source as TextBox;
        if (textBox != null)
        {
            // Only the first character of the culture's decimal separator is compared.
            if (e.KeyChar == NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0])
            {
                // A separator is refused when there are no decimal places or one is already in the
                // text.
                e.Handled = ((DecimalPlaces == 0) || (textBox.Text.IndexOf(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator) >= 0));
                if (e.Handled)
                    return;
            }
            if ((char.IsDigit(e.KeyChar)) && (DecimalPlaces > 0))
            {
                int separatorIndex = textBox.Text.IndexOf(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                // A digit is refused when the caret already sits DecimalPlaces or more positions
                // past the separator. For "12.34" with DecimalPlaces 2 and the caret at 5, 5 - 2 -
                // 1 = 2 refuses it; with the caret at 1 the result is negative, so integer digits
                // stay allowed.
                e.Handled = (separatorIndex >= 0) && ((textBox.SelectionStart - separatorIndex - 1) >= DecimalPlaces);
                if (e.Handled)
                    return;
            }
        }
        base.OnTextBoxKeyPress(source, e);
    }
    protected override void OnTextBoxTextChanged(object source, EventArgs e)
    {
      TextBox textBox = source as TextBox;
      if (textBox != null)
      {
        if (DecimalPlaces > 0)
        {
          int separatorIndex = textBox.Text.IndexOf(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
          if (separatorIndex >= 0)
          {
            // Truncates extra fraction digits: "1.2345" with DecimalPlaces 2 gives 6 - 2 - 1 = 3 >
            // 1, so the text becomes "1.23". Assigning Text raises this handler again, but then
            // the condition is false, so it stops. The caret is saved and restored because
            // replacing Text resets it.
            if (textBox.Text.Length - DecimalPlaces - 1 > separatorIndex)
            {
              int selectionStart = textBox.SelectionStart;
              textBox.Text = textBox.Text.Substring(0, separatorIndex + 1 + DecimalPlaces);
              textBox.SelectionStart = selectionStart;
              
            }
            
          }
        }
      }
      base.OnTextBoxTextChanged(source, e);
    }
    protected override void UpdateEditText()
    {
        // Formats the truncated Value: "N" adds group separators, "F" does not.
        if (ThousandsSeparator)
            Text = Value.ToString("N" + DecimalPlaces.ToString());
        else
            Text = Value.ToString("F" + DecimalPlaces.ToString());
    }

    [Bindable(true)]
    [Category("CatAppearance")]
    [Description("Wartość opisana jako pole niewypałnione")]
    [DefaultValue(typeof(decimal), "-79228162514264337593543950335")]
    public decimal WymaganyValue
    {
        get { return _WymaganyValue; }
        // Recolors on every assignment, even when the value is unchanged.
        set { _WymaganyValue = value; OnBackColorChanged(EventArgs.Empty); }
    }
    [Category("CatAppearance")]
    [DispId(-501), DefaultValue(typeof(Color), "Linen"), Description("Color tła składnika")]
    public Color WymaganyColor
    {
        get { return _WymaganyColor; }
        set 
        {
            if (_WymaganyColor != value)
            {
                _WymaganyColor = value;
                OnBackColorChanged(EventArgs.Empty);
            }
        }
    }
    [Category("CatAppearance"), Description("Color tła składnika"), DispId(-501), DefaultValue(typeof(Color), "Window")]
    public new Color BackColor
    {
        get
        {
            return _backColor;
        }
        set
        {
            if (_backColor != value)
            {
                _backColor = value;
                OnBackColorChanged(EventArgs.Empty);
            }
        }
    }
    [Category("CatAppearance"), Description("Color tła gry ma FOCUS"), DispId(-501), DefaultValue(typeof(Color), "255, 255, 128")]
    public Color KolorFocesed
    {
        get { return _FocusedColor; }
        set
        {
            if (_FocusedColor != value)
            {
                _FocusedColor = value;
                OnBackColorChanged(EventArgs.Empty);
            }
        }
    }
    [Category("CatBehavior")]
    [DefaultValue(false)]
    [Description("TextBoxReadOnlyDescr")]
    [RefreshProperties(RefreshProperties.Repaint)]
    public new bool ReadOnly
    {
        get
        {
            return base.ReadOnly;
        }
        set
        {
            if (base.ReadOnly != value)
            {
                base.ReadOnly = value;

                OnBackColorChanged(EventArgs.Empty);
            }
        }
    }
    /// <summary>
    /// Picks the color by priority: read-only or disabled, then focused, then Value equal to
    /// WymaganyValue, then the normal BackColor. This method hides the base method rather than
    /// overriding it, so assigning base.BackColor here does not call it again.
    /// </summary>
    protected void OnBackColorChanged(EventArgs e)
    {
      base.OnBackColorChanged(e);
      if (ReadOnly || !this.Enabled)
      {
        base.BackColor = SystemColors.Control ;
        return;
      }
      // ContainsFocus is also true when the inner text box holds focus.
      if (ContainsFocus)
      {
          base.BackColor = _FocusedColor;
          return;
      }
      // Compares the truncated Value; with the default decimal.MinValue this matches only when
      // Value is exactly that.
      if (Value == WymaganyValue)
          base.BackColor = _WymaganyColor;
      else
          base.BackColor = _backColor;
    }
    public NumericUpDownWithoutLimit()
    {
      // Sets the defaults through the properties, so each one triggers a color recalculation, and
      // Increment starts at one unit of the last decimal place.
      WymaganyValue = new decimal(-1, -1, -1, true, 0);
      ThousandsSeparator = true;
      this.Increment = (decimal)(1 * Math.Pow(10, -this.DecimalPlaces));
    }
    protected override void OnEnter(System.EventArgs e)
    {
      base.OnEnter(e);
      OnBackColorChanged(e);
      // Selecting all the text on entry lets typing replace the whole value.
      Select(0, Text.Length);
    }
    protected override void OnLeave(EventArgs e)
    {
      base.OnLeave(e);
      OnBackColorChanged(e);
    }
    protected override void OnGotFocus(EventArgs e)
    {
      base.OnGotFocus(e);
      OnBackColorChanged(e);
    }
    protected override void OnLostFocus(EventArgs e)
    {
      base.OnLostFocus(e);
      OnBackColorChanged(e);
    }
    protected override void OnEnabledChanged(EventArgs e)
    {
      base.OnEnabledChanged(e);
      OnBackColorChanged(e);
    }
    protected override void OnValueChanged(EventArgs e)
    {
      // Recoloring before the base raises ValueChanged means handlers already see the updated
      // background.
      OnBackColorChanged(e);
      base.OnValueChanged(e);
    }
  }
}
