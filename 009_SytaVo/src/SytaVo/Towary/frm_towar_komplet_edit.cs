/*
 * Edits one component of a product kit: the component product, a quantity, a description and two
 * flags. The constructor stores the ids. The Shown handler loads an existing row. Picking a
 * component opens a separate selection window and disables this form until that window closes and
 * fills _skladnik_id. checkCzyDokSpr keeps the sales-document flag and unit label in step with the
 * chosen component. OK saves through TowarKomplet.pTowarKomplet inside a transaction, commits or
 * rolls back by the returned msg_id, and exposes the saved id through Komplet_id.
 */
using SytaVo.SQL;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Classes;
using Towar = SytaVo.Classes.Towar;
using System.Data.SqlClient;

namespace SytaVo.Towary
{
    public class frm_towar_komplet_edit : Controls.FormList
    {
        /// <summary>
        /// Owning product id, replaced in load by the towar_id read from the stored row.
        /// </summary>
        private long _towar_id = 0;
        /// <summary>
        /// Chosen component id; 0 means none. It is set by load or by the selection window, never
        /// by typing.
        /// </summary>
        private long _skladnik_id = 0;
        /// <summary>
        /// 0 for a new component. After a committed save it holds the id returned by the procedure.
        /// </summary>
        private long _komplet_id = 0;

        private IContainer components = null;
        private GroupBox groupBox1;
        private Label label1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private Controls.BiznesCheckBox chb_czy_dokspr;
        private ZenriBex.RalberiaCombo cmb_skladnik;
        private Controls.BiznesCheckBox chb_czy_mnoznik;
        private Label label4;
        private Controls.GlassTextBox txt_opis;
        private Label label2;
        private Controls.NumericUpDownWithoutLimit num_ilosc;
        private Label lbl_jm;

        /// <summary>
        /// Read by the caller after DialogResult.OK to get the saved row's id, including the id
        /// assigned to a new entry.
        /// </summary>
        public long Komplet_id
        {
            get { return _komplet_id; }
        }

       /// <summary>
       /// edycja komponentu kompletu
       /// </summary>
       /// <param name="komplet_id">id składnika kompletu lub 0 dla nowego</param>
       /// <param name="towar_id">ID towaru edytowanego</param>
        public frm_towar_komplet_edit(long komplet_id, long towar_id)
        {
            InitializeComponent();

            _towar_id = towar_id;
            _komplet_id = komplet_id;

            lbl_jm.Visible = false;

            if (_komplet_id > 0)
            {
                Text = "Składnik kompletu - edycja";
            }
            else
            {
                Text = "Składnik kompletu - nowy";
            }
        }

        //obsługa klawiszy [Enter] i [Escape]
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // With a button focused, Enter is passed to base so the button handles it; elsewhere
            // Enter only moves focus and is consumed.
            if (keyData == Keys.Return && !(ActiveControl is Button))
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            return true;
        }

        #region przygotowanie formatki i jej obsługa
        private void frm_towar_ceny_edit_Shown(object sender, EventArgs e)
        {
            // Lets pending window messages run so the form is drawn before load blocks the UI
            // thread.
            Application.DoEvents();

            //załadowanie danych
            if (_komplet_id > 0) load();
        }

        private void cmb_skladnik_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys open the picker only while the combo is usable and empty; once it holds text
            // they reach the control normally.
            if (!cmb_skladnik.Enabled || cmb_skladnik.ReadOnly || !string.IsNullOrEmpty(cmb_skladnik.Text))
                return;

