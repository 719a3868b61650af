/*
 * Dialog that creates or edits one unit conversion for a goods item, laid out as "1 [chosen unit]
 * = multiplier [base unit]", together with a precision and an intrastat flag. When it is shown, it
 * fills the unit combo and, for an existing id, loads the stored row into the controls. OK saves
 * through TowarJm.pTowarJm inside a transaction and reads the returned code to commit, ask the
 * user, or roll back. After a successful save, Towar_jm_id holds the saved id and DialogResult is
 * OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using ZenriBex;

using SytaVo;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Towary
{
    public class frm_towar_jm_edit : FormList
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private NumericUpDownWithoutLimit num_mnoznik;
        private RalberiaCombo cmb_jm;
        private Label label1;
        private Label lbl_jm;
        private Label label2;
        private NumericUpDownWithoutLimit num_precyzja;
        private RalberiaPanel glassPanel1;
        private RalberiaPanelButton btn_anuluj;
        private RalberiaPanelButton btn_ok;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private BiznesCheckBox chb_czy_intrastat;
        private long _towar_id;
        private long _towar_jm_id;

        /// <summary>
        /// The caller reads this after an OK result; for a new row it holds the id returned by the
        /// save in place of the value passed in.
        /// </summary>
        public long Towar_jm_id { get { return _towar_jm_id; } }

        public frm_towar_jm_edit(long towar_jm_id, long towar_id, string jm)
        {
            InitializeComponent();
            _towar_id = towar_id;
            _towar_jm_id = towar_jm_id;
            // An id above zero means edit and zero or less means new; OnShown uses the same test
            // to decide whether to load the row.
            if (_towar_jm_id > 0)
            {
                this.Text = "Przelicznik - edycja";
            }
            else
            {
                this.Text = "Przelicznik - nowy";
            }
            // The unit passed in is shown to the right of the multiplier, as the unit the
            // conversion points to.
            lbl_jm.Text = jm;
        }

        //---------------------------------------------------------------------------------
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus to the next control and consumes the key; on a button it falls
            // through to the base handling.
            if (keyData == Keys.Return)
            {
                if (this.ActiveControl is Button)
                {
                }
                else
                {
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    return true;
                }
            }
            else if (keyData == Keys.Escape)
            {
                // Escape closes without setting DialogResult to OK, so nothing is reported as
                // saved.
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        //---------------------------------------------------------------------------------
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // DoEvents lets the form paint before the database reads run.
            Application.DoEvents();

            // The combo must be filled before load sets SelectedValue, otherwise the stored jm_id
            // has no item to match.
            cmb_jm_load();

            if (_towar_jm_id > 0)
            {
                load();
            }

            // The flag is cleared last so that values set by load do not count as user changes.
            DataChenged = false;
        }

        //---------------------------------------------------------------------------------
        private void cmb_jm_load()
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                App.ComboLoad(App.SQLConnection, null, cmb_jm);

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                App.OnError(this, "pobierania jednostek miar", ex);
            }
        }

        //---------------------------------------------------------------------------------
        private void load()
        {
            DataTable dt_read;
            DataRow dr_read;

            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                dt_read = TowarJm.pTowarJm_lst(App.SQLConnection, null, _towar_id, _towar_jm_id);
                // Exactly one row is required; zero or several rows throw, the error is reported
                // below, and the controls keep their designer defaults.
                if (dt_read.Rows.Count != 1)
                {
                    throw new ArgumentOutOfRangeException("Procedura pTowarJm_lst zwróciła nieprawidłową liczbę wierszy (" + dt_read.Rows.Count + ")");
                }

                dr_read = dt_read.Rows[0];
                // The stored towar_id replaces the one given to the constructor.
                _towar_id = (long)dr_read["towar_id"];

                cmb_jm.SelectedValue = dr_read["jm_id"];
                num_mnoznik.Value = (decimal)dr_read["mnoznik"];
                // The casts expect decimal, short and bool columns; DBNull or another type throws
                // and is reported through App.OnError.
                num_precyzja.Value = (short)dr_read["precyzja"];
                chb_czy_intrastat.Checked = (bool)dr_read["czy_intrastat"];

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        //---------------------------------------------------------------------------------
        private void btn_ok_Click(object sender, EventArgs e)
        {
            long jm_id = 0;

            // With nothing selected, SelectedValue is not a long, so the save is refused and focus
            // returns to the combo.
            if (cmb_jm.SelectedValue is long)
            {
                jm_id = (long)cmb_jm.SelectedValue;
            }
            else
            {
                MessageBox.Show(this, "Proszę wybrać jednostkę.", "Brak wymaganego pola", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                cmb_jm.Select();
                return;
            }

            SqlTransaction t = null;

            try
            {
                string warning = "";
                long towar_jm_id = _towar_jm_id;
                // -255 is the starting value; if the procedure leaves it unchanged, the first
                // branch treats the save as an unexpected error.
                short ret_int = -255;

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                towar_jm_id = _towar_jm_id;
                t = App.SQLConnection.BeginTransaction();

                // The id, the status code and the message come back through ref parameters; the id
                // is the new key when a row is inserted.
                TowarJm.pTowarJm(App.SQLConnection, t, ref towar_jm_id, _towar_id, jm_id, num_mnoznik.Value, (short)num_precyzja.Value, chb_czy_intrastat.Checked, ref ret_int, ref warning);

                this.Cursor = System.Windows.Forms.Cursors.Default;

                // Status ranges: -255 or less rolls back with a generic error; -254 to -200 asks
                // about the warning; -199 to -100 rolls back and shows the warning or a generic
                // text; above -100 commits. For example, -150 with an empty warning rolls back and
                // shows the generic error.
                if (ret_int <= -255)
                {
                    t.Rollback();
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else if (ret_int <= -200)
                {
                    // The transaction stays open while the question box waits for the user.
                    if (MessageBox.Show(this, warning, "Ostrzeżenie", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // A Yes answer keeps the saved data and closes the dialog.
                        t.Commit();
                        _towar_jm_id = towar_jm_id;
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        // No discards the save and leaves the dialog open so the values can be
                        // corrected.
                        t.Rollback();
                    }
                }
                else if (ret_int <= -100)
                {
                    t.Rollback();
                    if (string.IsNullOrEmpty(warning))
                    {
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show(this, warning, "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    t.Commit();

                    if (!string.IsNullOrEmpty(warning))
                    {
                        MessageBox.Show(this, warning, "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }

                    // The id is copied only after the commit, so Towar_jm_id never reports a
                    // rolled-back save.
                    _towar_jm_id = towar_jm_id;

                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // t is null if BeginTransaction threw, or may already be finished; the inner catch
                // swallows a failed Rollback so the original error is the one reported.
                try
                {
                    t.Rollback();
                }
                catch { }
                App.OnError(this, "zapisu danych", ex);
            }
        }

        //---------------------------------------------------------------------------------
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //---------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container together with the form.
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        //---------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_towar_jm_edit));
            VisualSettings.VisualColors commonColors1 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.num_mnoznik = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.cmb_jm = new ZenriBex.RalberiaCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_jm = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.num_precyzja = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chb_czy_intrastat = new SytaVo.Controls.BiznesCheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_mnoznik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_precyzja)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // groupBox1
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.num_mnoznik);
            this.groupBox1.Controls.Add(this.cmb_jm);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lbl_jm);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(303, 49);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Przelicznik dla jednostki";
            // num_mnoznik
            this.num_mnoznik.DecimalPlaces = 6;
            this.num_mnoznik.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.num_mnoznik.Location = new System.Drawing.Point(130, 17);
            this.num_mnoznik.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.num_mnoznik.Name = "num_mnoznik";
            this.num_mnoznik.Size = new System.Drawing.Size(102, 23);
            this.num_mnoznik.TabIndex = 5;
            this.num_mnoznik.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_mnoznik.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // cmb_jm
            this.cmb_jm.AktywnyMember = "";
            this.cmb_jm.CanWrite = false;
            this.cmb_jm.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_jm.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_jm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmb_jm.FormattingEnabled = true;
            this.cmb_jm.Location = new System.Drawing.Point(31, 16);
            this.cmb_jm.Name = "cmb_jm";
            this.cmb_jm.Size = new System.Drawing.Size(82, 24);
            this.cmb_jm.TabIndex = 1;
            this.cmb_jm.WymaganyValue = null;
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(13, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "1";
            // lbl_jm
            this.lbl_jm.AutoSize = true;
            this.lbl_jm.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_jm.Location = new System.Drawing.Point(231, 18);
            this.lbl_jm.Name = "lbl_jm";
            this.lbl_jm.Size = new System.Drawing.Size(38, 19);
            this.lbl_jm.TabIndex = 6;
            this.lbl_jm.Text = "szt.";
            // label2
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(111, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 19);
            this.label2.TabIndex = 4;
            this.label2.Text = "=";
            // num_precyzja
            this.num_precyzja.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.num_precyzja.Location = new System.Drawing.Point(19, 19);
            this.num_precyzja.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.num_precyzja.Name = "num_precyzja";
            this.num_precyzja.Size = new System.Drawing.Size(42, 23);
            this.num_precyzja.TabIndex = 3;
            this.num_precyzja.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_precyzja.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // glassPanel1
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 54);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(472, 38);
            this.glassPanel1.TabIndex = 1;
            // btn_anuluj
            this.btn_anuluj.BackColor = System.Drawing.Color.White;
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.ForeColor = System.Drawing.Color.Black;
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_anuluj.Location = new System.Drawing.Point(4, 4);
            this.btn_anuluj.Name = "btn_anuluj";
            this.btn_anuluj.Size = new System.Drawing.Size(120, 30);
            this.btn_anuluj.TabIndex = 1;
            this.btn_anuluj.Text = "Anuluj";
            this.btn_anuluj.TextDescription = null;
            this.btn_anuluj.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Anuluj;
            this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
            // btn_ok
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.BackColor = System.Drawing.Color.White;
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.ForeColor = System.Drawing.Color.Black;
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_ok.Location = new System.Drawing.Point(348, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // groupBox2
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.num_precyzja);
            this.groupBox2.Location = new System.Drawing.Point(313, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(71, 49);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Precyzja";
            // groupBox3
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.chb_czy_intrastat);
            this.groupBox3.Location = new System.Drawing.Point(390, 5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(78, 49);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Jedn. uzup. intrastat";
            // chb_czy_intrastat
            this.chb_czy_intrastat.AutoSize = true;
            this.chb_czy_intrastat.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_intrastat.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_intrastat.Location = new System.Drawing.Point(55, 23);
            this.chb_czy_intrastat.Name = "chb_czy_intrastat";
            this.chb_czy_intrastat.Size = new System.Drawing.Size(15, 14);
            this.chb_czy_intrastat.TabIndex = 47;
            this.chb_czy_intrastat.UseVisualStyleBackColor = true;
            // frm_towar_jm_edit
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            commonColors1.AppColor = System.Drawing.SystemColors.Control;
            commonColors1.GridFirstRow = System.Drawing.Color.Empty;
            commonColors1.GridSecondRow = System.Drawing.Color.Beige;
            commonColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = commonColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(472, 92);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", commonColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_towar_jm_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Przelicznik towaru";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_mnoznik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_precyzja)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
