/*
 * Edits one place record in a dialog: when opened with an id above zero it reads that record
 * through ParametryMiejsce.pTransMiejsce_lst and fills the controls, and OK writes every control
 * back through one ParametryMiejsce.pMiejsce call inside an SQL transaction. Size and position are
 * stored at 40 times the value the form shows, so loading divides by 40 and saving multiplies by
 * 40. The seven weekday checkboxes travel as one bit mask, and the reservation checkbox turns the
 * reservation controls on or off through blokuj_rezerwacje. After a successful save the caller
 * reads the stored id from Miejsce_id.
 */
using System;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.Controls.TouchedControls;
using DateTimePicker = SytaVo.Controls.DateTimePicker;

namespace SytaVo.Parametry
{
    public class frm_miejsce_graf_edit : FormList
    {
        private bool _czy_podrzedny;
        /// <summary>
        /// Parent id sent to pMiejsce on save; it starts as the constructor argument, but
        /// miejsce_load replaces it with the loaded Miejsce_id_nad.
        /// </summary>
        private long _miejsce_id_tmp;
        /// <summary>
        /// A value of zero or less means a new record. After a committed save it holds the id that
        /// pMiejsce returned by ref.
        /// </summary>
        private long _miejsce_id;
        /// <summary>
        /// Serves only as a holder for the position in form units through Left and Top.
        /// miejsce_load sets them from PozX and PozY divided by 40, and the save multiplies them by
        /// 40. For a new record both stay at their initial values.
        /// </summary>
        private TouchedPanel _msc;
        /// <summary>
        /// Loaded from the record and sent back unchanged on save; nothing on the form edits it,
        /// and it stays false for a new record.
        /// </summary>
        private bool _czy_dziecko;
        System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private GlassTextBox txt_nazwa;
        private Label label3;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private FontDialog fontDialog1;
        private NumericUpDownWithoutLimit num_wymS;
        private NumericUpDownWithoutLimit num_wymW;
        private Label label2;
        private Label label1;
        private Button btn_font;
        private Button btn_kolor;
        private GroupBox groupBox2;
        private DateTimePicker dtp_close_do;
        private DateTimePicker dtp_close_od;
        private CheckBox chb_czy_dowod;
        private NumericUpDownWithoutLimit num_czas_przerwa;
        private Label label7;
        private Label label6;
        private BiznesCheckBox chb_pt;
        private BiznesCheckBox chb_so;
        private BiznesCheckBox chb_nd;
        private BiznesCheckBox chb_cz;
        private BiznesCheckBox chb_sr;
        private BiznesCheckBox chb_wt;
        private BiznesCheckBox chb_pn;
        private DateTimePicker dtp_godz_do;
        private Label label5;
        private DateTimePicker dtp_godz_od;
        private Label label4;
        private CheckBox chb_czy_reserve;
        private Label label8;
        private CheckBox chb_okres_rezerwacji;
        private GroupBox gb_okres;
        private CheckBox chb_maska_drez;
        private GlassTextBox txt_numer_zn;
        private Label label11;
        private NumericUpDownWithoutLimit num_numer_dl;
        private Label label10;
        private ZenriBex.MaskaTextBox cmb_maska;
        private Label label9;
        private Label label12;
        private NumericUpDownWithoutLimit num_czas_reserve;
        private Label label13;
        private GlassTextBox txt_symbol;
        private Label label14;

        /// <summary>
        /// Read by the caller after DialogResult.OK; for a new record it is the id that the save
        /// assigned.
        /// </summary>
        public long Miejsce_id
        {
            get
            {
                return _miejsce_id;
            }
        }

        public frm_miejsce_graf_edit(long miejsce_id, long miejsce_id_tmp, bool podrzedny)
        {
            InitializeComponent();
            _miejsce_id = miejsce_id;
            _miejsce_id_tmp = miejsce_id_tmp;
            _czy_podrzedny = podrzedny;
            _msc = new TouchedPanel();
        }

        /// <summary>
        /// Enter moves focus to the next control instead of confirming, except when a Button has
        /// focus, so Enter still clicks OK or Anuluj. Escape closes the form without saving.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return && (!(ActiveControl is Button)))
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                return true;
            }
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Fills the mask list and sets the enabled state before loading, so loaded values land in
        /// prepared controls. DoEvents lets the form paint before the database query runs. The
        /// closing-period group starts off, and miejsce_load switches it on only when the record
        /// has a closing date.
        /// </summary>
        private void frm_towar_rodzaj_edit_Shown(object sender, EventArgs e)
        {
            cmb_maska_load();
            blokuj_rezerwacje();
            if (_miejsce_id > 0)
                this.Text = "Miejsce - edycja";
            else
                this.Text = "Miejsce - nowe";

            Application.DoEvents();

            chb_okres_rezerwacji.Checked = false;
            gb_okres.Enabled = false;

            if (_miejsce_id > 0)
                miejsce_load();
        }