            //jeżeli klawisz to cyfra lub litera
            if (VisualSettings.IsDigitOrLetter(e))
            {
                // The first typed character becomes the selection window's symbol filter, e.g.
                // pressing "K" opens it filtered by "K".
                ShowWyborTowaru(VisualSettings.KeysToChar(e).ToString() ?? "");

                // wyłączenie możliwości dalszego przetwarzania klawisza przekazanego do kontrolki
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void cmb_skladnik_DropDown(object sender, EventArgs e)
        {
            ShowWyborTowaru("");
        }

        private void ShowWyborTowaru(string filtr)
        {                      
            // okno wyboru towaru
            Towar t = null;
            // A Towar carrying the current _skladnik_id is passed to the selection window only
            // when the combo's SelectedValue is a long.
            if (cmb_skladnik.SelectedValue is long)
            {
                t = new Towar();
                t.Towar_id = _skladnik_id;
            }
            var okno_skladnik = App.OknoGlowne.ShowMdiChildForm<frm_towar_select_small>(new frm_towar_select_small(DokTyp, _towar_id, t), null, SytaVo.Controls.OknoGlowneForm.ShowMdiChildFormTryb.CloseOld);
            okno_skladnik.FiltrSymbol = filtr;
            ((SytaVo.Controls.OknoGlowneForm)MdiParent).UstawForme(okno_skladnik, cmb_skladnik.PointToScreen(new System.Drawing.Point(0, 0)));
            // Removing before adding keeps exactly one handler attached if the same window
            // instance comes back.
            okno_skladnik.FormClosed -= okno_skladnik_FormClosed;
            okno_skladnik.FormClosed += okno_skladnik_FormClosed;
            // okno_skladnik_FormClosed re-enables the form, so edits are blocked while the
            // selection window is open.
            Enabled = false;
            // Deferred so the combo's own drop-down closes after the current DropDown event
            // finishes.
            BeginInvoke(new MethodInvoker(() => { cmb_skladnik.DroppedDown = false; }));
        }
        private void okno_skladnik_FormClosed(object sender, FormClosedEventArgs e)
        {
            Enabled = true;
            frm_towar_select_small okno = sender as frm_towar_select_small;
            // This form may already be disposed. Only an OK result with a chosen Pozycja copies
            // the name, id and description.
            if (!IsDisposed && okno != null && okno.DialogResult == DialogResult.OK && okno.Pozycja != null)
            {
                cmb_skladnik.Text = okno.Pozycja.Nazwa;
                _skladnik_id = okno.Pozycja.Towar_id;
                txt_opis.Text = okno.Pozycja.Opis;
                // Setting Text above already ran checkCzyDokSpr with the old _skladnik_id, so it
                // is run again with the new id.
                checkCzyDokSpr();
            }
        }

        private void cmb_skladnik_SelectedValueChanged(object sender, EventArgs e)
        {
            checkCzyDokSpr();
        }

        private void cmb_skladnik_TextChanged(object sender, EventArgs e)
        {
            checkCzyDokSpr();
        }

        private void checkCzyDokSpr()
        {
            // The sales-document flag can be set only when a product id above 0 is set.
            // Otherwise it is cleared, so it cannot be saved checked.
            chb_czy_dokspr.Enabled = _skladnik_id > 0;
            if (!chb_czy_dokspr.Enabled)
            {
                chb_czy_dokspr.Checked = false;
            }

            string jm = "";
            // The unit comes only from a DataRowView item with a "jm" column, e.g. "szt" shows as
            // "[ szt ]". Otherwise the label is hidden.
            if (cmb_skladnik.SelectedItem is System.Data.DataRowView)
                jm = ((System.Data.DataRowView)cmb_skladnik.SelectedItem)["jm"].ToString();

            if (!string.IsNullOrEmpty(jm))
            {
                lbl_jm.Text = "[ "+jm+" ]";
                lbl_jm.Visible = true;
            }
            else
            {
                lbl_jm.Visible = false;
            }
        }


        //pobranie danych dla kompletu przekazanego w _komplet_id
        private void load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Filtered by both ids. Any row count other than one throws and is reported by the
                // catch below.
                var tbl = TowarKomplet.pTowarKomplet_lst(App.SQLConnection, _komplet_id, _towar_id);

                if (tbl.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pTowarKomplet_lst zwróciła nieprawidłową liczbę wierszy (" + tbl.Rows.Count + ")");

                _towar_id = (long)tbl.Rows[0]["towar_id"];
                // A null or non-long skladnik_id becomes 0. Setting Text on the next line then
                // disables and clears the sales-document flag. Because the id is set before Text
                // and the flag is restored after, a valid stored flag survives.
                _skladnik_id = tbl.Rows[0]["skladnik_id"] is long ? (long)tbl.Rows[0]["skladnik_id"] : 0;
                cmb_skladnik.Text = tbl.Rows[0]["nazwa"].ToString();
                num_ilosc.Value = (decimal)tbl.Rows[0]["ilosc"];
                chb_czy_dokspr.Checked = (bool)tbl.Rows[0]["czy_dokspr"];
                chb_czy_mnoznik.Checked = (bool)tbl.Rows[0]["czy_mnoznik"];
                txt_opis.Text = tbl.Rows[0]["opis"].ToString();
              
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }
        #endregion

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The check passes if either an id or combo text is present, so a name with id 0 can
            // be saved.
            if (_skladnik_id == 0 &&
                string.IsNullOrEmpty(cmb_skladnik.Text))
            {
                MessageBox.Show(this, 
                    "Proszę podać składnik.",
                    "Brak wymaganego pola",
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                cmb_skladnik.Select();
                return;
            }

            SqlTransaction t = null;
            try
            {
                Cursor = Cursors.WaitCursor;

                t = App.SQLConnection.BeginTransaction();

                //zapisanie
                long komplet_id = _komplet_id;
                string msg = "";
                // Starts at -255, so if the procedure leaves it unchanged the save counts as
                // failed and is rolled back.
                short msg_id = -255;
                TowarKomplet.pTowarKomplet(App.SQLConnection, t, ref komplet_id, _towar_id,
                                          _skladnik_id, cmb_skladnik.Text, txt_opis.Text, num_ilosc.Value, chb_czy_dokspr.Checked, chb_czy_mnoznik.Checked, 
                                          ref msg_id, ref msg);

                //wystąpił nieoczekiwany błąd
                if (msg_id <= -100)
                {
                    t.Rollback();

                    Cursor = Cursors.Default;
                    if (string.IsNullOrEmpty(msg))
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    t.Commit();

                    Cursor = Cursors.Default;

                    if (!string.IsNullOrEmpty(msg))
                        MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Updated only after the commit so Komplet_id never reports an uncommitted
                    // row.
                    _komplet_id = komplet_id;

                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                // The empty catch swallows any exception from Rollback, including when t is still
                // null because BeginTransaction threw.
                try { t.Rollback(); }
                catch { }

                Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. num_ilosc accepts 0 to 999999 with four decimals, and the multiply flag
        /// starts checked. Shown is wired to load data, and the combo's DropDown, KeyDown,
        /// TextChanged and SelectedValueChanged events are wired to the picker and flag logic.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frm_towar_komplet_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            groupBox1 = new GroupBox();
            lbl_jm = new Label();
            num_ilosc = new Controls.NumericUpDownWithoutLimit();
            label4 = new Label();
            txt_opis = new Controls.GlassTextBox();
            label2 = new Label();
            chb_czy_mnoznik = new Controls.BiznesCheckBox();
            cmb_skladnik = new ZenriBex.RalberiaCombo();
            chb_czy_dokspr = new Controls.BiznesCheckBox();
            label1 = new Label();
            glassPanel1 = new ZenriBex.RalberiaPanel();
            btn_anuluj = new ZenriBex.RalberiaPanelButton();
            btn_ok = new ZenriBex.RalberiaPanelButton();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)num_ilosc).BeginInit();
            glassPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.Controls.Add(lbl_jm);
            groupBox1.Controls.Add(num_ilosc);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(txt_opis);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(chb_czy_mnoznik);
            groupBox1.Controls.Add(cmb_skladnik);
            groupBox1.Controls.Add(chb_czy_dokspr);
            groupBox1.Controls.Add(label1);
            groupBox1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            groupBox1.Location = new Point(4, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(392, 153);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            // 
            // lbl_jm
            // 
            lbl_jm.AutoSize = true;
            lbl_jm.Location = new Point(151, 45);
            lbl_jm.Name = "lbl_jm";
            lbl_jm.Size = new Size(18, 16);
            lbl_jm.TabIndex = 8;
            lbl_jm.Text = "[]";
            // 
            // num_ilosc
            // 
            num_ilosc.DecimalPlaces = 4;
            num_ilosc.Location = new Point(66, 43);
            num_ilosc.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            num_ilosc.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            num_ilosc.Name = "num_ilosc";
            num_ilosc.Size = new Size(79, 23);
            num_ilosc.TabIndex = 3;
            num_ilosc.TextAlign = HorizontalAlignment.Right;
            num_ilosc.ThousandsSeparator = true;
            num_ilosc.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(8, 45);
            label4.Name = "label4";
            label4.Size = new Size(34, 16);
            label4.TabIndex = 2;
            label4.Text = "Ilość";
            // 
            // txt_opis
            // 
            txt_opis.Location = new Point(66, 124);
            txt_opis.MaxLength = 150;
            txt_opis.Name = "txt_opis";
            txt_opis.Size = new Size(319, 23);
            txt_opis.TabIndex = 7;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(8, 124);
            label2.Name = "label2";
            label2.Size = new Size(33, 16);
            label2.TabIndex = 6;
            label2.Text = "Opis";
            // 
            // chb_czy_mnoznik
            // 
            chb_czy_mnoznik.BackColor = SystemColors.Control;
            chb_czy_mnoznik.CheckAlign = ContentAlignment.MiddleRight;
            chb_czy_mnoznik.Checked = true;
            chb_czy_mnoznik.CheckState = CheckState.Checked;
            chb_czy_mnoznik.Location = new Point(6, 98);
            chb_czy_mnoznik.Name = "chb_czy_mnoznik";
            chb_czy_mnoznik.Size = new Size(379, 20);
            chb_czy_mnoznik.TabIndex = 5;
            chb_czy_mnoznik.Text = "Czy mnożyć ilość względem ilości kompletów ?";
            chb_czy_mnoznik.UseVisualStyleBackColor = true;
            // 
            // cmb_skladnik
            // 
            cmb_skladnik.AktywnyMember = "";
            cmb_skladnik.CanWrite = false;
            cmb_skladnik.DisabledColor = Color.Gray;
            cmb_skladnik.DisabledFont = FontStyle.Regular;
            cmb_skladnik.DropDownHeight = 1;
            cmb_skladnik.DropDownWidth = 1;
            cmb_skladnik.FormattingEnabled = true;
            cmb_skladnik.IntegralHeight = false;
            cmb_skladnik.Location = new Point(66, 16);
            cmb_skladnik.Name = "cmb_skladnik";
            cmb_skladnik.Size = new Size(319, 24);
            cmb_skladnik.TabIndex = 1;
            cmb_skladnik.WymaganyValue = null;
            cmb_skladnik.DropDown += new EventHandler(cmb_skladnik_DropDown);
            cmb_skladnik.SelectedValueChanged += new EventHandler(cmb_skladnik_SelectedValueChanged);
            cmb_skladnik.TextChanged += new EventHandler(cmb_skladnik_TextChanged);
            cmb_skladnik.KeyDown += new KeyEventHandler(cmb_skladnik_KeyDown);
            // 
            // chb_czy_dokspr
            // 
            chb_czy_dokspr.BackColor = SystemColors.Control;
            chb_czy_dokspr.CheckAlign = ContentAlignment.MiddleRight;
            chb_czy_dokspr.Location = new Point(6, 72);
            chb_czy_dokspr.Name = "chb_czy_dokspr";
            chb_czy_dokspr.Size = new Size(379, 20);
            chb_czy_dokspr.TabIndex = 4;
            chb_czy_dokspr.Text = "Czy dodawać składnik jako pozycja dokumentu sprzedaży ?";
            chb_czy_dokspr.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(8, 19);
            label1.Name = "label1";
            label1.Size = new Size(56, 16);
            label1.TabIndex = 0;
            label1.Text = "Składnik";
            // 
            // glassPanel1
            // 
            glassPanel1.Controls.Add(btn_anuluj);
            glassPanel1.Controls.Add(btn_ok);
            glassPanel1.Dock = DockStyle.Bottom;
            glassPanel1.Location = new Point(0, 155);
            glassPanel1.Name = "glassPanel1";
            glassPanel1.Size = new Size(401, 38);
            glassPanel1.TabIndex = 1;
            // 
            // btn_anuluj
            // 
            btn_anuluj.BackColor = Color.White;
            btn_anuluj.BackImageColor = Color.Khaki;
            btn_anuluj.Font = new Font("Microsoft Sans Serif", 9F);
            btn_anuluj.ForeColor = Color.Black;
            btn_anuluj.Image = ((Image)(resources.GetObject("btn_anuluj.Image")));
            btn_anuluj.InnerBorderColor = Color.Silver;
            btn_anuluj.Location = new Point(4, 4);
            btn_anuluj.Name = "btn_anuluj";
            btn_anuluj.Size = new Size(120, 30);
            btn_anuluj.TabIndex = 1;
            btn_anuluj.Text = "Anuluj";
            btn_anuluj.TextDescription = null;
            btn_anuluj.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Anuluj;
            btn_anuluj.Click += new EventHandler(btn_anuluj_Click);
            // 
            // btn_ok
            // 
            btn_ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_ok.BackColor = Color.White;
            btn_ok.BackImageColor = Color.LightGreen;
            btn_ok.Font = new Font("Microsoft Sans Serif", 9F);
            btn_ok.ForeColor = Color.Black;
            btn_ok.Image = ((Image)(resources.GetObject("btn_ok.Image")));
            btn_ok.InnerBorderColor = Color.Silver;
            btn_ok.Location = new Point(277, 4);
            btn_ok.Name = "btn_ok";
            btn_ok.Size = new Size(120, 30);
            btn_ok.TabIndex = 0;
            btn_ok.Text = "OK";
            btn_ok.TextDescription = null;
            btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            btn_ok.Click += new EventHandler(btn_ok_Click);
            // 
            // frm_towar_komplet_edit
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            visualColors1.AppColor = SystemColors.Control;
            visualColors1.GridFirstRow = Color.Empty;
            visualColors1.GridSecondRow = Color.Beige;
            visualColors1.Nie_aktywny_kolor = Color.Black;
            BackColor = visualColors1.AppColor;
            ClientSize = new Size(401, 193);
            Controls.Add(glassPanel1);
            Controls.Add(groupBox1);
            DataBindings.Add(new Binding("BackColor", visualColors1, "AppColor", true, DataSourceUpdateMode.Never));
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frm_towar_komplet_edit";
            Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Tag = "0";
            Text = "Składnik kompletu";
            TopMost = true;
            Shown += new EventHandler(frm_towar_ceny_edit_Shown);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)num_ilosc).EndInit();
            glassPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
