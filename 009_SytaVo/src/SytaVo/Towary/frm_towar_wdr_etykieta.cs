/*
 * A dialog where the user picks item rows with quantities and a print template, then opens the
 * label print. The constructor copies the passed list into the bound table _dt, which the grid
 * shows through _bs and _ds. When the form is shown, the template combo is filled from the
 * database. OK loads the chosen template's report text and turns the checked rows with a positive
 * quantity into DDaneDod positions. It passes both to WdrTowarEtykieta, shows that print and
 * closes the dialog with DialogResult.OK.
 */
using SytaVo.Controls;
using SytaVo.SQL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SytaVo.Towary
{
    public class frm_towar_wdr_etykieta : BaseForm
    {
        /// <summary>
        /// One input row per item; each property is copied into the _dt column of the same meaning.
        /// </summary>
        public class TowarIloscDane
        {
            public long ObiektPod_id { get; set; }
            public long Towar_id { get; set; }
            public string Nazwa { get; set; }
            public decimal Ilosc { get; set; }
        }

        /// <summary>
        /// Kept so btn_ok_Click can write it as Dane1 of every print position.
        /// </summary>
        private Obiekt _obiekt;

        public frm_towar_wdr_etykieta(Obiekt obiekt, List<TowarIloscDane> dTowar)
        {
            InitializeComponent();
            // Turned off so only the designer columns appear; _dt's obiektPod_id column stays
            // hidden and is used only when building the print data.
            dtg_lista.AutoGenerateColumns = false;

            _obiekt = obiekt;

            foreach (TowarIloscDane d in dTowar)
            {
                DataRow r = _dt.NewRow();
                // Rows start checked only when the object kind is Obiekt.Indeksy; otherwise the
                // user must tick them.
                r[_dt_selected] = obiekt == Obiekt.Indeksy;
                r[_dt_obiektPod_id] = d.ObiektPod_id;
                r[_dt_towar_id] = d.Towar_id;
                r[_dt_nazwa] = d.Nazwa;
                r[_dt_ilosc] = d.Ilosc;
                _dt.Rows.Add(r);
            }
            dtg_lista.DataSource = _bs;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Lets the form finish painting before the blocking template query runs.
            Application.DoEvents();
            cmb_wydruk_load();
        }

        private void cmb_wydruk_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Built with null data only to read its Obiekt and Typ, which select the templates
                // offered in the combo.
                WdrTowarEtykieta w = new WdrTowarEtykieta(this, null);

                DataTable dt = WdrDokObiekt.pWdrDokObiekt_lst_combo(App.SQLConnection, null, (long)w.Obiekt, 0, (int)w.Typ);

                cmb_wydruk.DisplayMember = "nazwa";
                cmb_wydruk.ValueMember = "wdrdok_id";
                cmb_wydruk.DataSource = dt;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania wydruków", ex);
                // Without a template list nothing can be printed, so the dialog closes after
                // reporting the error.
                Close();
            }
        }

        private void cmb_wydruk_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                // Only items whose czy_system column is true are drawn here, in DeepSkyBlue text.
                if (cmb_wydruk.Items[e.Index] is DataRowView drv && (bool)drv.Row["czy_system"])
                {
                    e.DrawBackground();
                    using (Brush brush = new SolidBrush(Color.DeepSkyBlue))
                    {
                        e.Graphics.DrawString(cmb_wydruk.GetItemText(cmb_wydruk.Items[e.Index]), e.Font, brush, e.Bounds);
                    }
                    e.DrawFocusRectangle();
                }
            }
        }

        private void chb_selectAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in dtg_lista.Rows)
            {
                // The checkbox column is bound to "selected", so these values reach _dt, which
                // btn_ok_Click reads.
                r.Cells[dtg_lista_wybor.Index].Value = chb_selectAll.Checked;
            }
        }

        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void dtg_lista_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing control across cells, so the handler is removed first;
            // otherwise it would be attached once more on every edit and stay active in other
            // columns.
            e.Control.KeyPress -= Control_KeyPress;

            if (dtg_lista.CurrentCell.ColumnIndex == dtg_lista_ilosc.Index)
            {
                // Key filtering applies only while the quantity cell is being edited.
                e.Control.KeyPress += Control_KeyPress;
            }
        }

        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            Items.Kwota.key_press(sender, e, 3);
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // If nothing is selected, or the id is not a long, OK does nothing and the dialog
            // stays open.
            if (cmb_wydruk.SelectedItem is DataRowView dr)
            {
                if (dr["wdrdok_id"] is long wdrdok_id)
                {
                    string raport = "";
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        DataTable dt = SQL.WdrDok.pWdrDok_lst(App.SQLConnection, wdrdok_id, true);

                        // Exactly one row is expected for a template id; any other count is
                        // reported through App.OnError and the dialog stays open.
                        if (dt.Rows.Count != 1)
                        {
                            throw new ArgumentOutOfRangeException($"Procedura pWdrDok_lst zwróciła nieprawidłową liczbę wierszy ({dt.Rows.Count})");
                        }
                        raport = dt.Rows[0]["raport"].ToString();
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        App.OnError(this, "pobierania wydruku", ex);
                        return;
                    }

                    SQL.Typy.DDaneDod dane = new SQL.Typy.DDaneDod();

                    foreach (DataRow dataRow in _dt.Rows)
                    {
                        bool selected = false;
                        // A DBNull in the selected column counts as unchecked.
                        if (dataRow[_dt_selected] is bool check)
                        {
                            selected = check;
                        }

                        if (dataRow != null && selected)
                        {
                            // A row becomes a position only if it is checked, its quantity is
                            // greater than zero and both ids are set; for example, a checked row
                            // with quantity 0 is skipped.
                            if (dataRow[_dt_ilosc] is decimal ilosc)
                            {
                                if (ilosc > 0)
                                {
                                    if (dataRow[_dt_obiektPod_id] is long obiektPod_id)
                                    {
                                        if (dataRow[_dt_towar_id] is long towar_id)
                                        {
                                            // Dane1 holds the object kind, Dane2 and Dane3 the two
                                            // ids, Opis1 the name and Wart1 the quantity.
                                            SQL.Typy.DDaneDod.Poz p = dane.AddNew();
                                            p.Dane1 = (long)_obiekt;
                                            p.Dane2 = obiektPod_id;
                                            p.Dane3 = towar_id;

                                            p.Opis1 = dataRow[_dt_nazwa].ToString();
                                            p.Wart1 = ilosc;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    WdrTowarEtykieta wdr = new WdrTowarEtykieta(this, dane)
                    {
                        CzySystem = false,
                    };
                    wdr.SetMainRaport(raport);

                    Cursor = Cursors.Default;
                    // Show is non-modal, so the print window stays open after this dialog closes.
                    wdr.Show();
                    DialogResult = DialogResult.OK;
                    Close();
                }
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

        /// <summary>
        /// Grid columns bind to _dt by DataPropertyName; nazwa has no DataType set, so ADO.NET
        /// types it as string.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_towar_wdr_etykieta));
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chb_selectAll = new System.Windows.Forms.CheckBox();
            this.dtg_lista = new System.Windows.Forms.DataGridView();
            this.dtg_lista_towar_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_wybor = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_ilosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_filtr = new SytaVo.Controls.GridFiltrPanel();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmb_wydruk = new ZenriBex.RalberiaCombo();
            this._bs = new System.Windows.Forms.BindingSource(this.components);
            this._ds = new System.Data.DataSet();
            this._dt = new System.Data.DataTable();
            this._dt_selected = new System.Data.DataColumn();
            this._dt_towar_id = new System.Data.DataColumn();
            this._dt_nazwa = new System.Data.DataColumn();
            this._dt_ilosc = new System.Data.DataColumn();
            this._dt_obiektPod_id = new System.Data.DataColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dt)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chb_selectAll);
            this.groupBox1.Controls.Add(this.dtg_lista);
            this.groupBox1.Controls.Add(this.dtg_lista_filtr);
            this.groupBox1.Location = new System.Drawing.Point(6, 43);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(424, 257);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // chb_selectAll
            // 
            this.chb_selectAll.AutoSize = true;
            this.chb_selectAll.Location = new System.Drawing.Point(15, 46);
            this.chb_selectAll.Name = "chb_selectAll";
            this.chb_selectAll.Size = new System.Drawing.Size(15, 14);
            this.chb_selectAll.TabIndex = 114;
            this.chb_selectAll.UseVisualStyleBackColor = true;
            this.chb_selectAll.CheckedChanged += new System.EventHandler(this.chb_selectAll_CheckedChanged);
            // 
            // dtg_lista
            // 
            this.dtg_lista.AllowUserToAddRows = false;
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
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_lista.ColumnHeadersHeight = 35;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_towar_id,
            this.dtg_lista_wybor,
            this.dtg_lista_nazwa,
            this.dtg_lista_ilosc});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(5, 34);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowHeadersWidth = 25;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(413, 216);
            this.dtg_lista.TabIndex = 112;
            this.dtg_lista.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dtg_lista_EditingControlShowing);
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            // 
            // dtg_lista_towar_id
            // 
            this.dtg_lista_towar_id.DataPropertyName = "towar_id";
            this.dtg_lista_towar_id.HeaderText = "towar_id";
            this.dtg_lista_towar_id.Name = "dtg_lista_towar_id";
            this.dtg_lista_towar_id.ReadOnly = true;
            this.dtg_lista_towar_id.Visible = false;
            // 
            // dtg_lista_wybor
            // 
            this.dtg_lista_wybor.DataPropertyName = "selected";
            this.dtg_lista_wybor.HeaderText = "";
            this.dtg_lista_wybor.Name = "dtg_lista_wybor";
            this.dtg_lista_wybor.Width = 30;
            // 
            // dtg_lista_nazwa
            // 
            this.dtg_lista_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_nazwa.DataPropertyName = "nazwa";
            this.dtg_lista_nazwa.FillWeight = 70F;
            this.dtg_lista_nazwa.HeaderText = "Nazwa";
            this.dtg_lista_nazwa.Name = "dtg_lista_nazwa";
            this.dtg_lista_nazwa.ReadOnly = true;
            // 
            // dtg_lista_ilosc
            // 
            this.dtg_lista_ilosc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_ilosc.DataPropertyName = "ilosc";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N0";
            this.dtg_lista_ilosc.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_lista_ilosc.HeaderText = "Ilość";
            this.dtg_lista_ilosc.Name = "dtg_lista_ilosc";
            this.dtg_lista_ilosc.Width = 50;
            // 
            // dtg_lista_filtr
            // 
            this.dtg_lista_filtr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtg_lista_filtr.CustomFilterString = null;
            this.dtg_lista_filtr.DataGridView = this.dtg_lista;
            this.dtg_lista_filtr.Location = new System.Drawing.Point(5, 14);
            this.dtg_lista_filtr.Name = "dtg_lista_filtr";
            this.dtg_lista_filtr.Size = new System.Drawing.Size(413, 21);
            this.dtg_lista_filtr.TabIndex = 113;
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 301);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(436, 38);
            this.glassPanel1.TabIndex = 6;
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.Location = new System.Drawing.Point(7, 4);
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
            this.btn_ok.Location = new System.Drawing.Point(309, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.cmb_wydruk);
            this.groupBox2.Location = new System.Drawing.Point(6, 1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(424, 43);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Wydruk";
            // 
            // cmb_wydruk
            // 
            this.cmb_wydruk.AktywnyMember = "";
            this.cmb_wydruk.CanWrite = false;
            this.cmb_wydruk.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_wydruk.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_wydruk.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmb_wydruk.FormattingEnabled = true;
            this.cmb_wydruk.Location = new System.Drawing.Point(99, 13);
            this.cmb_wydruk.Name = "cmb_wydruk";
            this.cmb_wydruk.Size = new System.Drawing.Size(226, 24);
            this.cmb_wydruk.TabIndex = 0;
            this.cmb_wydruk.WymaganyValue = null;
            this.cmb_wydruk.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmb_wydruk_DrawItem);
            // 
            // _bs
            // 
            this._bs.DataMember = "Table1";
            this._bs.DataSource = this._ds;
            // 
            // _ds
            // 
            this._ds.DataSetName = "NewDataSet";
            this._ds.Tables.AddRange(new System.Data.DataTable[] {
            this._dt});
            // 
            // _dt
            // 
            this._dt.Columns.AddRange(new System.Data.DataColumn[] {
            this._dt_selected,
            this._dt_towar_id,
            this._dt_nazwa,
            this._dt_ilosc,
            this._dt_obiektPod_id});
            this._dt.TableName = "Table1";
            // 
            // _dt_selected
            // 
            this._dt_selected.ColumnName = "selected";
            this._dt_selected.DataType = typeof(bool);
            // 
            // _dt_towar_id
            // 
            this._dt_towar_id.ColumnName = "towar_id";
            this._dt_towar_id.DataType = typeof(long);
            // 
            // _dt_nazwa
            // 
            this._dt_nazwa.ColumnName = "nazwa";
            // 
            // _dt_ilosc
            // 
            this._dt_ilosc.ColumnName = "ilosc";
            this._dt_ilosc.DataType = typeof(decimal);
            // 
            // _dt_obiektPod_id
            // 
            this._dt_obiektPod_id.ColumnName = "obiektPod_id";
            this._dt_obiektPod_id.DataType = typeof(long);
            // 
            // frm_towar_wdr_etykieta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors2.AppColor;
            this.ClientSize = new System.Drawing.Size(436, 339);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DokTyp = SytaVo.SQL.Obiekt.TowarEtykieta;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_towar_wdr_etykieta";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wydruk etykiet indeksów";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dt)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dtg_lista;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.GroupBox groupBox2;
        private ZenriBex.RalberiaCombo cmb_wydruk;
        private System.Windows.Forms.CheckBox chb_selectAll;
        private SytaVo.Controls.GridFiltrPanel dtg_lista_filtr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_towar_id;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_wybor;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_ilosc;
        /// <summary>
        /// _bs binds to table "Table1" of _ds, which is _dt, so grid edits land directly in _dt.
        /// </summary>
        private System.Windows.Forms.BindingSource _bs;
        private System.Data.DataSet _ds;
        private System.Data.DataTable _dt;
        private System.Data.DataColumn _dt_selected;
        private System.Data.DataColumn _dt_towar_id;
        private System.Data.DataColumn _dt_nazwa;
        private System.Data.DataColumn _dt_ilosc;
        private System.Data.DataColumn _dt_obiektPod_id;
    }
}
