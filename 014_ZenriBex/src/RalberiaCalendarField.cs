/*
 * Displays a two-part field: a header label docked along the top and a data label filling the
 * space below, framed by a border the control paints itself. The appearance and text properties
 * write straight through to the two labels. The border color is the only value kept in a field,
 * and changing it triggers a repaint. Mouse hit tests on the control's own window are answered as
 * transparent.
 */
namespace ZenriBex {
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;

    public class RalberiaCalendarField : UserControl {

        /// <summary>
        /// Used by OnPaint; it stays Color.Empty until FieldBorderColor is set.
        /// </summary>
        private Color _border_color;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbl_naglowek;

        private System.Windows.Forms.Label lbl_dane;

        /// <summary>
        /// These properties store nothing themselves; the labels hold the only copy of each value.
        /// </summary>
        [Category("Appearance")]
        public System.Drawing.Color NaglowekTextColor {

            get {
                return this.lbl_naglowek.ForeColor;
            }

            set {
                this.lbl_naglowek.ForeColor = value;
            }
        }

        [Category("Appearance")]
        public System.Drawing.Color NaglowekTloColor {

            get {
                return this.lbl_naglowek.BackColor;
            }

            set {
                this.lbl_naglowek.BackColor = value;
            }
        }

        [Category("Appearance")]
        public System.Drawing.Font NaglowekFont {

            get {
                return this.lbl_naglowek.Font;
            }

            // The header does not auto-size, so its height is set from the font: a font 13 pixels
            // high gives a 19-pixel header, and the docked data label takes the rest.
            set {
                this.lbl_naglowek.Font = value;
                this.lbl_naglowek.Height = this.lbl_naglowek.Font.Height + 6;
            }
        }

        [Category("Appearance")]
        public System.Drawing.Color FieldBorderColor {

            get {
                return _border_color;
            }

            set {

                // Repaints only when the color actually changes.
                if (_border_color != value) {
                    _border_color = value;
                    Invalidate();
                }
            }
        }

        [Category("Appearance")]
        public System.Drawing.Color DaneTextColor {

            get {
                return this.lbl_dane.ForeColor;
            }

            set {
                this.lbl_dane.ForeColor = value;
            }
        }

        [Category("Appearance")]
        public System.Drawing.Color DaneTloColor {

            get {
                return this.lbl_dane.BackColor;
            }

            set {
                this.lbl_dane.BackColor = value;
            }
        }

        [Category("Appearance")]
        public System.Drawing.Font DaneFont {

            get {
                return this.lbl_dane.Font;
            }

            set {
                this.lbl_dane.Font = value;
            }
        }

        public string Naglowek_text {

            get {
                return this.lbl_naglowek.Text;
            }

            set {
                this.lbl_naglowek.Text = value;
            }
        }

        public string Dane_text {

            get {
                return this.lbl_dane.Text;
            }

            set {
                this.lbl_dane.Text = value;
            }
        }

        public RalberiaCalendarField() {

            InitializeComponent();

            // With auto-size off, docking rather than the text decides the label sizes.
            this.lbl_naglowek.AutoSize = false;
            this.lbl_dane.AutoSize = false;

            // The border is drawn one pixel in from each edge and is one pixel wide, so the docked
            // labels stay two pixels in from every edge to leave it visible.
            this.Padding = new Padding(2);
            // ResizeRedraw repaints the whole control on every resize, so the border is redrawn at
            // the new edges.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnSizeChanged(EventArgs e) {

            base.OnSizeChanged(e);

            this.lbl_naglowek.Click += new EventHandler(lbl_Click);
            this.lbl_dane.Click += new EventHandler(lbl_Click);
        }

        private void lbl_Click(object sender, EventArgs e) {

        }

        protected override void OnPaint(PaintEventArgs e) {

            base.OnPaint(e);
            // For the default 143 by 142 size, the rectangle becomes (1, 1, 141, 140).
            var cr = ClientRectangle;
            cr.Inflate(-1, -1);

            using (var pen = new Pen(_border_color)) {
                e.Graphics.DrawRectangle(pen, cr);
            }
        }

        protected override void WndProc(ref Message m) {

            // Answering WM_NCHITTEST with -1 (HTTRANSPARENT) makes Windows treat the control's own
            // surface as transparent to the mouse and pass the hit to the window beneath it in the
            // same thread. All other messages take the normal path.
            const int WM_NCHITTEST = 0x0084;

            if (m.Msg == WM_NCHITTEST) {
                m.Result = new IntPtr(-1);
            }
            else {
                base.WndProc(ref m);
            }
        }

        #region Component Designer generated code
        #region Autogenerated code - dont change!
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// lbl_dane is added before lbl_naglowek. Docking lays out later-added controls first, so
        /// the top-docked header takes its strip and the Fill label gets what remains.
        /// </summary>
        private void InitializeComponent() {

            this.lbl_naglowek = new System.Windows.Forms.Label();
            this.lbl_dane = new System.Windows.Forms.Label();
            this.SuspendLayout();

            this.lbl_naglowek.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_naglowek.Location = new System.Drawing.Point(0, 0);
            this.lbl_naglowek.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_naglowek.Name = "lbl_naglowek";
            this.lbl_naglowek.Size = new System.Drawing.Size(143, 22);
            this.lbl_naglowek.TabIndex = 0;
            this.lbl_naglowek.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.lbl_dane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_dane.Location = new System.Drawing.Point(0, 22);
            this.lbl_dane.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_dane.Name = "lbl_dane";
            this.lbl_dane.Size = new System.Drawing.Size(143, 120);
            this.lbl_dane.TabIndex = 1;

            this.Controls.Add(this.lbl_dane);
            this.Controls.Add(this.lbl_naglowek);
            this.Name = "RalberiaCalendarField";
            this.Size = new System.Drawing.Size(143, 142);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
