/*
 * Edits one bank document kind record. The id is given to the constructor; 0 or less means a new
 * record. When the window is shown, it first fills the account picker `txt_konto_get`, then, for
 * an existing id, reads the record and fills the controls. The picker loads more rows on demand
 * through `DataNeeded`, and `_konto_get_plan_id` is shared by those loads and by the step that
 * splits the stored account, so the picker must load before the record. Checkbox handlers keep the
 * related-object and related-document flags consistent with each other and with the BO flag. OK
 * validates symbol and name, saves inside a transaction, commits only when the procedure's return
 * value is above -100, and exposes the saved id through `Rodzaj_id`.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Finanse;
using SytaVo.SQL.Typy;

namespace SytaVo.DokBank
{
    public class frm_dok_bank_rodz_edit : FormList
    {
        /// <summary>
        /// Id of the record being edited; 0 or less means a new record. After a successful save it
        /// holds the id the save procedure returned.
        /// </summary>
        private long _rodzaj_id;
        /// <summary>
        /// Starts at 0 and is passed by ref to every `pFinKontoWyborXD` call, so a value written
        /// back by one call is used by the next and by `pFinKontoStringDekret` when the stored
        /// account is split.
        /// </summary>
        private long _konto_get_plan_id = 0;

        /// <summary>
        /// Pobiera ID rodzaju dokumentu bankowego
        /// </summary>
        public long Rodzaj_id { get { return _rodzaj_id; } }

        #region Menu element
        /// <summary>
        /// Inicjalizacja elementów listy menu.
        /// </summary>
        private void MenuItemsInitialize()
        {
            // The menu items click the buttons, so menu and buttons run the same handlers,
            // including OK's validation.
            tsm_OK.Click += (sender, e) => { this.btn_ok.PerformClick(); };
            tsm_CANCEL.Click += (sender, e) => { this.btn_anuluj.PerformClick(); };
        }
        /// <summary>
        /// Element menu - ZAPISZ
        /// </summary>
        private ToolStripItem tsm_OK = new ToolStripMenuItem("Zapisz", Images.OK);
        /// <summary>
        /// Element menu - ANULUJ
        /// </summary>
        private ToolStripItem tsm_CANCEL = new ToolStripMenuItem("Anuluj", Images.Cancel);
        #endregion
        #region Konstruktor
        /// <summary>
        /// Konstruktor okna
        /// </summary>
        /// <param name="rodzaj_id">ID rodzaju dokumentu bankowego</param>
        public frm_dok_bank_rodz_edit(long rodzaj_id)
        {
            // The id is only read later, in the Shown handler, so loading happens after the window
            // is on screen.
            this.InitializeComponent();
            this._rodzaj_id = rodzaj_id;
        }
        #endregion

        /// <summary>
        /// Obsługa zdarzenia kliknięcia na klawisz w oknie - Enter przechodzi do następnej kontrolki, Escape zamyka okno
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter on any control except a button moves focus to the next tab stop, wrapping at
            // the end. On a button, Enter falls through to the base so the click still happens.
            if (keyData == Keys.Return && !(ActiveControl is Button))
            {
                SelectNextControl(ActiveControl, true, true, true, true);
                return true;    // Signal handled
            }
            else if (keyData == Keys.Escape)
                {
                    // Escape closes without setting DialogResult to OK, so the caller sees no
                    // save.
                    Close();
                    return true;    // Signal handled.
                }
                else
                    return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Zdarzenie formy - Okno zostało zaprezentowane (jest wyświetlane).
        /// </summary>
        private void frm_dok_mag_rodz_edit_Shown(object sender, EventArgs e)
        {

            // The title depends only on the id sign: for example, id 7 gives the edit title and id
            // 0 the new title.
            if (this._rodzaj_id > 0)
                this.Text = "Rodzaj dokumentów bankowych - edycja";
            else
                this.Text = "Rodzaj dokumentów bankowych - nowy";

            // Lets the window repaint with its new title before the database calls block the UI
            // thread.
            Application.DoEvents();

            // Must run before the record load, which reads the plan id this call may write.
            this.txt_konto_get_load();
            if (this._rodzaj_id > 0) this.dokkasrodz_load();
        }
        /// <summary>
        /// Funkcja wczytuje dynamicznie wszystkie konta dla kont operacyjnych rozrachunków w tablicy
        /// </summary>
        private void txt_konto_get_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The handler is detached while the new table is assigned, so any `DataNeeded`
                // raised during assignment goes unhandled. Removing it first also keeps repeated
                // loads from subscribing it twice.
                this.txt_konto_get.DataNeeded -= new System.EventHandler(this.txt_konto_get_DataNeeded);
                // Initial list for account id 0 and today's date; `DataNeeded` later passes the id
                // of a chosen part instead.
                this.txt_konto_get.DataSource = FinKonto.pFinKontoWyborXD(App.SQLConnection, ref _konto_get_plan_id, 0, DateTime.Today);
                this.txt_konto_get.DataNeeded += new System.EventHandler(this.txt_konto_get_DataNeeded);

                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                // The cursor is reset in both paths because no finally block is used.
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania kont !" + "\n[" + exc.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Funkcja dynamicznie wczytuje potrzebne konta z tablicy
        /// </summary>
        private void txt_konto_get_DataNeeded(object sender, EventArgs e)
        {
            // Ignores senders that are not a `TextBoxKonto` with a `DataTable` source.
            TextBoxKonto TBK = sender as TextBoxKonto;
            if (TBK == null) return;
            if (!(TBK.DataSource is DataTable)) return;

            DataTable dt_konto_get = TBK.DataSource as DataTable;
            if (dt_konto_get == null) return;

            // Takes the highest-index part with a non-zero `KontoX`. For example, parts 0 and 1
            // holding 5 and 17, with part 2 at 0, give 17. With no part set it stays 0, the same
            // request as the initial load.
            long konto_id = 0;
            for (int i = 0; i < 10; i++)
            {
                if (TBK._parts[i] != null && TBK._parts[i].KontoX != 0)
                {
                    konto_id = TBK._parts[i].KontoX;
                }
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;

                DataTable dt_konto_get_temp;
                // Uses the same shared plan id as the initial load.
                dt_konto_get_temp = FinKonto.pFinKontoWyborXD(App.SQLConnection, ref _konto_get_plan_id, konto_id, DateTime.Today);

                // Merges into the table the control already holds, so its `DataSource` object
                // stays the same. Fetched rows whose primary key matches an existing row are
                // merged into that row.
                dt_konto_get.Merge(dt_konto_get_temp);

                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania kont !" + "\n[" + exc.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Pobieranie danych dotyczących rodzaju dokumentu bankowego o wskazanym identyfikatorze
        /// </summary>
        private void dokkasrodz_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                
                // Reads the single record for `_rodzaj_id`.
                DataTable dt = DokBankRodz.pDokBanRodz_lst(App.SQLConnection, null, _rodzaj_id);
                // Exactly one row is required. Zero or several rows throw before any control is
                // filled, and the catch below shows the error with the fields left empty.
                if (dt.Rows.Count != 1) throw new ArgumentOutOfRangeException("Procedura pDokBanRodz_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");

                //Pobranie danych
                DataRow dr = dt.Rows[0];

                // These are direct unboxing casts: a `DBNull` or a differently typed value throws,
                // for example `sort` must be exactly `Int16`. Fields after the failing one stay
                // unfilled.
                this.chb_aktywny.Checked = (bool)dr["aktywny"];
                this.txt_symbol.Text = dr["symbol"].ToString();
                this.txt_nazwa.Text = dr["nazwa"].ToString();
                this.txt_konto.Text = dr["konto"].ToString();
                this.num_sort.Value = (short)dr["sort"];

                string konto_get = dr["konto_get"].ToString();
                // An empty stored account leaves the picker blank.
                if (!string.IsNullOrEmpty(konto_get))
                {
                    //Pobranie i wpisanie konta pobrania - rozbicie właściwego konta na poszczególne części - co by mogło dobrze wyświetlić konto i umożliwić jego zmianę
                    
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        short dekret_ile = 0;
                        string wiel_wyst = "";
                        long l1_id = 0, l2_id = 0, l3_id = 0, l4_id = 0, l5_id = 0, l6_id = 0, l7_id = 0, l8_id = 0, l9_id = 0, l10_id = 0;
                        // Splits the stored account string into up to ten part ids, returned
                        // through the ref arguments `l1_id`…`l10_id`, using the plan id loaded
                        // earlier.
                        FinKonto.pFinKontoStringDekret(App.SQLConnection, _konto_get_plan_id, konto_get, false, ref dekret_ile, ref wiel_wyst, ref l1_id, ref l2_id, ref l3_id, ref l4_id, ref l5_id, ref l6_id, ref l7_id, ref l8_id, ref l9_id, ref l10_id);

                        // Indices 0–9 receive `l1_id`…`l10_id` in order, so the picker can show
                        // and edit each part separately.
                        DFinKonto.Poz p = new DFinKonto.Poz(0, konto_get);
                        p[0] = l1_id;
                        p[1] = l2_id;
                        p[2] = l3_id;
                        p[3] = l4_id;
                        p[4] = l5_id;
                        p[5] = l6_id;
                        p[6] = l7_id;
                        p[7] = l8_id;
                        p[8] = l9_id;
                        p[9] = l10_id;

                        this.txt_konto_get.SetPartByKontoX(p);

                        this.Cursor = Cursors.Default;
                    }
                    catch (Exception exc)
                    {
                        // If splitting fails, the raw string is shown as text so it is still
                        // visible and saved back unchanged. The error is logged at Debug level,
                        // not shown, and loading continues with the flags.
                        this.Cursor = Cursors.Default;

                        this.txt_konto_get.Text = konto_get;

                        App.Debug("Rodzaj dokumentu bankowego - pobieranie konta", exc, DebugLevel.Debug);
                    }
                }
 
                // Setting `Checked` raises the wired `CheckedChanged` handlers, so setting BO or
                // the object flags changes other boxes during the load. The four document flags
                // are assigned last and have no handler, so they end with their stored values;
                // their Enabled state is whatever the handlers left.
                this.chb_czy_bo.Checked = (bool)dr["czy_bo"];
                this.chb_czy_kp.Checked = (bool)dr["czy_kp"];
                this.chb_czy_kurs_roznica.Checked = (bool)dr["czy_kurs_roznica"];

                this.chb_czy_kasa.Checked = (bool)dr["czy_kasa"];
                this.chb_czy_kontrahent.Checked = (bool)dr["czy_kontrahent"];
                this.chb_czy_pracownik.Checked = (bool)dr["czy_pracownik"];
                this.chb_czy_zaliczka.Checked = (bool)dr["czy_zaliczka"];

                this.chb_czy_dokspr.Checked = (bool)dr["czy_dokspr"];
                this.chb_czy_dokzak.Checked = (bool)dr["czy_dokzak"];
                this.chb_czy_dokzao.Checked = (bool)dr["czy_dokzao"];
                this.chb_czy_dokzad.Checked = (bool)dr["czy_dokzad"];
 
                // The cursor is restored only after all fields are filled; the catch below covers
                // the failure path.
                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;

                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych !" + "\n[" + exc.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
		#region Event kontrolek
		/// <summary>
		/// Obsługa kliknięcia przycisku - OK - Utwórz/Zapisz
		/// </summary>
		private void btn_ok_Click(object sender, EventArgs e)
		{
			//Sprawdzenie wymaganych pól
			if (string.IsNullOrEmpty(this.txt_symbol.Text))
			{
				// Only empty text is rejected; a symbol of only spaces passes. `Select` returns
				// focus to the missing field.
				MessageBox.Show(this, "Proszę podać symbol.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.txt_symbol.Select();
				return;
			}
			if (string.IsNullOrEmpty(this.txt_nazwa.Text))
			{
				MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.txt_nazwa.Select();
				return;
			}
			
			//Zapisanie informacji
			SqlTransaction sql_tran = null;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				
				//Rekord
				long id = this._rodzaj_id;
				// `id` starts as the current id, 0 for a new record, and is passed by ref so the
				// procedure can return the saved id. `return_value` and `msg` carry its verdict.
				short return_value = 0; string msg = "";

				//Transakcja
				sql_tran = App.SQLConnection.BeginTransaction();

				//Procedura zapisu
				DokBankRodz.pDokBanRodz(App.SQLConnection, sql_tran, ref id,
										chb_aktywny.Checked, chb_czy_bo.Checked, chb_czy_kp.Checked, chb_czy_zaliczka.Checked, chb_czy_dokspr.Checked, chb_czy_dokzak.Checked, chb_czy_dokzao.Checked, chb_czy_dokzad.Checked,
                                        chb_czy_kasa.Checked, chb_czy_kontrahent.Checked, chb_czy_pracownik.Checked, chb_czy_kurs_roznica.Checked,
										txt_symbol.Text, txt_nazwa.Text, txt_konto.Text, txt_konto_get.Text, (short)num_sort.Value,
										ref return_value, ref msg);

				// The cursor is restored before any message box appears.
				this.Cursor = Cursors.Default;

				// Values of -100 and below mean failure: for example, -100 rolls back while -99
				// still commits. An empty failure message is replaced by a generic one.
				if (return_value <= -100)
				{
					sql_tran.Rollback();
					if (string.IsNullOrEmpty(msg)) msg = "Wystąpił nieznany bład podczas zapisu danych !";
					MessageBox.Show(this, msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// A non-empty message on success is shown as information before the commit.
				if (!string.IsNullOrEmpty(msg))
					MessageBox.Show(this, msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
				
				//Zapisana wartość
				sql_tran.Commit();
				// The id is updated only after commit, so a caller reading `Rodzaj_id` after
				// `DialogResult.OK` gets the id of the saved row.
				this._rodzaj_id = id;
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception exc)
			{
				// `sql_tran` is null if `BeginTransaction` itself threw, or may already be
				// finished; the inner catch swallows that so the error message below is still
				// shown.
				try { sql_tran.Rollback(); }
				catch { }

				this.Cursor = Cursors.Default;

				MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !" + "\n[" + exc.Message + "]", "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
        /// <summary>
        /// Obsługa kliknięcia przycisku - Anuluj
        /// </summary>
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult to OK.
            this.Close();
        }
		#endregion

        /// <summary>
        /// Obsługa zdarzenia - Raportuje, że pola reprezentujące typ mają zmienioną wartość - aby podporządkować pozostałe zależności
        /// </summary>
        private void chb_typ_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the Kontrahent, Kasa and Pracownik boxes, which it keeps mutually
            // exclusive. It acts only when a box becomes checked, so unchecking leaves the others
            // as they are and allows none to be selected.
            BiznesCheckBox bcb = sender as BiznesCheckBox;
            if (bcb == null) return;

            if (bcb.Checked)
            {
                //Zaznaczono element i podporządkowano pozostałe wartości (jeśli wymagane)

                if (bcb == this.chb_czy_kontrahent)
                {
                    // Unchecking the other two re-enters this handler for them, but with `Checked`
                    // false it does nothing.
                    this.chb_czy_kasa.Checked = false;
                    this.chb_czy_pracownik.Checked = false;

                    // With BO off, all four document flags and Zaliczka become enabled and only
                    // Sprzedaż is ticked. With BO on, they are disabled and Sprzedaż is cleared.
                    this.chb_czy_dokspr.Enabled = !this.chb_czy_bo.Checked;
                    this.chb_czy_dokzak.Enabled = !this.chb_czy_bo.Checked;
                    this.chb_czy_dokzao.Enabled = !this.chb_czy_bo.Checked;
                    this.chb_czy_dokzad.Enabled = !this.chb_czy_bo.Checked;

                    this.chb_czy_zaliczka.Enabled = !this.chb_czy_bo.Checked;

                    this.chb_czy_dokspr.Checked = !this.chb_czy_bo.Checked;
                }
                // Kasa disables and clears every document flag and Zaliczka.
                if (bcb == this.chb_czy_kasa)
                {
                    this.chb_czy_kontrahent.Checked = false;
                    this.chb_czy_pracownik.Checked = false;

                    this.chb_czy_dokspr.Enabled = false; this.chb_czy_dokspr.Checked = false;
                    this.chb_czy_dokzak.Enabled = false; this.chb_czy_dokzak.Checked = false;
                    this.chb_czy_dokzao.Enabled = false; this.chb_czy_dokzao.Checked = false;
                    this.chb_czy_dokzad.Enabled = false; this.chb_czy_dokzad.Checked = false;

                    this.chb_czy_zaliczka.Enabled = false; this.chb_czy_zaliczka.Checked = false;
                }
                // Pracownik disables and clears the document flags like Kasa, but enables Zaliczka
                // and keeps its current value.
                if (bcb == this.chb_czy_pracownik)
                {
                    this.chb_czy_kontrahent.Checked = false;
                    this.chb_czy_kasa.Checked = false;

                    this.chb_czy_dokspr.Enabled = false; this.chb_czy_dokspr.Checked = false;
                    this.chb_czy_dokzak.Enabled = false; this.chb_czy_dokzak.Checked = false;
                    this.chb_czy_dokzao.Enabled = false; this.chb_czy_dokzao.Checked = false;
                    this.chb_czy_dokzad.Enabled = false; this.chb_czy_dokzad.Checked = false;

                    this.chb_czy_zaliczka.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Obsługuje zdarzenie - Dokument BO
        /// </summary>
        private void chb_czy_bo_CheckedChanged(object sender, EventArgs e)
        {
            // BO forces Przyjęcie and Kontrahent on. Checking Kontrahent runs the shared handler,
            // which, since BO is already checked, clears Kasa and Pracownik and disables the
            // document flags and Zaliczka; the lines after it clear the remaining values.
            if (this.chb_czy_bo.Checked)
            {
                this.chb_czy_kp.Checked = true;

                this.chb_czy_kontrahent.Checked = true;
                this.chb_czy_zaliczka.Checked = false;
                this.chb_czy_pracownik.Checked = false;
                this.chb_czy_kasa.Checked = false;

                this.chb_czy_dokspr.Checked = false;
                this.chb_czy_dokzak.Checked = false;
                this.chb_czy_dokzao.Checked = false;
                this.chb_czy_dokzad.Checked = false;
            }
            // Runs on both check and uncheck. Unchecking BO re-enables Przyjęcie, Pracownik and
            // Kasa, but enables the document flags and Zaliczka only while Kontrahent is checked;
            // they stay unticked because BO cleared them.
            this.chb_czy_kp.Enabled = !this.chb_czy_bo.Checked;

            this.chb_czy_zaliczka.Enabled = !this.chb_czy_bo.Checked && this.chb_czy_kontrahent.Checked;
            this.chb_czy_pracownik.Enabled = !this.chb_czy_bo.Checked;
            this.chb_czy_kasa.Enabled = !this.chb_czy_bo.Checked;

            this.chb_czy_dokspr.Enabled = !this.chb_czy_bo.Checked && this.chb_czy_kontrahent.Checked;
            this.chb_czy_dokzak.Enabled = !this.chb_czy_bo.Checked && this.chb_czy_kontrahent.Checked;
            this.chb_czy_dokzao.Enabled = !this.chb_czy_bo.Checked && this.chb_czy_kontrahent.Checked;
            this.chb_czy_dokzad.Enabled = !this.chb_czy_bo.Checked && this.chb_czy_kontrahent.Checked;
        }

        #region Dispose
        /// <summary>
        /// Kontener komponentów formularza
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Czyszczenie wszystkich używanych zasobów.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container; the controls themselves are disposed by
            // the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Inicjalizacja formularza
        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_bank_rodz_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_konto_get = new SytaVo.Controls.TextBoxKonto();
            this.label1 = new System.Windows.Forms.Label();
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
            this.chb_czy_kasa = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_kontrahent = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_zaliczka = new SytaVo.Controls.BiznesCheckBox();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.num_sort = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.glassPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_sort)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.num_sort);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txt_konto_get);
            this.groupBox1.Controls.Add(this.label1);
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
            this.groupBox1.Size = new System.Drawing.Size(348, 145);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txt_konto_get
            // 
            this.txt_konto_get.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txt_konto_get.Location = new System.Drawing.Point(270, 94);
            this.txt_konto_get.Name = "txt_konto_get";
            this.txt_konto_get.Size = new System.Drawing.Size(68, 23);
            this.txt_konto_get.TabIndex = 72;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(206, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 16);
            this.label1.TabIndex = 24;
            this.label1.Text = "Konto ksi.";
            // 
            // chb_czy_kurs_roznica
            // 
            this.chb_czy_kurs_roznica.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_kurs_roznica.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_kurs_roznica.Location = new System.Drawing.Point(25, 121);
            this.chb_czy_kurs_roznica.Name = "chb_czy_kurs_roznica";
            this.chb_czy_kurs_roznica.Size = new System.Drawing.Size(313, 20);
            this.chb_czy_kurs_roznica.TabIndex = 23;
            this.chb_czy_kurs_roznica.Text = "Czy generować różnice kursowe dla operacji";
            this.chb_czy_kurs_roznica.UseVisualStyleBackColor = true;
            // 
            // chb_czy_bo
            // 
            this.chb_czy_bo.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_bo.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_bo.Location = new System.Drawing.Point(25, 96);
            this.chb_czy_bo.Name = "chb_czy_bo";
            this.chb_czy_bo.Size = new System.Drawing.Size(139, 20);
            this.chb_czy_bo.TabIndex = 20;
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
            this.chb_czy_kp.Text = "Dokument przyjęcia";
            this.chb_czy_kp.UseVisualStyleBackColor = true;
            // 
            // chb_aktywny
            // 
            this.chb_aktywny.AutoSize = true;
            this.chb_aktywny.BackColor = System.Drawing.SystemColors.Control;
            this.chb_aktywny.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_aktywny.Checked = true;
            this.chb_aktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_aktywny.Location = new System.Drawing.Point(150, 18);
            this.chb_aktywny.Name = "chb_aktywny";
            this.chb_aktywny.Size = new System.Drawing.Size(74, 20);
            this.chb_aktywny.TabIndex = 2;
            this.chb_aktywny.Text = "Aktywny";
            this.chb_aktywny.UseVisualStyleBackColor = true;
            // 
            // txt_konto
            // 
            this.txt_konto.Location = new System.Drawing.Point(270, 68);
            this.txt_konto.MaxLength = 100;
            this.txt_konto.Name = "txt_konto";
            this.txt_konto.Size = new System.Drawing.Size(68, 23);
            this.txt_konto.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(229, 71);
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
            this.chb_czy_dokzad.Location = new System.Drawing.Point(191, 45);
            this.chb_czy_dokzad.Name = "chb_czy_dokzad";
            this.chb_czy_dokzad.Size = new System.Drawing.Size(147, 20);
            this.chb_czy_dokzad.TabIndex = 13;
            this.chb_czy_dokzad.Text = "Dok. Zam. Dostawcy";
            this.chb_czy_dokzad.UseVisualStyleBackColor = true;
            // 
            // chb_czy_dokzak
            // 
            this.chb_czy_dokzak.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_dokzak.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_dokzak.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_dokzak.Location = new System.Drawing.Point(26, 45);
            this.chb_czy_dokzak.Name = "chb_czy_dokzak";
            this.chb_czy_dokzak.Size = new System.Drawing.Size(138, 20);
            this.chb_czy_dokzak.TabIndex = 11;
            this.chb_czy_dokzak.Text = "Dok. Zakupu";
            this.chb_czy_dokzak.UseVisualStyleBackColor = true;
            // 
            // chb_czy_dokspr
            // 
            this.chb_czy_dokspr.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_dokspr.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_dokspr.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_dokspr.Location = new System.Drawing.Point(26, 24);
            this.chb_czy_dokspr.Name = "chb_czy_dokspr";
            this.chb_czy_dokspr.Size = new System.Drawing.Size(138, 20);
            this.chb_czy_dokspr.TabIndex = 10;
            this.chb_czy_dokspr.Text = "Dok. Sprzedaży";
            this.chb_czy_dokspr.UseVisualStyleBackColor = true;
            // 
            // chb_czy_dokzao
            // 
            this.chb_czy_dokzao.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_dokzao.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_dokzao.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_dokzao.Location = new System.Drawing.Point(191, 24);
            this.chb_czy_dokzao.Name = "chb_czy_dokzao";
            this.chb_czy_dokzao.Size = new System.Drawing.Size(147, 20);
            this.chb_czy_dokzao.TabIndex = 12;
            this.chb_czy_dokzao.Text = "Dok. Zam. Odbiorcy";
            this.chb_czy_dokzao.UseVisualStyleBackColor = true;
            // 
            // chb_czy_pracownik
            // 
            this.chb_czy_pracownik.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_pracownik.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_pracownik.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_pracownik.Location = new System.Drawing.Point(191, 21);
            this.chb_czy_pracownik.Name = "chb_czy_pracownik";
            this.chb_czy_pracownik.Size = new System.Drawing.Size(147, 20);
            this.chb_czy_pracownik.TabIndex = 8;
            this.chb_czy_pracownik.Text = "Pracownik";
            this.chb_czy_pracownik.UseVisualStyleBackColor = true;
            this.chb_czy_pracownik.CheckedChanged += new System.EventHandler(this.chb_typ_CheckedChanged);
            // 
            // chb_czy_kasa
            // 
            this.chb_czy_kasa.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_kasa.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_kasa.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_kasa.Location = new System.Drawing.Point(26, 42);
            this.chb_czy_kasa.Name = "chb_czy_kasa";
            this.chb_czy_kasa.Size = new System.Drawing.Size(138, 20);
            this.chb_czy_kasa.TabIndex = 7;
            this.chb_czy_kasa.Text = "Kasa";
            this.chb_czy_kasa.UseVisualStyleBackColor = true;
            this.chb_czy_kasa.CheckedChanged += new System.EventHandler(this.chb_typ_CheckedChanged);
            // 
            // chb_czy_kontrahent
            // 
            this.chb_czy_kontrahent.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_kontrahent.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_kontrahent.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_kontrahent.Location = new System.Drawing.Point(26, 21);
            this.chb_czy_kontrahent.Name = "chb_czy_kontrahent";
            this.chb_czy_kontrahent.Size = new System.Drawing.Size(138, 20);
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
            this.chb_czy_zaliczka.Location = new System.Drawing.Point(191, 42);
            this.chb_czy_zaliczka.Name = "chb_czy_zaliczka";
            this.chb_czy_zaliczka.Size = new System.Drawing.Size(147, 20);
            this.chb_czy_zaliczka.TabIndex = 9;
            this.chb_czy_zaliczka.Text = "Zaliczka";
            this.chb_czy_zaliczka.UseVisualStyleBackColor = true;
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 292);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(357, 38);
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
            this.groupBox2.Controls.Add(this.chb_czy_kontrahent);
            this.groupBox2.Controls.Add(this.chb_czy_zaliczka);
            this.groupBox2.Controls.Add(this.chb_czy_kasa);
            this.groupBox2.Controls.Add(this.chb_czy_pracownik);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox2.Location = new System.Drawing.Point(4, 149);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(348, 67);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Obiekt powiązany";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chb_czy_dokspr);
            this.groupBox3.Controls.Add(this.chb_czy_dokzad);
            this.groupBox3.Controls.Add(this.chb_czy_dokzak);
            this.groupBox3.Controls.Add(this.chb_czy_dokzao);
            this.groupBox3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox3.Location = new System.Drawing.Point(4, 219);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(348, 70);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Dokumenty powiązane";
            // 
            // num_sort
            // 
            this.num_sort.Location = new System.Drawing.Point(301, 17);
            this.num_sort.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.num_sort.Name = "num_sort";
            this.num_sort.Size = new System.Drawing.Size(37, 23);
            this.num_sort.TabIndex = 74;
            this.num_sort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_sort.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(237, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 16);
            this.label11.TabIndex = 73;
            this.label11.Text = "Kolejność";
            // 
            // frm_dok_bank_rodz_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(357, 330);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_bank_rodz_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rodzaj dokumentów bankowych";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.frm_dok_mag_rodz_edit_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.glassPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_sort)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Grupa - dane podstawowe
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Nazwa rodzaju dokumentu
        /// </summary>
        private SytaVo.Controls.GlassTextBox txt_nazwa;
        /// <summary>
        /// Caption "Nazwa" beside the name box.
        /// </summary>
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Panel docked at the bottom that holds the OK and Cancel buttons.
        /// </summary>
        private ZenriBex.RalberiaPanel glassPanel1;
        /// <summary>
        /// przycisk - Anuluj
        /// </summary>
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        /// <summary>
        /// przycisk - Zapisz
        /// </summary>
        private ZenriBex.RalberiaPanelButton btn_ok;
        /// <summary>
        /// konto operacji
        /// </summary>
        private SytaVo.Controls.GlassTextBox txt_konto;
        /// <summary>
        /// Caption "Konto" beside the operation account box.
        /// </summary>
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Checkbox - czy kp 
        /// </summary>
        private SytaVo.Controls.BiznesCheckBox chb_czy_kp;
        /// <summary>
        /// Aktywny
        /// </summary>
        private SytaVo.Controls.BiznesCheckBox chb_aktywny;
        /// <summary>
        /// Symbolu rodzaju dokumentu
        /// </summary>
        private SytaVo.Controls.GlassTextBox txt_symbol;
        /// <summary>
        /// Caption "Symbol" beside the symbol box.
        /// </summary>
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Checkbox - czy_zaliczka
        /// </summary>
        private SytaVo.Controls.BiznesCheckBox chb_czy_zaliczka;
        /// <summary>
        /// Checkbox - czy_dokzad
        /// </summary>
        private SytaVo.Controls.BiznesCheckBox chb_czy_dokzad;
        /// <summary>
        /// Checkbox - czy dokzak
        /// </summary>
        private SytaVo.Controls.BiznesCheckBox chb_czy_dokzak;
        /// <summary>
        /// Checkbox - czy_dokspr
        /// </summary>
        private SytaVo.Controls.BiznesCheckBox chb_czy_dokspr;
        /// <summary>
        /// Checkbox - czy_dokzao
        /// </summary>
        private SytaVo.Controls.BiznesCheckBox chb_czy_dokzao;
        /// <summary>
        /// Checkbox - pracownik
        /// </summary>
        private SytaVo.Controls.BiznesCheckBox chb_czy_pracownik;
        /// <summary>
        /// Checkbox - kasa
        /// </summary>
        private SytaVo.Controls.BiznesCheckBox chb_czy_kasa;
        /// <summary>
        /// Checkbox - kontrahent
        /// </summary>
        private SytaVo.Controls.BiznesCheckBox chb_czy_kontrahent;
        /// <summary>
        /// Checkbox - czy bo
        /// </summary>
        private SytaVo.Controls.BiznesCheckBox chb_czy_bo;
        /// <summary>
        /// Group titled "Obiekt powiązany" holding the Kontrahent, Kasa, Pracownik and Zaliczka
        /// boxes.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Group titled "Dokumenty powiązane" holding the four document flags.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Checkbox - kurs_roznica
        /// </summary>
        private SytaVo.Controls.BiznesCheckBox chb_czy_kurs_roznica;
        /// <summary>
        /// Caption beside the account picker `txt_konto_get`.
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Konto księgowe pobrania
        /// </summary>
        private SytaVo.Controls.TextBoxKonto txt_konto_get;
        /// <summary>
        /// Numer sortowania
        /// </summary>
        private SytaVo.Controls.NumericUpDownWithoutLimit num_sort;
        /// <summary>
        /// Caption "Kolejność" beside the sort number box.
        /// </summary>
        private System.Windows.Forms.Label label11;
        #endregion
    }
}
