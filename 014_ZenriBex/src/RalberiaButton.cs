using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriBex
{
    /// <summary>
    /// Button with a coloured band behind its image and an inner border.
    /// </summary>
    public class RalberiaButton : Button
    {
        [Category("Appearance"), DefaultValue(typeof(Color), "Empty")]
        public Color BackImageColor { get; set; }

        [Category("Appearance"), DefaultValue(typeof(Color), "Empty")]
        public Color InnerBorderColor { get; set; }

        [Category("Appearance"), DefaultValue((string)null)]
        public string TextDescription { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The band marks the image side of the button; the inner border sits one pixel in.
            if (!BackImageColor.IsEmpty && Image != null)
                using (Brush b = new SolidBrush(BackImageColor))
                    e.Graphics.FillRectangle(b, 2, 2, 4, Height - 4);
            if (!InnerBorderColor.IsEmpty)
                using (Pen p = new Pen(InnerBorderColor))
                    e.Graphics.DrawRectangle(p, 2, 2, Width - 5, Height - 5);
        }
    }
}
