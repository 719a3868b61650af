/*
 * A list dialog for one document that shows rows with two column groups, prefixed p_ and r_, each
 * with kind, date, register, document and quantity; the p_ group also shows a rate. The
 * constructor stores the document type and id. Both OnShown and the inherited refresh action call
 * dtg_lista_load, which fetches a DataTable for those two values and binds it to the grid. Grid
 * events tell the base FormList to update its menu items, open a context menu on right-click and
 * pass double-clicks to the inherited edit handler.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Slowniki
{
    public partial class frm_waluta_partia_dok_lista : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Document id sent to the query; it is set only in the constructor.
        /// </summary>
        private Int64 _dokument_id = 0;

        /// <summary>
        /// Each read returns a new handler that reloads the grid, so refreshing re-runs the query
        /// with the stored type and id.
        /// </summary>
        public override System.EventHandler RefreshItemClick { get { return new System.EventHandler((s, e) => dtg_lista_load()); } }

        public frm_waluta_partia_dok_lista(SQL.Obiekt obiekt_id, Int64 dokument_id)
        {
            InitializeComponent();

            foreach (DataGridViewColumn c in dtg_lista.Columns)
            {
                // Turns each "/" in a header into a line break, so "A/B" shows on two lines; the
                // header wrap mode and 35-pixel header height leave room for it.
                c.HeaderText = c.HeaderText.Replace("/", Environment.NewLine);
            }

            // Without this, binding would add a column for every DataTable field. Only the
            // designer columns, matched by DataPropertyName, are shown.
            dtg_lista.AutoGenerateColumns = false;

            this.DokTyp = obiekt_id;
            this._dokument_id = dokument_id;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Handles pending messages so the new form can paint before the load blocks the UI
            // thread.
            Application.DoEvents();

            dtg_lista_load();
        }

        private void dtg_lista_load()
        {
            // Passed to the query as null.
            System.Data.SqlClient.SqlTransaction transakcja = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                DataTable dtSource = SQL.WalutaPartia.pWalutaPartiaDok_lst(
                    App.SQLConnection,
                    transakcja,
                    (Int16)this.DokTyp,
                    this._dokument_id
                );

                // Each load replaces the previous source, so a refresh shows only the new result.
                dtg_lista.DataSource = new BindingSource(dtSource, null);

                this.Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                // The cursor is reset here as well, so a failed query does not leave the wait
                // cursor on. The grid keeps its previous data.
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania walut", err);
            }
        }

        #region Events

        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            this.OnTopMenuItemsChanged();
        }

        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            this.OnTopMenuItemsChanged();

            // Only a single right-click selects the row under the pointer, so the menu acts on
            // that row. On a header or empty area RowIndex is -1, so the selection stays unchanged
            // but the menu still opens.
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hitTest = this.dtg_lista.HitTest(e.X, e.Y);

                if (hitTest.RowIndex >= 0)
                {
                    this.dtg_lista.Rows[hitTest.RowIndex].Selected = true;
                }

                this.PrepareContextMenu().Show(this.dtg_lista, e.Location);
            }
        }

        private void dtg_lista_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.OnTopMenuItemsChanged();

            // When no edit handler is set, a double-click only refreshes the menu items.
            if (this.EditItemClick != null)
            {
                this.EditItemClick(sender, e);
            }
        }
        #endregion events
    }
}

#region Designer

namespace SytaVo.Slowniki
{
    partial class frm_waluta_partia_dok_lista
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
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_waluta_partia_dok_lista));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtg_lista = new System.Windows.Forms.DataGridView();
            this.dtg_lista_p_rodzaj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_p_data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_p_rejestr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_p_dokument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_p_kurs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_p_ilosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_r_rodzaj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_r_data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_r_rejestr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_r_dokument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_r_ilosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dtg_lista);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(885, 285);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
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
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_lista.BackgroundColor = visualColors1.AppColor;
            this.dtg_lista.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_lista.ColumnHeadersHeight = 35;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_p_rodzaj,
            this.dtg_lista_p_data,
            this.dtg_lista_p_rejestr,
            this.dtg_lista_p_dokument,
            this.dtg_lista_p_kurs,
            this.dtg_lista_p_ilosc,
            this.dtg_lista_r_rodzaj,
            this.dtg_lista_r_data,
            this.dtg_lista_r_rejestr,
            this.dtg_lista_r_dokument,
            this.dtg_lista_r_ilosc});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(6, 14);
            this.dtg_lista.MultiSelect = false;
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.ReadOnly = true;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(872, 265);
            this.dtg_lista.TabIndex = 12;
            this.dtg_lista.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_lista_CellDoubleClick);
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            // 
            // dtg_lista_p_rodzaj
            // 
            this.dtg_lista_p_rodzaj.DataPropertyName = "p_rodzaj";
            this.dtg_lista_p_rodzaj.HeaderText = "Rodzaj";
            this.dtg_lista_p_rodzaj.Name = "dtg_lista_p_rodzaj";
            this.dtg_lista_p_rodzaj.ReadOnly = true;
            this.dtg_lista_p_rodzaj.Width = 70;
            // 
            // dtg_lista_p_data
            // 
            this.dtg_lista_p_data.DataPropertyName = "p_data";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dtg_lista_p_data.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_lista_p_data.HeaderText = "Data";
            this.dtg_lista_p_data.Name = "dtg_lista_p_data";
            this.dtg_lista_p_data.ReadOnly = true;
            this.dtg_lista_p_data.Width = 80;
            // 
            // dtg_lista_p_rejestr
            // 
            this.dtg_lista_p_rejestr.DataPropertyName = "p_rejestr";
            this.dtg_lista_p_rejestr.HeaderText = "Rejestr";
            this.dtg_lista_p_rejestr.Name = "dtg_lista_p_rejestr";
            this.dtg_lista_p_rejestr.ReadOnly = true;
            this.dtg_lista_p_rejestr.Width = 70;
            // 
            // dtg_lista_p_dokument
            // 
            this.dtg_lista_p_dokument.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_p_dokument.DataPropertyName = "p_dokument";
            this.dtg_lista_p_dokument.HeaderText = "Dokument";
            this.dtg_lista_p_dokument.Name = "dtg_lista_p_dokument";
            this.dtg_lista_p_dokument.ReadOnly = true;
            // 
            // dtg_lista_p_kurs
            // 
            this.dtg_lista_p_kurs.DataPropertyName = "p_kurs";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N4";
            this.dtg_lista_p_kurs.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_lista_p_kurs.HeaderText = "Kurs";
            this.dtg_lista_p_kurs.Name = "dtg_lista_p_kurs";
            this.dtg_lista_p_kurs.ReadOnly = true;
            this.dtg_lista_p_kurs.Width = 70;
            // 
            // dtg_lista_p_ilosc
            // 
            this.dtg_lista_p_ilosc.DataPropertyName = "p_ilosc";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.dtg_lista_p_ilosc.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_lista_p_ilosc.HeaderText = "Ilość";
            this.dtg_lista_p_ilosc.Name = "dtg_lista_p_ilosc";
            this.dtg_lista_p_ilosc.ReadOnly = true;
            this.dtg_lista_p_ilosc.Width = 110;
            // 
            // dtg_lista_r_rodzaj
            // 
            this.dtg_lista_r_rodzaj.DataPropertyName = "r_rodzaj";
            this.dtg_lista_r_rodzaj.HeaderText = "Rodzaj";
            this.dtg_lista_r_rodzaj.Name = "dtg_lista_r_rodzaj";
            this.dtg_lista_r_rodzaj.ReadOnly = true;
            this.dtg_lista_r_rodzaj.Width = 70;
            // 
            // dtg_lista_r_data
            // 
            this.dtg_lista_r_data.DataPropertyName = "r_data";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dtg_lista_r_data.DefaultCellStyle = dataGridViewCellStyle5;
            this.dtg_lista_r_data.HeaderText = "Data";
            this.dtg_lista_r_data.Name = "dtg_lista_r_data";
            this.dtg_lista_r_data.ReadOnly = true;
            this.dtg_lista_r_data.Width = 80;
            // 
            // dtg_lista_r_rejestr
            // 
            this.dtg_lista_r_rejestr.DataPropertyName = "r_rejestr";
            this.dtg_lista_r_rejestr.HeaderText = "Rejestr";
            this.dtg_lista_r_rejestr.Name = "dtg_lista_r_rejestr";
            this.dtg_lista_r_rejestr.ReadOnly = true;
            this.dtg_lista_r_rejestr.Width = 70;
            // 
            // dtg_lista_r_dokument
            // 
            this.dtg_lista_r_dokument.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_r_dokument.DataPropertyName = "r_dokument";
            this.dtg_lista_r_dokument.HeaderText = "Dokument";
            this.dtg_lista_r_dokument.Name = "dtg_lista_r_dokument";
            this.dtg_lista_r_dokument.ReadOnly = true;
            // 
            // dtg_lista_r_ilosc
            // 
            this.dtg_lista_r_ilosc.DataPropertyName = "r_ilosc";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.dtg_lista_r_ilosc.DefaultCellStyle = dataGridViewCellStyle6;
            this.dtg_lista_r_ilosc.HeaderText = "Ilość";
            this.dtg_lista_r_ilosc.Name = "dtg_lista_r_ilosc";
            this.dtg_lista_r_ilosc.ReadOnly = true;
            this.dtg_lista_r_ilosc.Width = 110;
            // 
            // frm_waluta_partia_dok_lista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors2.AppColor;
            this.ClientSize = new System.Drawing.Size(894, 291);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_waluta_partia_dok_lista";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Partie walut";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dtg_lista;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_p_rodzaj;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_p_data;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_p_rejestr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_p_dokument;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_p_kurs;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_p_ilosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_r_rodzaj;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_r_data;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_r_rejestr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_r_dokument;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_r_ilosc;

    }
}


#endregion Designer
