/*
 * Menu group control that paints its own header and, when selected, stacks its child entries under
 * it and grows to fit them. A click toggles Selected, which rearranges the entries and tells a
 * parent RalberiaMenu so that it can fold the other groups. The child collection calls
 * ArrangeItems on each change. The header's height is kept apart from Height because ArrangeItems
 * grows the control; a flag marks the sizes it sets so they are not taken as the header's.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenriBex
{
    /// <summary>
    /// Group of the side menu: a header with image, title and description which, when clicked,
    /// drops down its RalberiaMenuItemI entries below it.
    /// </summary>
    public class RalberiaMenuItem : Control
    {
        private bool _selected;
        private int _headerHeight;
        private bool _arranging;

        public RalberiaMenuItem()
        {
            // User-painted, double-buffered and redrawn on every resize, since the header gradient
            // is stretched over the width.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            MenuItems = new RalberiaMenuItemCollection(this);
            ChildHeight = 23;
            ChildFont = Font;
            Cursor = Cursors.Hand;
            // The default height serves as the header height until a size is set from outside
            // while the group is folded.
            _headerHeight = Height;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RalberiaMenuItemCollection MenuItems { get; private set; }

        [Category("Appearance")]
        public Color BackImageColor { get; set; }

        [Category("Appearance")]
        public Color InnerBorderColor { get; set; }

        [Category("Appearance"), DefaultValue((string)null)]
        public string TextDescription { get; set; }

        [Category("Appearance")]
        public Image Image { get; set; }

        /// <summary>
        /// Font of the description line.
        /// </summary>
        [Category("Appearance")]
        public Font ChildFont { get; set; }

        [Category("Layout"), DefaultValue(23)]
        public int ChildHeight { get; set; }

        /// <summary>
        /// True while the group is dropped down.
        /// </summary>
        [DefaultValue(false)]
        public bool Selected
        {
            get { return _selected; }
            set
            {
                if (_selected == value)
                    return;
                _selected = value;
                // The parent callback may fold other groups. Their own Selected setters call back
                // with Selected false, which folds nothing more, so the chain ends there.
                ArrangeItems();
                if (Parent is RalberiaMenu)
                    ((RalberiaMenu)Parent).OnItemDropDown(this);
            }
        }

        /// <summary>
        /// Lays the entries out under the header and sizes the group to show them, or to show the
        /// header alone when folded.
        /// </summary>
        internal void ArrangeItems()
        {
            _arranging = true;
            try
            {
                // Example: header 40, two entries of height 23 with margins of 3. y goes 43, 69,
                // 72, 98, so the dropped-down group is 98 high. Folded, the entries are hidden and
                // Height goes back to 40.
                int y = _headerHeight;
                foreach (Control c in MenuItems)
                {
                    c.Visible = _selected;
                    if (!c.Visible)
                        continue;
                    y += c.Margin.Top;
                    // Each entry fills the width between its left and right margins and keeps its
                    // own height.
                    c.SetBounds(c.Margin.Left, y, Width - c.Margin.Left - c.Margin.Right, c.Height);
                    y += c.Height + c.Margin.Bottom;
                }
                Height = y;
            }
            finally
            {
                _arranging = false;
            }
            // Repaints the header, whose gradient start colour depends on Selected.
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Sizes set from outside while folded are the header's size.
            if (!_arranging && !_selected)
                _headerHeight = Height;
            base.OnSizeChanged(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // A click on the group's own surface toggles it; clicks on the entries go to the
            // entries.
            Selected = !Selected;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Header only: the area below belongs to the entries.
            Rectangle header = new Rectangle(0, 0, Width - 1, _headerHeight - 1);
            if (header.Width <= 0 || header.Height <= 0)
                return;
            // Dropped down, the gradient starts from the band colour (ControlDark when unset);
            // folded, it starts from ControlLightLight. Both fade to Control.
            Color band = BackImageColor.IsEmpty ? SystemColors.ControlDark : BackImageColor;
            using (Brush b = new LinearGradientBrush(header, _selected ? band : SystemColors.ControlLightLight,
                SystemColors.Control, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(b, header);
            int x = 4;
            if (Image != null)
            {
                // The image is centred vertically in the header at its own size; the text starts 4
                // pixels after it.
                e.Graphics.DrawImage(Image, x, (_headerHeight - Image.Height) / 2, Image.Width, Image.Height);
                x += Image.Width + 4;
            }
            // With a description, the title takes the top three fifths of the header, e.g. 40 * 3
            // / 5 = 24 pixels, and the description the remaining 16.
            int lineHeight = string.IsNullOrEmpty(TextDescription) ? _headerHeight : _headerHeight * 3 / 5;
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(x, 0, Width - x, lineHeight), ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (!string.IsNullOrEmpty(TextDescription))
                TextRenderer.DrawText(e.Graphics, TextDescription, ChildFont ?? Font,
                    new Rectangle(x, lineHeight, Width - x, _headerHeight - lineHeight), SystemColors.GrayText,
                    TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.EndEllipsis);
            if (!InnerBorderColor.IsEmpty)
                using (Pen p = new Pen(InnerBorderColor))
                    e.Graphics.DrawRectangle(p, header);
        }
    }
}
