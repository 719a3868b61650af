using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Controls.TouchedControls
{
    /// <summary>
    /// Touched panel buttona. Może być łatwo przemieszczony po formie (jak przeciąg i upuść) oraz posiada edytowalny napis w środku. 
    /// </summary>
    [DesignTimeVisible(false)]
    public class TouchedPanel : Label
    {
        /// <summary>
        /// Domyślny kolor każdego tego typu pola, 
        /// tło poza rozmiarem pola.
        /// </summary>
        public static Color DefaultColor
        {
            get
            {
                return TouchedPanel.defaultColor;
            }
        }

        /// <summary>
        /// Wartość wewnętrzna przycisku.
        /// </summary>
        public string Val
        {
            get
            {
                return val;
            }
            set
            {
                val = value;
            }
        } string val = "";

        /// <summary>
        /// Derived classes use this flag to turn arrow-key editing on. The base class never sets
        /// it.
        /// </summary>
        protected bool gr;

        private System.ComponentModel.IContainer components;

        private static Color defaultColor = Color.Azure;
        /// <summary>
        /// Domyślny obiekt danego typu.
        /// </summary>
        public System.Type typDanych;

        public TouchedPanel()
        {
            InitializeComponent();

            // Every new panel starts with the shared static color, Azure.
            this.BackColor = TouchedPanel.DefaultColor;
            this.KeyDown += new KeyEventHandler(Pole_KeyDown);
            // Both click styles are turned on so that the label-based control raises Click and
            // double-click events, which derived classes use to start editing.
            this.SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
        }

        /// <summary>
        /// Ustawia napis i nazwę.
        /// </summary>
        /// <param name="name">Nazwa i napis</param>
        public TouchedPanel(string name)
            : this()
        {
            // This constructor chains to the default one first, so the size and key handler are
            // already set before the text and name are assigned.
            this.Text = name;
            this.Name = name;
        }

        /// <summary>
        /// This is subscribed to KeyDown and always applies, whatever the edit flags, so arrow keys
        /// move and resize the panel even outside edit mode.
        /// </summary>
        void Pole_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift && e.KeyValue == 38)
            {//shift+góra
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

        protected override bool IsInputKey(Keys keyData)
        {
            // Without this, Windows Forms would use the arrow keys for focus navigation and
            // KeyDown would never see them. Plain and Shift arrows are compared, so arrows with
            // other modifiers fall back to the base rule.
            if ((int)(keyData & ~Keys.Shift) == (int)Keys.Up ||
                (int)(keyData & ~Keys.Shift) == (int)Keys.Down
                || (int)(keyData & ~Keys.Shift) == (int)Keys.Left
                || (int)(keyData & ~Keys.Shift) == (int)Keys.Right)
            {
                return true;
            }
            return base.IsInputKey(keyData);
        }
        /// <summary>
        /// Działania czynione podczas zwalniania zasobów.
        /// </summary>
        /// <param name="disposing">Standardowo.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.SuspendLayout();

            this.Name = "Pole";
            this.Size = new System.Drawing.Size(47, 56);
            this.ResumeLayout(false);
        }
    }
}
