namespace SytaVo.Forms
{
    partial class frm_waga
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_wartosc = new System.Windows.Forms.TextBox();
            this.keyboard1 = new SytaVo.Controls.TouchedControls.TouchedNumericKeyboard();
            this.panel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.lbl_opis = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_wartosc
            // 
            this.txt_wartosc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_wartosc.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txt_wartosc.Location = new System.Drawing.Point(48, 48);
            this.txt_wartosc.Name = "txt_wartosc";
            this.txt_wartosc.Size = new System.Drawing.Size(165, 40);
            this.txt_wartosc.TabIndex = 2;
            this.txt_wartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_wartosc.TextChanged += new System.EventHandler(this.txt_wartosc_TextChanged);
            // 
            // keyboard1
            // 
            this.keyboard1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.keyboard1.Location = new System.Drawing.Point(1, 91);
            this.keyboard1.Name = "keyboard1";
            this.keyboard1.Size = new System.Drawing.Size(258, 181);
            this.keyboard1.TabIndex = 3;
            this.keyboard1.Key += new System.Windows.Forms.KeyEventHandler(this.keyboard1_Key);
            this.keyboard1.ValueChanged += new System.EventHandler(this.keyboard1_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_anuluj);
            this.panel1.Controls.Add(this.btn_ok);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 277);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(260, 53);
            this.panel1.TabIndex = 4;
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackColor = System.Drawing.Color.White;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btn_anuluj.ForeColor = System.Drawing.Color.Black;
            this.btn_anuluj.Location = new System.Drawing.Point(3, 3);
            this.btn_anuluj.Name = "btn_anuluj";
            this.btn_anuluj.Size = new System.Drawing.Size(120, 45);
            this.btn_anuluj.TabIndex = 0;
            this.btn_anuluj.Text = "Ponów";
            this.btn_anuluj.UseVisualStyleBackColor = true;
            this.btn_anuluj.Click += new System.EventHandler(this.btn_ponow_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.BackColor = System.Drawing.Color.White;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btn_ok.ForeColor = System.Drawing.Color.Black;
            this.btn_ok.Location = new System.Drawing.Point(134, 3);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 45);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // lbl_opis
            // 
            this.lbl_opis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_opis.Location = new System.Drawing.Point(0, 0);
            this.lbl_opis.Name = "lbl_opis";
            this.lbl_opis.Padding = new System.Windows.Forms.Padding(10);
            this.lbl_opis.Size = new System.Drawing.Size(260, 45);
            this.lbl_opis.TabIndex = 1;
            this.lbl_opis.Text = "label1";
            this.lbl_opis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frm_waga
            // 
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(260, 330);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_opis);
            this.Controls.Add(this.txt_wartosc);
            this.Controls.Add(this.keyboard1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frm_waga";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox txt_wartosc;
        private Controls.TouchedControls.TouchedNumericKeyboard keyboard1;
        private ZenriBex.RalberiaPanel panel1;
        private System.Windows.Forms.Button btn_anuluj;
        private System.Windows.Forms.Label lbl_opis;
        private System.Windows.Forms.Button btn_ok;
    }
}
