/*
 * Provides an edit dialog for one kind of cash document. When it is shown, it loads an account
 * list into the account picker and, for an existing id, reads the record from the database and
 * fills the fields. The checkbox handlers keep the linked-object and linked-document choices
 * consistent with each other and with the BO flag. OK validates symbol and name, then saves
 * through a stored procedure inside a transaction that commits or rolls back on the returned error
 * code. The plan id filled by the first account query is shared by later account lookups and by
 * decoding the saved account.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.SQL;
using static VisualSettings;
using SytaVo.Controls;
using SytaVo.SQL.Finanse;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.DokKas
{
    public class frm_dok_kas_rodz_edit : FormList
    {
        /// <summary>
        /// Id of the edited record. A value of zero or less means a new record. It is replaced by
        /// the id the procedure returns, but only after a successful commit.
        /// </summary>
        private long _rodzaj_id;
        /// <summary>
        /// Starts at 0 and is passed by reference to every account query, so whatever plan id the
        /// first call sets is reused by the later calls.
        /// </summary>
        private long _konto_get_plan_id;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private SytaVo.Controls.GlassTextBox txt_nazwa;
        private System.Windows.Forms.Label label3;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private SytaVo.Controls.GlassTextBox txt_konto;
        private System.Windows.Forms.Label label2;
        private SytaVo.Controls.BiznesCheckBox chb_czy_kp;
        private SytaVo.Controls.BiznesCheckBox chb_aktywny;
        private SytaVo.Controls.GlassTextBox txt_symbol;
        private System.Windows.Forms.Label label9;
        private SytaVo.Controls.BiznesCheckBox chb_czy_zaliczka;
        private SytaVo.Controls.BiznesCheckBox chb_czy_dokzad;
        private SytaVo.Controls.BiznesCheckBox chb_czy_dokzak;
        private SytaVo.Controls.BiznesCheckBox chb_czy_dokspr;
        private SytaVo.Controls.BiznesCheckBox chb_czy_dokzao;
        private SytaVo.Controls.BiznesCheckBox chb_czy_pracownik;
        private SytaVo.Controls.BiznesCheckBox chb_czy_bank;
        private SytaVo.Controls.BiznesCheckBox chb_czy_kontrahent;
        private SytaVo.Controls.BiznesCheckBox chb_czy_bo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private SytaVo.Controls.BiznesCheckBox chb_czy_kurs_roznica;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_sort;
        private System.Windows.Forms.Label label11;
        private SytaVo.Controls.TextBoxKonto txt_konto_get;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Lets the caller read the saved id after the dialog closes with OK, including the id
        /// assigned to a new record.
        /// </summary>
        public long Rodzaj_id { get { return _rodzaj_id; } }

        //==========================================================================================

        public frm_dok_kas_rodz_edit(long rodzaj_id)
        {
            InitializeComponent();

            _rodzaj_id = rodzaj_id;
            // The title depends only on the sign of the id: for example 5 gives the edit title,
            // while 0 or -1 gives the new-record title.
            if (_rodzaj_id > 0) this.Text = "Rodzaj dokumentów kasowych - edycja";
            else this.Text = "Rodzaj dokumentów kasowych - nowy";
        }

        #region FormEvents
        // wychwycenie klawiszy
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter acts like Tab (forward, tab stops only, nested, wrapping) unless a button has
            // focus, so Enter on a button still reaches the button.
            if (keyData == Keys.Return && !(ActiveControl is System.Windows.Forms.Button))
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            else
                if (keyData == (Keys.Escape))
                {
                    // Closes without setting DialogResult, the same as the Anuluj button.
                    Close();
                    return true;
                }
                else
                    return base.ProcessCmdKey(ref msg, keyData);
            // Reached only for the Enter branch; returning true marks the key as handled so it
            // goes no further.
            return true;
        }

        //-------------------------------------

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Processes pending messages so the form can paint before the blocking database calls
            // below.
            Application.DoEvents();

            // Must run before data_load, because decoding the saved account uses the plan id that
            // this query fills.
            txt_konto_get_load();

            // Only an existing record is read; a new one keeps the designer defaults: active
            // checked, every other box clear, order 0.
            if (_rodzaj_id > 0)
                data_load();
        }

        #endregion

        //-------------------------------------

        private void txt_konto_get_load()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The handler is detached while the initial list is assigned and reattached
                // afterwards, so it serves only requests made after the list is in place.
                txt_konto_get.DataNeeded -= this.txt_konto_get_DataNeeded;
                // Passes 0 where the DataNeeded handler later passes the id of a selected account
                // part.
                txt_konto_get.DataSource = FinKonto.pFinKontoWyborXD(App.SQLConnection, ref _konto_get_plan_id, 0, DateTime.Today);
                txt_konto_get.DataNeeded += this.txt_konto_get_DataNeeded;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                App.OnError(this, "pobierania kont", ex);
            }
        }

        /// <summary>
        /// Picks the last of the first ten parts that is non-null with a nonzero KontoX, queries
        /// accounts for it and merges the result into the existing table. For example, parts 0 and
        /// 1 with KontoX 5 and 12 and the rest null give konto_x = 12.
        /// </summary>
        private void txt_konto_get_DataNeeded(object sender, EventArgs e)
        {
            TextBoxKonto textBoxKont = sender as TextBoxKonto;
            if (textBoxKont == null)
                return;
            if (!(textBoxKont.DataSource is DataTable))
                return;
            DataTable source = textBoxKont.DataSource as DataTable;
            if (source == null)
                return;

            long konto_x = 0;
            // There is no break, so a later matching part overrides an earlier one. The control's
            // _parts must hold at least ten entries.
            for (int i = 0; i < 10; ++i)
            {
                if (textBoxKont._parts[i] != null && textBoxKont._parts[i].KontoX != 0)
                    konto_x = textBoxKont._parts[i].KontoX;
            }

            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                DataTable dt = FinKonto.pFinKontoWyborXD(App.SQLConnection, ref _konto_get_plan_id, konto_x, DateTime.Today);
                // DataTable.Merge updates matching rows only if the table has a primary key;
                // otherwise the fetched rows are appended.
                source.Merge(dt);

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                App.OnError(this, "pobierania kont", ex);
            }
        }

        //-------------------------------------

        private void data_load()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // Reads with no transaction. Anything other than exactly one row throws and ends
                // in the outer catch, leaving the fields as they were.
                DataTable dt = DokKasRodz.pDokKasRodz_lst(App.SQLConnection, null, _rodzaj_id);
                if (dt.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pDokKasRodz_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count +")");
                
                DataRow r = dt.Rows[0];
                // These direct casts expect non-null columns; a DBNull value throws
                // InvalidCastException, which is reported through the outer catch.
                chb_aktywny.Checked = (bool)r["aktywny"];
                txt_symbol.Text = r["symbol"].ToString();
                txt_nazwa.Text = r["nazwa"].ToString();
                txt_konto.Text = r["konto"].ToString();
                // DBNull.ToString() gives an empty string, so a null account skips decoding
                // altogether.
                string konto_get = r["konto_get"].ToString();
                if (!string.IsNullOrEmpty(konto_get))
                {
                    // This inner try keeps a decoding failure local: the raw text is shown, the
                    // error is logged at debug level, and loading continues.
                    try
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        short konto_part_count = 0;
                        string konto_symbol = "";
                        long part0_id = 0, part1_id = 0, part2_id = 0, part3_id = 0, part4_id = 0, part5_id = 0, part6_id = 0, part7_id = 0, part8_id = 0, part9_id = 0;
                        // Splits the stored account string into a part count, a symbol and up to
                        // ten part ids returned through the ref arguments.
                        FinKonto.pFinKontoStringDekret(App.SQLConnection, _konto_get_plan_id, konto_get, false, ref konto_part_count,
                            ref konto_symbol,
                            ref part0_id, ref part1_id, ref part2_id, ref part3_id, ref part4_id,
                            ref part5_id, ref part6_id, ref part7_id, ref part8_id, ref part9_id);
                        // Places the ids in index order 0–9 so SetPartByKontoX can select each
                        // level of the picker.
                        DFinKonto.Poz p = new DFinKonto.Poz(0, konto_get);
                        p[0] = part0_id;
                        p[1] = part1_id;
                        p[2] = part2_id;
                        p[3] = part3_id;
                        p[4] = part4_id;
                        p[5] = part5_id;
                        p[6] = part6_id;
                        p[7] = part7_id;
                        p[8] = part8_id;
                        p[9] = part9_id;
                        txt_konto_get.SetPartByKontoX(p);
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        // Fallback: shows the stored text unparsed, so saving again sends the same
                        // string back.
                        txt_konto_get.Text = konto_get;
                        App.Debug("Rodzaj dokumentu kasowego - pobieranie konta", ex, DebugLevel.Debug);
                    }
                }
                num_sort.Value = (short)r["sort"];
                // Each assignment can fire CheckedChanged handlers that change other boxes and
                // their Enabled state. Values assigned later override those side effects, so the
                // order of these lines decides the final state.
                chb_czy_bo.Checked = (bool)r["czy_bo"];
                chb_czy_kp.Checked = (bool)r["czy_kp"];
                chb_czy_kurs_roznica.Checked = (bool)r["czy_kurs_roznica"];
                chb_czy_bank.Checked = (bool)r["czy_bank"];
                chb_czy_kontrahent.Checked = (bool)r["czy_kontrahent"];
                chb_czy_pracownik.Checked = (bool)r["czy_pracownik"];
                chb_czy_zaliczka.Checked = (bool)r["czy_zaliczka"];
                chb_czy_dokspr.Checked = (bool)r["czy_dokspr"];
                chb_czy_dokzak.Checked = (bool)r["czy_dokzak"];
                chb_czy_dokzao.Checked = (bool)r["czy_dokzao"];
                chb_czy_dokzad.Checked = (bool)r["czy_dokzad"];

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>
        /// Makes the four linked-document boxes mutually exclusive. For example, checking dokzak
        /// while dokspr is checked clears dokspr. Unchecking changes nothing, so all four may be
        /// clear.
        /// </summary>
        private void chb_dok_CheckedChanged(object sender, EventArgs e)
        {
            BiznesCheckBox current = sender as BiznesCheckBox;
            if (current == null)
                return;
            if (current.Checked)
            {
                foreach (BiznesCheckBox biznesCheckBox in new BiznesCheckBox[4]
                {
                    this.chb_czy_dokspr,
                    this.chb_czy_dokzad,
                    this.chb_czy_dokzak,
                    this.chb_czy_dokzao
                })
                {
                    if (biznesCheckBox != current)
                    {
                        // Detached while clearing so this handler is not re-entered for each box
                        // it clears.
                        biznesCheckBox.CheckedChanged -= chb_dok_CheckedChanged;
                        biznesCheckBox.Checked = false;
                        biznesCheckBox.CheckedChanged += chb_dok_CheckedChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the kontrahent, bank and pracownik boxes mutually exclusive and adjusts the
        /// document boxes and zaliczka. Only checking has an effect; unchecking leaves the Enabled
        /// states as they were.
        /// </summary>
        private void chb_typ_CheckedChanged(object sender, EventArgs e)
        {
            BiznesCheckBox biznesCheckbox = sender as BiznesCheckBox;
            if (biznesCheckbox == null)
                return;
            if (biznesCheckbox.Checked)
            {
                if (biznesCheckbox == chb_czy_kontrahent)
                {
                    // Clearing these boxes re-enters this handler with Checked false, which does
                    // nothing.
                    this.chb_czy_bank.Checked = false;
                    this.chb_czy_pracownik.Checked = false;
                    this.chb_czy_dokspr.Enabled = !this.chb_czy_bo.Checked;
                    this.chb_czy_dokzak.Enabled = !this.chb_czy_bo.Checked;
                    this.chb_czy_dokzao.Enabled = !this.chb_czy_bo.Checked;
                    this.chb_czy_dokzad.Enabled = !this.chb_czy_bo.Checked;
                    this.chb_czy_zaliczka.Enabled = !this.chb_czy_bo.Checked;
                    // When BO is clear, this checks dokspr, which fires chb_dok_CheckedChanged and
                    // clears the other three document boxes.
                    this.chb_czy_dokspr.Checked = !this.chb_czy_bo.Checked;
                }
                if (biznesCheckbox == chb_czy_bank)
                {
                    this.chb_czy_kontrahent.Checked = false;
                    this.chb_czy_pracownik.Checked = false;
                    this.chb_czy_dokspr.Enabled = false;
                    this.chb_czy_dokspr.Checked = false;
                    this.chb_czy_dokzak.Enabled = false;
                    this.chb_czy_dokzak.Checked = false;
                    this.chb_czy_dokzao.Enabled = false;
                    this.chb_czy_dokzao.Checked = false;
                    this.chb_czy_dokzad.Enabled = false;
                    this.chb_czy_dokzad.Checked = false;
                    this.chb_czy_zaliczka.Enabled = false;
                    this.chb_czy_zaliczka.Checked = false;
                }
                if (biznesCheckbox == chb_czy_pracownik)
                {
                    this.chb_czy_kontrahent.Checked = false;
                    this.chb_czy_bank.Checked = false;
                    this.chb_czy_dokspr.Enabled = false;
                    this.chb_czy_dokspr.Checked = false;
                    this.chb_czy_dokzak.Enabled = false;
                    this.chb_czy_dokzak.Checked = false;
                    this.chb_czy_dokzao.Enabled = false;
                    this.chb_czy_dokzao.Checked = false;
                    this.chb_czy_dokzad.Enabled = false;
                    this.chb_czy_dokzad.Checked = false;
                    // For pracownik, zaliczka is enabled but keeps its current checked state.
                    this.chb_czy_zaliczka.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Empty symbol or name stops the save and focuses the field. Whitespace-only text passes
        /// this check.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txt_symbol.Text))
            {
                MessageBox.Show(this, "Proszę podać symbol.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txt_symbol.Select();
                return;
            }
            if (string.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txt_nazwa.Select();
                return;
            }
            SqlTransaction tran = null;
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // Works on a local copy so _rodzaj_id changes only after the commit succeeds.
                long rodzaj_id = _rodzaj_id;
                short numer_blad = 0;
                string numer_opis = "";
                // BeginTransaction needs the shared connection to be open; if it throws, tran
                // stays null and the catch below runs.
                tran = App.SQLConnection.BeginTransaction();
                // The account is saved as the picker's text, which is the string data_load decodes
                // when the record is read back.
                DokKasRodz.pDokKasRodz(App.SQLConnection, tran, ref rodzaj_id,
                    chb_aktywny.Checked, chb_czy_bo.Checked, chb_czy_kp.Checked,
                    chb_czy_zaliczka.Checked, chb_czy_dokspr.Checked, chb_czy_dokzak.Checked, chb_czy_dokzao.Checked, chb_czy_dokzad.Checked,
                    chb_czy_bank.Checked, chb_czy_kontrahent.Checked, chb_czy_pracownik.Checked, chb_czy_kurs_roznica.Checked, 
                    txt_symbol.Text, txt_nazwa.Text, txt_konto.Text, txt_konto_get.Text,
                    (short)num_sort.Value,
                    ref numer_blad, ref numer_opis);

                this.Cursor = System.Windows.Forms.Cursors.Default;
                // The procedure reports failure with a code of -100 or lower, which rolls back and
                // keeps the dialog open. For example, -100 rolls back while -5 or 0 commits, and
                // any description returned with a commit is shown as information first.
                if (numer_blad <= -100)
                {
                    tran.Rollback();
                    if (string.IsNullOrEmpty(numer_opis))
                        numer_opis = "Wystąpił nieznany bład podczas zapisu danych !";
                    MessageBox.Show(this, numer_opis, "Zapis danych",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    if (!string.IsNullOrEmpty(numer_opis))
                        MessageBox.Show(this, numer_opis, "Zapis danych",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tran.Commit();
                    // After the commit the caller sees the procedure's id through Rodzaj_id.
                    _rodzaj_id = rodzaj_id;
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                // The empty catch covers a null tran and a failed rollback, so the original
                // exception is the one reported.
                try { tran.Rollback(); }
                catch { }

                this.Cursor = System.Windows.Forms.Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Checking BO forces kp and kontrahent on and clears the rest. In both directions the
        /// Enabled states are then recomputed: with BO clear, the document boxes and zaliczka are
        /// enabled only while kontrahent is checked.
        /// </summary>
        private void chb_czy_bo_CheckedChanged(object sender, EventArgs e)
        {
            if (chb_czy_bo.Checked)
            {
                chb_czy_kp.Checked = true;
                // This fires chb_typ_CheckedChanged before the lines below. Since BO is already
                // checked, that handler disables the document boxes and leaves dokspr clear.
                chb_czy_kontrahent.Checked = true;
                chb_czy_zaliczka.Checked = false;
                chb_czy_pracownik.Checked = false;
                chb_czy_bank.Checked = false;
                chb_czy_dokspr.Checked = false;
                chb_czy_dokzak.Checked = false;
                chb_czy_dokzao.Checked = false;
                chb_czy_dokzad.Checked = false;
            }
            chb_czy_kp.Enabled = !chb_czy_bo.Checked;
            chb_czy_zaliczka.Enabled = !chb_czy_bo.Checked && chb_czy_kontrahent.Checked;
            chb_czy_pracownik.Enabled = !chb_czy_bo.Checked;
            chb_czy_bank.Enabled = !chb_czy_bo.Checked;
            chb_czy_dokspr.Enabled = !chb_czy_bo.Checked && chb_czy_kontrahent.Checked;
            chb_czy_dokzak.Enabled = !chb_czy_bo.Checked && chb_czy_kontrahent.Checked;
            chb_czy_dokzao.Enabled = !chb_czy_bo.Checked && chb_czy_kontrahent.Checked;
            chb_czy_dokzad.Enabled = !chb_czy_bo.Checked && chb_czy_kontrahent.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The designer wiring sends the four document boxes to chb_dok_CheckedChanged, the three
        /// object boxes to chb_typ_CheckedChanged and BO to its own handler. Here kp, zaliczka and
        /// kurs_roznica have no handler, order is limited to 0–99, symbol to 20 characters and name
        /// to 80.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_kas_rodz_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.num_sort = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label11 = new System.Windows.Forms.Label();
            this.chb_czy_kurs_roznica = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_bo = new SytaVo.Controls.BiznesCheckBox();
            this.txt_symbol = new SytaVo.Controls.GlassTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.chb_czy_kp = new SytaVo.Controls.BiznesCheckBox();
            this.chb_aktywny = new SytaVo.Controls.BiznesCheckBox();
            this.txt_konto = new SytaVo.Controls.GlassTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_nazwa = new SytaVo.Controls.GlassTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chb_czy_dokzad = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_dokzak = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_dokspr = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_dokzao = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_pracownik = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_bank = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_kontrahent = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_zaliczka = new SytaVo.Controls.BiznesCheckBox();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txt_konto_get = new SytaVo.Controls.TextBoxKonto();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_sort)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txt_konto_get);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.num_sort);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.chb_czy_kurs_roznica);
            this.groupBox1.Controls.Add(this.chb_czy_bo);
            this.groupBox1.Controls.Add(this.txt_symbol);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.chb_czy_kp);
            this.groupBox1.Controls.Add(this.chb_aktywny);
            this.groupBox1.Controls.Add(this.txt_konto);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_nazwa);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(348, 143);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // num_sort
            // 
            this.num_sort.Location = new System.Drawing.Point(301, 15);
            this.num_sort.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.num_sort.Name = "num_sort";
            this.num_sort.Size = new System.Drawing.Size(37, 23);
            this.num_sort.TabIndex = 42;
            this.num_sort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_sort.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(237, 18);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 16);
            this.label11.TabIndex = 41;
            this.label11.Text = "Kolejność";
            // 
            // chb_czy_kurs_roznica
            // 
            this.chb_czy_kurs_roznica.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_kurs_roznica.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_kurs_roznica.Location = new System.Drawing.Point(25, 120);
            this.chb_czy_kurs_roznica.Name = "chb_czy_kurs_roznica";
            this.chb_czy_kurs_roznica.Size = new System.Drawing.Size(313, 20);
            this.chb_czy_kurs_roznica.TabIndex = 22;
            this.chb_czy_kurs_roznica.Text = "Czy generować różnice kursowe dla operacji";
            this.chb_czy_kurs_roznica.UseVisualStyleBackColor = true;
            // 
            // chb_czy_bo
            // 
            this.chb_czy_bo.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_bo.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_bo.Location = new System.Drawing.Point(25, 91);
            this.chb_czy_bo.Name = "chb_czy_bo";
            this.chb_czy_bo.Size = new System.Drawing.Size(139, 20);
            this.chb_czy_bo.TabIndex = 21;
            this.chb_czy_bo.Text = "Dokument BO";
            this.chb_czy_bo.UseVisualStyleBackColor = true;
            this.chb_czy_bo.CheckedChanged += new System.EventHandler(this.chb_czy_bo_CheckedChanged);
            // 
            // txt_symbol
            // 
            this.txt_symbol.Location = new System.Drawing.Point(64, 16);
            this.txt_symbol.MaxLength = 20;
            this.txt_symbol.Name = "txt_symbol";
            this.txt_symbol.Size = new System.Drawing.Size(63, 23);
            this.txt_symbol.TabIndex = 1;
            this.txt_symbol.Wymagany = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "Symbol";
            // 
            // chb_czy_kp
            // 
            this.chb_czy_kp.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_kp.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_kp.Location = new System.Drawing.Point(25, 70);
            this.chb_czy_kp.Name = "chb_czy_kp";
            this.chb_czy_kp.Size = new System.Drawing.Size(139, 20);
            this.chb_czy_kp.TabIndex = 5;
            this.chb_czy_kp.Text = "Dokument KP";
            this.chb_czy_kp.UseVisualStyleBackColor = true;
            // 
            // chb_aktywny
            // 
            this.chb_aktywny.AutoSize = true;
            this.chb_aktywny.BackColor = System.Drawing.SystemColors.Control;
            this.chb_aktywny.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_aktywny.Checked = true;
            this.chb_aktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_aktywny.Location = new System.Drawing.Point(143, 18);
            this.chb_aktywny.Name = "chb_aktywny";
            this.chb_aktywny.Size = new System.Drawing.Size(74, 20);
            this.chb_aktywny.TabIndex = 2;
            this.chb_aktywny.Text = "Aktywny";
            this.chb_aktywny.UseVisualStyleBackColor = true;
            // 
            // txt_konto
            // 
            this.txt_konto.Location = new System.Drawing.Point(264, 68);
            this.txt_konto.MaxLength = 100;
            this.txt_konto.Name = "txt_konto";
            this.txt_konto.Size = new System.Drawing.Size(74, 23);
            this.txt_konto.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(223, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 14;
            this.label2.Text = "Konto";
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new System.Drawing.Point(64, 42);
            this.txt_nazwa.MaxLength = 80;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(274, 23);
            this.txt_nazwa.TabIndex = 4;
            this.txt_nazwa.Wymagany = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "Nazwa";
            // 
            // chb_czy_dokzad
            // 
            this.chb_czy_dokzad.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_dokzad.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_dokzad.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_dokzad.Location = new System.Drawing.Point(190, 50);
            this.chb_czy_dokzad.Name = "chb_czy_dokzad";
            this.chb_czy_dokzad.Size = new System.Drawing.Size(148, 20);
            this.chb_czy_dokzad.TabIndex = 13;
            this.chb_czy_dokzad.Text = "Dok. Zam. Dostawcy";
            this.chb_czy_dokzad.UseVisualStyleBackColor = true;
            this.chb_czy_dokzad.CheckedChanged += new System.EventHandler(this.chb_dok_CheckedChanged);
            // 
            // chb_czy_dokzak
            // 
            this.chb_czy_dokzak.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_dokzak.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_dokzak.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_dokzak.Location = new System.Drawing.Point(25, 50);
            this.chb_czy_dokzak.Name = "chb_czy_dokzak";
            this.chb_czy_dokzak.Size = new System.Drawing.Size(139, 20);
            this.chb_czy_dokzak.TabIndex = 11;
            this.chb_czy_dokzak.Text = "Dok. Zakupu";
            this.chb_czy_dokzak.UseVisualStyleBackColor = true;
            this.chb_czy_dokzak.CheckedChanged += new System.EventHandler(this.chb_dok_CheckedChanged);
            // 
            // chb_czy_dokspr
            // 
            this.chb_czy_dokspr.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_dokspr.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_dokspr.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_dokspr.Location = new System.Drawing.Point(25, 24);
            this.chb_czy_dokspr.Name = "chb_czy_dokspr";
            this.chb_czy_dokspr.Size = new System.Drawing.Size(139, 20);
            this.chb_czy_dokspr.TabIndex = 10;
            this.chb_czy_dokspr.Text = "Dok. Sprzedaży";
            this.chb_czy_dokspr.UseVisualStyleBackColor = true;
            this.chb_czy_dokspr.CheckedChanged += new System.EventHandler(this.chb_dok_CheckedChanged);
            // 
            // chb_czy_dokzao
            // 
            this.chb_czy_dokzao.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_dokzao.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_dokzao.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_dokzao.Location = new System.Drawing.Point(190, 24);
            this.chb_czy_dokzao.Name = "chb_czy_dokzao";
            this.chb_czy_dokzao.Size = new System.Drawing.Size(148, 20);
            this.chb_czy_dokzao.TabIndex = 12;
            this.chb_czy_dokzao.Text = "Dok. Zam. Odbiorcy";
            this.chb_czy_dokzao.UseVisualStyleBackColor = true;
            this.chb_czy_dokzao.CheckedChanged += new System.EventHandler(this.chb_dok_CheckedChanged);
            // 
            // chb_czy_pracownik
            // 
            this.chb_czy_pracownik.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_pracownik.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_pracownik.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_pracownik.Location = new System.Drawing.Point(190, 24);
            this.chb_czy_pracownik.Name = "chb_czy_pracownik";
            this.chb_czy_pracownik.Size = new System.Drawing.Size(148, 20);
            this.chb_czy_pracownik.TabIndex = 8;
            this.chb_czy_pracownik.Text = "Pracownik";
            this.chb_czy_pracownik.UseVisualStyleBackColor = true;
            this.chb_czy_pracownik.CheckedChanged += new System.EventHandler(this.chb_typ_CheckedChanged);
            // 
            // chb_czy_bank
            // 
            this.chb_czy_bank.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_bank.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_bank.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_bank.Location = new System.Drawing.Point(25, 44);
            this.chb_czy_bank.Name = "chb_czy_bank";
            this.chb_czy_bank.Size = new System.Drawing.Size(139, 20);
            this.chb_czy_bank.TabIndex = 7;
            this.chb_czy_bank.Text = "Bank";
            this.chb_czy_bank.UseVisualStyleBackColor = true;
            this.chb_czy_bank.CheckedChanged += new System.EventHandler(this.chb_typ_CheckedChanged);
            // 
            // chb_czy_kontrahent
            // 
            this.chb_czy_kontrahent.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_kontrahent.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_kontrahent.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_kontrahent.Location = new System.Drawing.Point(25, 24);
            this.chb_czy_kontrahent.Name = "chb_czy_kontrahent";
            this.chb_czy_kontrahent.Size = new System.Drawing.Size(139, 20);
            this.chb_czy_kontrahent.TabIndex = 6;
            this.chb_czy_kontrahent.Text = "Kontrahent";
            this.chb_czy_kontrahent.UseVisualStyleBackColor = true;
            this.chb_czy_kontrahent.CheckedChanged += new System.EventHandler(this.chb_typ_CheckedChanged);
            // 
            // chb_czy_zaliczka
            // 
            this.chb_czy_zaliczka.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_zaliczka.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_zaliczka.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_zaliczka.Location = new System.Drawing.Point(190, 44);
            this.chb_czy_zaliczka.Name = "chb_czy_zaliczka";
            this.chb_czy_zaliczka.Size = new System.Drawing.Size(148, 20);
            this.chb_czy_zaliczka.TabIndex = 9;
            this.chb_czy_zaliczka.Text = "Zaliczka";
            this.chb_czy_zaliczka.UseVisualStyleBackColor = true;
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 291);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(357, 38);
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
            this.btn_ok.Location = new System.Drawing.Point(233, 4);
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
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.chb_czy_kontrahent);
            this.groupBox2.Controls.Add(this.chb_czy_zaliczka);
            this.groupBox2.Controls.Add(this.chb_czy_bank);
            this.groupBox2.Controls.Add(this.chb_czy_pracownik);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox2.Location = new System.Drawing.Point(4, 146);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(348, 68);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Obiekt powiązany";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.chb_czy_dokspr);
            this.groupBox3.Controls.Add(this.chb_czy_dokzad);
            this.groupBox3.Controls.Add(this.chb_czy_dokzak);
            this.groupBox3.Controls.Add(this.chb_czy_dokzao);
            this.groupBox3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox3.Location = new System.Drawing.Point(4, 217);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(348, 75);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Dokument powiązany";
            // 
            // txt_konto_get
            // 
            this.txt_konto_get.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txt_konto_get.Location = new System.Drawing.Point(264, 94);
            this.txt_konto_get.Name = "txt_konto_get";
            this.txt_konto_get.Size = new System.Drawing.Size(74, 23);
            this.txt_konto_get.TabIndex = 74;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(200, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 16);
            this.label1.TabIndex = 73;
            this.label1.Text = "Konto ksi.";
            // 
            // frm_dok_kas_rodz_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(357, 329);
            this.Controls.Add(this.groupBox3);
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
            this.Name = "frm_dok_kas_rodz_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rodzaj dokumentów kasowych";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_sort)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
