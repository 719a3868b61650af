/*
 * Creates, edits or previews one stored e-mail message record. The constructor fixes the mode: a
 * positive id is loaded in OnShown, zero starts a blank record, and preview locks the fields.
 * data_load copies the single row from pMailDok_lst into the controls. It also keeps the object,
 * document and attachment values, which have no control, so they can be written back unchanged.
 * btn_ok_Click either closes the form or, when data changed, saves everything through pMailDok in
 * one transaction and keeps the id it returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.MailDok
{
    public class frm_mail_dok_edit : FormList
    {
        /// <summary>
        /// Zero means a new record; btn_ok_Click replaces it with the id pMailDok hands back
        /// through ref, but only after a successful commit.
        /// </summary>
        private long _maildok_id;
        private long _obiekt_id;
        private long _dokument_id;

        /// <summary>
        /// Attachment bytes and name are only read from the loaded row and passed back on save; no
        /// control shows or edits them, so a new message sends null and an empty name.
        /// </summary>
        private byte[] zalacznik;
        private string zalacznik_nazwa = "";

        private bool _czy_podglad;

        private IContainer components;
        private GroupBox groupBox1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private Label label13;
        private ComboKontrahent cmb_kontrahent;
        private Label label12;
        private GlassTextBox txt_kontrahent_email;
        private GlassTextBox txt_tresc;
        private Label label10;
        private Label label15;
        private GlassTextBox txt_temat;
        private BiznesCheckBox chb_czy_blokada;

        // ID obsługiwanego dokumentu (rekordu)
        public long MailDok_id
        {
            // After a save this holds the id returned by the database, so a caller can read the id
            // of a newly created record.
            get { return _maildok_id; }
        }

        public frm_mail_dok_edit(long maildok_id, bool czy_podglad)
        {
            InitializeComponent();

            this._maildok_id = maildok_id;
            this._czy_podglad = czy_podglad;
            
            // These run after InitializeComponent so they override the designer values; e.g. the
            // checkbox designed as disabled becomes editable outside preview. The address box is
            // made ReadOnly rather than disabled.
            cmb_kontrahent.Enabled = !_czy_podglad;
            txt_kontrahent_email.ReadOnly = _czy_podglad;
            chb_czy_blokada.Enabled = !_czy_podglad;

            txt_temat.Enabled = !_czy_podglad;
            txt_tresc.Enabled = !_czy_podglad;

            if (_czy_podglad)
                this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Podglad;

            // Called directly so the OK button type matches the current DataChenged value before
            // the form appears.
            this.OnDataChangedChenged();
        }

        // reakcja na wciśnięcie klawisza
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ENTER
            if (keyData == Keys.Return)
            {
                // jeżeli aktywna formatka to nie przechwytuje enter
                // tylko wciśnięcie powoduje uruchomienie aktywnego przycisku
                if (!(this.ActiveControl is Button))
                {
                    // pole jest wielowierszowe (multi line) to nie przechwytuje ENTERA
                    // dla pozostałych wciśnięcie ENTERA powoduje przejście do kolejnego kontrolera
                    if (!(this.ActiveControl is TextBoxBase && ((TextBoxBase)this.ActiveControl).Multiline))
                    {
                        // Enter acts like Tab for single-line fields, while a Button keeps Enter
                        // to click itself and the multiline body keeps it for new lines; returning
                        // true ends handling of the key.
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                        return true;
                    }
                }
            }
            // ESC - zamykamy okno
            else if (keyData == Keys.Escape)
            {
                // Escape closes without saving, whatever was changed.
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        // koniec inicjowania formatki
        // ustawianie danych przed wyświetleniem
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (this._maildok_id > 0)
            {
                if (this._czy_podglad)
                    this.Text = "Wiadomość e-mail - podgląd";
                else
                    this.Text = "Wiadomość e-mail - edycja";
            }
            else
            {
                this.Text = "Wiadomość e-mail - nowe";
            }

            // Lets the new title and controls paint before the database read blocks the UI thread.
            Application.DoEvents();
                        
            // pobieranie danych dokumentu
            if (this._maildok_id > 0)
                this.data_load(_maildok_id);

            // Reset after loading so that filling the controls is not taken as a user change.
            this.DataChenged = false;
        }

        // reakcja na informacje ze formatki - o potrzebie aktualizacji kontrolek
        protected override void OnDataChangedChenged()
        {
            base.OnDataChangedChenged();

            // Unsaved changes turn the OK button into save, otherwise it only closes; btn_ok_Click
            // branches on this type.
            btn_ok.Typ = DataChenged ? ZenriBex.RalberiaPanelButton.PanelButtonType.Zapisz : ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij;
            OnTopMenuItemsChanged();
        }

        #region data_load
        // wczytuje dane
        private void data_load(long maildok_id)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                DataTable emails = SytaVo.SQL.MailDok.pMailDok_lst(App.SQLConnection, null, maildok_id, true, 0, null, null, PS_Usr.UsrId);

                // Exactly one row is expected; zero or several rows raise an error that the catch
                // reports through App.OnError, leaving the controls as they were.
                if (emails.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pMailDok_lst zwróciła nieprawidłową liczbę wierszy (" + emails.Rows.Count + ")");

                DataRow email = emails.Rows[0];

                this._obiekt_id = (Int64)email["obiekt_id"];
                this._dokument_id = (Int64)email["dokument_id"];

                this.txt_temat.Text = email["temat"].ToString();
                this.txt_tresc.Text = email["tresc"].ToString();
                this.chb_czy_blokada.Checked = (bool)email["czy_blokada"];
                // A NULL contractor comes back as DBNull rather than Int64 and is shown as id 0.
                this.cmb_kontrahent.SelectedItemID = email["kontrahent_id"] is Int64 ? (Int64)email["kontrahent_id"] : 0L;
                this.txt_kontrahent_email.Text = email["email"].ToString();
                this.zalacznik = (byte[])email["zalacznik"];
                this.zalacznik_nazwa = email["zalacznik_nazwa"].ToString();

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }
        #endregion

        private void cmb_kontrahent_TextUpdate(object sender, EventArgs e)
        {
            DataChenged = true;
        }

        private void SetKontrahent(Classes.Kontrahent kontrahent)
        {
            txt_kontrahent_email.Text = kontrahent.Konemail;
        }

        // zapisujemy dane i zamykamy formatkę - jeżeli nie było błędu
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // zamkniecie okna (wszelkie zmiany zostały zapisane)
            if (this.btn_ok.Typ == ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij)
            {
                this.DialogResult = DialogResult.OK; // żeby obsługa klasy odświeżyła listę
                this.Close();
                return;
            }

            // sprawdzanie wymaganych pól (zakres danych)
            if (String.IsNullOrEmpty(this.txt_kontrahent_email.Text))
            {
                // The address is the only checked field; focus returns to it and nothing is
                // written.
                MessageBox.Show(this, "Proszę podać adres e-mail.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_kontrahent_email.Select();
                return;
            }


            SqlTransaction tran = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                long maildok_id = this._maildok_id;
                // Both are filled by pMailDok through ref; the message may carry text whether the
                // save fails or succeeds.
                short transakcja_status = 0;
                string db_message = "";

                tran = App.SQLConnection.BeginTransaction();

                SytaVo.SQL.MailDok.pMailDok(App.SQLConnection, tran,
                    ref maildok_id, cmb_kontrahent.SelectedItemID, this._obiekt_id, this._dokument_id, 
                    this.txt_kontrahent_email.Text, this.chb_czy_blokada.Checked, this.txt_temat.Text, this.txt_tresc.Text,
                    this.zalacznik, this.zalacznik_nazwa,
                    PS_Usr.UsrId, PS_Usr.Nazwa,
                    ref transakcja_status, ref db_message);
                
                this.Cursor = Cursors.Default;

                // BŁĄD
                if (transakcja_status <= -100)
                {
                    // Status -100 or lower means failure: e.g. -100 rolls back here, while -99
                    // goes on to the commit branch.
                    tran.Rollback();

                    if (String.IsNullOrEmpty(db_message))
                        db_message = "Wystąpił nieznany bład podczas zapisu danych !";

                    MessageBox.Show(this, db_message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // CAŁOŚĆ
                else
                {
                    // info o błedzie z procedury składowanej
                    if (!String.IsNullOrEmpty(db_message))
                        MessageBox.Show(this, db_message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Commit comes after the info message box, so the transaction stays open while
                    // the user reads it.
                    tran.Commit();

                    // The returned id is kept only now, so a failed save leaves a new record still
                    // new; the form stays open after saving.
                    this._maildok_id = maildok_id;
                    this.DataChenged = false;
                }
            }
            catch (Exception ex)
            {
                // tran is still null if BeginTransaction threw; the empty catch covers that and a
                // failed rollback, so the original error is the one shown.
                try { tran.Rollback(); }
                catch { }

                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + ex.Message + "]", "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Designer layout; the Rodzaj set to Edycja here is replaced with Podglad by the
        /// constructor in preview mode.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frm_mail_dok_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1 = new GroupBox();
            this.chb_czy_blokada = new BiznesCheckBox();
            this.label15 = new Label();
            this.cmb_kontrahent = new ComboKontrahent();
            this.txt_temat = new GlassTextBox();
            this.label13 = new Label();
            this.txt_tresc = new GlassTextBox();
            this.label10 = new Label();
            this.label12 = new Label();
            this.txt_kontrahent_email = new GlassTextBox();
            this.glassPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = DockStyle.Bottom;
            this.glassPanel1.Location = new Point(0, 314);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new Size(711, 38);
            this.glassPanel1.TabIndex = 1;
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
            this.btn_ok.Location = new Point(586, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chb_czy_blokada);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.cmb_kontrahent);
            this.groupBox1.Controls.Add(this.txt_temat);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txt_tresc);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txt_kontrahent_email);
            this.groupBox1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(702, 314);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // chb_czy_blokada
            // 
            this.chb_czy_blokada.BackColor = SystemColors.Control;
            this.chb_czy_blokada.CheckAlign = ContentAlignment.MiddleRight;
            this.chb_czy_blokada.Enabled = false;
            this.chb_czy_blokada.Location = new Point(597, 18);
            this.chb_czy_blokada.Margin = new Padding(1);
            this.chb_czy_blokada.Name = "chb_czy_blokada";
            this.chb_czy_blokada.Size = new Size(98, 20);
            this.chb_czy_blokada.TabIndex = 2;
            this.chb_czy_blokada.Text = "Blokada";
            this.chb_czy_blokada.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(36, 77);
            this.label15.Margin = new Padding(1);
            this.label15.Name = "label15";
            this.label15.Size = new Size(45, 16);
            this.label15.TabIndex = 5;
            this.label15.Text = "Temat";
            // 
            // cmb_kontrahent
            // 
            this.cmb_kontrahent.CanWrite = false;
            this.cmb_kontrahent.FormattingEnabled = true;
            this.cmb_kontrahent.IntegralHeight = false;
            this.cmb_kontrahent.Location = new Point(86, 16);
            this.cmb_kontrahent.Margin = new Padding(1);
            this.cmb_kontrahent.Name = "cmb_kontrahent";
            this.cmb_kontrahent.OnlyActive = true;
            this.cmb_kontrahent.Size = new Size(436, 24);
            this.cmb_kontrahent.TabIndex = 1;
            this.cmb_kontrahent.TextUpdate += new EventHandler(this.cmb_kontrahent_TextUpdate);
            // 
            // txt_temat
            // 
            this.txt_temat.Location = new Point(86, 73);
            this.txt_temat.Margin = new Padding(1);
            this.txt_temat.MaxLength = 250;
            this.txt_temat.Name = "txt_temat";
            this.txt_temat.Size = new Size(609, 23);
            this.txt_temat.TabIndex = 6;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(10, 19);
            this.label13.Margin = new Padding(1);
            this.label13.Name = "label13";
            this.label13.Size = new Size(70, 16);
            this.label13.TabIndex = 0;
            this.label13.Text = "Kontrahent";
            // 
            // txt_tresc
            // 
            this.txt_tresc.Location = new Point(86, 98);
            this.txt_tresc.Margin = new Padding(1);
            this.txt_tresc.MaxLength = 1000;
            this.txt_tresc.Multiline = true;
            this.txt_tresc.Name = "txt_tresc";
            this.txt_tresc.Size = new Size(609, 209);
            this.txt_tresc.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(36, 102);
            this.label10.Margin = new Padding(1);
            this.label10.Name = "label10";
            this.label10.Size = new Size(40, 16);
            this.label10.TabIndex = 7;
            this.label10.Text = "Treść";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(43, 46);
            this.label12.Margin = new Padding(1);
            this.label12.Name = "label12";
            this.label12.Size = new Size(41, 16);
            this.label12.TabIndex = 3;
            this.label12.Text = "Adres";
            // 
            // txt_kontrahent_email
            // 
            this.txt_kontrahent_email.Location = new Point(86, 42);
            this.txt_kontrahent_email.Margin = new Padding(1);
            this.txt_kontrahent_email.MaxLength = 100;
            this.txt_kontrahent_email.Name = "txt_kontrahent_email";
            this.txt_kontrahent_email.Size = new Size(436, 23);
            this.txt_kontrahent_email.TabIndex = 4;
            this.txt_kontrahent_email.Wymagany = true;
            // 
            // frm_mail_dok_edit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            visualColors1.AppColor = SystemColors.Control;
            visualColors1.GridFirstRow = Color.Empty;
            visualColors1.GridSecondRow = Color.Beige;
            visualColors1.Nie_aktywny_kolor = Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new Size(711, 352);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new Binding("BackColor", visualColors1, "AppColor", true, DataSourceUpdateMode.Never));
            this.DokTyp = SytaVo.SQL.Obiekt.MailDok;
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_mail_dok_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Wiadomość e-mail";
            this.TopMost = true;
            this.glassPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
