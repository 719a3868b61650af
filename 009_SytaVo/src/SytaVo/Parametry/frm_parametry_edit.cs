/*
 * A dialog that edits one taxpayer's and group's tax scale: a year, a date range, and grid rows of
 * income from, income to, rate and tax. When first shown, it loads rows through pParametryPod_lst,
 * takes the date range from the first row, and binds the rows to the grid. When the group id is 0,
 * the grid gets an empty copy of the table instead. While the user types, key handlers filter
 * characters and copy each row's income-from into the previous row's income-to. OK gathers the
 * rows into a dTabPod, saves them through pParametryPod in one transaction, and commits or rolls
 * back based on the status code returned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Data.Common;
using System.Drawing;
using SytaVo;
using SytaVo.Controls;
using SytaVo.SQL.Typy;


namespace SytaVo.Parametry
{
    public class frm_parametry_edit : Form
    {
        /// <summary>
        /// _podatnik_id and _grupa_id pick the rows that are loaded and are sent again with the
        /// save.
        /// </summary>
        private long _podatnik_id;
        private long _dane_id;
        private long _grupa_id;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dtg_podatek;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_rok;
        private SytaVo.Controls.DateTimePicker dtp_data_do;
        private SytaVo.Controls.DateTimePicker dtp_data_od;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_podatek_dochod_od;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_podatek_dane_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_podatek_dochod_do;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_podatek_procent;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_podatek_podatek;


        #region Creator

        public frm_parametry_edit(long podatnik_id, long dane_id, long rok, long grupa_id)
        {
            this.InitializeComponent();

            // Only the five designer columns appear, matched to table fields by DataPropertyName;
            // any other field in the loaded table stays hidden.
            dtg_podatek.AutoGenerateColumns = false;

            this._podatnik_id = podatnik_id;
            this._dane_id = dane_id;
            this._grupa_id = grupa_id;


            // A rok of 0 or -1 leaves the year box empty, so OK refuses to save until a year is
            // typed.
            if ((rok != 0) && (rok != -1))
            {
                this.txt_rok.Text = rok.ToString();
            }
        }

        #endregion


        #region Overrides

        /// <summary>
        /// Loading runs after the form is first displayed, so the wait cursor and any error dialog
        /// appear over a visible window.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            parametry_load();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Load data
        public void parametry_load()
        {
            // trans stays null, so the list query runs without a transaction.
            SqlTransaction trans = null;


            try
            {
                this.Cursor = Cursors.WaitCursor;

                DataTable parametry = SytaVo.SQL.ParametryPod.pParametryPod_lst(App.SQLConnection, trans, _podatnik_id, _grupa_id);

                    // The date pickers take only the first row's dates; with no rows they keep
                    // their current values.
                    if (parametry.Rows.Count > 0)
                    {
                        this.dtp_data_od.Value = (DateTime)parametry.Rows[0]["data_od"];
                        this.dtp_data_do.Value = (DateTime)parametry.Rows[0]["data_do"];
                    }

                    // Clone copies the columns and types without any rows, so a group id of 0
                    // starts with an empty grid whose new rows still get the table's column types.
                    // The dates from the first row have already been applied.
                    if (this._grupa_id == 0)
                    {
                        parametry = parametry.Clone();
                       
                    }
                dtg_podatek.DataSource = new BindingSource(parametry, null);


                this.Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // On failure the cursor is restored and App.OnError reports the error; the grid
                // stays unbound.
                App.OnError(this, "pobierania danych", ex);
                return;
            }
        }

        #endregion

        #region Button Events
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Checks run in order: year, then each filled row. Every message returns before a
            // transaction is opened.
            if (string.IsNullOrEmpty(txt_rok.Text))
            {
                MessageBox.Show(this, "Proszę podać rok.");
                return;
            }

            // pParametryPod returns chk and msg by ref; a chk of -100 or lower means the save
            // failed.
            Int16 chk = -255;
            string msg = "";

            dTabPod l = new dTabPod();
                foreach (DataGridViewRow wiersz in dtg_podatek.Rows)
                {

                    if (!wiersz.IsNewRow)
                    {
                        // Income-to is not required here; it is the read-only column filled from
                        // the next row, so the last bracket may leave it open.
                        if (wiersz.Cells[dtg_podatek_dochod_od.Index].Value.ToString() == "" ||  wiersz.Cells[dtg_podatek_procent.Index].Value.ToString() == "" || wiersz.Cells[dtg_podatek_podatek.Index].Value.ToString() == "")
                        {
                            MessageBox.Show(this, "Uzupełnij wszystkie dane.");
                            return;
                        }
                        decimal dochod_do_b;
                        // Text that does not parse as a decimal, such as an empty cell, yields
                        // null instead of throwing.
                        decimal? dochod_do =  decimal.TryParse(wiersz.Cells[dtg_podatek_dochod_do.Index].Value.ToString(),out dochod_do_b)? new decimal?(dochod_do_b) : null;

                        // A row whose dane_id cell does not hold a long, such as a newly typed
                        // row, is sent with id 0. The other cells are cast to decimal and must
                        // hold decimal values.
                        l.Add((wiersz.Cells[dtg_podatek_dane_id.Index].Value is long) ? (long)wiersz.Cells[dtg_podatek_dane_id.Index].Value : 0,
                            int.Parse(txt_rok.Text),
                            (decimal)wiersz.Cells[dtg_podatek_dochod_od.Index].Value,dochod_do ,
                            (decimal)wiersz.Cells[dtg_podatek_procent.Index].Value,
                            (decimal)wiersz.Cells[dtg_podatek_podatek.Index].Value);

                       
                    }
                }

                    
                    // The transaction starts only after every row has been validated and
                    // collected.
                    SqlTransaction trans = App.SQLConnection.BeginTransaction();


                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        SytaVo.SQL.ParametryPod.pParametryPod(App.SQLConnection, trans,
                            long.Parse(txt_rok.Text),
                                            this._grupa_id,
                                            dtp_data_od.Value,
                                            dtp_data_do.Value,
                                            this._podatnik_id,
                                            l,
                                            ref chk,
                                            ref msg);

                        // On failure the save is rolled back and the returned message is shown, or
                        // a generic one when it is empty. On success it is committed, and any
                        // returned message is shown as information.
                        if (chk <= -100)
                        {
                            trans.Rollback();
                            this.Cursor = Cursors.Default;
                            if (string.IsNullOrEmpty(msg))
                            {
                                msg = "Wystąpił nieznany bład podczas zapisu danych !";
                            }
                            MessageBox.Show(this, msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else
                        {
                            trans.Commit();
                            Cursor = Cursors.Default;
                            if (string.IsNullOrEmpty(msg) == false)
                            {
                                MessageBox.Show(this, msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                        }

                    }
                    catch (Exception ex)
                    {
                        // Rollback can throw on a broken connection; that is swallowed so the
                        // original exception is the one reported.
                        try { trans.Rollback(); } catch { }
                        trans.Dispose();
                        this.Cursor = Cursors.Default;
                        App.OnError(this, "zapisu danych", ex);
                        return;
                    }
                    // Reached only after a commit; every failure path returns first, keeping the
                    // dialog open.
                    this.Close();
                }
        #endregion

        /// <summary>
        /// The grid reuses editing controls, so handlers are detached before being attached to keep
        /// exactly one subscription each.
        /// </summary>
        private void firma_podatek_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Control_KeyPress);
            e.Control.KeyUp -= new KeyEventHandler(Control_KeyUp);
            e.Control.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            e.Control.KeyUp += new KeyEventHandler(Control_KeyUp);
        }

        /// <summary>
        /// Each key commits the edit so cell values are current. Column 0 is income-from and column
        /// 2 is income-to. Typing 10000 in row 2's income-from sets row 1's income-to to 10000. If
        /// income-from is emptied on any row but the first, that row is removed. The income-from of
        /// the row that then becomes current is copied into the income-to of the row above it.
        /// </summary>
        private void Control_KeyUp(object sender, KeyEventArgs e)
        {
            dtg_podatek.CommitEdit(DataGridViewDataErrorContexts.Commit);
            if (dtg_podatek.CurrentCell.ColumnIndex == 0)
            {
                if (dtg_podatek.CurrentRow.Index - 1 > -1)
                {
                    dtg_podatek.Rows[dtg_podatek.CurrentRow.Index - 1].Cells[2].Value = dtg_podatek.CurrentRow.Cells[0].Value;
                }
                if (dtg_podatek.CurrentRow.Index - 1 > -1 && dtg_podatek.Rows[dtg_podatek.CurrentRow.Index].Cells[0].Value.ToString() == "")
                {
                    dtg_podatek.Rows.Remove(dtg_podatek.CurrentRow);
                    if (Convert.ToString(dtg_podatek.Rows[dtg_podatek.CurrentRow.Index].Cells[0].Value) != "")
                    {
                        dtg_podatek.Rows[dtg_podatek.CurrentRow.Index - 1].Cells[2].Value = dtg_podatek.Rows[dtg_podatek.CurrentRow.Index].Cells[0].Value;
                    }
                }
            }
        }

        /// <summary>
        /// Letters, symbols and punctuation other than the comma are blocked. In column 4, the tax
        /// column, a minus sign is also let through. Digits, the comma and control keys always
        /// pass.
        /// </summary>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsLetter(e.KeyChar) || ((Char.IsPunctuation(e.KeyChar) && e.KeyChar.ToString() != ",") || Char.IsSymbol(e.KeyChar)))
            {
                if (dtg_podatek.CurrentCell.ColumnIndex == 4)
                {
                    if (e.KeyChar.ToString() == "-")
                    {
                        return;
                    }

                    e.Handled = true;
                }
                else
                {
                    e.Handled = true;
                    return;

                }
            }


        }

        /// <summary>
        /// Blocks letters, punctuation and symbols in the year box; digits and control keys pass.
        /// </summary>
        private void txt_rok_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsLetter(e.KeyChar) || Char.IsPunctuation(e.KeyChar) || Char.IsSymbol(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Handling this event keeps the grid from showing its default error dialog when a cell
        /// value cannot be converted.
        /// </summary>
        private void dtg_podatek_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        #region Designer

        /// <summary>
        /// The AddRange order fixes the column indexes used by the key handlers: income-from 0,
        /// hidden dane_id 1, read-only income-to 2, rate 3, tax 4.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_parametry_edit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtp_data_do = new SytaVo.Controls.DateTimePicker();
            this.dtp_data_od = new SytaVo.Controls.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_rok = new System.Windows.Forms.TextBox();
            this.dtg_podatek = new System.Windows.Forms.DataGridView();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.dtg_podatek_dochod_od = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_podatek_dane_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_podatek_dochod_do = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_podatek_procent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_podatek_podatek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_podatek)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtp_data_do);
            this.groupBox1.Controls.Add(this.dtp_data_od);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_rok);
            this.groupBox1.Controls.Add(this.dtg_podatek);
            this.groupBox1.Location = new System.Drawing.Point(1, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(346, 218);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // dtp_data_do
            // 
            this.dtp_data_do.CustomFormat = "d";
            this.dtp_data_do.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_data_do.Location = new System.Drawing.Point(258, 12);
            this.dtp_data_do.Name = "dtp_data_do";
            this.dtp_data_do.Size = new System.Drawing.Size(82, 21);
            this.dtp_data_do.TabIndex = 4;
            // 
            // dtp_data_od
            // 
            this.dtp_data_od.CustomFormat = "d";
            this.dtp_data_od.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_data_od.Location = new System.Drawing.Point(163, 12);
            this.dtp_data_od.Name = "dtp_data_od";
            this.dtp_data_od.Size = new System.Drawing.Size(82, 21);
            this.dtp_data_od.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Rok";
            // 
            // txt_rok
            // 
            this.txt_rok.Location = new System.Drawing.Point(57, 12);
            this.txt_rok.Name = "txt_rok";
            this.txt_rok.Size = new System.Drawing.Size(100, 21);
            this.txt_rok.TabIndex = 1;
            this.txt_rok.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_rok_KeyPress);
            // 
            // dtg_podatek
            // 
            this.dtg_podatek.AllowUserToResizeColumns = false;
            this.dtg_podatek.AllowUserToResizeRows = false;
            this.dtg_podatek.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dtg_podatek.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtg_podatek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_podatek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_podatek_dochod_od,
            this.dtg_podatek_dane_id,
            this.dtg_podatek_dochod_do,
            this.dtg_podatek_procent,
            this.dtg_podatek_podatek});
            this.dtg_podatek.Location = new System.Drawing.Point(6, 39);
            this.dtg_podatek.Name = "dtg_podatek";
            this.dtg_podatek.RowHeadersVisible = false;
            this.dtg_podatek.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_podatek.Size = new System.Drawing.Size(334, 171);
            this.dtg_podatek.TabIndex = 0;
            this.dtg_podatek.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dtg_podatek_DataError);
            this.dtg_podatek.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.firma_podatek_EditingControlShowing);
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 222);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(352, 38);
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
            this.btn_ok.Location = new System.Drawing.Point(227, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // dtg_podatek_dochod_od
            // 
            this.dtg_podatek_dochod_od.DataPropertyName = "dochod_od";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n2";
            this.dtg_podatek_dochod_od.DefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_podatek_dochod_od.HeaderText = "Dochód od";
            this.dtg_podatek_dochod_od.Name = "dtg_podatek_dochod_od";
            // 
            // dtg_podatek_dane_id
            // 
            this.dtg_podatek_dane_id.DataPropertyName = "dane_id";
            this.dtg_podatek_dane_id.HeaderText = "dane_id";
            this.dtg_podatek_dane_id.Name = "dtg_podatek_dane_id";
            this.dtg_podatek_dane_id.Visible = false;
            // 
            // dtg_podatek_dochod_do
            // 
            this.dtg_podatek_dochod_do.DataPropertyName = "dochod_do";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n2";
            this.dtg_podatek_dochod_do.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_podatek_dochod_do.HeaderText = "Dochód do";
            this.dtg_podatek_dochod_do.Name = "dtg_podatek_dochod_do";
            this.dtg_podatek_dochod_do.ReadOnly = true;
            // 
            // dtg_podatek_procent
            // 
            this.dtg_podatek_procent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_podatek_procent.DataPropertyName = "stawka";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "N2";
            this.dtg_podatek_procent.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_podatek_procent.HeaderText = "%";
            this.dtg_podatek_procent.Name = "dtg_podatek_procent";
            // 
            // dtg_podatek_podatek
            // 
            this.dtg_podatek_podatek.DataPropertyName = "podatek";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "n2";
            this.dtg_podatek_podatek.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_podatek_podatek.HeaderText = "Podatek";
            this.dtg_podatek_podatek.Name = "dtg_podatek_podatek";
            this.dtg_podatek_podatek.Width = 90;
            // 
            // frm_parametry_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(352, 260);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_parametry_edit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Podatek";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_podatek)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
