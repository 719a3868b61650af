/*
 * Dialog for creating or editing one kind of receipt document. An id above zero means edit mode;
 * zero or less means a new record. When shown, the form loads the mask elements first. In edit
 * mode it then reads the single stored row into the controls and passes the id to the print-menu
 * button, which stays disabled for a new record. OK validates the name and saves through one
 * stored-procedure call inside a transaction. It commits only when the procedure's return code is
 * above -100, then keeps the id the procedure returned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.WdrDok;
using SytaVo.Properties;

namespace SytaVo.DokPrz
{
    public class frm_dok_prz_rodz_edit : FormList
    {
        private IContainer components;
        GroupBox groupBox1;
        GlassTextBox txt_nazwa;
        Label label3;
        Label label1;
        ZenriBex.RalberiaPanel glassPanel1;
        ZenriBex.RalberiaPanelButton btn_anuluj;
        ZenriBex.RalberiaPanelButton btn_ok;


        private long _rodzaj_id;
        /// <summary>
        /// After a successful OK this holds the id as set by the save procedure, which callers can
        /// read once the dialog closes.
        /// </summary>
        public long Rodzaj_id { get { return _rodzaj_id; } } 

        GlassTextBox txt_numer_znak;
        Label label5;
        SytaVo.Controls.NumericUpDownWithoutLimit num_numer_dl;
        Label label4;
        ZenriBex.MaskaTextBox txt_maska;
        WdrDokObiektSelectButton btn_dokwdrobiekt;
        SytaVo.Controls.NumericUpDownWithoutLimit num_sort;
        Label label11;
        BiznesCheckBox chb_aktywny;

        public frm_dok_prz_rodz_edit(long rodzaj_id)
        {
            InitializeComponent();
            _rodzaj_id = rodzaj_id;
            if (_rodzaj_id > 0)
            {
                Text = "Rodzaj dokumentów przyjęcia - edycja";
            }
            else
            {
                Text = "Rodzaj dokumentów przyjęcia - nowy";

            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus to the next control like Tab, except on a button, so Enter on a
            // button still clicks it.
            if (keyData == Keys.Return && ActiveControl is Button == false)
            {
                SelectNextControl(ActiveControl, true, true, true, true);
                return true;
            }
            if (keyData == Keys.Escape)
            {
                // Escape closes without saving.
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Pending window messages are handled so the form is drawn before the blocking
            // database loads run.
            Application.DoEvents();
            txt_maska_load();

            if (_rodzaj_id > 0)
            {
                data_load();
                // The print menu needs a stored id, so it is only wired up in edit mode.
                btn_dokwdrobiekt.RodzajId = _rodzaj_id;
            }
            else
            {
                btn_dokwdrobiekt.Enabled = false;
            }
        }

        private void txt_maska_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, txt_maska);

                Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania elementów maski", err);
                return;
            }
        }

        private void data_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                DataTable dt = SytaVo.SQL.DokPrzRodz.pDokPrzRodz_lst(App.SQLConnection, null, _rodzaj_id);
                // Exactly one row is required. Zero or several rows throw, and the catch below
                // reports the error, leaving the controls at their designer defaults.
                if (dt.Rows.Count != 1)
                {
                    throw new ArgumentOutOfRangeException("Procedura pDokPrzRodz_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");
                }
                txt_nazwa.Text = dt.Rows[0].ItemArray[dt.Columns["nazwa"].Ordinal].ToString() ;
                // A null (DBNull) value in aktywny would make this cast throw.
                chb_aktywny.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["aktywny"].Ordinal];
                txt_maska.Text = dt.Rows[0].ItemArray[dt.Columns["maska"].Ordinal].ToString();
                txt_numer_znak.Text = dt.Rows[0].ItemArray[dt.Columns["numer_zn"].Ordinal].ToString();
                // The boxed value must be a short. Unboxing any other numeric type throws
                // InvalidCastException before the widening to decimal.
                num_numer_dl.Value = (decimal)(short)dt.Rows[0].ItemArray[dt.Columns["numer_dl"].Ordinal];
                num_sort.Value = (decimal)(short)dt.Rows[0].ItemArray[dt.Columns["sort"].Ordinal];

                Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", err);
                return;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_nazwa.Select();
                return;
            }
            SqlTransaction transaction = null;
            try
            {
                Cursor = Cursors.WaitCursor;

                // The id is saved through a local copy so that _rodzaj_id only changes after a
                // successful commit.
                long rodzaj_id = _rodzaj_id;
                short rc = 0;
                string msg = "";
                transaction = App.SQLConnection.BeginTransaction();
                SytaVo.SQL.DokPrzRodz.pDokPrzRodz(App.SQLConnection, transaction, ref rodzaj_id, chb_aktywny.Checked, 
                    txt_nazwa.Text, txt_maska.Text, (short)num_numer_dl.Value, txt_numer_znak.Text , (short)num_sort.Value, ref rc, ref msg);

                Cursor = Cursors.Default;
                // A return code of -100 or lower is an error: the save is rolled back and the
                // message shown. Any higher code commits, and a non-empty message is shown as
                // information.
                if (rc <= -100)
                {
                    transaction.Rollback();
                    if (string.IsNullOrEmpty(msg)) msg = "Wystąpił nieznany bład podczas zapisu danych !";
                    MessageBox.Show(this, msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!string.IsNullOrEmpty(msg))
                {
                    MessageBox.Show(this, msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                transaction.Commit();

                _rodzaj_id = rodzaj_id;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception err)
            {
                // transaction is still null if BeginTransaction itself failed. The empty catch
                // swallows that and any rollback failure so the original error is the one
                // reported.
                try { transaction.Rollback(); }
                catch { }
                Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", err);
                return;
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

        /// <summary>
        /// Designer layout. The upper limits of 20 for number length and 99 for sort order keep the
        /// short casts in btn_ok_Click in range. Aktywny starts checked, so new kinds are active
        /// unless it is cleared. The print button is preset for receipt documents.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frm_dok_prz_rodz_edit));
            VisualSettings.VisualColors visualColors = new VisualSettings.VisualColors();
            this.groupBox1 = new GroupBox();
            this.num_sort = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label11 = new Label();
            this.chb_aktywny = new BiznesCheckBox();
            this.txt_maska = new ZenriBex.MaskaTextBox();
            this.txt_numer_znak = new GlassTextBox();
            this.label5 = new Label();
            this.num_numer_dl = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label4 = new Label();
            this.txt_nazwa = new GlassTextBox();
            this.label3 = new Label();
            this.label1 = new Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_dokwdrobiekt = new WdrDokObiektSelectButton();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.num_sort)).BeginInit();
            ((ISupportInitialize)(this.num_numer_dl)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.num_sort);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.chb_aktywny);
            this.groupBox1.Controls.Add(this.txt_maska);
            this.groupBox1.Controls.Add(this.txt_numer_znak);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.num_numer_dl);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_nazwa);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(396, 131);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // num_sort
            // 
            this.num_sort.Location = new Point(107, 102);
            this.num_sort.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.num_sort.Name = "num_sort";
            this.num_sort.Size = new Size(37, 23);
            this.num_sort.TabIndex = 35;
            this.num_sort.TextAlign = HorizontalAlignment.Right;
            this.num_sort.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(8, 104);
            this.label11.Name = "label11";
            this.label11.Size = new Size(62, 16);
            this.label11.TabIndex = 34;
            this.label11.Text = "Kolejność";
            // 
            // chb_aktywny
            // 
            this.chb_aktywny.AutoSize = true;
            this.chb_aktywny.BackColor = SystemColors.Control;
            this.chb_aktywny.CheckAlign = ContentAlignment.MiddleRight;
            this.chb_aktywny.Checked = true;
            this.chb_aktywny.CheckState = CheckState.Checked;
            this.chb_aktywny.Location = new Point(298, 103);
            this.chb_aktywny.Name = "chb_aktywny";
            this.chb_aktywny.Size = new Size(74, 20);
            this.chb_aktywny.TabIndex = 33;
            this.chb_aktywny.Text = "Aktywny";
            this.chb_aktywny.UseVisualStyleBackColor = true;
            // 
            // txt_maska
            // 
            this.txt_maska.DataSource = null;
            this.txt_maska.Location = new Point(58, 47);
            this.txt_maska.MaxLength = 30;
            this.txt_maska.Name = "txt_maska";
            this.txt_maska.Size = new Size(314, 23);
            this.txt_maska.TabIndex = 11;
            // 
            // txt_numer_znak
            // 
            this.txt_numer_znak.Location = new Point(334, 74);
            this.txt_numer_znak.MaxLength = 30;
            this.txt_numer_znak.Name = "txt_numer_znak";
            this.txt_numer_znak.Size = new Size(38, 23);
            this.txt_numer_znak.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(173, 77);
            this.label5.Name = "label5";
            this.label5.Size = new Size(159, 16);
            this.label5.TabIndex = 14;
            this.label5.Text = "Znak uzupełnienia numeru";
            // 
            // num_numer_dl
            // 
            this.num_numer_dl.Location = new Point(107, 74);
            this.num_numer_dl.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.num_numer_dl.Name = "num_numer_dl";
            this.num_numer_dl.Size = new Size(37, 23);
            this.num_numer_dl.TabIndex = 13;
            this.num_numer_dl.TextAlign = HorizontalAlignment.Right;
            this.num_numer_dl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 76);
            this.label4.Name = "label4";
            this.label4.Size = new Size(101, 16);
            this.label4.TabIndex = 12;
            this.label4.Text = "Długość numeru";
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new Point(58, 18);
            this.txt_nazwa.MaxLength = 50;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new Size(314, 23);
            this.txt_nazwa.TabIndex = 4;
            this.txt_nazwa.Wymagany = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 21);
            this.label3.Name = "label3";
            this.label3.Size = new Size(46, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "Nazwa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 50);
            this.label1.Name = "label1";
            this.label1.Size = new Size(44, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "Maska";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_dokwdrobiekt);
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = DockStyle.Bottom;
            this.glassPanel1.Location = new Point(0, 133);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new Size(405, 38);
            this.glassPanel1.TabIndex = 0;
            // 
            // btn_dokwdrobiekt
            // 
            this.btn_dokwdrobiekt.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_dokwdrobiekt.Font = new Font("Microsoft Sans Serif", 9F);
            this.btn_dokwdrobiekt.ForeColor = SystemColors.ControlText;
            this.btn_dokwdrobiekt.Image = Resources.Print;
            this.btn_dokwdrobiekt.Location = new Point(132, 4);
            this.btn_dokwdrobiekt.Name = "btn_dokwdrobiekt";
            this.btn_dokwdrobiekt.Obiekt = SytaVo.SQL.Obiekt.DokPrz;
            this.btn_dokwdrobiekt.ReportType = eBiznesRaport.TypEnum.DokPrzyjecia;
            this.btn_dokwdrobiekt.Size = new Size(141, 30);
            this.btn_dokwdrobiekt.TabIndex = 3;
            this.btn_dokwdrobiekt.Text = "Menu wydruków";
            this.btn_dokwdrobiekt.TextDescription = "";
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackImageColor = Color.Khaki;
            this.btn_anuluj.Font = new Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.Image = ((Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.Location = new Point(4, 4);
            this.btn_anuluj.Name = "btn_anuluj";
            this.btn_anuluj.Size = new Size(120, 30);
            this.btn_anuluj.TabIndex = 1;
            this.btn_anuluj.Text = "Anuluj";
            this.btn_anuluj.TextDescription = null;
            this.btn_anuluj.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Anuluj;
            this.btn_anuluj.Click += new EventHandler(this.btn_anuluj_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_ok.BackImageColor = Color.LightGreen;
            this.btn_ok.Font = new Font("Microsoft Sans Serif", 9F);
            this.btn_ok.Image = ((Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.Location = new Point(281, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // 
            // frm_dok_prz_rodz_edit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            visualColors.AppColor = SystemColors.Control;
            visualColors.GridFirstRow = Color.Empty;
            visualColors.GridSecondRow = Color.Beige;
            visualColors.Nie_aktywny_kolor = Color.Black;
            this.BackColor = visualColors.AppColor;
            this.ClientSize = new Size(405, 171);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new Binding("BackColor", visualColors, "AppColor", true, DataSourceUpdateMode.Never));
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_prz_rodz_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Rodzaj dokumentów Przyjęcia";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.num_sort)).EndInit();
            ((ISupportInitialize)(this.num_numer_dl)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
