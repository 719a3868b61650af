/*
 * Lists stored file records in a read-only grid, with text filters, an insert-info label and a
 * right-click menu to open or delete a file. Once the form is shown it checks the file-storage
 * parameters, loads a DataTable through pObiektPlik_lst and binds it through a BindingSource. The
 * three filter boxes share one handler that builds a filter expression for that BindingSource.
 * Deleting calls a database procedure in a transaction, then removes the file and commits before
 * reloading the list.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using SytaVo;
using miroTra.SQL;

namespace SytaVo.Pliki
{
    public class frm_plik_lista_grid : SytaVo.Controls.FormList
    {
        private System.ComponentModel.IContainer components;

        private DataGridView dtg_lista;
        private Label lbl_usr;
        private TextBox filtr_obiekt;
        private TextBox filtr_symbol;
        private TextBox filtr_nazwa;
        /// <summary>
        /// The columns are bound by DataPropertyName. plik_id, plik, data_ins and usr_ins are
        /// hidden but are read by the handlers through their Index.
        /// </summary>
        private DataGridViewTextBoxColumn dtg_lista_plik_id;
        private DataGridViewTextBoxColumn dtg_lista_plik;
        private DataGridViewTextBoxColumn dtg_lista_obiekt;
        private DataGridViewTextBoxColumn dtg_lista_symbol;
        private DataGridViewTextBoxColumn dtg_lista_nazwa;
        private DataGridViewTextBoxColumn dtg_lista_plik_nazwa;
        private DataGridViewTextBoxColumn dtg_lista_opis;
        private DataGridViewTextBoxColumn dtg_lista_data_ins;
        private DataGridViewTextBoxColumn dtg_lista_usr_ins;

        public frm_plik_lista_grid()
        {
            InitializeComponent();
            
            // Set after InitializeComponent so the bound DataTable adds no columns beyond the nine
            // defined in the designer.
            dtg_lista.AutoGenerateColumns = false;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Handles pending messages so the form finishes painting before the blocking query
            // runs on the UI thread.
            Application.DoEvents();

            // When files are not kept in the database and no folder is set, the list is never
            // loaded and the grid keeps no data source.
            if (!App.Parametry.Sys.Plik_czy_baza && string.IsNullOrEmpty(App.Parametry.Sys.Plik_folder))
            {
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this, "Nie ustawiono ścieżki zapisu plików w parametrach systemu.", "Błąd.");
                return;
            }
            lista_load();
        }

        /// <summary>
        /// Each call builds a new BindingSource, so any filter set earlier is dropped even though
        /// the filter boxes keep their text.
        /// </summary>
        public void lista_load()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                System.Data.DataTable tp;

                tp = SytaVo.SQL.ObiektPlik.pObiektPlik_lst(App.SQLConnection, null, 0);
                dtg_lista.DataSource = new BindingSource(tp, null);
                // The cursor is reset in both branches, so a failed query does not leave the wait
                // cursor showing.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        #region menu

        void b_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected; otherwise the label is cleared.
            if (dtg_lista.SelectedRows.Count == 1)
            {
                DataGridViewRow dr = dtg_lista.SelectedRows[0];
                this.lbl_usr.Text = dr.Cells[dtg_lista_usr_ins.Index].Value.ToString() + " " + dr.Cells[dtg_lista_data_ins.Index].Value.ToString();
            }
            else
            {
                this.lbl_usr.Text = "";
            }
        }

        /// <summary>
        /// Escapes text for a LIKE pattern in a DataColumn filter expression. The characters [, ],
        /// * and % are wrapped in brackets so they match literally, and a quote is doubled so it
        /// cannot end the string literal. Example: a%b'c becomes a[%]b''c.
        /// </summary>
        private static string EscapeLike(string value)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char ch in value)
            {
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        private void FilterChanged(object sender, EventArgs e)
        {
            try
            {
                string filter = "";
                if (!string.IsNullOrEmpty(filter))
                {
                    filter = " AND " + filter;
                }
                // Each non-empty box adds a clause matching its text anywhere in the column. All
                // clauses are joined with AND, so a row must match every filled box.
                if (!string.IsNullOrEmpty(filtr_symbol.Text))
                {
                    filter = filter + " AND symbol like '%" + EscapeLike(filtr_symbol.Text) + "%'";
                }
                if (!string.IsNullOrEmpty(filtr_nazwa.Text))
                {
                    filter = filter + " AND nazwa like '%" + EscapeLike(filtr_nazwa.Text) + "%'";
                }
                if (!string.IsNullOrEmpty(filtr_obiekt.Text))
                {
                    filter = filter + " AND obiekt like '%" + EscapeLike(filtr_obiekt.Text) + "%'";
                }

                // Removes the leading five-character " AND ". Example: symbol AB and obiekt x give
                // symbol like '%AB%' AND obiekt like '%x%'. When all boxes are empty the filter
                // stays empty, which shows every row.
                if (filter.StartsWith(" AND "))
                {
                    filter = filter.Remove(0, 5);
                }

                (dtg_lista.DataSource as BindingSource).Filter = filter;
            }
            catch
            { }
        }
        #endregion

        /// <summary>
        /// All three filter boxes are wired to this handler.
        /// </summary>
        private void filtr_obiekt_TextChanged(object sender, EventArgs e)
        {
            FilterChanged(sender, null);
        }


        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            // A right-click on a row that is not selected first moves the selection to that row,
            // so the menu always acts on the row under the pointer.
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_lista.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    if (!dtg_lista.Rows[hit.RowIndex].Selected)
                        dtg_lista.ClearSelection();
                    dtg_lista.Rows[hit.RowIndex].Selected = true;
                }
                ContextMenuStrip cms = new ContextMenuStrip();
                // The menu is still shown with no items when nothing is selected. Both items are
                // enabled only when Plik_folder is non-empty, whatever Plik_czy_baza holds.
                if (dtg_lista.SelectedRows.Count > 0)
                {
                    // The row is captured when the menu is built, and the handlers use it later.
                    DataGridViewRow row = dtg_lista.SelectedRows[0];
                    cms.Items.Add("Otwórz",null,(ss,ee) =>
                    {
                        miroTra.Classes.ObiektPlik.Open(this, row.Cells[dtg_lista_plik.Index].Value.ToString(), row.Cells[dtg_lista_plik.Index].Value as byte[]);
                    }).Enabled = !string.IsNullOrEmpty(App.Parametry.Sys.Plik_folder);


                    cms.Items.Add("Usuń", null, (ss, ee) =>
                    {
                        if (System.Windows.Forms.MessageBox.Show("Czy na pewno chcesz usunąć plik ?", "Usuniecie pliku", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            SqlTransaction tr = null;
                            try
                            {
                                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                                tr = App.SQLConnection.BeginTransaction();

                                string mess = "";
                                // Starts at -255, which the check below treats as failure unless
                                // the procedure overwrites it.
                                short ret = -255;
                                SytaVo.SQL.ObiektPlik.pObiektPlik_del(App.SQLConnection, tr, (long)row.Cells[dtg_lista_plik_id.Index].Value,
                                                         row.Cells[dtg_lista_nazwa.Index].Value.ToString(),
                                                         row.Cells[dtg_lista_plik.Index].Value.ToString(),
                                                         PS_Usr.UsrId, PS_Usr.Nazwa, ref ret, ref mess);
                                // A value of -100 or below means the procedure failed. The
                                // transaction is then rolled back and its message is shown, or a
                                // generic message when none came back.
                                if (ret <= -100)
                                {
                                    tr.Rollback();
                                    this.Cursor = System.Windows.Forms.Cursors.Default;
                                    if (string.IsNullOrEmpty(mess))
                                        System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usnięcia pliku !", "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    else
                                        System.Windows.Forms.MessageBox.Show(this, mess, "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                }
                                else
                                {
                                    // The file is removed before Commit. If this throws, the catch
                                    // rolls back and the database record stays.
                                    miroTra.Classes.ObiektPlik.Delete(this, dtg_lista.SelectedRows[0].Cells[dtg_lista_plik.Index].Value.ToString());
                                    tr.Commit();
                                    lista_load();
                                    this.Cursor = System.Windows.Forms.Cursors.Default;
                                }
                            }
                            catch(Exception ex)
                            {
                                // Rollback is guarded because tr is still null when
                                // BeginTransaction itself threw.
                                try
                                {
                                    tr.Rollback();
                                }
                                catch
                                { }
                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                App.OnError(this, "usnięcia pliku", ex);
                            }
                        }
                    }).Enabled = !string.IsNullOrEmpty(App.Parametry.Sys.Plik_folder);
                }

                // e.Location is relative to the grid, so the menu opens at the pointer.
                cms.Show(dtg_lista, e.Location);
            }

        }

        /// <summary>
        /// Opens the file the same way as the menu's open item, but without checking the
        /// Plik_folder parameter.
        /// </summary>
        private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dtg_lista.SelectedRows.Count == 1)
            {
                DataGridViewRow row = dtg_lista.SelectedRows[0];
                miroTra.Classes.ObiektPlik.Open(this, row.Cells[dtg_lista_plik.Index].Value.ToString(), row.Cells[dtg_lista_plik.Index].Value as byte[]);
            }
        }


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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dtg_lista = new System.Windows.Forms.DataGridView();
            this.lbl_usr = new System.Windows.Forms.Label();
            this.filtr_obiekt = new System.Windows.Forms.TextBox();
            this.filtr_symbol = new System.Windows.Forms.TextBox();
            this.filtr_nazwa = new System.Windows.Forms.TextBox();
            this.dtg_lista_plik_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_plik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_obiekt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_plik_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_ins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_usr_ins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.SuspendLayout();
            // 
            // dtg_lista
            // 
            this.dtg_lista.AllowUserToAddRows = false;
            this.dtg_lista.AllowUserToDeleteRows = false;
            this.dtg_lista.AllowUserToResizeColumns = false;
            this.dtg_lista.AllowUserToResizeRows = false;
            this.dtg_lista.BackgroundColor = VisualSettings.Colors.AppColor;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_plik_id,
            this.dtg_lista_plik,
            this.dtg_lista_obiekt,
            this.dtg_lista_symbol,
            this.dtg_lista_nazwa,
            this.dtg_lista_plik_nazwa,
            this.dtg_lista_opis,
            this.dtg_lista_data_ins,
            this.dtg_lista_usr_ins});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", VisualSettings.Colors, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(3, 29);
            this.dtg_lista.MultiSelect = false;
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.ReadOnly = true;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(716, 199);
            this.dtg_lista.TabIndex = 0;
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            this.dtg_lista.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseDoubleClick);
            // 
            // lbl_usr
            // 
            this.lbl_usr.Location = new System.Drawing.Point(219, 230);
            this.lbl_usr.Name = "lbl_usr";
            this.lbl_usr.Size = new System.Drawing.Size(500, 13);
            this.lbl_usr.TabIndex = 1;
            this.lbl_usr.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // filtr_obiekt
            // 
            this.filtr_obiekt.Location = new System.Drawing.Point(3, 8);
            this.filtr_obiekt.Name = "filtr_obiekt";
            this.filtr_obiekt.Size = new System.Drawing.Size(123, 21);
            this.filtr_obiekt.TabIndex = 2;
            this.filtr_obiekt.TextChanged += new System.EventHandler(this.filtr_obiekt_TextChanged);
            // 
            // filtr_symbol
            // 
            this.filtr_symbol.Location = new System.Drawing.Point(125, 8);
            this.filtr_symbol.Name = "filtr_symbol";
            this.filtr_symbol.Size = new System.Drawing.Size(120, 21);
            this.filtr_symbol.TabIndex = 3;
            this.filtr_symbol.TextChanged += new System.EventHandler(this.filtr_obiekt_TextChanged);
            // 
            // filtr_nazwa
            // 
            this.filtr_nazwa.Location = new System.Drawing.Point(245, 8);
            this.filtr_nazwa.Name = "filtr_nazwa";
            this.filtr_nazwa.Size = new System.Drawing.Size(121, 21);
            this.filtr_nazwa.TabIndex = 4;
            this.filtr_nazwa.TextChanged += new System.EventHandler(this.filtr_obiekt_TextChanged);
            // 
            // dtg_lista_plik_id
            // 
            this.dtg_lista_plik_id.DataPropertyName = "plik_id";
            this.dtg_lista_plik_id.HeaderText = "plik_id";
            this.dtg_lista_plik_id.Name = "dtg_lista_plik_id";
            this.dtg_lista_plik_id.ReadOnly = true;
            this.dtg_lista_plik_id.Visible = false;
            // 
            // dtg_lista_plik
            // 
            this.dtg_lista_plik.DataPropertyName = "plik";
            this.dtg_lista_plik.HeaderText = "plik";
            this.dtg_lista_plik.Name = "dtg_lista_plik";
            this.dtg_lista_plik.ReadOnly = true;
            this.dtg_lista_plik.Visible = false;
            // 
            // dtg_lista_obiekt
            // 
            this.dtg_lista_obiekt.DataPropertyName = "obiekt";
            this.dtg_lista_obiekt.HeaderText = "Obiekt";
            this.dtg_lista_obiekt.Name = "dtg_lista_obiekt";
            this.dtg_lista_obiekt.ReadOnly = true;
            this.dtg_lista_obiekt.Width = 120;
            // 
            // dtg_lista_symbol
            // 
            this.dtg_lista_symbol.DataPropertyName = "symbol";
            this.dtg_lista_symbol.HeaderText = "Symbol";
            this.dtg_lista_symbol.Name = "dtg_lista_symbol";
            this.dtg_lista_symbol.ReadOnly = true;
            this.dtg_lista_symbol.Width = 120;
            // 
            // dtg_lista_nazwa
            // 
            this.dtg_lista_nazwa.DataPropertyName = "nazwa";
            this.dtg_lista_nazwa.HeaderText = "Nazwa";
            this.dtg_lista_nazwa.Name = "dtg_lista_nazwa";
            this.dtg_lista_nazwa.ReadOnly = true;
            this.dtg_lista_nazwa.Width = 120;
            // 
            // dtg_lista_plik_nazwa
            // 
            this.dtg_lista_plik_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_plik_nazwa.DataPropertyName = "plik_nazwa";
            this.dtg_lista_plik_nazwa.HeaderText = "Plik";
            this.dtg_lista_plik_nazwa.Name = "dtg_lista_plik_nazwa";
            this.dtg_lista_plik_nazwa.ReadOnly = true;
            // 
            // dtg_lista_opis
            // 
            this.dtg_lista_opis.DataPropertyName = "opis";
            this.dtg_lista_opis.HeaderText = "Opis";
            this.dtg_lista_opis.Name = "dtg_lista_opis";
            this.dtg_lista_opis.ReadOnly = true;
            this.dtg_lista_opis.Width = 120;
            // 
            // dtg_lista_data_ins
            // 
            this.dtg_lista_data_ins.DataPropertyName = "data_ins";
            this.dtg_lista_data_ins.HeaderText = "data_ins";
            this.dtg_lista_data_ins.Name = "dtg_lista_data_ins";
            this.dtg_lista_data_ins.ReadOnly = true;
            this.dtg_lista_data_ins.Visible = false;
            // 
            // dtg_lista_usr_ins
            // 
            this.dtg_lista_usr_ins.DataPropertyName = "usr_ins";
            this.dtg_lista_usr_ins.HeaderText = "usr_ins";
            this.dtg_lista_usr_ins.Name = "dtg_lista_usr_ins";
            this.dtg_lista_usr_ins.ReadOnly = true;
            this.dtg_lista_usr_ins.Visible = false;
            // 
            // frm_plik_lista_grid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 250);
            this.Controls.Add(this.filtr_nazwa);
            this.Controls.Add(this.filtr_symbol);
            this.Controls.Add(this.filtr_obiekt);
            this.Controls.Add(this.lbl_usr);
            this.Controls.Add(this.dtg_lista);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_plik_lista_grid";
            this.ShowIcon = false;
            this.Text = "Lista plików";
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
