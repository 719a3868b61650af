namespace SytaVo.WdrDok
{
	partial class frm_wdrdok_edit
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_wdrdok_edit));
			this.label2 = new System.Windows.Forms.Label();
			this.txt_nazwa = new SytaVo.Controls.GlassTextBox();
			this.ralberiaPanel1 = new ZenriBex.RalberiaPanel();
			this.btn_edit = new ZenriBex.RalberiaPanelButton();
			this.btn_ok = new ZenriBex.RalberiaPanelButton();
			this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.chb_czy_printer_bilet = new SytaVo.Controls.BiznesCheckBox();
			this.ralberiaPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 13);
			this.label2.TabIndex = 8;
			this.label2.Text = "Nazwa";
			// 
			// txt_nazwa
			// 
			this.txt_nazwa.Location = new System.Drawing.Point(52, 6);
			this.txt_nazwa.MaxLength = 50;
			this.txt_nazwa.Name = "txt_nazwa";
			this.txt_nazwa.Size = new System.Drawing.Size(324, 20);
			this.txt_nazwa.TabIndex = 9;
			// 
			// ralberiaPanel1
			// 
			this.ralberiaPanel1.Controls.Add(this.btn_edit);
			this.ralberiaPanel1.Controls.Add(this.btn_ok);
			this.ralberiaPanel1.Controls.Add(this.btn_anuluj);
			this.ralberiaPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ralberiaPanel1.Location = new System.Drawing.Point(0, 51);
			this.ralberiaPanel1.Name = "ralberiaPanel1";
			this.ralberiaPanel1.Size = new System.Drawing.Size(380, 38);
			this.ralberiaPanel1.TabIndex = 10;
			// 
			// btn_edit
			// 
			this.btn_edit.BackImageColor = System.Drawing.Color.LightSkyBlue;
			this.btn_edit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.btn_edit.Image = ((System.Drawing.Image)(resources.GetObject("btn_edit.Image")));
			this.btn_edit.Location = new System.Drawing.Point(130, 4);
			this.btn_edit.Name = "btn_edit";
			this.btn_edit.Size = new System.Drawing.Size(120, 30);
			this.btn_edit.TabIndex = 2;
			this.btn_edit.Text = "Edytuj";
			this.btn_edit.TextDescription = null;
			this.btn_edit.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Edytuj;
			this.btn_edit.Click += new System.EventHandler(this.btn_edit_Click);
			// 
			// btn_ok
			// 
			this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
			this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
			this.btn_ok.Location = new System.Drawing.Point(256, 4);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(120, 30);
			this.btn_ok.TabIndex = 1;
			this.btn_ok.Text = "OK";
			this.btn_ok.TextDescription = null;
			this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// btn_anuluj
			// 
			this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
			this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
			this.btn_anuluj.Location = new System.Drawing.Point(4, 4);
			this.btn_anuluj.Name = "btn_anuluj";
			this.btn_anuluj.Size = new System.Drawing.Size(120, 30);
			this.btn_anuluj.TabIndex = 0;
			this.btn_anuluj.Text = "Anuluj";
			this.btn_anuluj.TextDescription = null;
			this.btn_anuluj.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Anuluj;
			this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.WorkerSupportsCancellation = true;
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			// 
			// chb_czy_printer_bilet
			// 
			this.chb_czy_printer_bilet.BackColor = System.Drawing.SystemColors.Control;
			this.chb_czy_printer_bilet.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chb_czy_printer_bilet.Location = new System.Drawing.Point(5, 32);
			this.chb_czy_printer_bilet.Name = "chb_czy_printer_bilet";
			this.chb_czy_printer_bilet.Size = new System.Drawing.Size(160, 17);
			this.chb_czy_printer_bilet.TabIndex = 11;
			this.chb_czy_printer_bilet.Text = "Drukuj na drukarce barowej";
			this.chb_czy_printer_bilet.UseVisualStyleBackColor = true;
			// 
			// frm_wdrdok_edit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(380, 89);
			this.Controls.Add(this.chb_czy_printer_bilet);
			this.Controls.Add(this.ralberiaPanel1);
			this.Controls.Add(this.txt_nazwa);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_wdrdok_edit";
			this.Rodzaj = SytaVo.Controls.FormList.FormListRodzaj.Edycja;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Wydruk dokumentu";
			this.ralberiaPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label2;
		private SytaVo.Controls.GlassTextBox txt_nazwa;
		private ZenriBex.RalberiaPanel ralberiaPanel1;
		private ZenriBex.RalberiaPanelButton btn_ok;
		private ZenriBex.RalberiaPanelButton btn_anuluj;
		private ZenriBex.RalberiaPanelButton btn_edit;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private SytaVo.Controls.BiznesCheckBox chb_czy_printer_bilet;

	}
}
