/*
 * A modal dialog lets the user choose a goods kind, group, warehouse and shift, and whether to
 * include only goods that have stock. The constructor fills the four combos from the four tables
 * of one DataSet. The selection and checkbox handlers copy each choice into a field, using 0 when
 * the value is not a long. OK also reads the kind's value and all four display texts, then closes
 * with DialogResult.OK so the caller can read the properties.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Security.Cryptography;

using SytaVo.SQL;

namespace SytaVo.Towary
{
	/// <summary>
	/// Summary description for frm_towar_stan_parametry.
	/// </summary>
	public class frm_towar_stan_parametry : System.Windows.Forms.Form
	{
        /// <summary>
        /// The ids stay 0 until a handler stores a value, and 0 also stands for a selection that is
        /// not a long.
        /// </summary>
        private long _rodzaj_id = 0;
        private long _grupa_id = 0;
        private long _magazyn_id = 0;
        private long _zmiana_id = 0;
        private bool _czy_stan = false;

        /// <summary>
        /// The names are written only in btn_ok_Click, so after Cancel they keep their earlier
        /// values.
        /// </summary>
        private string _rodzaj_nazwa = "";
        private string _grupa_nazwa = "";
        private string _magazyn_nazwa = "";
        private string _zmiana_nazwa = "";
        private string _czy_stan_nazwa = "";


		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.CheckBox chb_czy_towar;
        private System.Windows.Forms.Label label4;
        private ZenriBex.RalberiaCombo cmb_zmiana;
        private System.Windows.Forms.Label label3;
        private ZenriBex.RalberiaCombo cmb_magazyn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ZenriBex.RalberiaCombo cmb_grupa;
        private ZenriBex.RalberiaTreeViewCombo tgv_rodzaj;

        public frm_towar_stan_parametry()
		{
			InitializeComponent();
            load_dane();
		}

        /// <summary>
        /// Table order is fixed: 0 feeds the kind tree combo, 1 the group, 2 the warehouse and 3
        /// the shift. If the query throws or returns fewer tables, the catch shows a message and
        /// the form still opens with the combos that were already filled.
        /// </summary>
        public void load_dane()
        {   
            try
            {
                DataSet dts = TowarStan.rTowarStan_lst_combo(App.SQLConnection, null);

                App.ComboLoad(tgv_rodzaj, dts.Tables[0]);
                App.ComboLoad(cmb_grupa, dts.Tables[1]);
                App.ComboLoad(cmb_magazyn, dts.Tables[2]);
                App.ComboLoad(cmb_zmiana, dts.Tables[3]);                                
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(this, "Błąd podczas pobierania danych !" + ex.Message);
            }
        }

        #region properties

        public long Rodzaj_id
        {
            get { return _rodzaj_id; }
            set { _rodzaj_id = value; }
        }

        public long Grupa_id
        {
            get { return _grupa_id; }
            set { _grupa_id = value; }
        }

        public long Magazyn_id
        {
            get { return _magazyn_id; }
            set { _magazyn_id = value; }
        }

        public long Zmiana_id
        {
            get { return _zmiana_id; }
            set { _zmiana_id = value; }
        }

        public bool Czy_stan
        {
            get { return _czy_stan; }
            set { _czy_stan = value; }
        }

        public string Rodzaj_nazwa
        {
            get { return _rodzaj_nazwa; }
            set { _rodzaj_nazwa = value; }
        }

        public string Grupa_nazwa
        {
            get { return _grupa_nazwa; }
            set { _grupa_nazwa = value; }
        }

        public string Magazyn_nazwa
        {
            get { return _magazyn_nazwa; }
            set { _magazyn_nazwa = value; }
        }

        public string Zmiana_nazwa
        {
            get { return _zmiana_nazwa; }
            set { _zmiana_nazwa = value; }
        }

        #endregion



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_towar_stan_parametry));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chb_czy_towar = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_zmiana = new ZenriBex.RalberiaCombo();
            this.label3 = new System.Windows.Forms.Label();
            this.cmb_magazyn = new ZenriBex.RalberiaCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_grupa = new ZenriBex.RalberiaCombo();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.tgv_rodzaj = new ZenriBex.RalberiaTreeViewCombo();
            this.groupBox1.SuspendLayout();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.tgv_rodzaj);
            this.groupBox1.Controls.Add(this.chb_czy_towar);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmb_zmiana);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmb_magazyn);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmb_grupa);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(337, 174);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // chb_czy_towar
            // 
            this.chb_czy_towar.AutoSize = true;
            this.chb_czy_towar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_towar.Location = new System.Drawing.Point(3, 148);
            this.chb_czy_towar.Name = "chb_czy_towar";
            this.chb_czy_towar.Size = new System.Drawing.Size(312, 20);
            this.chb_czy_towar.TabIndex = 8;
            this.chb_czy_towar.Text = "Czy towary wyłącznie ze stanem magazynowym ?";
            this.chb_czy_towar.UseVisualStyleBackColor = true;
            this.chb_czy_towar.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 16);
            this.label4.TabIndex = 7;
            this.label4.Text = "Zmiana";
            // 
            // cmb_zmiana
            // 
            this.cmb_zmiana.AktywnyMember = "";
            this.cmb_zmiana.CanWrite = false;
            this.cmb_zmiana.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_zmiana.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_zmiana.FormattingEnabled = true;
            this.cmb_zmiana.Location = new System.Drawing.Point(117, 112);
            this.cmb_zmiana.Name = "cmb_zmiana";
            this.cmb_zmiana.Size = new System.Drawing.Size(192, 24);
            this.cmb_zmiana.TabIndex = 6;
            this.cmb_zmiana.WymaganyValue = null;
            this.cmb_zmiana.SelectedIndexChanged += new System.EventHandler(this.cmb_zmiana_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "Magazyn";
            // 
            // cmb_magazyn
            // 
            this.cmb_magazyn.AktywnyMember = "";
            this.cmb_magazyn.CanWrite = false;
            this.cmb_magazyn.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_magazyn.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_magazyn.FormattingEnabled = true;
            this.cmb_magazyn.Location = new System.Drawing.Point(117, 82);
            this.cmb_magazyn.Name = "cmb_magazyn";
            this.cmb_magazyn.Size = new System.Drawing.Size(192, 24);
            this.cmb_magazyn.TabIndex = 4;
            this.cmb_magazyn.WymaganyValue = null;
            this.cmb_magazyn.SelectedIndexChanged += new System.EventHandler(this.cmb_magazyn_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Grupa towarów";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Rodzaj towaru";
            // 
            // cmb_grupa
            // 
            this.cmb_grupa.AktywnyMember = "";
            this.cmb_grupa.CanWrite = false;
            this.cmb_grupa.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_grupa.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_grupa.FormattingEnabled = true;
            this.cmb_grupa.Location = new System.Drawing.Point(117, 52);
            this.cmb_grupa.Name = "cmb_grupa";
            this.cmb_grupa.Size = new System.Drawing.Size(192, 24);
            this.cmb_grupa.TabIndex = 1;
            this.cmb_grupa.WymaganyValue = null;
            this.cmb_grupa.SelectedIndexChanged += new System.EventHandler(this.cmb_grupa_SelectedIndexChanged);
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 180);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(346, 38);
            this.glassPanel1.TabIndex = 1;
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackColor = System.Drawing.Color.White;
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.ForeColor = System.Drawing.Color.Black;
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_anuluj.Location = new System.Drawing.Point(4, 4);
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
            this.btn_ok.Location = new System.Drawing.Point(222, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // tgv_rodzaj
            // 
            this.tgv_rodzaj.DropDownHeight = 145;
            this.tgv_rodzaj.FormattingEnabled = true;
            this.tgv_rodzaj.IntegralHeight = false;
            this.tgv_rodzaj.Location = new System.Drawing.Point(117, 22);
            this.tgv_rodzaj.MaxDropDownItems = 1;
            this.tgv_rodzaj.Name = "tgv_rodzaj";
            this.tgv_rodzaj.Size = new System.Drawing.Size(192, 24);
            this.tgv_rodzaj.TabIndex = 23;
            // 
            // frm_towar_stan_parametry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(346, 218);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_towar_stan_parametry";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Parametry";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

      

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The kind id is read again at confirm time, so it matches the tree combo's current
            // value even if no selection event ran. The type test is exact: a boxed int 5 is not a
            // long, so it gives 0.
            this.Rodzaj_id = (tgv_rodzaj.SelectedValue is long) ? (long)tgv_rodzaj.SelectedValue : 0;

            // The names come from each control's displayed Text, so they show what the user saw,
            // not the stored ids.
            _rodzaj_nazwa = tgv_rodzaj.Text;
            _grupa_nazwa = cmb_grupa.Text;
            _magazyn_nazwa = cmb_magazyn.Text;
            _zmiana_nazwa = cmb_zmiana.Text;

            // DialogResult is set before Close so that ShowDialog returns OK to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // No DialogResult is set here, so a dialog opened with ShowDialog returns Cancel. The
            // id fields may still hold values from earlier selection events.
            Close();
        }

        private void tgv_rodzaj_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Rodzaj_id = (tgv_rodzaj.SelectedValue is long) ? (long)tgv_rodzaj.SelectedValue : 0;
        }

        private void cmb_grupa_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A missing or non-long SelectedValue, such as null while the list is cleared, gives 0
            // and never throws a cast error.
            this.Grupa_id = (cmb_grupa.SelectedValue is long) ? (long)cmb_grupa.SelectedValue : 0;             
        }

        private void cmb_magazyn_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Magazyn_id = (cmb_magazyn.SelectedValue is long) ? (long)cmb_magazyn.SelectedValue : 0;
        }

        private void cmb_zmiana_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Zmiana_id = (cmb_zmiana.SelectedValue is long) ? (long)cmb_zmiana.SelectedValue : 0;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Czy_stan follows the checkbox on every change, so its value is current even without
            // OK.
            this.Czy_stan = chb_czy_towar.Checked;
        }
	}
}
