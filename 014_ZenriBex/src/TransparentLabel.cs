/*
 * Draws a label's text without painting any background, so whatever lies behind shows through. It
 * sets the transparent extended window style and leaves OnPaintBackground empty. Text is drawn
 * through CreateGraphics on OnPaint and again after each paint message. The position comes from
 * measuring the string against TextAlign and RightToLeft. Changing Text, Font, RightToLeft or
 * TextAlign recreates the window handle, which repaints the text in its new place.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenriBex
{
    public class TransparentLabel : Control
    {
        private ContentAlignment textAlign = ContentAlignment.TopLeft;

        public TransparentLabel()
        {
            // The control is skipped when the user tabs between controls.
            TabStop = false;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCP = base.CreateParams;
                myCP.ExStyle |= 0x00000020; //WS_EX_TRANSPARENT 
                return myCP;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //Dont paint background
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            DrawText();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // Draws once more after the base handler has processed the paint message.
            if (m.Msg == 0x000F) //WM_PAINT 
            {
                DrawText();
            }
        }

        void DrawText()
        {
            using (Graphics g = this.CreateGraphics())
            {
                using (SolidBrush foreBrush = new SolidBrush(this.ForeColor))
                {
                    SizeF sizef = g.MeasureString(this.Text, this.Font);

                    float vAlign = 0;
                    switch (this.textAlign)
                    {
                        case ContentAlignment.MiddleLeft:
                        case ContentAlignment.MiddleCenter:
                        case ContentAlignment.MiddleRight:
                            // Centring a 14-pixel-high text in a 30-pixel control gives a top of
                            // (30 − 14) / 2 = 8.
                            vAlign = (this.Height - sizef.Height) / 2;
                            break;
                        case ContentAlignment.BottomLeft:
                        case ContentAlignment.BottomCenter:
                        case ContentAlignment.BottomRight:
                            vAlign = this.Height - sizef.Height;
                            break;
                    }

                    // For Width 100 and text width 40, centre gives 30 and right gives 60, while
                    // left uses −1. With RightToLeft on, left and right alignments swap.
                    float hAlign = -1;
                    switch (this.textAlign)
                    {
                        case ContentAlignment.TopLeft:
                        case ContentAlignment.MiddleLeft:
                        case ContentAlignment.BottomLeft:
                            if (this.RightToLeft == RightToLeft.Yes) hAlign = this.Width - sizef.Width;
                            else                                     hAlign = -1;
                            break;
                        case ContentAlignment.TopCenter:
                        case ContentAlignment.MiddleCenter:
                        case ContentAlignment.BottomCenter:
                            hAlign = (this.Width - sizef.Width) / 2;
                            break;
                        case ContentAlignment.TopRight:
                        case ContentAlignment.MiddleRight:
                        case ContentAlignment.BottomRight:
                            if (this.RightToLeft == RightToLeft.Yes) hAlign = -1;
                            else                                     hAlign = this.Width - sizef.Width;
                            break;
                    }

                    g.DrawString(this.Text, this.Font, foreBrush, hAlign, vAlign);
                }
            }
        }

        // setting these will cause recalc of text position 
        public override string Text
        {
            get { return base.Text; }
            // Recreating the handle forces a full repaint, so the new text is measured and placed
            // again.
            set { base.Text = value; this.RecreateHandle(); }
        }

        public override RightToLeft RightToLeft
        {
            get { return base.RightToLeft; }
            set { base.RightToLeft = value; this.RecreateHandle(); }
        }

        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; this.RecreateHandle(); }
        }

        public ContentAlignment TextAlign
        {
            get { return this.textAlign; }
            set { this.textAlign = value; this.RecreateHandle(); }
        }
    }
}
