/*
 * Draws a clickable menu line: an optional image at the left, then the text, with a highlight fill
 * and border painted only while the mouse is over it. The mouse enter and leave handlers set a
 * hover flag and invalidate the control, and OnPaint reads that flag to decide whether to paint
 * the fill and the border. Text is grey when the control is disabled and is cut with an ellipsis
 * when it does not fit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriBex
{
    /// <summary>
    /// Entry of a side menu group: a line of text that runs its Click handler.
    /// </summary>
    public class RalberiaMenuItemI : Control
    {
        /// <summary>
        /// True between mouse enter and mouse leave; OnPaint reads it to decide on the hover fill
        /// and border.
        /// </summary>
        private bool _hot;

        public RalberiaMenuItemI()
        {
            // User painting with double buffering avoids flicker, and ResizeRedraw repaints the
            // whole control whenever its size changes.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Cursor = Cursors.Hand;
        }

        [Category("Appearance")]
        public Color BackImageColor { get; set; }

        [Category("Appearance")]
        public Color InnerBorderColor { get; set; }

        [Category("Appearance"), DefaultValue((string)null)]
        public string TextDescription { get; set; }

        [Category("Appearance"), DefaultValue(null)]
        public Image Image
        {
            get { return _image; }
            set { _image = value; Invalidate(); }
        }
        private Image _image;

        protected override void OnMouseEnter(EventArgs e) { _hot = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { _hot = false; Invalidate(); base.OnMouseLeave(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // One pixel smaller than the control, so the border drawn by DrawRectangle stays
            // inside the client area.
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            // An empty colour means no fill, even while the mouse is over the item.
            if (_hot && !BackImageColor.IsEmpty)
                using (Brush b = new SolidBrush(BackImageColor))
                    e.Graphics.FillRectangle(b, r);
            // Text starts 4 pixels in, and an image pushes it further right by its width plus 4;
            // for example, a 16-pixel image puts the text at 24.
            int x = 4;
            if (_image != null)
            {
                // The image is drawn at its own size and centred vertically; an image taller than
                // the control gets a negative top and is clipped.
                e.Graphics.DrawImage(_image, x, (Height - _image.Height) / 2, _image.Width, _image.Height);
                x += _image.Width + 4;
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(x, 0, Width - x, Height),
                Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (_hot && !InnerBorderColor.IsEmpty)
                using (Pen p = new Pen(InnerBorderColor))
                    e.Graphics.DrawRectangle(p, r);
        }
    }
}
