/*
 * Shows a contractor's settlement documents next to an analysis table, and can print that
 * analysis. The caller builds both DataTables and passes them in; the form binds them to its two
 * grids and sums the document amounts into labels below the list. While rows paint, the symbol
 * cell takes its colour from a hidden column. The print button passes the stored contractor
 * details to a WdrAnaliza report and hands it to the inherited Drukuj.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Kontrahenci
{
    public class frm_kontrahent_analiza : SytaVo.Controls.FormList
    {
               
        /// <summary>
        /// These contractor details are read only when the print report is built.
        /// </summary>
        private long _kontrahent_id;
        private string _kontrahent_nazwa;
        private string _kontrahent_adres;
        private string _kontrahent_nip;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dtg_lista;
        private System.Windows.Forms.DataGridView dtg_analiza;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_analiza_opis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_analiza_ilosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_analiza_netto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_analiza_zysk;
        private System.Windows.Forms.Label lbl_suma_pozostalo;
        private System.Windows.Forms.Label lbl_suma_zaplacono;
        private System.Windows.Forms.Label lbl_suma_wartosc;
        private System.Windows.Forms.Button btn_drukuj;
        private DataGridViewTextBoxColumn dtg_lista_dokspr_id;
        private DataGridViewTextBoxColumn dtg_lista_kolor;
        private DataGridViewTextBoxColumn dtg_lista_symbol;
        private DataGridViewTextBoxColumn dtg_lista_data_dok;
        private DataGridViewTextBoxColumn dtg_lista_data_pla;
        private DataGridViewTextBoxColumn dtg_lista_platnosc;
        private DataGridViewTextBoxColumn dtg_lista_data_zap;
        private DataGridViewTextBoxColumn dtg_lista_kwota_all;
        private DataGridViewTextBoxColumn dtg_lista_kwota_zap;
        private DataGridViewTextBoxColumn dtg_lista_kwota_poz;
        private DataGridViewTextBoxColumn dtg_lista_ilosc_dni;

        public frm_kontrahent_analiza(long kontrahent_id, string kontrahent_nazwa, string kontrahent_adres, string kontrahent_nip, DataTable doks, DataTable analiza)
        {
            InitializeComponent();
            // With AutoGenerateColumns off, only the designer columns appear, each matched to the
            // table by its DataPropertyName. Otherwise every extra table column would show as
            // well.
            dtg_lista.AutoGenerateColumns = false;
            dtg_analiza.AutoGenerateColumns = false;
            
            _kontrahent_id = kontrahent_id;
            _kontrahent_nazwa = kontrahent_nazwa;
            _kontrahent_adres = kontrahent_adres;
            _kontrahent_nip = kontrahent_nip;

            dtg_lista.DataSource = doks;
            dtg_analiza.DataSource = analiza;
            // The totals read the grid rows, so this must run after DataSource is set. They are
            // computed once and are not refreshed when the table changes later.
            dtg_lista_calculate_podsumowanie();
            this.Text += "  " + kontrahent_nazwa;
        }

        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
            // RowIndex is -1 for the header row, which has no cells to read.
            if (e.RowIndex >= 0)
            {
                // The hidden kolor column holds an HTML colour string; for example "#FFFF00" gives
                // yellow. The colour is also set as the selection colour so it stays visible on
                // the selected row.
                Color c = ColorTranslator.FromHtml(dtg_lista[dtg_lista_kolor.Index, e.RowIndex].Value.ToString());
                dtg_lista[dtg_lista_symbol.Index, e.RowIndex].Style.BackColor = c;
                dtg_lista[dtg_lista_symbol.Index, e.RowIndex].Style.SelectionBackColor = c;
            }
        }

        private void dtg_lista_calculate_podsumowanie()
        {
            decimal lwartosc = 0;
            decimal lzaplacono = 0;
            decimal lpozostalo = 0;

            // AllowUserToAddRows is false in the designer, so there is no empty new-row
            // placeholder in this loop. An empty grid leaves all three totals at 0.
            foreach (DataGridViewRow lrow in dtg_lista.Rows)
            {
                // Direct casts unbox, so these cells must hold decimal values. For example, rows
                // of 100 and 50.5 sum to 150.5, shown as 150.50 with the current culture's
                // separators.
                lwartosc += (decimal)lrow.Cells[dtg_lista_kwota_all.Index].Value;
                lzaplacono += (decimal)lrow.Cells[dtg_lista_kwota_zap.Index].Value;
                lpozostalo += (decimal)lrow.Cells[dtg_lista_kwota_poz.Index].Value;                
            }

            lbl_suma_wartosc.Text = lwartosc.ToString("N2");
            lbl_suma_zaplacono.Text = lzaplacono.ToString("N2");
            lbl_suma_pozostalo.Text = lpozostalo.ToString("N2");
        }

        private void dtg_analiza_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        private void btn_drukuj_Click(object sender, EventArgs e)
        {
            // The argument order here puts the NIP before the address, unlike the order of this
            // form's constructor.
            WdrAnaliza raport = new WdrAnaliza(this,
                _kontrahent_id, 
                _kontrahent_nazwa,
                _kontrahent_nip,
                _kontrahent_adres);

            this.Drukuj(sender, e, raport, false);
        }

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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            VisualSettings.VisualColors Colors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors Colors2 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle Sup1_decimal = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle Sup2_decimal = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors Colors3 = new VisualSettings.VisualColors();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_kontrahent_analiza));
            this.dtg_lista = new System.Windows.Forms.DataGridView();
            this.dtg_analiza = new System.Windows.Forms.DataGridView();
            this.dtg_analiza_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_analiza_ilosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_analiza_netto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_analiza_zysk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_suma_pozostalo = new System.Windows.Forms.Label();
            this.lbl_suma_zaplacono = new System.Windows.Forms.Label();
            this.lbl_suma_wartosc = new System.Windows.Forms.Label();
            this.btn_drukuj = new System.Windows.Forms.Button();
            this.dtg_lista_dokspr_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kolor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_dok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_pla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_platnosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_zap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kwota_all = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kwota_zap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kwota_poz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_ilosc_dni = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_analiza)).BeginInit();
            this.SuspendLayout();
            // 
            // dtg_lista
            // 
            this.dtg_lista.AllowUserToAddRows = false;
            this.dtg_lista.AllowUserToDeleteRows = false;
            this.dtg_lista.AllowUserToResizeColumns = false;
            this.dtg_lista.AllowUserToResizeRows = false;
            this.dtg_lista.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            Colors1.AppColor = System.Drawing.SystemColors.Control;
            Colors1.GridFirstRow = System.Drawing.Color.Empty;
            Colors1.GridSecondRow = System.Drawing.Color.Beige;
            Colors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_lista.BackgroundColor = Colors1.AppColor;
            this.dtg_lista.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_lista.ColumnHeadersHeight = 30;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_dokspr_id,
            this.dtg_lista_kolor,
            this.dtg_lista_symbol,
            this.dtg_lista_data_dok,
            this.dtg_lista_data_pla,
            this.dtg_lista_platnosc,
            this.dtg_lista_data_zap,
            this.dtg_lista_kwota_all,
            this.dtg_lista_kwota_zap,
            this.dtg_lista_kwota_poz,
            this.dtg_lista_ilosc_dni});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", Colors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtg_lista.Location = new System.Drawing.Point(6, 12);
            this.dtg_lista.MultiSelect = false;
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowHeadersWidth = 25;
            this.dtg_lista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.ShowEditingIcon = false;
            this.dtg_lista.Size = new System.Drawing.Size(671, 403);
            this.dtg_lista.TabIndex = 75;
            this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            // 
            // dtg_analiza
            // 
            this.dtg_analiza.AllowUserToAddRows = false;
            this.dtg_analiza.AllowUserToDeleteRows = false;
            this.dtg_analiza.AllowUserToResizeColumns = false;
            this.dtg_analiza.AllowUserToResizeRows = false;
            this.dtg_analiza.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            Colors2.AppColor = System.Drawing.SystemColors.Control;
            Colors2.GridFirstRow = System.Drawing.Color.Empty;
            Colors2.GridSecondRow = System.Drawing.Color.Beige;
            Colors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_analiza.BackgroundColor = Colors2.AppColor;
            this.dtg_analiza.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_analiza.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_analiza.ColumnHeadersHeight = 30;
            this.dtg_analiza.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_analiza.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_analiza_opis,
            this.dtg_analiza_ilosc,
            this.dtg_analiza_netto,
            this.dtg_analiza_zysk});
            this.dtg_analiza.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", Colors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_analiza.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtg_analiza.Location = new System.Drawing.Point(683, 12);
            this.dtg_analiza.MultiSelect = false;
            this.dtg_analiza.Name = "dtg_analiza";
            this.dtg_analiza.RowHeadersVisible = false;
            this.dtg_analiza.RowHeadersWidth = 25;
            this.dtg_analiza.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_analiza.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_analiza.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_analiza.ShowEditingIcon = false;
            this.dtg_analiza.Size = new System.Drawing.Size(299, 403);
            this.dtg_analiza.TabIndex = 76;
            this.dtg_analiza.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_analiza_RowPrePaint);
            // 
            // dtg_analiza_opis
            // 
            this.dtg_analiza_opis.DataPropertyName = "opis";
            this.dtg_analiza_opis.HeaderText = "Opis";
            this.dtg_analiza_opis.Name = "dtg_analiza_opis";
            this.dtg_analiza_opis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_analiza_opis.Width = 90;
            // 
            // dtg_analiza_ilosc
            // 
            this.dtg_analiza_ilosc.DataPropertyName = "ilosc";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtg_analiza_ilosc.DefaultCellStyle = dataGridViewCellStyle5;
            this.dtg_analiza_ilosc.HeaderText = "Ilość";
            this.dtg_analiza_ilosc.Name = "dtg_analiza_ilosc";
            this.dtg_analiza_ilosc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_analiza_ilosc.Width = 50;
            // 
            // dtg_analiza_netto
            // 
            this.dtg_analiza_netto.DataPropertyName = "netto";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.dtg_analiza_netto.DefaultCellStyle = dataGridViewCellStyle6;
            this.dtg_analiza_netto.HeaderText = "Netto";
            this.dtg_analiza_netto.Name = "dtg_analiza_netto";
            this.dtg_analiza_netto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_analiza_netto.Width = 80;
            // 
            // dtg_analiza_zysk
            // 
            this.dtg_analiza_zysk.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_analiza_zysk.DataPropertyName = "zysk";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.dtg_analiza_zysk.DefaultCellStyle = dataGridViewCellStyle7;
            this.dtg_analiza_zysk.HeaderText = "Zysk";
            this.dtg_analiza_zysk.Name = "dtg_analiza_zysk";
            // 
            // lbl_suma_pozostalo
            // 
            this.lbl_suma_pozostalo.Location = new System.Drawing.Point(556, 418);
            this.lbl_suma_pozostalo.Name = "lbl_suma_pozostalo";
            this.lbl_suma_pozostalo.Size = new System.Drawing.Size(69, 13);
            this.lbl_suma_pozostalo.TabIndex = 79;
            this.lbl_suma_pozostalo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_suma_zaplacono
            // 
            this.lbl_suma_zaplacono.Location = new System.Drawing.Point(489, 418);
            this.lbl_suma_zaplacono.Name = "lbl_suma_zaplacono";
            this.lbl_suma_zaplacono.Size = new System.Drawing.Size(70, 13);
            this.lbl_suma_zaplacono.TabIndex = 78;
            this.lbl_suma_zaplacono.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_suma_wartosc
            // 
            this.lbl_suma_wartosc.Location = new System.Drawing.Point(416, 418);
            this.lbl_suma_wartosc.Name = "lbl_suma_wartosc";
            this.lbl_suma_wartosc.Size = new System.Drawing.Size(72, 13);
            this.lbl_suma_wartosc.TabIndex = 77;
            this.lbl_suma_wartosc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btn_drukuj
            // 
            this.btn_drukuj.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn_drukuj.FlatAppearance.BorderSize = 2;
            this.btn_drukuj.Image = global::SytaVo.Properties.Resources.Print;
            this.btn_drukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_drukuj.Location = new System.Drawing.Point(5, 413);
            this.btn_drukuj.Name = "btn_drukuj";
            this.btn_drukuj.Size = new System.Drawing.Size(100, 22);
            this.btn_drukuj.TabIndex = 86;
            this.btn_drukuj.Text = "Drukuj";
            this.btn_drukuj.UseVisualStyleBackColor = true;
            this.btn_drukuj.Click += new System.EventHandler(this.btn_drukuj_Click);
            // 
            // dtg_lista_dokspr_id
            // 
            this.dtg_lista_dokspr_id.DataPropertyName = "dokspr_id";
            this.dtg_lista_dokspr_id.HeaderText = "dokspr_id";
            this.dtg_lista_dokspr_id.Name = "dtg_lista_dokspr_id";
            this.dtg_lista_dokspr_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_dokspr_id.Visible = false;
            // 
            // dtg_lista_kolor
            // 
            this.dtg_lista_kolor.DataPropertyName = "kolor";
            this.dtg_lista_kolor.HeaderText = "kolor";
            this.dtg_lista_kolor.Name = "dtg_lista_kolor";
            this.dtg_lista_kolor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_kolor.Visible = false;
            // 
            // dtg_lista_symbol
            // 
            this.dtg_lista_symbol.DataPropertyName = "symbol";
            this.dtg_lista_symbol.HeaderText = "Symbol";
            this.dtg_lista_symbol.Name = "dtg_lista_symbol";
            this.dtg_lista_symbol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dtg_lista_data_dok
            // 
            this.dtg_lista_data_dok.DataPropertyName = "data_dok";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Format = "d";
            this.dtg_lista_data_dok.DefaultCellStyle = dataGridViewCellStyle8;
            this.dtg_lista_data_dok.HeaderText = "Data dok.";
            this.dtg_lista_data_dok.Name = "dtg_lista_data_dok";
            this.dtg_lista_data_dok.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_data_dok.Width = 70;
            // 
            // dtg_lista_data_pla
            // 
            this.dtg_lista_data_pla.DataPropertyName = "data_pla";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Format = "d";
            this.dtg_lista_data_pla.DefaultCellStyle = dataGridViewCellStyle9;
            this.dtg_lista_data_pla.HeaderText = "Data płat.";
            this.dtg_lista_data_pla.Name = "dtg_lista_data_pla";
            this.dtg_lista_data_pla.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_data_pla.Width = 70;
            // 
            // dtg_lista_platnosc
            // 
            this.dtg_lista_platnosc.DataPropertyName = "platnosc";
            this.dtg_lista_platnosc.HeaderText = "Płatność";
            this.dtg_lista_platnosc.Name = "dtg_lista_platnosc";
            this.dtg_lista_platnosc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_platnosc.Width = 90;
            // 
            // dtg_lista_data_zap
            // 
            this.dtg_lista_data_zap.DataPropertyName = "data_zap";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Format = "d";
            this.dtg_lista_data_zap.DefaultCellStyle = dataGridViewCellStyle10;
            this.dtg_lista_data_zap.HeaderText = "Data zapł.";
            this.dtg_lista_data_zap.Name = "dtg_lista_data_zap";
            this.dtg_lista_data_zap.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_data_zap.Width = 70;
            // 
            // dtg_lista_kwota_all
            // 
            this.dtg_lista_kwota_all.DataPropertyName = "kwota_all";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.dtg_lista_kwota_all.DefaultCellStyle = dataGridViewCellStyle11;
            this.dtg_lista_kwota_all.HeaderText = "Wartość";
            this.dtg_lista_kwota_all.Name = "dtg_lista_kwota_all";
            this.dtg_lista_kwota_all.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_kwota_all.Width = 70;
            // 
            // dtg_lista_kwota_zap
            // 
            this.dtg_lista_kwota_zap.DataPropertyName = "kwota_zap";
            Sup1_decimal.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            Sup1_decimal.Format = "N2";
            this.dtg_lista_kwota_zap.DefaultCellStyle = Sup1_decimal;
            this.dtg_lista_kwota_zap.HeaderText = "Zapłacono";
            this.dtg_lista_kwota_zap.Name = "dtg_lista_kwota_zap";
            this.dtg_lista_kwota_zap.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_kwota_zap.Width = 70;
            // 
            // dtg_lista_kwota_poz
            // 
            this.dtg_lista_kwota_poz.DataPropertyName = "kwota_poz";
            Sup2_decimal.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            Sup2_decimal.Format = "N2";
            this.dtg_lista_kwota_poz.DefaultCellStyle = Sup2_decimal;
            this.dtg_lista_kwota_poz.HeaderText = "Pozostało";
            this.dtg_lista_kwota_poz.Name = "dtg_lista_kwota_poz";
            this.dtg_lista_kwota_poz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_kwota_poz.Width = 70;
            // 
            // dtg_lista_ilosc_dni
            // 
            this.dtg_lista_ilosc_dni.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_ilosc_dni.DataPropertyName = "ilosc_dni";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtg_lista_ilosc_dni.DefaultCellStyle = dataGridViewCellStyle12;
            this.dtg_lista_ilosc_dni.HeaderText = "Il. dni";
            this.dtg_lista_ilosc_dni.Name = "dtg_lista_ilosc_dni";
            this.dtg_lista_ilosc_dni.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // frm_kontrahent_analiza
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Colors3.AppColor = System.Drawing.SystemColors.Control;
            Colors3.GridFirstRow = System.Drawing.Color.Empty;
            Colors3.GridSecondRow = System.Drawing.Color.Beige;
            Colors3.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = Colors3.AppColor;
            this.ClientSize = new System.Drawing.Size(994, 435);
            this.Controls.Add(this.lbl_suma_pozostalo);
            this.Controls.Add(this.lbl_suma_zaplacono);
            this.Controls.Add(this.lbl_suma_wartosc);
            this.Controls.Add(this.dtg_analiza);
            this.Controls.Add(this.dtg_lista);
            this.Controls.Add(this.btn_drukuj);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", Colors3, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));

            this.DokTyp = SytaVo.SQL.Obiekt.wzkh;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_kontrahent_analiza";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Analiza rozliczeń dla kontrahenta";
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_analiza)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