        private void frm_trans_miejsce_graf_edit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Resets the held position when the dialog closes; the save has already used it by
            // then.
            _msc.Left = 0;
            _msc.Top = 0;
        }

        private void cmb_maska_load()
        {
            // A failure here only shows a message, and the form stays usable with an empty mask
            // list.
            try
            {
                this.Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_maska);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this,
                    "Wystąpił nieoczekiwany błąd podczas pobierania elementów maski !\n[" + ex.Message + "]",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void miejsce_load()
        {
            try
            {
                // Any exception, including a row count other than one, is reported through
                // App.OnError. Controls filled before the failure keep their new values.
                this.Cursor = Cursors.WaitCursor;

                var result = ParametryMiejsce.Parse(ParametryMiejsce.pTransMiejsce_lst(App.SQLConnection, null, _miejsce_id, -1).CreateDataReader());

                if (result.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pTransMiejsce_lst zwróciła nieprawidłową liczbę wierszy (" + result.Count + ")");

                txt_symbol.Text = result[0].Symbol;
                txt_nazwa.Text = result[0].Nazwa;
                _miejsce_id_tmp = result[0].Miejsce_id_nad;
                _czy_dziecko = result[0].Czy_dziecko;

                // Stored sizes and positions are 40 times the displayed value, for example a
                // stored WymW of 80 shows as 2, and the save writes 2 × 40 = 80 back.
                num_wymW.Value = result[0].WymW / 40;
                num_wymS.Value = result[0].WymS / 40;
                _msc.Left = result[0].PozX / 40;
                _msc.Top = result[0].PozY / 40;

                // Regular is the zero flag, so the style is just Bold and/or Italic combined with
                // OR. A record with both flags false gives a plain font.
                txt_nazwa.Font = new System.Drawing.Font
                    (result[0].Font, result[0].Font_size,
                    (System.Drawing.FontStyle)
                    (System.Drawing.FontStyle.Regular
                    | (result[0].Font_bold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular)
                    | (result[0].Font_italic ? System.Drawing.FontStyle.Italic : System.Drawing.FontStyle.Regular)));

                // The colour is stored as an HTML colour string and written back with
                // ColorTranslator.ToHtml from this same group box's BackColor.
                this.groupBox1.BackColor = System.Drawing.ColorTranslator.FromHtml(result[0].Kolor);
                chb_czy_reserve.Checked = result[0].Czy_reserve;
                // Only the time of day is stored, so it is added to today's date for the picker;
                // the save keeps just hour and minute.
                dtp_godz_od.Value = DateTime.Today + result[0].Godz_od;
                dtp_godz_do.Value = DateTime.Today + result[0].Godz_do;

                // Weekday bit mask: Sunday 1, Monday 2, Tuesday 4, Wednesday 8, Thursday 16,
                // Friday 32, Saturday 64. For example 62 = 2+4+8+16+32 checks Monday to Friday.
                // btn_ok_Click builds the mask with the same values.
                chb_nd.Checked = (result[0].Rodzaj_dnia & 1) == 1;
                chb_pn.Checked = (result[0].Rodzaj_dnia & 2) == 2;
                chb_wt.Checked = (result[0].Rodzaj_dnia & 4) == 4;
                chb_sr.Checked = (result[0].Rodzaj_dnia & 8) == 8;
                chb_cz.Checked = (result[0].Rodzaj_dnia & 16) == 16;
                chb_pt.Checked = (result[0].Rodzaj_dnia & 32) == 32;
                chb_so.Checked = (result[0].Rodzaj_dnia & 64) == 64;

                num_czas_reserve.Value = result[0].Czas_reserve;
                num_czas_przerwa.Value = result[0].Czas_przerwa;
                chb_czy_dowod.Checked = result[0].Czy_dowod;

                //czy jest okres zamknięcia dla rezerwacji
                if (!result[0].Close_od.HasValue)
                {
                    chb_okres_rezerwacji.Checked = false;
                    gb_okres.Enabled = false;
                    // With no closing period the pickers are reset to today, so an earlier
                    // record's dates do not show.
                    dtp_close_od.Value = DateTime.Today;
                    dtp_close_do.Value = DateTime.Today;

                }
                else
                {
                    chb_okres_rezerwacji.Checked = true;
                    gb_okres.Enabled = true;
                    // When Close_od has a value, Close_do is read with .Value and so is expected
                    // to have one as well.
                    dtp_close_od.Value = result[0].Close_od.Value;
                    dtp_close_do.Value = result[0].Close_do.Value;
                }

                cmb_maska.Text = result[0].Maska;
                num_numer_dl.Value = result[0].Numer_dl;
                txt_numer_zn.Text = result[0].Numer_zn;
                chb_maska_drez.Checked = result[0].Maska_drez;

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>
        /// The symbol and the name must not be empty; on failure the message is shown, focus moves
        /// to the field, and nothing is written.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            //kontrola
            if (String.IsNullOrEmpty(txt_symbol.Text))
            {
                MessageBox.Show(this,
                    "Proszę podać symbol.", "Brak wymaganego pola",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_symbol.Select();
                return;
            }
            if (String.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this,
                    "Proszę podać nazwę.", "Brak wymaganego pola",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_nazwa.Select();
                return;
            }
            System.Data.SqlClient.SqlTransaction tran = null;
            try
            {
                Cursor = Cursors.WaitCursor;
                long miejsce_id = this._miejsce_id;
                short msg_id = (short)0;
                string msg = "";

                // Rebuilds the weekday mask from the checkboxes with the bit values that
                // miejsce_load reads; all seven checked gives 127.
                short dzien_tyg = 0;
                if (this.chb_nd.Checked)
                    dzien_tyg += (short)1;
                if (this.chb_pn.Checked)
                    dzien_tyg += (short)2;
                if (this.chb_wt.Checked)
                    dzien_tyg += (short)4;
                if (this.chb_sr.Checked)
                    dzien_tyg += (short)8;
                if (this.chb_cz.Checked)
                    dzien_tyg += (short)16;
                if (this.chb_pt.Checked)
                    dzien_tyg += (short)32;
                if (this.chb_so.Checked)
                    dzien_tyg += (short)64;

                // The transaction wraps only the one pMiejsce call, so its result code decides
                // between commit and rollback.
                tran = App.SQLConnection.BeginTransaction();

                // miejsce_id goes in as the current id and comes back as the stored one. Hours are
                // cut to hour and minute, and the closing dates are sent as null when the
                // closing-period box is unchecked. msg_id and msg carry the procedure's status
                // back.
                ParametryMiejsce.pMiejsce(App.SQLConnection, tran, ref miejsce_id, (long)this._miejsce_id_tmp, (string)this.txt_symbol.Text, (string)this.txt_nazwa.Text, true, this._msc.Left * 40, this._msc.Top * 40, (int)this.num_wymS.Value * 40, (int)this.num_wymW.Value * 40, System.Drawing.ColorTranslator.ToHtml(this.groupBox1.BackColor), this.txt_nazwa.Font.FontFamily.Name, (short)this.txt_nazwa.Font.Size, this.txt_nazwa.Font.Bold, this.txt_nazwa.Font.Italic, this._czy_dziecko, this.chb_czy_reserve.Checked, new TimeSpan(this.dtp_godz_od.Value.Hour, this.dtp_godz_od.Value.Minute, 0), new TimeSpan(this.dtp_godz_do.Value.Hour, this.dtp_godz_do.Value.Minute, 0), dzien_tyg, (short)this.num_czas_reserve.Value, (short)this.num_czas_przerwa.Value, this.chb_czy_dowod.Checked, this.chb_okres_rezerwacji.Checked ? new DateTime?(this.dtp_close_od.Value) : new DateTime?(), this.chb_okres_rezerwacji.Checked ? new DateTime?(this.dtp_close_do.Value) : new DateTime?(), this.cmb_maska.Text, (short)this.num_numer_dl.Value, this.txt_numer_zn.Text, this.chb_maska_drez.Checked, ref msg_id, ref msg);

                Cursor = Cursors.Default;

                // A status of -100 or below counts as a failed save. It rolls back and keeps the
                // dialog open so the user can correct the input.
                if (msg_id <= -100)
                {
                    tran.Rollback();

                    if (String.IsNullOrEmpty(msg))
                        msg = "Wystąpił nieznany bład podczas zapisu danych !";
                    MessageBox.Show(this,
                        msg, "Zapis danych",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
                // A message with a status above -100 is shown as information, and the save is
                // still committed.
                if (!String.IsNullOrEmpty(msg))
                    MessageBox.Show(this, msg, "Zapis danych",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                tran.Commit();
                // The field is updated only after the commit, so Miejsce_id never reports an id
                // from a rolled-back insert.
                _miejsce_id = miejsce_id;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // The inner try swallows any error from Rollback, for example when tran is still
                // null because BeginTransaction threw. Without it that error would hide the
                // original exception passed to App.OnError.
                try
                {
                    tran.Rollback();
                }
                catch { }

                Cursor = Cursors.Default;
                App.OnError(this, "podczas zapisu danych", ex);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_font_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current name font, and only OK changes it; this font is what
            // the save stores as name, size, bold and italic.
            fontDialog1.Font = txt_nazwa.Font;

            if (fontDialog1.ShowDialog() == DialogResult.OK)
                txt_nazwa.Font = fontDialog1.Font;
        }

        private void btn_kolor_Click(object sender, EventArgs e)
        {
            // The chosen colour goes onto groupBox1, whose BackColor is what the save stores.
            using (ColorDialog cd = new ColorDialog())
            {
                cd.Color = this.groupBox1.BackColor;

                if (cd.ShowDialog() == DialogResult.OK)
                    this.groupBox1.BackColor = cd.Color;
            }
        }

        /// <summary>
        /// The closing-date pickers can be edited only while this box is checked; on save an
        /// unchecked box sends both dates as null.
        /// </summary>
        private void chb_okres_rezerwacji_CheckedChanged(object sender, EventArgs e)
        {
            if (chb_okres_rezerwacji.Checked)
                gb_okres.Enabled = true;
            else
                gb_okres.Enabled = false;
        }

        private void chb_czy_reserve_CheckedChanged(object sender, EventArgs e)
        {
            blokuj_rezerwacje();
        }

        /// <summary>
        /// Enables or disables the reservation hours, weekdays, break time, ID requirement,
        /// closing-period checkbox, mask settings and their labels together, following
        /// chb_czy_reserve. It runs once when the form is shown and again on every change of that
        /// checkbox.
        /// </summary>
        private void blokuj_rezerwacje()
        {
            if (chb_czy_reserve.Checked)
            {
                dtp_godz_od.Enabled = true;
                dtp_godz_do.Enabled = true;
                chb_nd.Enabled = true;
                chb_pn.Enabled = true;
                chb_wt.Enabled = true;
                chb_sr.Enabled = true;
                chb_cz.Enabled = true;
                chb_pt.Enabled = true;
                chb_so.Enabled = true;
                num_czas_przerwa.Enabled = true;
                chb_czy_dowod.Enabled = true;
                chb_okres_rezerwacji.Enabled = true;

                cmb_maska.Enabled = true;
                num_numer_dl.Enabled = true;
                txt_numer_zn.Enabled = true;
                chb_maska_drez.Enabled = true;

                label4.Enabled = true;
                label5.Enabled = true;
                label6.Enabled = true;
                label7.Enabled = true;
                label8.Enabled = true;
                label9.Enabled = true;
                label10.Enabled = true;
                label11.Enabled = true;
                label12.Enabled = true;
            }
            else
            {
                dtp_godz_od.Enabled = false;
                dtp_godz_do.Enabled = false;
                chb_nd.Enabled = false;
                chb_pn.Enabled = false;
                chb_wt.Enabled = false;
                chb_sr.Enabled = false;
                chb_cz.Enabled = false;
                chb_pt.Enabled = false;
                chb_so.Enabled = false;
                num_czas_przerwa.Enabled = false;
                chb_czy_dowod.Enabled = false;
                chb_okres_rezerwacji.Enabled = false;

                cmb_maska.Enabled = false;
                num_numer_dl.Enabled = false;
                txt_numer_zn.Enabled = false;
                chb_maska_drez.Enabled = false;

                label4.Enabled = false;
                label5.Enabled = false;
                label6.Enabled = false;
                label7.Enabled = false;
                label8.Enabled = false;
                label9.Enabled = false;
                label10.Enabled = false;
                label11.Enabled = false;
                label12.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components may be null when the designer added no components that need it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it builds the controls, sets limits such as height 1–11, width 1–20 and
        /// a symbol of at most 4 characters, and wires the Shown, FormClosing and CheckedChanged
        /// handlers. Every weekday starts checked and chb_czy_reserve starts unchecked, so a new
        /// record shows the reservation controls disabled.
        /// </summary>
        private void InitializeComponent()
        {
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_miejsce_graf_edit));
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_symbol = new SytaVo.Controls.GlassTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btn_font = new System.Windows.Forms.Button();
            this.btn_kolor = new System.Windows.Forms.Button();
            this.num_wymS = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.num_wymW = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_nazwa = new SytaVo.Controls.GlassTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.num_czas_reserve = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.chb_maska_drez = new System.Windows.Forms.CheckBox();
            this.txt_numer_zn = new SytaVo.Controls.GlassTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.num_numer_dl = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label10 = new System.Windows.Forms.Label();
            this.cmb_maska = new ZenriBex.MaskaTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.chb_okres_rezerwacji = new System.Windows.Forms.CheckBox();
            this.gb_okres = new System.Windows.Forms.GroupBox();
            this.dtp_close_od = new SytaVo.Controls.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.dtp_close_do = new SytaVo.Controls.DateTimePicker();
            this.chb_czy_dowod = new System.Windows.Forms.CheckBox();
            this.num_czas_przerwa = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.chb_pt = new SytaVo.Controls.BiznesCheckBox();
            this.chb_so = new SytaVo.Controls.BiznesCheckBox();
            this.chb_nd = new SytaVo.Controls.BiznesCheckBox();
            this.chb_cz = new SytaVo.Controls.BiznesCheckBox();
            this.chb_sr = new SytaVo.Controls.BiznesCheckBox();
            this.chb_wt = new SytaVo.Controls.BiznesCheckBox();
            this.chb_pn = new SytaVo.Controls.BiznesCheckBox();
            this.dtp_godz_do = new SytaVo.Controls.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.dtp_godz_od = new SytaVo.Controls.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.chb_czy_reserve = new System.Windows.Forms.CheckBox();
            this.glassPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_wymS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_wymW)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_czas_reserve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_numer_dl)).BeginInit();
            this.gb_okres.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_czas_przerwa)).BeginInit();
            this.SuspendLayout();
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 297);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(652, 38);
            this.glassPanel1.TabIndex = 1;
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
            this.btn_ok.Location = new System.Drawing.Point(528, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txt_symbol);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.btn_font);
            this.groupBox1.Controls.Add(this.btn_kolor);
            this.groupBox1.Controls.Add(this.num_wymS);
            this.groupBox1.Controls.Add(this.num_wymW);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_nazwa);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(643, 81);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txt_symbol
            // 
            this.txt_symbol.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txt_symbol.Location = new System.Drawing.Point(60, 14);
            this.txt_symbol.MaxLength = 4;
            this.txt_symbol.Name = "txt_symbol";
            this.txt_symbol.Size = new System.Drawing.Size(60, 27);
            this.txt_symbol.TabIndex = 17;
            this.txt_symbol.Wymagany = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 17);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(50, 16);
            this.label14.TabIndex = 16;
            this.label14.Text = "Symbol";
            // 
            // btn_font
            // 
            this.btn_font.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btn_font.Location = new System.Drawing.Point(536, 44);
            this.btn_font.Name = "btn_font";
            this.btn_font.Size = new System.Drawing.Size(97, 26);
            this.btn_font.TabIndex = 15;
            this.btn_font.Text = "Czcionka";
            this.btn_font.UseVisualStyleBackColor = true;
            this.btn_font.Click += new System.EventHandler(this.btn_font_Click);
            // 
            // btn_kolor
            // 
            this.btn_kolor.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btn_kolor.Location = new System.Drawing.Point(536, 17);
            this.btn_kolor.Name = "btn_kolor";
            this.btn_kolor.Size = new System.Drawing.Size(96, 26);
            this.btn_kolor.TabIndex = 14;
            this.btn_kolor.Text = "Kolor";
            this.btn_kolor.UseVisualStyleBackColor = true;
            this.btn_kolor.Click += new System.EventHandler(this.btn_kolor_Click);
            // 
            // num_wymS
            // 
            this.num_wymS.Location = new System.Drawing.Point(430, 43);
            this.num_wymS.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.num_wymS.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_wymS.Name = "num_wymS";
            this.num_wymS.Size = new System.Drawing.Size(43, 23);
            this.num_wymS.TabIndex = 13;
            this.num_wymS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_wymS.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // num_wymW
            // 
            this.num_wymW.Location = new System.Drawing.Point(430, 17);
            this.num_wymW.Maximum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.num_wymW.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_wymW.Name = "num_wymW";
            this.num_wymW.Size = new System.Drawing.Size(43, 23);
            this.num_wymW.TabIndex = 12;
            this.num_wymW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_wymW.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(364, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "Szerokość";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(364, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "Wysokość";
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new System.Drawing.Point(60, 44);
            this.txt_nazwa.MaxLength = 80;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(252, 23);
            this.txt_nazwa.TabIndex = 1;
            this.txt_nazwa.Wymagany = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nazwa";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.num_czas_reserve);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.chb_maska_drez);
            this.groupBox2.Controls.Add(this.txt_numer_zn);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.num_numer_dl);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.cmb_maska);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.chb_okres_rezerwacji);
            this.groupBox2.Controls.Add(this.gb_okres);
            this.groupBox2.Controls.Add(this.chb_czy_dowod);
            this.groupBox2.Controls.Add(this.num_czas_przerwa);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.chb_pt);
            this.groupBox2.Controls.Add(this.chb_so);
            this.groupBox2.Controls.Add(this.chb_nd);
            this.groupBox2.Controls.Add(this.chb_cz);
            this.groupBox2.Controls.Add(this.chb_sr);
            this.groupBox2.Controls.Add(this.chb_wt);
            this.groupBox2.Controls.Add(this.chb_pn);
            this.groupBox2.Controls.Add(this.dtp_godz_do);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.dtp_godz_od);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.chb_czy_reserve);
            this.groupBox2.Location = new System.Drawing.Point(4, 87);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(643, 207);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "PARAMETRY DOTYCZACE REZERWACJI";
            // 
            // num_czas_reserve
            // 
            this.num_czas_reserve.Location = new System.Drawing.Point(272, 120);
            this.num_czas_reserve.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_czas_reserve.Name = "num_czas_reserve";
            this.num_czas_reserve.Size = new System.Drawing.Size(54, 21);
            this.num_czas_reserve.TabIndex = 109;
            this.num_czas_reserve.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_czas_reserve.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 126);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(156, 13);
            this.label13.TabIndex = 108;
            this.label13.Text = "Domyślny czas rezerwacji [min]";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label12.Location = new System.Drawing.Point(365, 164);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(271, 35);
            this.label12.TabIndex = 107;
            this.label12.Text = "W przypadku, gdy maska zawiera datę i parametr ustawiony na TAK, to jest to data na" +
                " którą dokonano rezerwacji, jeśli NIE, to jest to data dokonywania rezerwacji ..." +
                " data jej utworzenia.";
            // 
            // chb_maska_drez
            // 
            this.chb_maska_drez.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_maska_drez.Location = new System.Drawing.Point(356, 146);
            this.chb_maska_drez.Name = "chb_maska_drez";
            this.chb_maska_drez.Size = new System.Drawing.Size(281, 17);
            this.chb_maska_drez.TabIndex = 106;
            this.chb_maska_drez.Text = "Czy data rezerwacji w symbolu";
            this.chb_maska_drez.UseVisualStyleBackColor = true;
            // 
            // txt_numer_zn
            // 
            this.txt_numer_zn.Location = new System.Drawing.Point(594, 120);
            this.txt_numer_zn.MaxLength = 1;
            this.txt_numer_zn.Name = "txt_numer_zn";
            this.txt_numer_zn.Size = new System.Drawing.Size(43, 21);
            this.txt_numer_zn.TabIndex = 105;
            this.txt_numer_zn.Wymagany = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(358, 122);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(158, 13);
            this.label11.TabIndex = 104;
            this.label11.Text = "Znak uzupełnienia nr rezerwacji";
            // 
            // num_numer_dl
            // 
            this.num_numer_dl.Location = new System.Drawing.Point(594, 95);
            this.num_numer_dl.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.num_numer_dl.Name = "num_numer_dl";
            this.num_numer_dl.Size = new System.Drawing.Size(43, 21);
            this.num_numer_dl.TabIndex = 103;
            this.num_numer_dl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_numer_dl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(358, 97);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(163, 13);
            this.label10.TabIndex = 102;
            this.label10.Text = "Długość nr w symbolu rezerwacji";
            // 
            // cmb_maska
            // 
            this.cmb_maska.DataSource = null;
            this.cmb_maska.Location = new System.Drawing.Point(493, 71);
            this.cmb_maska.MaxLength = 30;
            this.cmb_maska.Name = "cmb_maska";
            this.cmb_maska.Size = new System.Drawing.Size(144, 21);
            this.cmb_maska.TabIndex = 101;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(358, 74);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(131, 13);
            this.label9.TabIndex = 100;
            this.label9.Text = "Maska symbolu rezerwacji";
            // 
            // chb_okres_rezerwacji
            // 
            this.chb_okres_rezerwacji.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_okres_rezerwacji.Location = new System.Drawing.Point(558, 19);
            this.chb_okres_rezerwacji.Name = "chb_okres_rezerwacji";
            this.chb_okres_rezerwacji.Size = new System.Drawing.Size(22, 17);
            this.chb_okres_rezerwacji.TabIndex = 99;
            this.chb_okres_rezerwacji.UseVisualStyleBackColor = true;
            this.chb_okres_rezerwacji.CheckedChanged += new System.EventHandler(this.chb_okres_rezerwacji_CheckedChanged);
            // 
            // gb_okres
            // 
            this.gb_okres.Controls.Add(this.dtp_close_od);
            this.gb_okres.Controls.Add(this.label8);
            this.gb_okres.Controls.Add(this.dtp_close_do);
            this.gb_okres.Location = new System.Drawing.Point(357, 20);
            this.gb_okres.Name = "gb_okres";
            this.gb_okres.Size = new System.Drawing.Size(280, 47);
            this.gb_okres.TabIndex = 98;
            this.gb_okres.TabStop = false;
            this.gb_okres.Text = "Okres zamknięcia obiektu dla rezerwacji";
            // 
            // dtp_close_od
            // 
            this.dtp_close_od.CustomFormat = "hh:mm";
            this.dtp_close_od.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_close_od.Location = new System.Drawing.Point(86, 19);
            this.dtp_close_od.Name = "dtp_close_od";
            this.dtp_close_od.ShowUpDown = true;
            this.dtp_close_od.Size = new System.Drawing.Size(78, 21);
            this.dtp_close_od.TabIndex = 94;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(162, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(11, 13);
            this.label8.TabIndex = 97;
            this.label8.Text = "-";
            // 
            // dtp_close_do
            // 
            this.dtp_close_do.CustomFormat = "hh:mm";
            this.dtp_close_do.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_close_do.Location = new System.Drawing.Point(173, 19);
            this.dtp_close_do.Name = "dtp_close_do";
            this.dtp_close_do.ShowUpDown = true;
            this.dtp_close_do.Size = new System.Drawing.Size(78, 21);
            this.dtp_close_do.TabIndex = 96;
            // 
            // chb_czy_dowod
            // 
            this.chb_czy_dowod.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_dowod.Location = new System.Drawing.Point(7, 170);
            this.chb_czy_dowod.Name = "chb_czy_dowod";
            this.chb_czy_dowod.Size = new System.Drawing.Size(279, 17);
            this.chb_czy_dowod.TabIndex = 92;
            this.chb_czy_dowod.Text = "Czy wymagany dowód osobisty";
            this.chb_czy_dowod.UseVisualStyleBackColor = true;
            // 
            // num_czas_przerwa
            // 
            this.num_czas_przerwa.Location = new System.Drawing.Point(272, 144);
            this.num_czas_przerwa.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_czas_przerwa.Name = "num_czas_przerwa";
            this.num_czas_przerwa.Size = new System.Drawing.Size(54, 21);
            this.num_czas_przerwa.TabIndex = 91;
            this.num_czas_przerwa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_czas_przerwa.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 150);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(213, 13);
            this.label7.TabIndex = 90;
            this.label7.Text = "Czas przerwy pomiędzy rezerwacjami [min]";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 102);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(166, 13);
            this.label6.TabIndex = 89;
            this.label6.Text = "Rodzaj dnia możliwych rezerwacji";
            // 
            // chb_pt
            // 
            this.chb_pt.AutoSize = true;
            this.chb_pt.BackColor = System.Drawing.SystemColors.Control;
            this.chb_pt.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chb_pt.Checked = true;
            this.chb_pt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_pt.Location = new System.Drawing.Point(265, 84);
            this.chb_pt.Name = "chb_pt";
            this.chb_pt.Size = new System.Drawing.Size(21, 31);
            this.chb_pt.TabIndex = 88;
            this.chb_pt.Text = "Pt";
            this.chb_pt.UseVisualStyleBackColor = true;
            // 
            // chb_so
            // 
            this.chb_so.AutoSize = true;
            this.chb_so.BackColor = System.Drawing.SystemColors.Control;
            this.chb_so.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chb_so.Checked = true;
            this.chb_so.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_so.Location = new System.Drawing.Point(286, 84);
            this.chb_so.Name = "chb_so";
            this.chb_so.Size = new System.Drawing.Size(23, 31);
            this.chb_so.TabIndex = 87;
            this.chb_so.Text = "So";
            this.chb_so.UseVisualStyleBackColor = true;
            // 
            // chb_nd
            // 
            this.chb_nd.AutoSize = true;
            this.chb_nd.BackColor = System.Drawing.SystemColors.Control;
            this.chb_nd.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chb_nd.Checked = true;
            this.chb_nd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_nd.Location = new System.Drawing.Point(307, 84);
            this.chb_nd.Name = "chb_nd";
            this.chb_nd.Size = new System.Drawing.Size(24, 31);
            this.chb_nd.TabIndex = 86;
            this.chb_nd.Text = "Nd";
            this.chb_nd.UseVisualStyleBackColor = true;
            // 
            // chb_cz
            // 
            this.chb_cz.AutoSize = true;
            this.chb_cz.BackColor = System.Drawing.SystemColors.Control;
            this.chb_cz.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chb_cz.Checked = true;
            this.chb_cz.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_cz.Location = new System.Drawing.Point(244, 84);
            this.chb_cz.Name = "chb_cz";
            this.chb_cz.Size = new System.Drawing.Size(23, 31);
            this.chb_cz.TabIndex = 85;
            this.chb_cz.Text = "Cz";
            this.chb_cz.UseVisualStyleBackColor = true;
            // 
            // chb_sr
            // 
            this.chb_sr.AutoSize = true;
            this.chb_sr.BackColor = System.Drawing.SystemColors.Control;
            this.chb_sr.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chb_sr.Checked = true;
            this.chb_sr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_sr.Location = new System.Drawing.Point(225, 84);
            this.chb_sr.Name = "chb_sr";
            this.chb_sr.Size = new System.Drawing.Size(21, 31);
            this.chb_sr.TabIndex = 84;
            this.chb_sr.Text = "Śr";
            this.chb_sr.UseVisualStyleBackColor = true;
            // 
            // chb_wt
            // 
            this.chb_wt.AutoSize = true;
            this.chb_wt.BackColor = System.Drawing.SystemColors.Control;
            this.chb_wt.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chb_wt.Checked = true;
            this.chb_wt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_wt.Location = new System.Drawing.Point(202, 84);
            this.chb_wt.Name = "chb_wt";
            this.chb_wt.Size = new System.Drawing.Size(25, 31);
            this.chb_wt.TabIndex = 83;
            this.chb_wt.Text = "Wt";
            this.chb_wt.UseVisualStyleBackColor = true;
            // 
            // chb_pn
            // 
            this.chb_pn.AutoSize = true;
            this.chb_pn.BackColor = System.Drawing.SystemColors.Control;
            this.chb_pn.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chb_pn.Checked = true;
            this.chb_pn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_pn.Location = new System.Drawing.Point(181, 84);
            this.chb_pn.Name = "chb_pn";
            this.chb_pn.Size = new System.Drawing.Size(23, 31);
            this.chb_pn.TabIndex = 82;
            this.chb_pn.Text = "Pn";
            this.chb_pn.UseVisualStyleBackColor = true;
            // 
            // dtp_godz_do
            // 
            this.dtp_godz_do.CustomFormat = "HH:mm";
            this.dtp_godz_do.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_godz_do.Location = new System.Drawing.Point(272, 62);
            this.dtp_godz_do.Name = "dtp_godz_do";
            this.dtp_godz_do.ShowUpDown = true;
            this.dtp_godz_do.Size = new System.Drawing.Size(54, 21);
            this.dtp_godz_do.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(256, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Maksymalna godzina rezerwacji ( godzina końcowa )";
            // 
            // dtp_godz_od
            // 
            this.dtp_godz_od.CustomFormat = "HH:mm";
            this.dtp_godz_od.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_godz_od.Location = new System.Drawing.Point(272, 38);
            this.dtp_godz_od.Name = "dtp_godz_od";
            this.dtp_godz_od.ShowUpDown = true;
            this.dtp_godz_od.Size = new System.Drawing.Size(54, 21);
            this.dtp_godz_od.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(259, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Minimalna godzina rezerwacji ( godzina początkowa )";
            // 
            // chb_czy_reserve
            // 
            this.chb_czy_reserve.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_reserve.Location = new System.Drawing.Point(7, 20);
            this.chb_czy_reserve.Name = "chb_czy_reserve";
            this.chb_czy_reserve.Size = new System.Drawing.Size(279, 17);
            this.chb_czy_reserve.TabIndex = 0;
            this.chb_czy_reserve.Text = "Czy podlega rezerwacji";
            this.chb_czy_reserve.UseVisualStyleBackColor = true;
            this.chb_czy_reserve.CheckedChanged += new System.EventHandler(this.chb_czy_reserve_CheckedChanged);
            // 
            // frm_miejsce_graf_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(652, 335);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_miejsce_graf_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Edycja miejsca";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_trans_miejsce_graf_edit_FormClosing);
            this.Shown += new System.EventHandler(this.frm_towar_rodzaj_edit_Shown);
            this.glassPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_wymS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_wymW)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_czas_reserve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_numer_dl)).EndInit();
            this.gb_okres.ResumeLayout(false);
            this.gb_okres.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_czas_przerwa)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
