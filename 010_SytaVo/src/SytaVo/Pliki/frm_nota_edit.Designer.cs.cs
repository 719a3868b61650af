/*
 * Defines the layout of the note dialog: a group box, anchored on all sides, holds a multiline
 * note text box, a user combo and a confidentiality check box. Below it, a panel docked to the
 * bottom holds the Cancel and OK buttons, wired to btn_anuluj_Click and btn_ok_Click.
 */
namespace SytaVo.Pliki
{
    partial class frm_nota_edit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_nota_edit));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmb_usr = new ZenriBex.RalberiaCombo();
            this.label6 = new System.Windows.Forms.Label();
            this.chb_czy_tajne = new SytaVo.Controls.BiznesCheckBox();
            this.txt_nota = new System.Windows.Forms.TextBox();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1.SuspendLayout();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cmb_usr);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.chb_czy_tajne);
            this.groupBox1.Controls.Add(this.txt_nota);
            this.groupBox1.Location = new System.Drawing.Point(4, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(455, 148);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // cmb_usr
            // 
            this.cmb_usr.AktywnyMember = "";
            this.cmb_usr.CanWrite = false;
            this.cmb_usr.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_usr.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_usr.FormattingEnabled = true;
            this.cmb_usr.Location = new System.Drawing.Point(92, 119);
            this.cmb_usr.Margin = new System.Windows.Forms.Padding(1);
            this.cmb_usr.Name = "cmb_usr";
            this.cmb_usr.Size = new System.Drawing.Size(218, 22);
            this.cmb_usr.TabIndex = 8;
            this.cmb_usr.WymaganyValue = null;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 122);
            this.label6.Margin = new System.Windows.Forms.Padding(1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Do użytkownika";
            // 
            // chb_czy_tajne
            // 
            this.chb_czy_tajne.AutoSize = true;
            this.chb_czy_tajne.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_tajne.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_tajne.Location = new System.Drawing.Point(387, 121);
            this.chb_czy_tajne.Name = "chb_czy_tajne";
            this.chb_czy_tajne.Size = new System.Drawing.Size(60, 17);
            this.chb_czy_tajne.TabIndex = 8;
            this.chb_czy_tajne.Text = "Poufna";
            this.chb_czy_tajne.UseVisualStyleBackColor = true;
            // 
            // txt_nota
            // 
            this.txt_nota.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_nota.Location = new System.Drawing.Point(6, 13);
            this.txt_nota.MaxLength = 500;
            this.txt_nota.Multiline = true;
            this.txt_nota.Name = "txt_nota";
            this.txt_nota.Size = new System.Drawing.Size(443, 97);
            this.txt_nota.TabIndex = 7;
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 148);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(463, 40);
            this.glassPanel1.TabIndex = 2;
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackColor = System.Drawing.Color.White;
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.ForeColor = System.Drawing.Color.Black;
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_anuluj.Location = new System.Drawing.Point(4, 5);
            this.btn_anuluj.Name = "btn_anuluj";
            this.btn_anuluj.Size = new System.Drawing.Size(120, 30);
            this.btn_anuluj.TabIndex = 1;
            this.btn_anuluj.Text = "Anuluj";
            this.btn_anuluj.TextDescription = null;
            this.btn_anuluj.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Anuluj;
            this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.BackColor = System.Drawing.Color.White;
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.ForeColor = System.Drawing.Color.Black;
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_ok.Location = new System.Drawing.Point(338, 5);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Zapisz;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frm_nota_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(463, 188);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_nota_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.Text = "Notatka";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// InitializeComponent caps this field at 500 characters and anchors it on all sides, so it
        /// resizes with the group box.
        /// </summary>
        private System.Windows.Forms.TextBox txt_nota;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private Controls.BiznesCheckBox chb_czy_tajne;
        private ZenriBex.RalberiaCombo cmb_usr;
        private System.Windows.Forms.Label label6;
    }
}
