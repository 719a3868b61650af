/*
 * Shows, in a modal dialog, the document rows in which one goods item appears, filtered by
 * document type and optionally by contractor. The static Show builds the form from a document
 * position. OnShown fills the type combo first and then loads the grid, because the load reads the
 * combo's selected value. Changing the type reloads rows from the database through
 * DokTowar.pDok_Towar_Dok. The filter boxes and the contractor checkbox only refilter the bound
 * BindingSource in memory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.SQL;
using SytaVo.SQL.Dok;
using SytaVo.Controls;

namespace SytaVo
{
    public class frm_dok_towar : FormList
    {
        Obiekt _doktyp;
        long _towar_id;
        long _doknag_id;
        long _kontrahent_id;

        private System.ComponentModel.IContainer components;
        private ZenriBex.RalberiaGrid dtg_lista;
        private GridFiltrTextBox filtr_symbol;
        private GridFiltrTextBox filtr_kontrahent;
        private BiznesCheckBox chb_kontrahent;
        private GridFiltrTextBox filtr_ilosc;
        private GridFiltrTextBox filtr_cena;
        private GridFiltrTextBox filtr_data;
        private ZenriBex.RalberiaPanel ralberiaPanel1;
        private DataGridViewTextBoxColumn dtg_lista_doknag_id;
        private DataGridViewTextBoxColumn dtg_lista_kontrahent_id;
        private DataGridViewTextBoxColumn dtg_lista_kontrahent;
        private DataGridViewTextBoxColumn dtg_lista_dokument;
        private DataGridViewTextBoxColumn dtg_lista_data;
        private DataGridViewTextBoxColumn dtg_lista_ilosc;
        private DataGridViewTextBoxColumn dtg_lista_cena;
        private ZenriBex.RalberiaCombo cmb_doktyp;

        public frm_dok_towar(Obiekt doktyp, long towar_id, string towar, long doknag_id, long kontrahent_id)
        {
            InitializeComponent();
            dtg_lista.AutoGenerateColumns = false;

            _doktyp = doktyp;
            _towar_id = towar_id;
            _doknag_id = doknag_id;
            _kontrahent_id = kontrahent_id;

            this.Text = towar;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the form finish painting before the blocking database loads run.
            Application.DoEvents();

            cmb_doktyp_load();
            dtg_lista_load();
        }

        public static void Show(Obiekt doktyp, DokumentPoz poz, long doknag_id, long kontrahent_id)
        {
            using (frm_dok_towar d = new frm_dok_towar(doktyp, poz.Towar_id, poz.Towar, doknag_id, kontrahent_id))
            {
                d.ShowDialog();
            }
        }

        private void cmb_doktyp_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The handler is detached while the combo is filled and preselected, so ComboLoad
                // and the SelectedValue assignment do not each trigger a grid load; OnShown does
                // one load right after this.
                cmb_doktyp.SelectedValueChanged -= cmb_doktyp_SelectedValueChanged;
                App.ComboLoad(App.SQLConnection, null, cmb_doktyp);
                // The combo's values are boxed longs (dtg_lista_load tests "is long"), so the enum
                // is widened through short to long; a boxed short would not match any item.
                cmb_doktyp.SelectedValue = (long)(short)_doktyp;
                cmb_doktyp.SelectedValueChanged += cmb_doktyp_SelectedValueChanged;

                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania typów dokumentów", e);
            }
        }

        void cmb_doktyp_SelectedValueChanged(object sender, EventArgs e)
        {
            dtg_lista_load();
        }

        private void dtg_lista_FilterChanged(object sender, EventArgs e)
        {
            try
            {
                // A non-empty text filter gets a leading " AND " so that the contractor clause can
                // be appended the same way in every case. Example: text filter "x", checkbox on
                // and _kontrahent_id 5 give " AND x AND kontrahent_id=5", trimmed to "x AND
                // kontrahent_id=5".
                string filter = GridFiltrTextBox.ComputeFilter(filtr_data, filtr_symbol, filtr_kontrahent, filtr_ilosc, filtr_cena);
                if (!string.IsNullOrEmpty(filter))
                    filter = " AND " + filter;

                // The checkbox starts checked, so by default only rows of the contractor passed to
                // the form are shown.
                if (chb_kontrahent.Checked)
                    filter += " AND " + dtg_lista_kontrahent_id.DataPropertyName + "=" + _kontrahent_id;

                // Removes the leading " AND " left in both cases. With no text filter and the
                // checkbox off, the filter stays "" and every row is shown.
                if (filter.StartsWith(" AND "))
                    filter = filter.Remove(0, 5);

                (dtg_lista.DataSource as BindingSource).Filter = filter;
            }
            catch { }
        }

        private void dtg_lista_load()
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Stays 0 when the combo has no long selected, for example after ComboLoad fails.
                long doktyp_id = 0;
                if (cmb_doktyp.SelectedValue is long)
                    doktyp_id = (long)cmb_doktyp.SelectedValue;

                // The document id is passed only while the selected type equals the type the form
                // was opened with; for any other type 0 is sent.
                System.Data.DataTable tablica = DokTowar.pDok_Towar_Dok(App.SQLConnection, null, _towar_id, doktyp_id, doktyp_id == (short)_doktyp ? _doknag_id : 0);
                dtg_lista.DataSource = new BindingSource(tablica, null);

                // A new BindingSource starts without a filter, so the current filter boxes and
                // checkbox are applied to it again.
                dtg_lista_FilterChanged(dtg_lista, EventArgs.Empty);
                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + e.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        private void dtg_lista_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container only on explicit disposal, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_towar));
            this.dtg_lista = new ZenriBex.RalberiaGrid();
            this.dtg_lista_doknag_id = new DataGridViewTextBoxColumn();
            this.dtg_lista_kontrahent_id = new DataGridViewTextBoxColumn();
            this.dtg_lista_kontrahent = new DataGridViewTextBoxColumn();
            this.dtg_lista_dokument = new DataGridViewTextBoxColumn();
            this.dtg_lista_data = new DataGridViewTextBoxColumn();
            this.dtg_lista_ilosc = new DataGridViewTextBoxColumn();
            this.dtg_lista_cena = new DataGridViewTextBoxColumn();
            this.filtr_cena = new GridFiltrTextBox();
            this.filtr_ilosc = new GridFiltrTextBox();
            this.chb_kontrahent = new BiznesCheckBox();
            this.filtr_kontrahent = new GridFiltrTextBox();
            this.filtr_symbol = new GridFiltrTextBox();
            this.filtr_data = new GridFiltrTextBox();
            this.ralberiaPanel1 = new ZenriBex.RalberiaPanel();
            this.cmb_doktyp = new ZenriBex.RalberiaCombo();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.ralberiaPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtg_lista
            // 
            this.dtg_lista.AllowUserToAddRows = false;
            this.dtg_lista.AllowUserToResizeColumns = false;
            this.dtg_lista.AllowUserToResizeRows = false;
            this.dtg_lista.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            visualColors1.AppColor = SystemColors.Control;
            visualColors1.GridFirstRow = Color.Empty;
            visualColors1.GridSecondRow = Color.Beige;
            visualColors1.Nie_aktywny_kolor = Color.Black;
            this.dtg_lista.BackgroundColor = visualColors1.AppColor;
            this.dtg_lista.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_lista.ColumnHeadersHeight = 35;
            this.dtg_lista.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new DataGridViewColumn[] {
            this.dtg_lista_doknag_id,
            this.dtg_lista_kontrahent_id,
            this.dtg_lista_kontrahent,
            this.dtg_lista_dokument,
            this.dtg_lista_data,
            this.dtg_lista_ilosc,
            this.dtg_lista_cena});
            this.dtg_lista.DataBindings.Add(new Binding("BackgroundColor", visualColors1, "AppColor", true, DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new Point(3, 23);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.ReadOnly = true;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowHeadersWidth = 25;
            this.dtg_lista.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_lista.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new Size(578, 266);
            this.dtg_lista.TabIndex = 7;
            this.dtg_lista.CellContentClick += new DataGridViewCellEventHandler(this.dtg_lista_CellContentClick);
            this.dtg_lista.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            // 
            // dtg_lista_doknag_id
            // 
            this.dtg_lista_doknag_id.DataPropertyName = "doknag_id";
            this.dtg_lista_doknag_id.HeaderText = "doknag_id";
            this.dtg_lista_doknag_id.MaxInputLength = 10;
            this.dtg_lista_doknag_id.Name = "dtg_lista_doknag_id";
            this.dtg_lista_doknag_id.ReadOnly = true;
            this.dtg_lista_doknag_id.Visible = false;
            this.dtg_lista_doknag_id.Width = 40;
            // 
            // dtg_lista_kontrahent_id
            // 
            this.dtg_lista_kontrahent_id.DataPropertyName = "kontrahent_id";
            this.dtg_lista_kontrahent_id.HeaderText = "kontrahent_id";
            this.dtg_lista_kontrahent_id.Name = "dtg_lista_kontrahent_id";
            this.dtg_lista_kontrahent_id.ReadOnly = true;
            this.dtg_lista_kontrahent_id.Visible = false;
            // 
            // dtg_lista_kontrahent
            // 
            this.dtg_lista_kontrahent.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_kontrahent.DataPropertyName = "kontrahent";
            this.dtg_lista_kontrahent.HeaderText = "Kontrahent";
            this.dtg_lista_kontrahent.Name = "dtg_lista_kontrahent";
            this.dtg_lista_kontrahent.ReadOnly = true;
            this.dtg_lista_kontrahent.Resizable = DataGridViewTriState.False;
            this.dtg_lista_kontrahent.Width = 250;
            // 
            // dtg_lista_dokument
            // 
            this.dtg_lista_dokument.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_dokument.DataPropertyName = "dokument";
            this.dtg_lista_dokument.HeaderText = "Dokument";
            this.dtg_lista_dokument.Name = "dtg_lista_dokument";
            this.dtg_lista_dokument.ReadOnly = true;
            this.dtg_lista_dokument.Resizable = DataGridViewTriState.False;
            // 
            // dtg_lista_data
            // 
            this.dtg_lista_data.DataPropertyName = "data";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Format = "d";
            this.dtg_lista_data.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_lista_data.HeaderText = "Data";
            this.dtg_lista_data.Name = "dtg_lista_data";
            this.dtg_lista_data.ReadOnly = true;
            this.dtg_lista_data.Width = 70;
            // 
            // dtg_lista_ilosc
            // 
            this.dtg_lista_ilosc.DataPropertyName = "ilosc";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N3";
            this.dtg_lista_ilosc.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_lista_ilosc.HeaderText = "Ilość";
            this.dtg_lista_ilosc.Name = "dtg_lista_ilosc";
            this.dtg_lista_ilosc.ReadOnly = true;
            this.dtg_lista_ilosc.Width = 60;
            // 
            // dtg_lista_cena
            // 
            this.dtg_lista_cena.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_cena.DataPropertyName = "cena";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.dtg_lista_cena.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_lista_cena.HeaderText = "Cena";
            this.dtg_lista_cena.Name = "dtg_lista_cena";
            this.dtg_lista_cena.ReadOnly = true;
            // 
            // filtr_cena
            // 
            this.filtr_cena.BackColor = Color.White;
            this.filtr_cena.DataColumn = "cena";
            this.filtr_cena.Location = new Point(484, 3);
            this.filtr_cena.Name = "filtr_cena";
            this.filtr_cena.Size = new Size(97, 21);
            this.filtr_cena.TabIndex = 5;
            this.filtr_cena.Typ = GridFiltrTextBox.FiltrTyp.data;
            this.filtr_cena.FilterChange += new EventHandler(this.dtg_lista_FilterChanged);
            // 
            // filtr_ilosc
            // 
            this.filtr_ilosc.BackColor = Color.White;
            this.filtr_ilosc.DataColumn = "ilosc";
            this.filtr_ilosc.Location = new Point(424, 3);
            this.filtr_ilosc.Name = "filtr_ilosc";
            this.filtr_ilosc.Size = new Size(61, 21);
            this.filtr_ilosc.TabIndex = 4;
            this.filtr_ilosc.Typ = GridFiltrTextBox.FiltrTyp.data;
            this.filtr_ilosc.FilterChange += new EventHandler(this.dtg_lista_FilterChanged);
            // 
            // chb_kontrahent
            // 
            this.chb_kontrahent.AutoSize = true;
            this.chb_kontrahent.BackColor = SystemColors.Control;
            this.chb_kontrahent.Checked = true;
            this.chb_kontrahent.CheckState = CheckState.Checked;
            this.chb_kontrahent.Location = new Point(12, 34);
            this.chb_kontrahent.Name = "chb_kontrahent";
            this.chb_kontrahent.Size = new Size(15, 14);
            this.chb_kontrahent.TabIndex = 6;
            this.chb_kontrahent.UseVisualStyleBackColor = true;
            this.chb_kontrahent.CheckedChanged += new EventHandler(this.dtg_lista_FilterChanged);
            // 
            // filtr_kontrahent
            // 
            this.filtr_kontrahent.BackColor = Color.White;
            this.filtr_kontrahent.DataColumn = "kontrahent";
            this.filtr_kontrahent.Location = new Point(87, 3);
            this.filtr_kontrahent.Name = "filtr_kontrahent";
            this.filtr_kontrahent.Size = new Size(168, 21);
            this.filtr_kontrahent.TabIndex = 1;
            this.filtr_kontrahent.Typ = GridFiltrTextBox.FiltrTyp.data;
            this.filtr_kontrahent.FilterChange += new EventHandler(this.dtg_lista_FilterChanged);
            // 
            // filtr_symbol
            // 
            this.filtr_symbol.BackColor = Color.White;
            this.filtr_symbol.DataColumn = "dokument";
            this.filtr_symbol.Location = new Point(254, 3);
            this.filtr_symbol.Name = "filtr_symbol";
            this.filtr_symbol.Size = new Size(101, 21);
            this.filtr_symbol.TabIndex = 2;
            this.filtr_symbol.Typ = GridFiltrTextBox.FiltrTyp.data;
            this.filtr_symbol.FilterChange += new EventHandler(this.dtg_lista_FilterChanged);
            // 
            // filtr_data
            // 
            this.filtr_data.BackColor = Color.White;
            this.filtr_data.DataColumn = "data";
            this.filtr_data.Location = new Point(354, 3);
            this.filtr_data.Name = "filtr_data";
            this.filtr_data.Size = new Size(71, 21);
            this.filtr_data.TabIndex = 3;
            this.filtr_data.Typ = GridFiltrTextBox.FiltrTyp.data;
            this.filtr_data.FilterChange += new EventHandler(this.dtg_lista_FilterChanged);
            // 
            // ralberiaPanel1
            // 
            this.ralberiaPanel1.Controls.Add(this.chb_kontrahent);
            this.ralberiaPanel1.Controls.Add(this.dtg_lista);
            this.ralberiaPanel1.Controls.Add(this.filtr_data);
            this.ralberiaPanel1.Controls.Add(this.filtr_symbol);
            this.ralberiaPanel1.Controls.Add(this.filtr_cena);
            this.ralberiaPanel1.Controls.Add(this.filtr_kontrahent);
            this.ralberiaPanel1.Controls.Add(this.filtr_ilosc);
            this.ralberiaPanel1.Controls.Add(this.cmb_doktyp);
            this.ralberiaPanel1.Dock = DockStyle.Fill;
            this.ralberiaPanel1.Location = new Point(0, 0);
            this.ralberiaPanel1.Name = "ralberiaPanel1";
            this.ralberiaPanel1.Size = new Size(585, 292);
            this.ralberiaPanel1.TabIndex = 24;
            // 
            // cmb_doktyp
            // 
            this.cmb_doktyp.AktywnyMember = "";
            this.cmb_doktyp.CanWrite = false;
            this.cmb_doktyp.DisabledColor = Color.Gray;
            this.cmb_doktyp.DisabledFont = FontStyle.Regular;
            this.cmb_doktyp.FormattingEnabled = true;
            this.cmb_doktyp.Location = new Point(3, 3);
            this.cmb_doktyp.Name = "cmb_doktyp";
            this.cmb_doktyp.Size = new Size(85, 22);
            this.cmb_doktyp.TabIndex = 0;
            this.cmb_doktyp.TabStop = false;
            this.cmb_doktyp.WymaganyValue = null;
            // 
            // frm_dok_towar
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new Size(585, 292);
            this.Controls.Add(this.ralberiaPanel1);
            this.DataBindings.Add(new Binding("BackColor", visualColors1, "AppColor", true, DataSourceUpdateMode.Never));
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_towar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "`";
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.ralberiaPanel1.ResumeLayout(false);
            this.ralberiaPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
