/*
 * A list window shows metryka definitions for one _obiekt_nad and _rodzaj_id pair in a read-only
 * grid, filled from DokMetrykaDef.pDokMetrykaDef_lst. It overrides the add, edit and delete
 * handlers of the FormList base so they act on the grid while the grid has focus. Editing opens
 * frm_dok_metryka_def_edit as an MDI child and disables this form until that child closes.
 * Deleting calls pDokMetrykaDef inside a transaction. After editing or deleting, dtg_lista_load
 * refreshes the changed row by id, while id 0 rebinds the whole list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using SytaVo.SQL;
using SytaVo.SQL.Dok;


namespace SytaVo.Slowniki
{
    public class frm_dok_metryka_def_lista : SytaVo.Controls.FormList
    {
        #region Private

        /// <summary>
        /// Filter value passed to both the list query (cast to Int16) and the editor; set by the
        /// constructor and SetNewValues.
        /// </summary>
        private Obiekt _obiekt_nad;
        /// <summary>
        /// Second filter value, passed unchanged to the list query and the editor.
        /// </summary>
        private Int64 _rodzaj_id;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dtg_lista;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_metryka_def_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_obiekt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_slownik;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_opis1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_opis2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_opis3;

        #endregion

        #region Public

        /// <summary>
        /// Toolbar handlers are chosen each time they are read, so the grid's focus and selection
        /// at that moment decide whether this form or the base class handles the click.
        /// </summary>
        public override EventHandler AddItemClick
        {
            get
            {
                if (this.dtg_lista.Focused)
                {
                    return delegate (object sender, EventArgs e)
                    {
                        dtg_lista_edit(null);
                    };
                }
                else
                {
                    return base.AddItemClick;
                }
            }
        }
        public override EventHandler EditItemClick
        {
            get
            {
                // Edit and delete need exactly one selected row; otherwise the base handler is
                // returned.
                if (this.dtg_lista.Focused && this.dtg_lista.SelectedRows.Count == 1)
                {
                    return delegate (object sender, EventArgs e)
                    {
                        dtg_lista_edit(this.dtg_lista.SelectedRows[0]);
                    };
                }
                else
                {
                    return base.EditItemClick;
                }
            }
        }
        public override EventHandler DellItemClick
        {
            get
            {
                if (this.dtg_lista.Focused && this.dtg_lista.SelectedRows.Count == 1)
                {
                    return delegate (object sender, EventArgs e)
                    {
                        dtg_lista_dell(this.dtg_lista.SelectedRows[0]);
                    };
                }
                else
                {
                    return base.DellItemClick;
                }
            }
        }

        /// <summary>
        /// Replaces both filters and reloads the full list, because id 0 makes dtg_lista_load
        /// rebind instead of refreshing one row.
        /// </summary>
        public void SetNewValues(Obiekt obiekt_nad, Int64 rodzaj_id, String rodzaj)
        {
            _obiekt_nad = obiekt_nad;
            _rodzaj_id = rodzaj_id;

            dtg_lista_load(0);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The constructor only stores the filters; the first query runs in OnShown.
        /// </summary>
        public frm_dok_metryka_def_lista(Obiekt obiekt_nad, Int64 rodzaj_id, String rodzaj)
        {
            InitializeComponent();

            // With auto-generation off, only the six designer columns appear, matched to result
            // columns by DataPropertyName.
            dtg_lista.AutoGenerateColumns = false;

            _obiekt_nad = obiekt_nad;
            _rodzaj_id = rodzaj_id;

        }


        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Pumps pending messages so the form paints before the blocking query runs on the UI
            // thread.
            Application.DoEvents();

            dtg_lista_load(0);
        }

        private void dtg_lista_edit(DataGridViewRow row)
        {
            // A null row means a new record, sent to the editor as id 0.
            Int64 metryka_def_id = 0;
            if (row != null)
                metryka_def_id = (Int64)row.Cells[this.dtg_lista_metryka_def_id.Index].Value;

            frm_dok_metryka_def_edit oknoEdit = App.OknoGlowne.ShowMdiChildForm<frm_dok_metryka_def_edit>(new frm_dok_metryka_def_edit(_obiekt_nad, _rodzaj_id, metryka_def_id), this);
            // On close the list is enabled again, and only an OK result triggers a reload of the
            // saved record by its MetrykaDef_id.
            oknoEdit.FormClosed += delegate (object sender, FormClosedEventArgs e)
            {
                this.Enabled = true;
                if (oknoEdit.DialogResult == DialogResult.OK)
                    this.dtg_lista_load(oknoEdit.MetrykaDef_id);
            };
            // The form is disabled after the handler is attached, so the user cannot start a
            // second edit while the editor is open.
            this.Enabled = false;
        }

        private void dtg_lista_dell(DataGridViewRow row)
        {
            if (MessageBox.Show("Na pewno usunąć metrykę " + row.Cells[this.dtg_lista_slownik.Index].Value.ToString() + " ?", "Usuwanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                System.Data.SqlClient.SqlTransaction transakcja = null;
                try
                {
                    String error = "";
                    // Starts at -255 so that, unless the call sets resultCode higher, the first
                    // branch below treats the call as an unexpected failure.
                    short resultCode = -255;
                    // The id is negated when passed to pDokMetrykaDef, with all other arguments
                    // zero or empty; for example, row id 42 is sent as -42.
                    Int64 metryka_def_id = (Int64)row.Cells[this.dtg_lista_metryka_def_id.Index].Value * (-1);

                    Cursor = Cursors.WaitCursor;
                    transakcja = App.SQLConnection.BeginTransaction();

                    DokMetrykaDef.pDokMetrykaDef(App.SQLConnection, transakcja, ref metryka_def_id, 0, 0, 0, "", "", "", "", "", "", ref resultCode, ref error);

                    Cursor = Cursors.Default;

                    // Codes -255 and below give a generic message; -254 to -100 show the returned
                    // error text if there is one; anything higher commits, and a non-empty error
                    // is then shown as information.
                    if (resultCode <= -255)
                    {
                        transakcja.Rollback();

                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania skorowidza !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else if (resultCode <= -100)
                    {
                        transakcja.Rollback();

                        if (String.IsNullOrEmpty(error))
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania skorowidza !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show(this, error, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    transakcja.Commit();

                    if (!String.IsNullOrEmpty(error))
                        MessageBox.Show(this, error, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Reloads with the original positive id from the row, so dtg_lista_load takes
                    // its single-row path.
                    dtg_lista_load((Int64)row.Cells[dtg_lista_metryka_def_id.Index].Value);
                }
                catch (Exception Ex)
                {
                    // The rollback is wrapped because transakcja is still null if BeginTransaction
                    // threw.
                    try { transakcja.Rollback(); }
                    catch { }
                    Cursor = Cursors.Default;
                    App.OnError(this, "usuwania klasyfikacji", Ex);
                }
            }
        }

        /// <summary>
        /// An id of 0 loads every definition matching the filters and rebinds the grid; a nonzero
        /// id queries that one id and passes the result to AddDellDataRowToDataGridView, keyed on
        /// the hidden id column.
        /// </summary>
        public void dtg_lista_load(Int64 metryka_def_id)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                DataTable lst = DokMetrykaDef.pDokMetrykaDef_lst(App.SQLConnection, null, metryka_def_id, (Int16)_obiekt_nad, _rodzaj_id);
                if (metryka_def_id == 0)
                    dtg_lista.DataSource = new BindingSource(lst, null);
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(this.dtg_lista, this.dtg_lista_metryka_def_id, metryka_def_id, lst, true);
                    // Called directly so the top menu refreshes even if the grid raises no
                    // SelectionChanged.
                    dtg_lista_SelectionChanged(this.dtg_lista, null);
                }
                Cursor = Cursors.Default;
            }
            catch (Exception Ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", Ex);
            }
        }

        /// <summary>
        /// Re-reading the menu items re-evaluates the Add, Edit and Dell getters above against the
        /// new selection.
        /// </summary>
        private void dtg_lista_SelectionChanged(Object sender, EventArgs e)
        {
            base.OnTopMenuItemsChanged();
        }
        private void dtg_lista_MouseClick(Object sender, MouseEventArgs e)
        {
            // Focus is taken first, so the context menu built next sees Focused as true and offers
            // this grid's handlers.
            this.dtg_lista.Focus();

            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hittestInfo = this.dtg_lista.HitTest(e.X, e.Y);
                // A right-click on a header or empty area selects nothing, but the menu still
                // opens.
                if (hittestInfo.RowIndex >= 0)
                    this.dtg_lista.Rows[hittestInfo.RowIndex].Selected = true;

                this.PrepareContextMenu().Show(this.dtg_lista, e.Location);
            }
        }
        private void dtg_lista_MouseDoubleClick(Object sender, MouseEventArgs e)
        {
            // Double-clicking a row selects it and runs whatever EditItemClick returns, which is
            // the base handler when the grid's state fails the checks.
            DataGridView.HitTestInfo hittestInfo = this.dtg_lista.HitTest(e.X, e.Y);
            if (hittestInfo.RowIndex >= 0)
            {
                if (!this.dtg_lista.Rows[hittestInfo.RowIndex].Selected)
                    this.dtg_lista.ClearSelection();

                this.dtg_lista.Rows[hittestInfo.RowIndex].Selected = true;

                if (this.EditItemClick != null)
                    this.EditItemClick(this, e);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the DataPropertyName values must match the column names returned by
        /// pDokMetrykaDef_lst.
        /// </summary>
        private void InitializeComponent()
        {
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dtg_lista = new System.Windows.Forms.DataGridView();
            this.dtg_lista_metryka_def_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_obiekt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_slownik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_opis1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_opis2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_opis3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.tabPage1.BackColor = visualColors1.AppColor;
            this.tabPage1.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", ((object)(visualColors1)), "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never, null));
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(960, 179);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "Płatności";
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
            this.dtg_lista.BackgroundColor = visualColors1.AppColor;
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
            this.dtg_lista_metryka_def_id,
            this.dtg_lista_obiekt,
            this.dtg_lista_slownik,
            this.dtg_lista_opis1,
            this.dtg_lista_opis2,
            this.dtg_lista_opis3});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", ((object)(visualColors1)), "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never, null));
            this.dtg_lista.Location = new System.Drawing.Point(4, 5);
            this.dtg_lista.MultiSelect = false;
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.ReadOnly = true;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(686, 204);
            this.dtg_lista.TabIndex = 10;
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            this.dtg_lista.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseDoubleClick);
            // 
            // dtg_lista_metryka_def_id
            // 
            this.dtg_lista_metryka_def_id.DataPropertyName = "metryka_def_id";
            this.dtg_lista_metryka_def_id.HeaderText = "metryka_def_id";
            this.dtg_lista_metryka_def_id.Name = "dtg_lista_metryka_def_id";
            this.dtg_lista_metryka_def_id.ReadOnly = true;
            this.dtg_lista_metryka_def_id.Visible = false;
            // 
            // dtg_lista_obiekt
            // 
            this.dtg_lista_obiekt.DataPropertyName = "obiekt";
            this.dtg_lista_obiekt.HeaderText = "Obiekt";
            this.dtg_lista_obiekt.Name = "dtg_lista_obiekt";
            this.dtg_lista_obiekt.ReadOnly = true;
            // 
            // dtg_lista_slownik
            // 
            this.dtg_lista_slownik.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_slownik.DataPropertyName = "slownik";
            this.dtg_lista_slownik.HeaderText = "Słownik";
            this.dtg_lista_slownik.Name = "dtg_lista_slownik";
            this.dtg_lista_slownik.ReadOnly = true;
            // 
            // dtg_lista_opis1
            // 
            this.dtg_lista_opis1.DataPropertyName = "opis1";
            this.dtg_lista_opis1.HeaderText = "Parametr 1";
            this.dtg_lista_opis1.Name = "dtg_lista_opis1";
            this.dtg_lista_opis1.ReadOnly = true;
            this.dtg_lista_opis1.Width = 120;
            // 
            // dtg_lista_opis2
            // 
            this.dtg_lista_opis2.DataPropertyName = "opis2";
            this.dtg_lista_opis2.HeaderText = "Parametr 2";
            this.dtg_lista_opis2.Name = "dtg_lista_opis2";
            this.dtg_lista_opis2.ReadOnly = true;
            this.dtg_lista_opis2.Width = 120;
            // 
            // dtg_lista_opis3
            // 
            this.dtg_lista_opis3.DataPropertyName = "opis3";
            this.dtg_lista_opis3.HeaderText = "Parametr 3";
            this.dtg_lista_opis3.Name = "dtg_lista_opis3";
            this.dtg_lista_opis3.ReadOnly = true;
            this.dtg_lista_opis3.Width = 120;
            // 
            // frm_dok_metryka_def_lista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors2.AppColor;
            this.ClientSize = new System.Drawing.Size(694, 213);
            this.Controls.Add(this.dtg_lista);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_metryka_def_lista";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Metryki";
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
