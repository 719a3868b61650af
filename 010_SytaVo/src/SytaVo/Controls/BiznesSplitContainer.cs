/*
 * Draws a horizontal splitter as a back-color bar crossed by a dotted black line, and leaves
 * vertical splitters to the base painting.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SytaVo.Controls
{
    public class BiznesSplitContainer : SplitContainer
    {
        private static Pen _dashedPen = new Pen(Color.Black, 1.5f);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The pen is one static instance shared by every container, so its style is set again
            // on each paint.
            _dashedPen.DashStyle = DashStyle.Dot;

            if (Orientation == System.Windows.Forms.Orientation.Horizontal)
            {

                using (Brush bs = new SolidBrush(base.BackColor))
                {
                    e.Graphics.FillRectangle(bs, SplitterRectangle.X, SplitterDistance, SplitterRectangle.Width, SplitterWidth);
                }
                // The line runs through the splitter's middle, so a distance of 100 and a width of
                // 4 put it at y = 102.
                e.Graphics.DrawLine(_dashedPen, SplitterRectangle.X, SplitterDistance + SplitterWidth / 2, SplitterRectangle.Width, SplitterDistance + SplitterWidth / 2);
            }
        }
    }
}
