using SytaVo.Classes;
using SytaVo.SQL;
using SytaVo.Controls;

namespace SytaVo.DokMag
{
    partial class frm_dok_mag_poz_edit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_mag_poz_edit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.num_wartosc = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.num_cenaz = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_jm = new ZenriBex.RalberiaCombo();
            this.label17 = new System.Windows.Forms.Label();
            this.cmb_towar = new ZenriBex.RalberiaCombo();
            this.label16 = new System.Windows.Forms.Label();
            this.num_ilosc = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.dtg_lista_zaowyc_poz_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_zaowyc_poz_id_nad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_zaowyc_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_jm_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_towar_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_nrpoz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_towar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_ilosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_jm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_cenan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_netto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.num_wartosc1 = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.num_cena1 = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.num_ilosc1 = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.num_wartosc2 = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.num_cena2 = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.num_ilosc2 = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.glassPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_wartosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cenaz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_wartosc1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cena1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_wartosc2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cena2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc2)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 158);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(532, 38);
            this.glassPanel1.TabIndex = 2;
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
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
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.Location = new System.Drawing.Point(407, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.num_wartosc);
            this.groupBox1.Controls.Add(this.num_cenaz);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmb_jm);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.cmb_towar);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.num_ilosc);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, -6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(523, 76);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(369, 46);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(55, 16);
            this.label22.TabIndex = 7;
            this.label22.Text = "Wartość";
            // 
            // num_wartosc
            // 
            this.num_wartosc.DecimalPlaces = 2;
            this.num_wartosc.Location = new System.Drawing.Point(426, 43);
            this.num_wartosc.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.num_wartosc.Minimum = new decimal(new int[] { 9999999, 0, 0, -2147483648 });
            this.num_wartosc.Name = "num_wartosc";
            this.num_wartosc.Size = new System.Drawing.Size(88, 23);
            this.num_wartosc.TabIndex = 8;
            this.num_wartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_wartosc.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.num_wartosc.ValueChanged += new System.EventHandler(this.num_wartosc_ValueChanged);
            // 
            // num_cenaz
            // 
            this.num_cenaz.DecimalPlaces = 2;
            this.num_cenaz.Location = new System.Drawing.Point(266, 43);
            this.num_cenaz.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.num_cenaz.Name = "num_cenaz";
            this.num_cenaz.Size = new System.Drawing.Size(88, 23);
            this.num_cenaz.TabIndex = 6;
            this.num_cenaz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_cenaz.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.num_cenaz.ValueChanged += new System.EventHandler(this.num_cenaz_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(227, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "Cena";
            // 
            // cmb_jm
            // 
            this.cmb_jm.AktywnyMember = "";
            this.cmb_jm.CanWrite = false;
            this.cmb_jm.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_jm.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_jm.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmb_jm.FormattingEnabled = true;
            this.cmb_jm.Location = new System.Drawing.Point(142, 43);
            this.cmb_jm.Name = "cmb_jm";
            this.cmb_jm.Size = new System.Drawing.Size(64, 23);
            this.cmb_jm.TabIndex = 4;
            this.cmb_jm.WymaganyValue = null;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(7, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(45, 16);
            this.label17.TabIndex = 0;
            this.label17.Text = "Towar";
            // 
            // cmb_towar
            // 
            this.cmb_towar.AktywnyMember = "";
            this.cmb_towar.CanWrite = true;
            this.cmb_towar.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_towar.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_towar.DropDownHeight = 1;
            this.cmb_towar.DropDownWidth = 1;
            this.cmb_towar.FormattingEnabled = true;
            this.cmb_towar.IntegralHeight = false;
            this.cmb_towar.Location = new System.Drawing.Point(55, 17);
            this.cmb_towar.MaxLength = 100;
            this.cmb_towar.Name = "cmb_towar";
            this.cmb_towar.Size = new System.Drawing.Size(459, 24);
            this.cmb_towar.TabIndex = 1;
            this.cmb_towar.WymaganyValue = null;
            this.cmb_towar.DropDown += new System.EventHandler(this.cmb_towar_DropDown);
            this.cmb_towar.TextUpdate += new System.EventHandler(this.cmb_towar_TextUpdate);
            this.cmb_towar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_towar_KeyDown);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(7, 46);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(34, 16);
            this.label16.TabIndex = 2;
            this.label16.Text = "Ilość";
            // 
            // num_ilosc
            // 
            this.num_ilosc.DecimalPlaces = 3;
            this.num_ilosc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.num_ilosc.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_ilosc.Location = new System.Drawing.Point(55, 43);
            this.num_ilosc.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.num_ilosc.Name = "num_ilosc";
            this.num_ilosc.Size = new System.Drawing.Size(88, 23);
            this.num_ilosc.TabIndex = 3;
            this.num_ilosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_ilosc.Value = new decimal(new int[] { 1000, 0, 0, 196608 });
            this.num_ilosc.ValueChanged += new System.EventHandler(this.num_ilosc_ValueChanged);
            // 
            // dtg_lista_zaowyc_poz_id
            // 
            this.dtg_lista_zaowyc_poz_id.DataPropertyName = "zaowyc_poz_id";
            this.dtg_lista_zaowyc_poz_id.HeaderText = "zaowyc_poz_id";
            this.dtg_lista_zaowyc_poz_id.Name = "dtg_lista_zaowyc_poz_id";
            this.dtg_lista_zaowyc_poz_id.ReadOnly = true;
            this.dtg_lista_zaowyc_poz_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_zaowyc_poz_id.Visible = false;
            // 
            // dtg_poz_zaowyc_poz_id_nad
            // 
            this.dtg_poz_zaowyc_poz_id_nad.DataPropertyName = "zaowyc_poz_id_nad";
            this.dtg_poz_zaowyc_poz_id_nad.HeaderText = "zaowyc_poz_id_nad";
            this.dtg_poz_zaowyc_poz_id_nad.Name = "dtg_poz_zaowyc_poz_id_nad";
            this.dtg_poz_zaowyc_poz_id_nad.ReadOnly = true;
            this.dtg_poz_zaowyc_poz_id_nad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_zaowyc_poz_id_nad.Visible = false;
            // 
            // dtg_poz_zaowyc_id
            // 
            this.dtg_poz_zaowyc_id.DataPropertyName = "zaowyc_id";
            this.dtg_poz_zaowyc_id.HeaderText = "zaowyc_id";
            this.dtg_poz_zaowyc_id.Name = "dtg_poz_zaowyc_id";
            this.dtg_poz_zaowyc_id.ReadOnly = true;
            this.dtg_poz_zaowyc_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_zaowyc_id.Visible = false;
            // 
            // dtg_poz_jm_id
            // 
            this.dtg_poz_jm_id.DataPropertyName = "jm_id";
            this.dtg_poz_jm_id.HeaderText = "jm_id";
            this.dtg_poz_jm_id.Name = "dtg_poz_jm_id";
            this.dtg_poz_jm_id.ReadOnly = true;
            this.dtg_poz_jm_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_jm_id.Visible = false;
            // 
            // dtg_poz_towar_id
            // 
            this.dtg_poz_towar_id.DataPropertyName = "Towar_id";
            this.dtg_poz_towar_id.HeaderText = "towar_id";
            this.dtg_poz_towar_id.Name = "dtg_poz_towar_id";
            this.dtg_poz_towar_id.ReadOnly = true;
            this.dtg_poz_towar_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_towar_id.Visible = false;
            // 
            // dtg_poz_nrpoz
            // 
            this.dtg_poz_nrpoz.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_nrpoz.DataPropertyName = "nrpoz";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtg_poz_nrpoz.DefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_poz_nrpoz.HeaderText = "Lp.";
            this.dtg_poz_nrpoz.Name = "dtg_poz_nrpoz";
            this.dtg_poz_nrpoz.ReadOnly = true;
            this.dtg_poz_nrpoz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_nrpoz.Width = 30;
            // 
            // dtg_poz_towar
            // 
            this.dtg_poz_towar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_towar.DataPropertyName = "towar";
            this.dtg_poz_towar.HeaderText = "Towar / Usługa";
            this.dtg_poz_towar.Name = "dtg_poz_towar";
            this.dtg_poz_towar.ReadOnly = true;
            this.dtg_poz_towar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_towar.Width = 210;
            // 
            // dtg_poz_ilosc
            // 
            this.dtg_poz_ilosc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_ilosc.DataPropertyName = "ilosc";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N3";
            this.dtg_poz_ilosc.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_poz_ilosc.HeaderText = "Ilość";
            this.dtg_poz_ilosc.Name = "dtg_poz_ilosc";
            this.dtg_poz_ilosc.ReadOnly = true;
            this.dtg_poz_ilosc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_ilosc.Width = 70;
            // 
            // dtg_poz_jm
            // 
            this.dtg_poz_jm.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_jm.DataPropertyName = "jm";
            this.dtg_poz_jm.HeaderText = "Jm";
            this.dtg_poz_jm.Name = "dtg_poz_jm";
            this.dtg_poz_jm.ReadOnly = true;
            this.dtg_poz_jm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_jm.Width = 40;
            // 
            // dtg_poz_cenan
            // 
            this.dtg_poz_cenan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_cenan.DataPropertyName = "cenan";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.dtg_poz_cenan.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_poz_cenan.HeaderText = "Cena";
            this.dtg_poz_cenan.Name = "dtg_poz_cenan";
            this.dtg_poz_cenan.ReadOnly = true;
            this.dtg_poz_cenan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_cenan.Width = 70;
            // 
            // dtg_poz_netto
            // 
            this.dtg_poz_netto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_netto.DataPropertyName = "netto";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.dtg_poz_netto.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_poz_netto.HeaderText = "Wartość";
            this.dtg_poz_netto.Name = "dtg_poz_netto";
            this.dtg_poz_netto.ReadOnly = true;
            this.dtg_poz_netto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_netto.Width = 80;
            // 
            // dtg_poz_opis
            // 
            this.dtg_poz_opis.DataPropertyName = "Opis";
            this.dtg_poz_opis.HeaderText = "opis";
            this.dtg_poz_opis.Name = "dtg_poz_opis";
            this.dtg_poz_opis.ReadOnly = true;
            this.dtg_poz_opis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_opis.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(447, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 32;
            this.label1.Text = "Wartość";
            // 
            // num_wartosc1
            // 
            this.num_wartosc1.DecimalPlaces = 2;
            this.num_wartosc1.Location = new System.Drawing.Point(426, 30);
            this.num_wartosc1.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.num_wartosc1.Minimum = new decimal(new int[] { 9999999, 0, 0, -2147483648 });
            this.num_wartosc1.Name = "num_wartosc1";
            this.num_wartosc1.ReadOnly = true;
            this.num_wartosc1.Size = new System.Drawing.Size(88, 21);
            this.num_wartosc1.TabIndex = 33;
            this.num_wartosc1.TabStop = false;
            this.num_wartosc1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_wartosc1.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // num_cena1
            // 
            this.num_cena1.DecimalPlaces = 2;
            this.num_cena1.Location = new System.Drawing.Point(336, 30);
            this.num_cena1.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.num_cena1.Name = "num_cena1";
            this.num_cena1.ReadOnly = true;
            this.num_cena1.Size = new System.Drawing.Size(88, 21);
            this.num_cena1.TabIndex = 31;
            this.num_cena1.TabStop = false;
            this.num_cena1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_cena1.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(358, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "Cena";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(273, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Ilość";
            // 
            // num_ilosc1
            // 
            this.num_ilosc1.DecimalPlaces = 3;
            this.num_ilosc1.Location = new System.Drawing.Point(246, 30);
            this.num_ilosc1.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.num_ilosc1.Name = "num_ilosc1";
            this.num_ilosc1.ReadOnly = true;
            this.num_ilosc1.Size = new System.Drawing.Size(88, 21);
            this.num_ilosc1.TabIndex = 28;
            this.num_ilosc1.TabStop = false;
            this.num_ilosc1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_ilosc1.Value = new decimal(new int[] { 1000, 0, 0, 196608 });
            // 
            // num_wartosc2
            // 
            this.num_wartosc2.DecimalPlaces = 2;
            this.num_wartosc2.Location = new System.Drawing.Point(426, 50);
            this.num_wartosc2.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.num_wartosc2.Minimum = new decimal(new int[] { 9999999, 0, 0, -2147483648 });
            this.num_wartosc2.Name = "num_wartosc2";
            this.num_wartosc2.ReadOnly = true;
            this.num_wartosc2.Size = new System.Drawing.Size(88, 21);
            this.num_wartosc2.TabIndex = 40;
            this.num_wartosc2.TabStop = false;
            this.num_wartosc2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_wartosc2.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // num_cena2
            // 
            this.num_cena2.DecimalPlaces = 2;
            this.num_cena2.Location = new System.Drawing.Point(336, 50);
            this.num_cena2.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.num_cena2.Name = "num_cena2";
            this.num_cena2.ReadOnly = true;
            this.num_cena2.Size = new System.Drawing.Size(88, 21);
            this.num_cena2.TabIndex = 38;
            this.num_cena2.TabStop = false;
            this.num_cena2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_cena2.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(173, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 37;
            this.label6.Text = "Pozycja nr 2";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(173, 32);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 34;
            this.label7.Text = "Pozycja nr 1";
            // 
            // num_ilosc2
            // 
            this.num_ilosc2.DecimalPlaces = 3;
            this.num_ilosc2.Location = new System.Drawing.Point(246, 50);
            this.num_ilosc2.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.num_ilosc2.Name = "num_ilosc2";
            this.num_ilosc2.ReadOnly = true;
            this.num_ilosc2.Size = new System.Drawing.Size(88, 21);
            this.num_ilosc2.TabIndex = 35;
            this.num_ilosc2.TabStop = false;
            this.num_ilosc2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_ilosc2.Value = new decimal(new int[] { 1000, 0, 0, 196608 });
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.num_cena1);
            this.groupBox2.Controls.Add(this.num_wartosc2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.num_cena2);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.num_ilosc1);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.num_wartosc1);
            this.groupBox2.Controls.Add(this.num_ilosc2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(4, 76);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(523, 77);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Wyznaczone pozycje wg wartości i ilości dla indeksu";
            // 
            // frm_dok_mag_poz_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(532, 196);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DokTyp = SytaVo.SQL.Obiekt.DokMagPoz;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_mag_poz_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Pozycja wyceny";
            this.TopMost = true;
            this.glassPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_wartosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cenaz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_wartosc1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cena1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_wartosc2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cena2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Label label4;
        private ZenriBex.RalberiaCombo cmb_jm;
        private System.Windows.Forms.Label label17;
        private ZenriBex.RalberiaCombo cmb_towar;
        private System.Windows.Forms.Label label16;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_ilosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_zaowyc_poz_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_zaowyc_poz_id_nad;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_zaowyc_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_jm_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_towar_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_nrpoz;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_towar;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_ilosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_jm;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_cenan;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_netto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_opis;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_cenaz;
        private System.Windows.Forms.Label label22;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_wartosc;
        private System.Windows.Forms.Label label1;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_wartosc1;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_cena1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_ilosc1;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_wartosc2;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_cena2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_ilosc2;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
