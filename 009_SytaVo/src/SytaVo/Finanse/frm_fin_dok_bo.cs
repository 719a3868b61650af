/*
 * Creates an opening balance document for one chart-of-accounts plan, based on another plan the
 * user picks, through a single server procedure call. After the form is shown, four combo boxes
 * are filled from the database, and the source-plan list drops the target plan itself. The OK
 * button reads every control value on the UI thread, then runs the procedure on a background
 * thread inside one transaction, sending server info messages and layout changes back through
 * Invoke. The volatile _trwa_zapis flag links the worker to OnFormClosing so the dialog cannot be
 * closed mid-save. On commit the new document id is exposed through Findok_id and the dialog
 * returns DialogResult OK.
 */
namespace SytaVo.Finanse
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using Controls;

    public class frm_fin_dok_bo : FormList
    {
        #region  Zmienne globalne ...

        private SytaVo.Controls.GlassTextBox txt_opis;
        private ZenriBex.RalberiaPanel pan_przyciski;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Label label6;
        private ZenriBex.RalberiaCombo cmb_findoktyp;
        private System.Windows.Forms.Label label8;
        private SytaVo.Controls.DateTimePicker dtp_data_ksi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private SytaVo.Controls.GlassTextBox txt_identyfikator;
        private System.Windows.Forms.Label label4;
        private SytaVo.Controls.DateTimePicker dtp_data_ope;
        private System.Windows.Forms.Label label3;
        private SytaVo.Controls.DateTimePicker dtp_data_dok;
        private System.Windows.Forms.Label lbl_plan;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Source plan list; cmb_plan_load removes the target plan from its rows, and both OK and
        /// the check button require a selection here.
        /// </summary>
        private ZenriBex.RalberiaCombo cmb_plan_get;
        private System.Windows.Forms.CheckBox chb_czy_robocze;
        private System.Windows.Forms.Label lbl_info;
        private ZenriBex.RalberiaPanelButton btn_bo_test;
        private System.Windows.Forms.ToolTip toolTip1;
        private ZenriBex.RalberiaCombo cmb_konta_rozrach;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbl_konta_rodzaj;
        private System.Windows.Forms.CheckBox chb_konta_rodzaj;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Optional starting plan; with no long value selected, 0 is passed to the procedure.
        /// </summary>
        private ZenriBex.RalberiaCombo cmb_plan_start;
        #endregion
        #region  Zmienne prywatne ...

        /// <summary>
        /// Id of the created document: it goes into pFinDokBO by ref starting from the default 0
        /// and is overwritten only after the transaction commits, so Findok_id is meaningful only
        /// when the dialog returned OK.
        /// </summary>
        private long _findok_id;
        /// <summary>
        /// Target plan the opening balance is created for; it is removed from the source list and
        /// also passed to the check report.
        /// </summary>
        private long _plan_id;

        public long Findok_id
        {
            get
            {
                return _findok_id;
            }
        }

        /// <summary>
        /// Passed through unchanged to pFinDokBO.
        /// </summary>
        private long _folder_id;
        // Set while the worker thread builds the document; the form must not close then.
        private volatile bool _trwa_zapis;
        #endregion
        #region  Konstruktor ...

        public frm_fin_dok_bo(long plan_id, string plan, long folder_id)
        {
            InitializeComponent();

            // Clears the designer placeholder text so nothing shows before server messages arrive.
            lbl_info.Text = "";
            _plan_id = plan_id;
            _folder_id = folder_id;
            lbl_plan.Text = plan;
            // Changing the posting date below may fire dtp_data_ksi_ValueChanged and cascade into
            // the other two pickers, but all three get the same value here anyway.
            dtp_data_dok.Value = App.BierzacaDataDok;
            dtp_data_ksi.Value = App.BierzacaDataDok;
            dtp_data_ope.Value = App.BierzacaDataDok;

            // The handler is attached only after the designer sets the Indeterminate state, so the
            // caption is synced by calling it directly.
            chb_konta_rodzaj_CheckStateChanged(this, EventArgs.Empty);
            // Shrinks the form so the bottom-docked button panel rises over lbl_info: with the
            // designer layout lbl_info.Top is 279 and the panel top 309, so Height drops by 30.
            // The worker later grows and shrinks the form to show and hide the label.
            Height = Height + (lbl_info.Top - pan_przyciski.Top);
        }
        #endregion
        #region  Procedury obslugi klawiszy ...

        //
        //   Obsluga przyciskow Enter i Escape
        //
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter acts like Tab, moving focus forward through tab-stop controls with
            // wrap-around, except when a Button has focus.
            if ((keyData == Keys.Return) && !(ActiveControl is Button))
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {
                // Close goes through OnFormClosing, so Escape is ignored while a save runs.
                Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            // Enter is reported as handled so it is not processed further.
            return true;
        }
        #endregion
        #region  Procedury obslugi zdarzen ...

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A running save cancels user-initiated closes; the worker clears _trwa_zapis before
            // its own Close so that one is not blocked.
            if (_trwa_zapis && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                return;
            }
            base.OnFormClosing(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the form paint before the four synchronous database loads block the UI thread.
            Application.DoEvents();
            // Each load catches and reports its own error, so one failing load does not stop the
            // rest.
            cmb_plan_load();
            cmb_findoktyp_load();
            cmb_konta_rozrach_load();
            cmb_plan_start_load();
        }
        //
        //   Ladowanie plan kont, na podstawie ktorego jest tworzony BO
        //
        private void cmb_plan_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_plan_get);
                if (cmb_plan_get.DataSource is DataTable)
                {
                    DataTable dt = (DataTable)cmb_plan_get.DataSource;
                    int i = 0;

                    // The index advances only when nothing is removed, because RemoveAt shifts the
                    // next row into position i.
                    while (i < dt.Rows.Count)
                    {
                        // Equals on the boxed cell matches only when the column holds a long equal
                        // to _plan_id; a matching row is dropped so the target plan cannot be
                        // picked as its own source.
                        if (dt.Rows[i][cmb_plan_get.ValueMember].Equals(_plan_id))
                        {
                            dt.Rows.RemoveAt(i);
                        }
                        else
                        {
                            i++;
                        }
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ce)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania źródłowych planów kont", ce);
            }
        }
        //
        //   Pobieranie dostepnych rodzajow dokumentow dla Bilansu Otwarcia
        //
        private void cmb_findoktyp_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_findoktyp);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ce)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania rodzajów dokumentów", ce);
            }
        }
        // 
        //   Pobieranie listy kont rozrachunkowych
        //
        private void cmb_konta_rozrach_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_konta_rozrach);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ce)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania kont rozrachunkowych", ce);
            }
        }
        //
        //   Ladowanie planu, z którego rozpoczynamy Bilans otwarcia
        // 
        private void cmb_plan_start_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_plan_start);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ce)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania źródłowych planów początkowych", ce);
            }
        }
        //
        //   Przycisk OK - Utworzenie Bilansu otwarcia dla nowego okresu na podstawie zadanego Planu kont
        //
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // When the button has been switched to a close type, it just closes the dialog without
            // saving.
            if (btn_ok.Typ == ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij)
            {
                Close();
                return;
            }
            //
            // Sprawdzam czy wybrany jest Plan, który jest podstawa do utworzenia BO  
            //
            long findok_typ_id = 0;

            // Document type is optional; with no long selected, 0 is sent.
            if (cmb_findoktyp.SelectedValue is long)
            {
                findok_typ_id = (long)cmb_findoktyp.SelectedValue;
            }
            long plan_id_get = 0;

            // The source plan is the only required selection; without it the user is told and
            // focus returns to the combo.
            if (cmb_plan_get.SelectedValue is long)
            {
                plan_id_get = (long)cmb_plan_get.SelectedValue;
            }
            else
            {
                MessageBox.Show(this, "Proszę wybrac plan kont", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmb_plan_get.Select();
                return;
            }
            // 
            // konta rozrachunkowe
            //
            long konta_rozrach = 0;
            if (cmb_konta_rozrach.SelectedValue is long)
                konta_rozrach = (long)cmb_konta_rozrach.SelectedValue;
            //
            // pobierz plan kont, od którego rozpoczyna się Bilans otwarca
            // 
            long plan_id_start = 0;
            if (cmb_plan_start.SelectedValue is long)
                plan_id_start = (long)cmb_plan_start.SelectedValue;

            // Control values are read here on the UI thread and passed to the worker.
            string identyfikator = txt_identyfikator.Text;
            // Only the date part is sent, so any time in the pickers is dropped.
            DateTime data_ksi = dtp_data_ksi.Value.Date;
            DateTime data_dok = dtp_data_dok.Value.Date;
            DateTime data_ope = dtp_data_ope.Value.Date;
            bool czy_robocze = chb_czy_robocze.Checked;
            // Maps the three-state box to a nullable: Indeterminate gives null, Checked true,
            // Unchecked false, matching the captions set in chb_konta_rodzaj_CheckStateChanged.
            bool? konta_rodzaj = chb_konta_rodzaj.CheckState == CheckState.Indeterminate ? (bool?)null : chb_konta_rodzaj.CheckState == CheckState.Checked;
            string opis = txt_opis.Text;

            System.Threading.Thread WorkerThread = new System.Threading.Thread(delegate()
            {
                // Marks the worker as background so it cannot keep the process alive at shutdown.
                System.Threading.Thread.CurrentThread.IsBackground = true;
                //
                //   Definiowanie obsługi komunikatów z serwera
                //
                SqlInfoMessageEventHandler sqlInfo = delegate(object ss, SqlInfoMessageEventArgs ee)
                {
                    // InfoMessage is raised on the worker thread, so the label update is
                    // marshalled to the UI thread with Invoke; messages are dropped while lbl_info
                    // is hidden.
                    this.Invoke((MethodInvoker)delegate {
                        if (lbl_info.Visible) lbl_info.Text = ee.Message;
                    });
                };

                // Stays null until BeginTransaction, which the catch checks before rolling back.
                SqlTransaction tran = null;

                try
                {
                    //
                    //   Podpięcie zdarzenia InfoMessage dla połączenia, celem obsługi komunikatów tekstowych
                    //
                    App.SQLConnection.InfoMessage += sqlInfo;

                    this.Invoke((MethodInvoker)delegate {
                        groupBox1.Enabled = false;
                        pan_przyciski.Enabled = false;
                        this.Cursor = Cursors.WaitCursor;
                        // Grows the form so the panel drops below lbl_info: after the
                        // constructor's shrink the panel top is 279 and the label bottom 305, so
                        // 305 - 279 + 5 adds 31 pixels.
                        this.Height += lbl_info.Bottom - pan_przyciski.Top + 5;
                    });

                    // The current id goes in by ref and the procedure's value comes back in id.
                    long id = this._findok_id;
                    short result = 0;
                    string result_opis = "";
                    //
                    //   Tworze nową transakcję na cały proces tworzenia BO
                    //
                    tran = App.SQLConnection.BeginTransaction();
                    // Runs the whole creation inside tran; result and result_opis come back by ref
                    // and decide below whether to roll back or commit.
                    SytaVo.SQL.Finanse.FinDok.pFinDokBO(
                        App.SQLConnection,
                        tran,
                        ref id,
                        _plan_id,
                        plan_id_get,
                        _folder_id,
                        findok_typ_id,
                        identyfikator,
                        data_ksi,
                        data_dok,
                        data_ope,
                        czy_robocze,
                        konta_rozrach,
                        konta_rodzaj,
                        plan_id_start,
                        opis,
                        PS_Usr.Nazwa,
                        ref result,
                        ref result_opis);
                    //
                    //   Odpiecie zdarzenia InfoMessage
                    //
                    App.SQLConnection.InfoMessage -= sqlInfo;
                    this.Invoke((MethodInvoker)delegate {
                        groupBox1.Enabled = true;
                        pan_przyciski.Enabled = true;
                        // Reverses the growth: lbl_info.Top 279 minus the panel top 310 shrinks
                        // the form by 31.
                        this.Height = this.Height + (lbl_info.Top - pan_przyciski.Top);
                        this.Cursor = Cursors.Default;
                    });
                    //
                    //  Wystapil blad i procedura nie moze kontynuowac dzialania
                    //
                    if (result <= -100)
                    {
                        // Results of -100 and below are fatal: -100 lands here and rolls back,
                        // while -1 or 0 fall through to commit.
                        tran.Rollback();

                        // Falls back to a generic text when the procedure returned none.
                        if (string.IsNullOrEmpty(result_opis)) result_opis = "Wystąpił nieznany bład podczas zapisu danych !";
                        MessageBox.Show(this, result_opis, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Re-enables closing; this path leaves the dialog open so the user can
                        // change inputs and retry.
                        _trwa_zapis = false;
                        return;
                    }
                    // 
                    //  Komunikat dodatkwoy, ale proces dodawania moze kontynuować
                    //
                    if (!string.IsNullOrEmpty(result_opis))
                        MessageBox.Show( this, result_opis, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    //
                    //   Zatwierdzam transakcje
                    //
                    tran.Commit();

                    // Commit happens only after any non-fatal result text has been shown and
                    // dismissed; then the id and flag are set before Close so OnFormClosing lets
                    // the close through and the caller can read Findok_id.
                    this.Invoke((MethodInvoker)delegate {
                        this._findok_id = id;
                        this._trwa_zapis = false;
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        return;
                    });
                }
                catch (Exception ce)
                {
                    // Odpiecie zdarzenia InfoMessage
                    App.SQLConnection.InfoMessage -= sqlInfo;

                    // Wycofanie niezakonczonej transakcji
                    try
                    {
                        // After a commit or rollback the transaction's Connection is null, so only
                        // a still-open transaction is rolled back; errors here are swallowed so
                        // the original exception is the one reported.
                        if (tran != null && tran.Connection != null) tran.Rollback();
                    }
                    catch
                    {
                    }

                    this.Invoke((MethodInvoker)delegate {
                        // Hiding lbl_info also stops later server messages from being written to
                        // it.
                        lbl_info.Visible = false;
                        _trwa_zapis = false;
                        groupBox1.Enabled = true;
                        pan_przyciski.Enabled = true;
                        this.Height += lbl_info.Top - pan_przyciski.Top;
                        this.Cursor = Cursors.Default;
                        App.OnError(this, "podczas zapisu danych", ce);
                    });
                }
            });
            // The flag is raised before Start so no close can slip in between.
            _trwa_zapis = true;
            WorkerThread.Start();
        }
        //
        //   Wyliczenie pomocniczych informacji za pomoca procedury pFinDokBOTest
        //
        private void btn_bo_test_Click(object sender, EventArgs e)
        {
            // pobierz identyfikator planu, na podstawie ktorego tworzony jest Bilans otwarcia
            long plan_id_get = 0;
            if (cmb_plan_get.SelectedValue is long)
                plan_id_get = (long)cmb_plan_get.SelectedValue;
            else
            {
                MessageBox.Show(this, "Proszę wybrac plan kont", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmb_plan_get.Select();
                return;
            }

            // The check report gets the target and source plans, posting date and draft flag, and
            // is handed to the base class Drukuj; the button starts hidden in the designer.
            WdrFinDokBOTest r = new WdrFinDokBOTest(this, this._plan_id, plan_id_get, dtp_data_ksi.Value.Date,
                                                    chb_czy_robocze.Checked);
            base.Drukuj(sender, e, r);
        }
        //
        //   Anulowanie formatki - zamknięcie jej
        //
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
        //
        //   Auto uzupelnianie daty dokumentu na podstawie daty księgowania
        //
        private void dtp_data_ksi_ValueChanged(object sender, EventArgs e)
        {
            // Changing this date also fires dtp_data_dok_ValueChanged, so one edit here resets
            // both later dates; editing the later pickers does not flow back.
            dtp_data_dok.Value = dtp_data_ksi.Value;
        }
        //
        //   Auto uzupelnianie daty operacji na podstawie daty dokumetu
        //
        private void dtp_data_dok_ValueChanged(object sender, EventArgs e)
        {
            dtp_data_ope.Value = dtp_data_dok.Value;
        }

        private void chb_konta_rodzaj_CheckStateChanged(object sender, EventArgs e)
        {
            // Only changes the caption; the state itself is read in btn_ok_Click.
            switch (chb_konta_rodzaj.CheckState)
            {
                case CheckState.Checked:
                    lbl_konta_rodzaj.Text = "Konta rozrachunkowe";
                    break;
                case CheckState.Unchecked:
                    lbl_konta_rodzaj.Text = "Konta nierozrachunkowe";
                    break;
                case CheckState.Indeterminate:
                    lbl_konta_rodzaj.Text = "Wszystkie konta";
                    break;
            }
        }
        #endregion

        #region  Dispose ...

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, which owns the tooltip.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region  Designer generated code ...

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_fin_dok_bo));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.pan_przyciski = new ZenriBex.RalberiaPanel();
            this.btn_bo_test = new ZenriBex.RalberiaPanelButton();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chb_konta_rodzaj = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmb_plan_start = new ZenriBex.RalberiaCombo();
            this.cmb_konta_rozrach = new ZenriBex.RalberiaCombo();
            this.label7 = new System.Windows.Forms.Label();
            this.chb_czy_robocze = new System.Windows.Forms.CheckBox();
            this.lbl_plan = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_plan_get = new ZenriBex.RalberiaCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.dtp_data_ope = new SytaVo.Controls.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtp_data_dok = new SytaVo.Controls.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_identyfikator = new SytaVo.Controls.GlassTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_opis = new SytaVo.Controls.GlassTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dtp_data_ksi = new SytaVo.Controls.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_findoktyp = new ZenriBex.RalberiaCombo();
            this.lbl_konta_rodzaj = new System.Windows.Forms.Label();
            this.lbl_info = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pan_przyciski.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pan_przyciski
            // 
            this.pan_przyciski.Controls.Add(this.btn_bo_test);
            this.pan_przyciski.Controls.Add(this.btn_anuluj);
            this.pan_przyciski.Controls.Add(this.btn_ok);
            this.pan_przyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pan_przyciski.Location = new System.Drawing.Point(0, 309);
            this.pan_przyciski.Name = "pan_przyciski";
            this.pan_przyciski.Size = new System.Drawing.Size(404, 38);
            this.pan_przyciski.TabIndex = 1;
            // 
            // btn_bo_test
            // 
            this.btn_bo_test.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_bo_test.BackImageColor = System.Drawing.Color.Turquoise;
            this.btn_bo_test.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_bo_test.Image = global::SytaVo.Properties.Resources.Print;
            this.btn_bo_test.Location = new System.Drawing.Point(143, 4);
            this.btn_bo_test.Name = "btn_bo_test";
            this.btn_bo_test.Size = new System.Drawing.Size(120, 30);
            this.btn_bo_test.TabIndex = 2;
            this.btn_bo_test.Text = "Sprawdź";
            this.btn_bo_test.TextDescription = null;
            this.toolTip1.SetToolTip(this.btn_bo_test, "Wstępne sprawdzenie zapisów księgowych przed stworzeniem dokumentu BO.\r\nPorównywa" +
        "ne są salda kont z saldami rozrachunków.");
            this.btn_bo_test.Visible = false;
            this.btn_bo_test.Click += new System.EventHandler(this.btn_bo_test_Click);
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
            this.btn_ok.Location = new System.Drawing.Point(279, 4);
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
            this.groupBox1.Controls.Add(this.chb_konta_rodzaj);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cmb_plan_start);
            this.groupBox1.Controls.Add(this.cmb_konta_rozrach);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.chb_czy_robocze);
            this.groupBox1.Controls.Add(this.lbl_plan);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmb_plan_get);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dtp_data_ope);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dtp_data_dok);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_identyfikator);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_opis);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.dtp_data_ksi);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmb_findoktyp);
            this.groupBox1.Controls.Add(this.lbl_konta_rodzaj);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(395, 276);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // chb_konta_rodzaj
            // 
            this.chb_konta_rodzaj.AutoSize = true;
            this.chb_konta_rodzaj.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_konta_rodzaj.Checked = true;
            this.chb_konta_rodzaj.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chb_konta_rodzaj.Location = new System.Drawing.Point(2, 223);
            this.chb_konta_rodzaj.Name = "chb_konta_rodzaj";
            this.chb_konta_rodzaj.Size = new System.Drawing.Size(167, 20);
            this.chb_konta_rodzaj.TabIndex = 22;
            this.chb_konta_rodzaj.Text = "Rodzaj pobieranych kont";
            this.chb_konta_rodzaj.ThreeState = true;
            this.chb_konta_rodzaj.UseVisualStyleBackColor = true;
            this.chb_konta_rodzaj.CheckStateChanged += new System.EventHandler(this.chb_konta_rodzaj_CheckStateChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 199);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(78, 16);
            this.label9.TabIndex = 20;
            this.label9.Text = "Plan kont od";
            // 
            // cmb_plan_start
            // 
            this.cmb_plan_start.AktywnyMember = "";
            this.cmb_plan_start.CanWrite = false;
            this.cmb_plan_start.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_plan_start.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_plan_start.FormattingEnabled = true;
            this.cmb_plan_start.Location = new System.Drawing.Point(114, 196);
            this.cmb_plan_start.Name = "cmb_plan_start";
            this.cmb_plan_start.Size = new System.Drawing.Size(271, 24);
            this.cmb_plan_start.TabIndex = 21;
            this.toolTip1.SetToolTip(this.cmb_plan_start, resources.GetString("cmb_plan_start.ToolTip"));
            this.cmb_plan_start.WymaganyValue = null;
            // 
            // cmb_konta_rozrach
            // 
            this.cmb_konta_rozrach.AktywnyMember = "";
            this.cmb_konta_rozrach.CanWrite = false;
            this.cmb_konta_rozrach.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_konta_rozrach.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_konta_rozrach.FormattingEnabled = true;
            this.cmb_konta_rozrach.Location = new System.Drawing.Point(247, 170);
            this.cmb_konta_rozrach.Name = "cmb_konta_rozrach";
            this.cmb_konta_rozrach.Size = new System.Drawing.Size(138, 24);
            this.cmb_konta_rozrach.TabIndex = 19;
            this.cmb_konta_rozrach.WymaganyValue = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(252, 154);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(131, 16);
            this.label7.TabIndex = 18;
            this.label7.Text = "Konta rozrachunkowe";
            // 
            // chb_czy_robocze
            // 
            this.chb_czy_robocze.AutoSize = true;
            this.chb_czy_robocze.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_robocze.Location = new System.Drawing.Point(247, 118);
            this.chb_czy_robocze.Name = "chb_czy_robocze";
            this.chb_czy_robocze.Size = new System.Drawing.Size(138, 36);
            this.chb_czy_robocze.TabIndex = 16;
            this.chb_czy_robocze.Text = "Czy uwzględniać\r\ndokumenty robocze";
            this.chb_czy_robocze.UseVisualStyleBackColor = true;
            // 
            // lbl_plan
            // 
            this.lbl_plan.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_plan.Location = new System.Drawing.Point(6, 12);
            this.lbl_plan.Name = "lbl_plan";
            this.lbl_plan.Size = new System.Drawing.Size(379, 21);
            this.lbl_plan.TabIndex = 15;
            this.lbl_plan.Text = "Plan";
            this.lbl_plan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 16);
            this.label5.TabIndex = 12;
            this.label5.Text = "Na podstawie";
            // 
            // cmb_plan_get
            // 
            this.cmb_plan_get.AktywnyMember = "";
            this.cmb_plan_get.CanWrite = false;
            this.cmb_plan_get.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_plan_get.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_plan_get.FormattingEnabled = true;
            this.cmb_plan_get.Location = new System.Drawing.Point(114, 40);
            this.cmb_plan_get.Name = "cmb_plan_get";
            this.cmb_plan_get.Size = new System.Drawing.Size(271, 24);
            this.cmb_plan_get.TabIndex = 13;
            this.cmb_plan_get.WymaganyValue = null;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 175);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 16);
            this.label4.TabIndex = 8;
            this.label4.Text = "Data operacji";
            // 
            // dtp_data_ope
            // 
            this.dtp_data_ope.CustomFormat = "dd-MM-yyyy";
            this.dtp_data_ope.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data_ope.Location = new System.Drawing.Point(114, 170);
            this.dtp_data_ope.Name = "dtp_data_ope";
            this.dtp_data_ope.Size = new System.Drawing.Size(119, 23);
            this.dtp_data_ope.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 149);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "Data dokumentu";
            // 
            // dtp_data_dok
            // 
            this.dtp_data_dok.CustomFormat = "dd-MM-yyyy";
            this.dtp_data_dok.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data_dok.Location = new System.Drawing.Point(114, 144);
            this.dtp_data_dok.Name = "dtp_data_dok";
            this.dtp_data_dok.Size = new System.Drawing.Size(119, 23);
            this.dtp_data_dok.TabIndex = 7;
            this.dtp_data_dok.ValueChanged += new System.EventHandler(this.dtp_data_dok_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Identyfikator";
            // 
            // txt_identyfikator
            // 
            this.txt_identyfikator.Location = new System.Drawing.Point(114, 66);
            this.txt_identyfikator.MaxLength = 30;
            this.txt_identyfikator.Name = "txt_identyfikator";
            this.txt_identyfikator.Size = new System.Drawing.Size(271, 23);
            this.txt_identyfikator.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 250);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "Opis dodatkowy";
            // 
            // txt_opis
            // 
            this.txt_opis.Location = new System.Drawing.Point(114, 247);
            this.txt_opis.MaxLength = 250;
            this.txt_opis.Name = "txt_opis";
            this.txt_opis.Size = new System.Drawing.Size(271, 23);
            this.txt_opis.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 123);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(108, 16);
            this.label8.TabIndex = 4;
            this.label8.Text = "Data księgowania";
            // 
            // dtp_data_ksi
            // 
            this.dtp_data_ksi.CustomFormat = "dd-MM-yyyy";
            this.dtp_data_ksi.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data_ksi.Location = new System.Drawing.Point(114, 118);
            this.dtp_data_ksi.Name = "dtp_data_ksi";
            this.dtp_data_ksi.Size = new System.Drawing.Size(119, 23);
            this.dtp_data_ksi.TabIndex = 5;
            this.dtp_data_ksi.ValueChanged += new System.EventHandler(this.dtp_data_ksi_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 94);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 16);
            this.label6.TabIndex = 2;
            this.label6.Text = "Rodzaj dok.";
            // 
            // cmb_findoktyp
            // 
            this.cmb_findoktyp.AktywnyMember = "";
            this.cmb_findoktyp.CanWrite = false;
            this.cmb_findoktyp.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_findoktyp.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_findoktyp.FormattingEnabled = true;
            this.cmb_findoktyp.Location = new System.Drawing.Point(114, 91);
            this.cmb_findoktyp.Name = "cmb_findoktyp";
            this.cmb_findoktyp.Size = new System.Drawing.Size(271, 24);
            this.cmb_findoktyp.TabIndex = 3;
            this.cmb_findoktyp.WymaganyValue = null;
            // 
            // lbl_konta_rodzaj
            // 
            this.lbl_konta_rodzaj.AutoSize = true;
            this.lbl_konta_rodzaj.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_konta_rodzaj.Location = new System.Drawing.Point(175, 225);
            this.lbl_konta_rodzaj.Name = "lbl_konta_rodzaj";
            this.lbl_konta_rodzaj.Size = new System.Drawing.Size(107, 14);
            this.lbl_konta_rodzaj.TabIndex = 23;
            this.lbl_konta_rodzaj.Text = "Wszystkie konta";
            // 
            // lbl_info
            // 
            this.lbl_info.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_info.ForeColor = System.Drawing.Color.Red;
            this.lbl_info.Location = new System.Drawing.Point(1, 279);
            this.lbl_info.Name = "lbl_info";
            this.lbl_info.Size = new System.Drawing.Size(396, 26);
            this.lbl_info.TabIndex = 17;
            this.lbl_info.Text = "Opis dodatkowy";
            this.lbl_info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frm_fin_dok_bo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(404, 347);
            this.Controls.Add(this.pan_przyciski);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbl_info);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DokTyp = ((SytaVo.SQL.Obiekt)(((short)2060)));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_fin_dok_bo";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Generowanie Bilansu otwarcia";
            this.TopMost = true;
            this.pan_przyciski.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
