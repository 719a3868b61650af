/*
 * Extends a text box so its displayed background follows its state. It uses the system control
 * colour when read-only or disabled, a shared highlight while it holds focus, and a required-field
 * colour while Wymagany is set and the text is empty; otherwise it uses the colour assigned
 * through BackColor. Every setter and state event reruns the same colour choice, which writes the
 * result to the inherited BackColor. After paint, focus and print messages it also draws EmptyText
 * in gray italics over the client area when the box is empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SytaVo.Controls
{
    public class GlassTextBox : TextBox
    {
        bool _wymagany;
        [Category("CatAppearance")]
        [Description("Określa czy wymagane jest wypełnienie pola")]
        [DefaultValue(false)]
        public bool Wymagany
        {
            get { return _wymagany; }
            set
            {
                // Recolours only on a real change, so the required colour appears or disappears at
                // once.
                if (_wymagany != value)
                {
                    _wymagany = value;
                    OnBackColorChanged(EventArgs.Empty);
                }
            }
        }

        Color _WymaganyColor = Color.Linen;
        [Category("CatAppearance"), DispId(-501), Description("Color tła składnika"), DefaultValue(typeof(Color), "Linen")]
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

        /// <summary>
        /// Holds the chosen colour apart from base.BackColor, which holds the displayed one; the
        /// getter returns the chosen colour even while another is shown.
        /// </summary>
        Color _backColor = SystemColors.Window;
        [Category("CatAppearance"), DispId(-501), Description("Color tła składnika"), DefaultValue(typeof(Color), "Window")]
        public new Color BackColor
        {
            get { return _backColor; }
            set
            {
                if (_backColor != value)
                {
                    _backColor = value;
                    OnBackColorChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Hides rather than overrides the inherited handler, so assigning base.BackColor below
        /// raises only the inherited version and does not call this method again.
        /// </summary>
        protected void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);

            // Checks run in priority order: a focused, required, empty field shows KolorFocesed
            // rather than WymaganyColor because the focus test comes first.
            if (ReadOnly || !Enabled)
            {
                base.BackColor = SystemColors.Control;
            }
            else if (this.ContainsFocus)
            {
                base.BackColor = GlassTextBox.KolorFocesed;
            }
            else if (_wymagany && string.IsNullOrEmpty(base.Text))
            {
                base.BackColor = _WymaganyColor;
            }
            else
            {
                base.BackColor = _backColor;
            }
        }

        string _emptyText = "";
        [Category("CatAppearance"), Description("Tekst w polu jeśli nie został wprowadzony"), DefaultValue(typeof(string), "")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string EmptyText
        {
            get { return _emptyText; }
            set { _emptyText = value; }
        }

        /// <summary>
        /// Static, so one assignment changes the focus colour of every instance the next time each
        /// one recolours.
        /// </summary>
        public static Color KolorFocesed = Color.FromArgb(0xff, 0xff, 128);

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == 15 // Windows Message WM_PAINT
                || m.Msg == 0x7 // Windows Message WM_SETFOCUS
                || m.Msg == 0x8 // Windows Message WM_KILLFOCUS
                || m.Msg == 0x2B // Windows Message WM_DRAWITEM
                || m.Msg == 0x317 // Windows Message WM_PRINT
                || m.Msg == 0x318 // Windows Message WM_PRINTCLIENT
                )
            {
                // Drawing happens only after the base has handled the message, so the overlay
                // lands on top; with no placeholder, or with any text present, nothing is drawn.
                if (string.IsNullOrEmpty(_emptyText) || !string.IsNullOrEmpty(this.Text))
                    return;

                using (Graphics textBoxGraphics = CreateGraphics())
                {
                    using (SolidBrush brush = new SolidBrush(base.BackColor))
                    {
                        textBoxGraphics.FillRectangle(brush, ClientRectangle);
                    }

                    using (Font italicFont = new Font(Font, FontStyle.Italic))
                    {
                        TextRenderer.DrawText(textBoxGraphics, _emptyText, italicFont, ClientRectangle, SystemColors.GrayText, (TextFormatFlags)TextAlign);
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            OnBackColorChanged(e);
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
        protected override void OnReadOnlyChanged(EventArgs e)
        {
            base.OnReadOnlyChanged(e);
            OnBackColorChanged(e);
        }
        /// <summary>
        /// Reruns the colour choice on text changes, so the required colour clears when the first
        /// character is typed and returns when the field is emptied.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            OnBackColorChanged(e);
        }
    }
}
