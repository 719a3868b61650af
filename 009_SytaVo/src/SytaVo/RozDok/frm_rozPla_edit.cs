/*
 * Dialog that creates or edits one payment for a list of documents. The constructor takes the
 * payment id (positive means edit), the document list and a starting amount. OnShown fills the
 * payment-type combo, binds the extra-data grid and resizes the form to fit it, then, for an
 * existing payment, copies stored values into the fields. OK saves everything in one transaction
 * through pRozPla_add; on success it rebuilds the document list from the returned rows, stores the
 * new payment id and closes with DialogResult.OK so the caller can read Rozdok_id and RozPla_id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using System.Windows.Forms;

namespace SytaVo.RozDok
{
    public class frm_rozpla_edit : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Items whose Dane2 holds a document id; after a successful save this list is cleared and
        /// refilled from the rows the save returns, and Rozdok_id exposes it.
        /// </summary>
        private DDaneDod _rozdok_id;
        /// <summary>
        /// Zero or less means a new payment; after a successful save it holds the id returned
        /// through the ref argument of pRozPla_add.
        /// </summary>
        private Int64 _rozpla_id;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Label label6;
        private ZenriBex.RalberiaCombo cmb_platnosc_typ;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_wartosc;
        private System.Windows.Forms.Label label4;
        private SytaVo.Controls.GlassTextBox txt_opis;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label1;
        private SytaVo.Controls.DateTimePicker dtp_data;
        private System.Windows.Forms.DataGridView dtg_dane;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_dane_pole;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_dane_wartosc;

        public DDaneDod Rozdok_id { get { return _rozdok_id; } }

        public Int64 RozPla_id { get { return _rozpla_id; } }

        public frm_rozpla_edit(Int64 rozpla_id, DDaneDod rozdok_ids, Decimal kwota)
        {
            InitializeComponent();

            dtg_dane.AutoGenerateColumns = false;
            _rozpla_id = rozpla_id;
            _rozdok_id = rozdok_ids;
            // Only a starting value: for an existing payment rozpla_load overwrites it with the
            // stored amount.
            num_wartosc.Value = kwota;
            if (_rozpla_id > 0) this.Text = "Płatność - edycja"; else this.Text = "Płatność - nowy";
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus to the next control like Tab, unless a Button is active, in which
            // case the key goes to the base handling; Escape closes the form.
            if (keyData == Keys.Return && !(this.ActiveControl is Button))
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);

            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
            // Reached only after the Enter branch; returning true marks the key handled so the
            // focused control does not also receive it.
            return true;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the form paint before the blocking database loads below run.
            Application.DoEvents();

            // The combo must be filled before rozpla_load, which selects one of its items.
            cmb_rodzaj_pod_load();
            dtg_dane_load();

            if (_rozpla_id > 0) rozpla_load();
        }

        private void cmb_rodzaj_pod_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_platnosc_typ);

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania form płatności", ex);
            }
        }

        /// <summary>
        /// For each stored row whose rozdok_id equals the Dane2 of some list item, copies date,
        /// amount and description into the fields and selects the first combo entry whose czy_kasa
        /// and czy_bank both equal the row's; if several rows match, the last one's values remain,
        /// and with no matching entry the selection is left as it was.
        /// </summary>
        private void rozpla_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;


                DataTable dataTable = SytaVo.SQL.RozDok.pRozDokRoz_lst_pla(App.SQLConnection, null, _rozpla_id, 0);
                
                for (int i = 0 ; i< dataTable.Rows.Count ; i++)
                {
                    foreach (DDaneDod.Poz poz in _rozdok_id)
                    {
                        if (poz.Dane2 == (Int64)dataTable.Rows[i]["rozdok_id"])
                        {
                            dtp_data.Value = (DateTime)dataTable.Rows[i]["data"];
                            num_wartosc.Value = (Decimal)dataTable.Rows[i]["wartosc"];
                            txt_opis.Text = dataTable.Rows[i]["opis"].ToString();

                            foreach (DataRowView drw in cmb_platnosc_typ.Items)
                            {
                                // Equals on the boxed column values needs the same type as well as
                                // the same value, so the two tables must use matching column
                                // types.
                                if (dataTable.Rows[i]["czy_kasa"].Equals(drw["czy_kasa"]) && dataTable.Rows[i]["czy_bank"].Equals(drw["czy_bank"]))
                                {
                                    cmb_platnosc_typ.SelectedItem = drw;
                                    break;
                                }
                            }
                        }
                    }
                }

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>
        /// Row heights grow to fit the wrapped value text, and the form height changes by the rows'
        /// total plus 3 minus the grid's current height; for example rows of 22 and 40 with a grid
        /// of height 1 add 3 + 62 - 1 = 64.
        /// </summary>
        private void dtg_dane_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                dtg_dane.DataSource = SytaVo.SQL.RozDok.pRozDokDanePla(App.SQLConnection, null, _rozdok_id);

                if (dtg_dane.Rows.Count > 0)
                {
                    Int32 add_height = 0;
                    foreach (DataGridViewRow dvr in dtg_dane.Rows)
                    {
                        Size siz = TextRenderer.MeasureText(dvr.Cells[dtg_dane_wartosc.Index].Value.ToString(),
                                                dtg_dane.DefaultCellStyle.Font,
                                                 dvr.Cells[dtg_dane_wartosc.Index].Size,
                                                 TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak);

                        // Rows whose text fits keep the template height; taller text gets 4 pixels
                        // of padding.
                        if (siz.Height > dtg_dane.RowTemplate.Height) dvr.Height = siz.Height + 4;

                        add_height += dvr.Height;

                    }
                    Height = Height + 3 + add_height - dtg_dane.Height;
                }
                else
                {
                    // With no rows the grid is hidden and the form shrinks by the same 3-pixel
                    // gap.
                    dtg_dane.Visible = false;
                    Height = Height - 3;
                }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych dodatkowych", ex);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            Int64 platnosc_typ;
            // Anything other than an Int64 value, including no selection, stops the save before a
            // transaction is opened.
            if (cmb_platnosc_typ.SelectedValue is Int64)
                platnosc_typ = (Int64)cmb_platnosc_typ.SelectedValue;
            else
            {
                MessageBox.Show(this, "Proszę wybrać formę płatności.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmb_platnosc_typ.Select();
                return;
            }

            SqlTransaction _trans = null;

            try
            {
                Cursor = Cursors.WaitCursor;

                DDane dane = new DDane();

                // The save takes only the document ids, copied from Dane2 of each item.
                foreach (DDaneDod.Poz poz in _rozdok_id)
                {
                    dane.Add(poz.Dane2);
                }

                Int64 rozPlaId = _rozpla_id;
                Int16 result = 0;
                String mess = "";

                _trans = App.SQLConnection.BeginTransaction();

                DataTable dataTable = SytaVo.SQL.RozDok.pRozPla_add(App.SQLConnection, _trans,
                    ref rozPlaId, dane, platnosc_typ, dtp_data.Value, num_wartosc.Value, txt_opis.Text, PS_Usr.Nazwa,
                    ref result, ref mess);

                // Reset before either message box so the user does not see a wait cursor.
                Cursor = Cursors.Default;

                // Only results of -100 or below count as failure; anything higher is committed.
                if (result <= -100)
                {
                    _trans.Rollback();

                    if (string.IsNullOrEmpty(mess)) mess = "Wystąpił nieznany bład podczas zapisu danych !";
                    MessageBox.Show(this, mess, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;

                }

                _trans.Commit();

                // A non-failing result may still carry a server notice. It is shown after the
                // commit, so nothing stays locked while the user reads it.
                if (!string.IsNullOrEmpty(mess))
                    MessageBox.Show(this, mess, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The returned table replaces the list; only the document id is kept, the other
                // item fields are set to zero or empty.
                _rozpla_id = rozPlaId;
                _rozdok_id.Clear();
                foreach (DataRow dtRow in dataTable.Rows)
                {
                    _rozdok_id.Add(0, (Int64)dtRow["rozdok_id"], 0,0,"","","","");
                }

                DialogResult = DialogResult.OK;
                Close();

            }
            catch (Exception ex)
            {
                // Rollback is attempted blindly: if it fails (the commit already ran, or
                // BeginTransaction threw and _trans is null), that error is swallowed so the
                // original one is reported.
                try
                {
                    _trans.Rollback();
                }
                catch { }
                Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid starts 1 pixel high and is anchored on all sides, so dtg_dane_load sizes it by
        /// changing the form Height rather than the grid.
        /// </summary>
        private void InitializeComponent()
        {
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_rozpla_edit));
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtg_dane = new System.Windows.Forms.DataGridView();
            this.dtg_dane_pole = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_dane_wartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtp_data = new SytaVo.Controls.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_opis = new SytaVo.Controls.GlassTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_platnosc_typ = new ZenriBex.RalberiaCombo();
            this.num_wartosc = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label4 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_dane)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_wartosc)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dtg_dane);
            this.groupBox1.Controls.Add(this.dtp_data);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_opis);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmb_platnosc_typ);
            this.groupBox1.Controls.Add(this.num_wartosc);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, -3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(397, 131);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // dtg_dane
            // 
            this.dtg_dane.AllowUserToAddRows = false;
            this.dtg_dane.AllowUserToDeleteRows = false;
            this.dtg_dane.AllowUserToResizeColumns = false;
            this.dtg_dane.AllowUserToResizeRows = false;
            this.dtg_dane.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_dane.BackgroundColor = visualColors1.AppColor;
            this.dtg_dane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_dane.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_dane.ColumnHeadersHeight = 30;
            this.dtg_dane.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_dane.ColumnHeadersVisible = false;
            this.dtg_dane.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_dane_pole,
            this.dtg_dane_wartosc});
            this.dtg_dane.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_dane.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtg_dane.Location = new System.Drawing.Point(6, 122);
            this.dtg_dane.MultiSelect = false;
            this.dtg_dane.Name = "dtg_dane";
            this.dtg_dane.RowHeadersVisible = false;
            this.dtg_dane.RowHeadersWidth = 25;
            this.dtg_dane.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_dane.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_dane.ShowEditingIcon = false;
            this.dtg_dane.Size = new System.Drawing.Size(384, 1);
            this.dtg_dane.TabIndex = 77;
            // 
            // dtg_dane_pole
            // 
            this.dtg_dane_pole.DataPropertyName = "pole";
            this.dtg_dane_pole.HeaderText = "pole";
            this.dtg_dane_pole.Name = "dtg_dane_pole";
            this.dtg_dane_pole.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dtg_dane_wartosc
            // 
            this.dtg_dane_wartosc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_dane_wartosc.DataPropertyName = "wartosc";
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_dane_wartosc.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_dane_wartosc.HeaderText = "wartosc";
            this.dtg_dane_wartosc.Name = "dtg_dane_wartosc";
            this.dtg_dane_wartosc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dtp_data
            // 
            this.dtp_data.CustomFormat = "dd-MM-yyyy";
            this.dtp_data.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data.Location = new System.Drawing.Point(110, 42);
            this.dtp_data.Name = "dtp_data";
            this.dtp_data.Size = new System.Drawing.Size(102, 23);
            this.dtp_data.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Data";
            // 
            // txt_opis
            // 
            this.txt_opis.Location = new System.Drawing.Point(110, 92);
            this.txt_opis.MaxLength = 100;
            this.txt_opis.Name = "txt_opis";
            this.txt_opis.Size = new System.Drawing.Size(280, 23);
            this.txt_opis.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 95);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(33, 16);
            this.label9.TabIndex = 6;
            this.label9.Text = "Opis";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 16);
            this.label6.TabIndex = 0;
            this.label6.Text = "Forma płatności";
            // 
            // cmb_platnosc_typ
            // 
            this.cmb_platnosc_typ.AktywnyMember = "";
            this.cmb_platnosc_typ.CanWrite = false;
            this.cmb_platnosc_typ.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_platnosc_typ.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_platnosc_typ.DropDownWidth = 300;
            this.cmb_platnosc_typ.FormattingEnabled = true;
            this.cmb_platnosc_typ.Location = new System.Drawing.Point(110, 16);
            this.cmb_platnosc_typ.Name = "cmb_platnosc_typ";
            this.cmb_platnosc_typ.Size = new System.Drawing.Size(280, 24);
            this.cmb_platnosc_typ.TabIndex = 1;
            this.cmb_platnosc_typ.WymaganyValue = null;
            // 
            // num_wartosc
            // 
            this.num_wartosc.DecimalPlaces = 2;
            this.num_wartosc.Location = new System.Drawing.Point(110, 67);
            this.num_wartosc.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_wartosc.Name = "num_wartosc";
            this.num_wartosc.Size = new System.Drawing.Size(102, 23);
            this.num_wartosc.TabIndex = 5;
            this.num_wartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_wartosc.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "Wartość";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 133);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(406, 38);
            this.glassPanel1.TabIndex = 0;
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
            this.btn_ok.Location = new System.Drawing.Point(282, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frm_rozpla_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors2.AppColor;
            this.ClientSize = new System.Drawing.Size(406, 171);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_rozpla_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Płatność";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_dane)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_wartosc)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
