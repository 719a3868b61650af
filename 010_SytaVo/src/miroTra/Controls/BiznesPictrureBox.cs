/*
 * Paints a placeholder text centred over the picture box while it has no image. The text, its
 * colour and its font are designer-editable properties. The paint override draws the text after
 * the normal picture box painting, so it appears on top of the background.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace miroTra.Controls
{
    public class BiznesPictrureBox : PictureBox
    {
        private bool _readOnly;
        private Font _backgroundFont;

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                _readOnly = value;
            }
        }


        /// <summary>
        /// The multiline editor lets the designer enter line breaks in the placeholder text.
        /// </summary>
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue((string)null)]
        public string BackgroundText { get; set; }

        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue(typeof(Color), "100, 100, 100")]
        public Color BackgroundTextColor { get; set; }

        [RefreshProperties(RefreshProperties.Repaint)]
        [AmbientValue((string)null)]
        public Font BackgroundFont
        {
            get { return _backgroundFont; }
            set
            {
                // Assigning null stores the control's default font instead of null, so a font
                // exists for drawing once the property has been set.
                if (value == null)
                {
                    _backgroundFont = DefaultFont;
                    return;
                }
                _backgroundFont = value;
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            // Text appears only while no image is assigned and the text is non-empty, so setting
            // Image hides it.
            if (Image == null && !string.IsNullOrEmpty(BackgroundText))
            {
                using (SolidBrush b = new SolidBrush(BackgroundTextColor))
                {
                    // WordBreak wraps long text within the client rectangle, centred in both
                    // directions.
                    TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
                    TextRenderer.MeasureText(pe.Graphics, BackgroundText, BackgroundFont, Size, flags);
                    // Color.Empty as the back colour leaves the background already painted by the
                    // base call untouched.
                    TextRenderer.DrawText(pe.Graphics, BackgroundText, BackgroundFont,
                      ClientRectangle, BackgroundTextColor, Color.Empty, flags);
                }
            }
        }
    }
}
