/*
 * A borderless window that shows one attribute panel and takes its size and visibility from that
 * panel. LoadSqlData loads the panel, then shows the window if the panel has at least one group
 * and hides it if the panel has none. After showing, and whenever the panel's client size changes,
 * the window's height is changed by the gap between the panel's preferred height and its current
 * height. Enter moves focus to the next control unless a button has focus, and Escape closes the
 * window.
 */
using SytaVo;
using SytaVo.Controls;
using SytaVo.SQL;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace miroTra.Slowniki
{
    public class frm_obiekt_atr_edit : BaseForm
    {
        private bool _czy_edit;

        public long Obiekt_id { get; set; }
        public long Dane_id { get; set; }
        public bool Czy_obiekt_poz { get; set; }

        public frm_obiekt_atr_edit(bool czy_edit)
        {
            InitializeComponent();

            _czy_edit = czy_edit;
            this.obiektAtrPanel1.ReadOnly = !_czy_edit;

            obiektAtrPanel1.ClientSizeChanged += ObiektAtrPanel1_ClientSizeChanged;
        }

        void ObiektAtrPanel1_ClientSizeChanged(object sender, EventArgs e)
        {
            // The panel fills the window, so changing the window height also resizes the panel.
            // Example: the panel is 40 high and prefers 120, so the window grows by 80; once the
            // panel reaches 120 the difference is 0 and the height stays put.
            this.Height = this.Height + (obiektAtrPanel1.GetPreferredSize(obiektAtrPanel1.Size).Height - obiektAtrPanel1.Height);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // When a Button has focus, Enter goes to the base handler, so the button can still
            // react to it instead of focus moving on.
            if (keyData == Keys.Return && !(this.ActiveControl is Button))
            {
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        public void LoadSqlData(Obiekt obiekt_id, long dane_id, bool czy_obiekt_poz)
        {
            if (!this.Visible) obiektAtrPanel1.Obiekt_id = 0;

            obiektAtrPanel1.LoadSqlData(obiekt_id, dane_id, czy_obiekt_poz);

            if (obiektAtrPanel1.Groups.Count > 0 && !this.Visible)
            {
                this.Show();
                ObiektAtrPanel1_ClientSizeChanged(this, EventArgs.Empty);//aby ustawić odpowiednią wysokość formularza
            }
            else if (obiektAtrPanel1.Groups.Count < 1 && this.Visible) this.Hide();
        }

        #region Kod generowany przez projektanta

        // Wymagane przez projektanta
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.obiektAtrPanel1 = new miroTra.Controls.ObiektAtrPanel();
            this.SuspendLayout();
            //
            // obiektAtrPanel1
            //
            this.obiektAtrPanel1.Czy_obiekt_poz = false;
            this.obiektAtrPanel1.Dane_id = ((long)(0));
            this.obiektAtrPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obiektAtrPanel1.Location = new System.Drawing.Point(0, 0);
            this.obiektAtrPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.obiektAtrPanel1.Name = "obiektAtrPanel1";
            this.obiektAtrPanel1.Obiekt_id = ((long)(0));
            this.obiektAtrPanel1.ReadOnly = false;
            this.obiektAtrPanel1.Size = new System.Drawing.Size(431, 40);
            this.obiektAtrPanel1.TabIndex = 0;
            //
            // frm_obiekt_atr_edit
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(431, 40);
            this.ControlBox = false;
            this.Controls.Add(this.obiektAtrPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_obiekt_atr_edit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Atrybuty obiektu";
            this.ResumeLayout(false);
        }
        private miroTra.Controls.ObiektAtrPanel obiektAtrPanel1;

        #endregion
    }
}
