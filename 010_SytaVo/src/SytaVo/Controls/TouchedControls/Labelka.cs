using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Controls.TouchedControls
{
    /// <summary>
    /// Touched panel buttona. Mo¿e byæ ³atwo przemieszczony po formie (jak przeci¹g i upuœæ) oraz posiada edytowalny napis w œrodku. 
    /// </summary>
    [DesignTimeVisible(false)]
    public class Labelka : TouchedPanel
    {
        bool czy_tryb_edycji;
        long szafka_id;
        bool blokada;
        long sterownik_id;
        short port;
        short numer;
        long miejsce_id;
        private System.ComponentModel.IContainer components;
        public bool Selectable { get; set; }

        public System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
        string przed_edycja = "";
        System.Windows.Forms.TextBox box1 = new System.Windows.Forms.TextBox();
        string opis = "";
        long? miejsce_id_nad = 0;
        bool czy_dziecko;
        bool czy_uzywane;
        string nazwa = "";
        /// <summary>
        /// Konstruktor pustego pola.
        /// </summary>
        public Labelka()
        {
            InitializeComponent();
            label1.Location = new Point(0, 0);
            label1.Height = this.Height - 5;
            label1.Width = this.Width - 5;
            label1.PreviewKeyDown += new PreviewKeyDownEventHandler(label1_PreviewKeyDown);
        }

        /// <summary>
        /// Zdobszny kod, reaguj¹cy na siln¹ interwencjê operatora.
        /// </summary>
        /// <param name="sender">Standardowy parametr zdarzenia.</param>
        /// <param name="e">Standardowy parametr zdarzenia.</param>
        void label1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (czy_tryb_edycji)
            {

                // Inside edit mode, Shift with an arrow key changes the size by one pixel and
                // never moves the control. Key value 38 is Up, 40 Down, 39 Right and 37 Left.
                if (e.Shift && e.KeyValue == 38)
                {//shift+góra
                    // Height only shrinks while it is above 5, so the smallest height reachable
                    // with Shift+Up is 5.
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
                else if (e.Control && e.KeyValue == 38)
                {//ctrl+góra
                    // Shrinking happens only above 15, so the height can never go below 6. For
                    // example, a height of 16 becomes 6, and after that Ctrl+Up does nothing.
                    if (this.Height > 15) { this.Height -= 10; }
                    return;
                }
                else if (e.Control && e.KeyValue == 40)
                {//ctrl+dó³
                    this.Height += 10;
                    return;
                }
                else if (e.Control && e.KeyValue == 39)
                {//ctrl+prawo
                    this.Width += 10;
                    return;
                }
                else if (e.Control&&e.KeyValue == 37)
                {//ctrl+lewo
                    if (this.Width > 15) { this.Width -= 10; }
                    return;
                }
                else if (e.KeyValue == 38)
                {//góra
                    if (this.Location.Y > 0)
                    {
                        this.Location = new Point(this.Location.X, this.Location.Y - 1);
                    }
                        // Focus goes back to the control itself so that the next arrow key reaches
                        // it again.
                        this.Focus();

                    return;
                }
                else if (e.KeyValue == 40)
                {//dó³
                    this.Location = new Point(this.Location.X, this.Location.Y + 1);
                    this.Focus();
                    return;

                }
                else if (e.KeyValue == 39)
                {//prawo
                    this.Location = new Point(this.Location.X + 1, this.Location.Y);
                    this.Focus();
                    return;

                }
                if (e.KeyValue == 37)
                {//lewo
                    if (this.Location.X > 0)
                    {
                        this.Location = new Point(this.Location.X - 1, this.Location.Y);
                    }
                    this.Focus();
                    return;

                }
            }
        }

        /// <summary>
        /// Kostruktor pola z nadan¹ nazw¹.
        /// </summary>
        /// <param name="name">Nazwa pierwotnego napisu w œrodku.</param>
        public Labelka(string name)
            : base(name)
        {
            label1.Location = new Point(0, 0);
            label1.Height = this.Height - 5;
            label1.Width = this.Width - 5;
        }

        /// <summary>
        /// Aktywowania trybu edycji napisu.
        /// </summary>
        /// <param name="e">Parametr standardowy zdarzenia.</param>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (box1.IsDisposed) { box1 = new System.Windows.Forms.TextBox(); }
            przed_edycja = label1.Text;
            box1.Text = label1.Text;
            box1.Bounds = label1.Bounds;
            if (!this.Controls.Contains(box1)) { this.Controls.Add(box1); }

            // Each handler is removed before it is added, so repeated double-clicks never attach
            // it more than once.
            box1.KeyPress -= new KeyPressEventHandler(box1_KeyPress);
            box1.KeyPress += new KeyPressEventHandler(box1_KeyPress);
            box1.LostFocus -= new EventHandler(box1_LostFocus);
            box1.LostFocus += new EventHandler(box1_LostFocus);

            // The text box is brought forward and focused, but nothing here sets edit mode.
            box1.BringToFront();
            box1.Focus();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Base OnKeyDown is not called, so the base class's Pole_KeyDown (subscribed to KeyDown)
            // does not run and arrows move or resize the control in edit mode only. There are no
            // Ctrl steps, so Ctrl+arrow here moves the control like a plain arrow.
            if (czy_tryb_edycji)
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
        }

        /// <summary>
        /// Reaguje na utracenie obsadzki przez pole.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {

            // The edited text is kept on leaving only if the box is showing, no longer focused and
            // not empty.
            if (box1.Visible && !box1.Focused && !string.IsNullOrEmpty(box1.Text))
            {
                label1.Text = box1.Text;
                box1.Dispose();
                this.Show();
            }
        }

        void box1_LostFocus(object sender, EventArgs e)
        {
            // The name check expects every sibling control to have at least one child control and
            // compares with that child's text. A sibling with no children makes the indexer throw.
            foreach (Control k in this.Parent.Controls)
            {
                // The comparison is exact and case-sensitive, and this control itself is skipped.
                if (box1.Text == k.Controls[0].Text && k != this)
                {
                    MessageBox.Show(this.Parent, "Istnieje już szafka o takiej nazwie.", "Bląd", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // A duplicate name restores the text saved before the edit, then the box is
                    // disposed.
                    label1.Text = przed_edycja;
                    box1.Dispose();
                    this.Show();
                    return;
                }
            }

            // Empty text is rejected the same way, by restoring the previous text.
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
        /// Czy mozna edytowac szafke
        /// </summary>
        public bool Czy_tryb_edycji
        {
            get { return czy_tryb_edycji; }
            set { czy_tryb_edycji = value; }
        }
        /// <summary>
        /// Szafka_id
        /// </summary>
        public long Szafka_id
        {
            get { return szafka_id; }
            set { szafka_id = value; }
        }
        /// <summary>
        /// Szafka zablokowana/odblokowana
        /// </summary>
        public bool Blokada
        {
            get { return blokada; }
            set { blokada = value; }
        }

        /// <summary>
        /// Sterownik_id
        /// </summary>
        public long Sterownik_id
        {
            get { return sterownik_id; }
            set { sterownik_id = value; }
        }

        /// <summary>
        /// Port
        /// </summary>
        public short Port
        {
            get { return port; }
            set { port = value; }
        }

        /// <summary>
        /// Numer
        /// </summary>
        public short Numer
        {
            get { return numer; }
            set { numer = value; }
        }

        /// <summary>
        /// Opis
        /// </summary>
        public string Opis
        {
            get { return opis; }
            set { opis = value; }
        }
        /// <summary>
        /// TWR_Miejsca_SBZ_ID
        /// </summary>
        public long Miejsce_id
        {
            get { return miejsce_id; }
            set { miejsce_id = value; }
        }

        /// <summary>
        /// TWR_Miejsca_SBZ_ID_Nad
        /// </summary>
        public long? Miejsce_id_nad
        {
            get { return miejsce_id_nad; }
            set { miejsce_id_nad = value; }
        }

        /// <summary>
        /// Nazwa
        /// </summary>
        public string Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }

        /// <summary>
        /// Czy miejsce jest dzieckiem
        /// </summary>
        public bool Czy_dziecko
        {
            get { return czy_dziecko; }
            set { czy_dziecko = value; }
        }

        /// <summary>
        /// Czy miejsce jest uzywane
        /// </summary>
        public bool Czy_uzywane
        {
            get { return czy_uzywane; }
            set { czy_uzywane = value; }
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
                box1.LostFocus -= new EventHandler(box1_LostFocus);
                box1_LostFocus(sender, EventArgs.Empty);
                // Enter stores the accepted text in Val as well.
                Val = label1.Text;
                return;
            }

            // Only digits, control characters such as Backspace, and punctuation are accepted;
            // letters and spaces are dropped.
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
            this.SuspendLayout();

            this.Name = "Labelka";
            this.ResumeLayout(false);
        }
    }
}
