/*
 * Draws an elliptical TouchedPanel whose caption lives in label1 and is edited in place. A
 * double-click lays a TextBox over the control, and losing focus or pressing Enter checks the new
 * text against sibling controls, then commits or restores it and disposes the box. While the
 * inherited gr flag is set, arrow keys move the control and Shift+arrow resizes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SytaVo.Controls.TouchedControls
{
    /// <summary>
    /// Touched panel buttona. Mo¿e byæ ³atwo przemieszczony po formie (jak przeci¹g i upuœæ) oraz posiada edytowalny napis w œrodku. 
    /// </summary>
    [DesignTimeVisible(false)]
    public class TouchedLabel : TouchedPanel
    {
        private System.ComponentModel.IContainer components;

        System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
        string przed_edycja = "";
        System.Windows.Forms.TextBox box1 = new System.Windows.Forms.TextBox();
        /// <summary>
        /// Konstruktor pustego pola.
        /// </summary>
        public TouchedLabel()
        {
            InitializeComponent();
            label1.Location = new Point(0, 0);
            // The base constructor has already applied the 47 by 56 size, so the label starts 42
            // wide and 51 high.
            label1.Height = this.Height - 5;
            label1.Width = this.Width - 5;
        }

        /// <summary>
        /// Kostruktor pola z nadan¹ nazw¹.
        /// </summary>
        /// <param name="name">Nazwa pierwotnego napisu w œrodku.</param>
        public TouchedLabel(string name)
            : base(name)
        {
            // base(name) has already assigned Text through the override below; field initializers
            // run before the base constructor, so label1 exists by then.
            label1.Location = new Point(0, 0);
            label1.Height = this.Height - 5;
            label1.Width = this.Width - 5;
        }

        /// <summary>
        /// Tryb realizuj¹cy graficzne przycinanie wszelkich elementów.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The region is rebuilt on every paint, so after a resize from the arrow keys the
            // ellipse follows the new client size; outside it nothing is drawn or hit by the
            // mouse.
            GraphicsPath gp = new GraphicsPath();
            gp.AddEllipse(0, 0, ClientSize.Width, ClientSize.Height);
            Region = new Region(gp);
        }

        /// <summary>
        /// Aktywowania trybu edycji napisu.
        /// </summary>
        /// <param name="e">Parametr standardowy zdarzenia.</param>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // Each commit or cancel disposes the box, so a fresh one is made for the next edit.
            if (box1.IsDisposed) { box1 = new System.Windows.Forms.TextBox(); }
            // Kept so that an empty or duplicate entry can bring back the old caption.
            przed_edycja = label1.Text;
            box1.Text = label1.Text;
            this.Controls.Add(box1);
            box1.Show();
            // Removing before adding keeps a single handler of each kind when the same box is
            // reused by a second double-click.
            box1.KeyPress -= new KeyPressEventHandler(box1_KeyPress);
            box1.KeyPress += new KeyPressEventHandler(box1_KeyPress);
            box1.LostFocus -= new EventHandler(box1_LostFocus);
            box1.LostFocus += new EventHandler(box1_LostFocus);

            box1.BringToFront();
            box1.Focus();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Base OnKeyDown is not called, so the Pole_KeyDown handler subscribed by TouchedPanel
            // does not run and arrows act only while gr is set. Shift cases are tested first, so
            // Shift+Up shrinks the control rather than moving it.
            if (gr)
            {
                if (e.Shift && e.KeyValue == 38)
                {//shift+góra
                    // Height never goes below 5: at 6 Shift+Up gives 5, and at 5 it stays.
                    if (this.Height > 5) { this.Height -= 1; }
                    return;
                }
                else if (e.Shift && e.KeyValue == 40)
                {//shift+dó³
                    this.Height += 1;
                    return;
                }
                else if (e.Shift && e.KeyValue == 39)
                {//shift+prawo
                    this.Width += 1;
                    return;
                }
                else if (e.Shift && e.KeyValue == 37)
                {//shift+lewo
                    if (this.Width > 5) { this.Width -= 1; }
                    return;
                }
                else if (e.KeyValue == 38)
                {//góra
                    // The top and left edges stop at 0, while moves down and to the right have no
                    // limit.
                    if (this.Location.Y > 0)
                    {
                        this.Location = new Point(this.Location.X, this.Location.Y - 1);
                    }
                    return;
                }
                else if (e.KeyValue == 40)
                {//dó³
                    this.Location = new Point(this.Location.X, this.Location.Y + 1);
                    return;

                }
                else if (e.KeyValue == 39)
                {//prawo
                    this.Location = new Point(this.Location.X + 1, this.Location.Y);
                    return;

                }
                if (e.KeyValue == 37)
                {//lewo
                    if (this.Location.X > 0)
                    {
                        this.Location = new Point(this.Location.X - 1, this.Location.Y);
                    }
                    return;

                }
            }

        }

        /// <summary>
        /// Reaguje na utracenie obsadzki przez pole.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {

            // Commits non-empty text when focus leaves the panel while the box is shown but not
            // focused; unlike box1_LostFocus it does no duplicate check.
            if (box1.Visible && !box1.Focused && !string.IsNullOrEmpty(box1.Text))
            {
                label1.Text = box1.Text;
                box1.Dispose();
                this.Show();
            }
        }

        void box1_LostFocus(object sender, EventArgs e)
        {
            // Compares the entry with the text of each sibling's first child control, skipping
            // this control. Every sibling must have at least one child, since Controls[0] on an
            // empty collection throws.
            foreach (Control k in this.Parent.Controls)
            {
                if (box1.Text == k.Controls[0].Text && k != this)
                {
                    MessageBox.Show(this.Parent, "Istnieje już szafka o takiej nazwie.", "Bląd", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    label1.Text = przed_edycja;
                    box1.Dispose();
                    this.Show();
                    return;
                }
            }

            // An empty entry is treated as a cancel and restores the saved caption.
            if (string.IsNullOrEmpty(box1.Text))
            {
                label1.Text = przed_edycja;
                box1.Dispose();
                this.Show();
                return;
            }


            label1.Text = box1.Text;
            box1.Dispose();
            this.Show();
        }
        /// <summary>
        /// Parametr specjalizuj¹cy.
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }
        /// <summary>
        /// Ustawia lub zwraca napis w œrodku pola.
        /// </summary>
        public override string Text
        {
            get
            {
                return label1.Text;
            }
            set
            {
                label1.Text = value;
            }
        }


        /// <summary>
        /// Blokuje magiczne znaki.
        /// </summary>
        /// <param name="sender">Standardowy parametr zdarzenia.</param>
        /// <param name="e">Standardowy parametr zdarzenia.</param>
        void box1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Unsubscribing first means the commit runs once, here, and disposing the focused
                // box does not call box1_LostFocus again.
                box1.LostFocus -= new EventHandler(box1_LostFocus);
                box1_LostFocus(sender, EventArgs.Empty);
                // Enter stores the accepted text in Val as well.
                Val = label1.Text;
                return;
            }

            // Only digits, control characters such as Backspace, and punctuation get through: '7'
            // and '-' pass, while 'A', space and '+' (a math symbol, not punctuation) are
            // swallowed.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && !Char.IsPunctuation(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Ziemia dla Dispose.
        /// </summary>
        /// <param name="disposing">Standardowy parametr.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
