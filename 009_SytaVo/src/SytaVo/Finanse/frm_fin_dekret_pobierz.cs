/*
 * A modal dialog that starts the FinDekret import for one period. The caller's date range limits
 * which periods the combo offers. OnShown first fills the period combo and selects the current
 * period, then builds one check-box-and-combo row per object returned by pFinDekretPobierzObiekt.
 * Access rights decide which rows are enabled. OK collects the checked rows and the chosen period,
 * then runs pFinDekretPobierz in a BackgroundSQLTask. The dialog closes with DialogResult.OK only
 * when that call reports success.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SytaVo.Finanse
{
    public class frm_fin_dekret_pobierz : SytaVo.Controls.FormList
    {
        #region private Members ##################################################################
        /// <summary>
        /// Start of the caller's date range. cmb_okres_load uses it only to filter the periods
        /// offered.
        /// </summary>
        private DateTime _data_od = DateTime.MinValue;
        private DateTime _data_do = DateTime.MinValue;
        #endregion private Members ***********************************************************************

        #region public Methods ###################################################################
        /// <summary>
        /// The two dates are only stored here; they take effect when OnShown loads the periods.
        /// </summary>
        public frm_fin_dekret_pobierz(DateTime data_od, DateTime data_do)
        {
            InitializeComponent();
            _data_od = data_od;
            _data_do = data_do;
        }
        #endregion public Methods ********************************************************************

        #region private Private Methods ##########################################################
        /// <summary>
        /// Obsługa klawisza
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus to the next control. When a button has focus, Enter is passed on
            // so it still clicks that button.
            if (keyData == Keys.Return)
            {
                if (this.ActiveControl is Button) return base.ProcessCmdKey(ref msg, keyData);
                else
                {
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    return true;
                }
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            else return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Po wczytaniu/pokazaniu kontrolki
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            // DoEvents lets the form paint before the database calls. Periods must load before
            // objects, because obiekt_load reads the selected period id.
            base.OnShown(e);
            Application.DoEvents();

            cmb_okres_load();// zaladuj okresy i wybierz bieżący
            obiekt_load();// zaladuj obiekty

            // The two loaders change control values, so the changed flag is reset after both have
            // run.
            DataChenged = false;
        }
        /// <summary>
        /// Załadowanie okresów
        /// </summary>
        private void cmb_okres_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // The combo rows come from pAppCombo, keyed by this form's name, the combo name
                // and the user id.
                BindingSource _bs = new BindingSource(SytaVo.SQL.App.pAppCombo(App.SQLConnection, null, this.Name, cmb_okres.Name, SytaVo.PS_Usr.UsrId), null);
                // Keeps periods that overlap the caller's range in any way. A period passes if its
                // start or end lies inside the range, or if the range's start or end lies inside
                // the period. For example, a range in the middle of a month fails the first two
                // tests but passes the third for that month. Invariant "d" formatting gives
                // MM/dd/yyyy, which DataView filter date literals between # marks expect.
                _bs.Filter = "(okres_od>=#" + _data_od.ToString("d", System.Globalization.CultureInfo.InvariantCulture) + "# AND okres_od<=#" + _data_do.ToString("d", System.Globalization.CultureInfo.InvariantCulture) + "#) OR (okres_do>=#" + _data_od.ToString("d", System.Globalization.CultureInfo.InvariantCulture) + "# AND okres_do<=#" + _data_do.ToString("d", System.Globalization.CultureInfo.InvariantCulture) + "#) OR (#"+_data_od.ToString("d", System.Globalization.CultureInfo.InvariantCulture) + "#>=okres_od AND #" + _data_od.ToString("d", System.Globalization.CultureInfo.InvariantCulture) + "#<=okres_do) OR (#"+ _data_do.ToString("d", System.Globalization.CultureInfo.InvariantCulture) + "#>=okres_od AND #" + _data_do.ToString("d", System.Globalization.CultureInfo.InvariantCulture) + "#<=okres_do)";
                App.ComboLoad(cmb_okres, _bs);

                // Selects the period whose rok and msc match the current period's start year and
                // month. If none matches, the selection is left as ComboLoad set it.
                foreach (DataRowView drv in cmb_okres.Items)
                {
                    if ((int)drv.Row["rok"] == App.OkresBierzacy.Okres_od.Year)
                        if ((int)drv.Row["msc"] == App.OkresBierzacy.Okres_od.Month)
                        {
                            cmb_okres.SelectedItem = drv;
                            break;
                        }
                }

                // Sets the end-date picker to its upper bound, the MaxDate the period selection
                // has set.
                dtp_data_do.Value = dtp_data_do.MaxDate;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania okresów", ex);
            }
        }
        /// <summary>
        /// po zmianie wybranego okresu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_okres_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_okres.SelectedItem is DataRowView)
            {
                DataRowView drv = (cmb_okres.SelectedItem as DataRowView);

                // A DateTimePicker rejects MinDate greater than MaxDate, so the order of the two
                // assignments depends on direction. For an earlier period, MinDate is lowered
                // first, then MaxDate. For a later period, MaxDate is raised first, then MinDate.
                // Either way the bounds never cross in between.
                if (dtp_data_do.MinDate > (DateTime)drv["okres_od"])
                {
                    dtp_data_do.MinDate = (DateTime)drv["okres_od"];
                    dtp_data_do.MaxDate = (DateTime)drv["okres_do"];
                    return;
                }
                dtp_data_do.MaxDate = (DateTime)drv["okres_do"];
                dtp_data_do.MinDate = (DateTime)drv["okres_od"];
            }
        }
        /// <summary>
        /// Pokazanie/ukrycie daty do
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chb_czy_data_do_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the picker also decides, in btn_ok_Click, whether its date is passed or null
            // is sent instead.
            dtp_data_do.Visible = chb_czy_data_do.Checked;
        }

        /// <summary>
        /// Pobranie dokytów dekretów
        /// </summary>
        private void obiekt_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Zero is used when no period is selected.
                long okres_id = 0;
                if (cmb_okres.SelectedValue is long)
                {
                    okres_id = (long)cmb_okres.SelectedValue;
                }

                flp_obiekty.SuspendLayout();
                // Table 0 holds one row per object: its id in column 0 and its caption in column
                // 1. Table 1 holds document types with obiekt_id, findoktyp and findoktyp_id.
                DataSet ds = SytaVo.SQL.Finanse.FinDekret.pFinDekretPobierzObiekt(App.SQLConnection, null, okres_id);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Rows whose id is not a long, such as DBNull, get no row on the form.
                    if (dr[0] is long)
                    {
                        ObiektDokTyp h = new ObiektDokTyp();
                        // The boxed value is unboxed as long first, because unboxing needs the
                        // exact type. It is then narrowed to short before the cast to Obiekt.
                        h.Obiekt = (SQL.Obiekt)(short)(long)dr[0];
                        h._chb.Text = dr[1].ToString();
                        h.Margin = new Padding(1);

                        // Each row binds its own copy of table 1. The obiekt_id filter then limits
                        // this combo alone and does not act on a view shared with the other rows.
                        BindingSource _bs = new BindingSource(ds.Tables[1].Copy(), null);
                        _bs.Filter = "obiekt_id=" + (long)h.Obiekt;
                        h._cmb.DisplayMember = "findoktyp";
                        h._cmb.ValueMember = "findoktyp_id";
                        h._cmb.DataSource = _bs;

                        // Each object type is enabled only with its own import right. Obiekt.brak
                        // uses the FinanseImportDekretowInnne right, and any type not listed stays
                        // disabled.
                        switch (h.Obiekt)
                        {
                            case SQL.Obiekt.DokMag:
                                h.Enabled = PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.FinanseImportDekretowDokMag);
                                break;
                            case SQL.Obiekt.DokKas:
                                h.Enabled = PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.FinanseImportDekretowDokKas);
                                break;
                            case SQL.Obiekt.DokBan:
                                h.Enabled = PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.FinanseImportDekretowDokBan);
                                break;
                            case SQL.Obiekt.brak:
                                h.Enabled = PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.FinanseImportDekretowInnne);
                                break;
                            case SQL.Obiekt.EwdSpr:
                                h.Enabled = PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.FinanseImportDekretowEwdSpr);
                                break;
                            case SQL.Obiekt.EwdZak:
                                h.Enabled = PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.FinanseImportDekretowEwdZak);
                                break;
                            case SQL.Obiekt.MtwOperacja:
                                h.Enabled = PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.FinanseImportDekretowMtwOperacja);
                                break;
                            case SQL.Obiekt.ListaPlac:
                                h.Enabled = PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.FinanseImportDekretowListaPlac);
                                break;
                            case SQL.Obiekt.DokumnetKsiegowyRMK:
                                h.Enabled = PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.FinanseImportDekretowRMK);
                                break;
                            default:
                                h.Enabled = false;
                                break;
                        }
                                                
                        flp_obiekty.Controls.Add(h);
                        // The form grows by each added row. With a 24-pixel row and Padding(1),
                        // that is 24 + 2 = 26 pixels per row. The anchored panel stretches to fit.
                        this.Height = this.Height + h.Height + h.Margin.Vertical;
                    }
                }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania obiektów", ex);
            }

            // Placed after the try/catch so the layout resumes even when loading fails partway.
            flp_obiekty.ResumeLayout();
        }
        /// <summary>
        /// Przycisk OK - generowanie dekretów
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Holds one pair of object id and document type id for each checked row, whether or
            // not that row is enabled.
            SQL.Typy.DFinDokTyp DokTypy = new SQL.Typy.DFinDokTyp();
            foreach (Control item in flp_obiekty.Controls)
            {
                if (item is ObiektDokTyp)
                {
                    if ((item as ObiektDokTyp)._chb.Checked)
                    {
                        if ((item as ObiektDokTyp)._cmb.SelectedValue is long)
                        {
                            DokTypy.Add((long)(SQL.Obiekt)(item as ObiektDokTyp).Obiekt, (long)(item as ObiektDokTyp)._cmb.SelectedValue);
                        }
                        else
                        {
                            // A checked row with no document type chosen is still sent, with type
                            // id 0.
                            DokTypy.Add((long)(SQL.Obiekt)(item as ObiektDokTyp).Obiekt, 0);
                        }
                    }
                }
            }

            long okres_id = 0;
            if (cmb_okres.SelectedValue is long)
            {
                okres_id = (long)cmb_okres.SelectedValue;
            }
            else
            {
                // The import needs a period. Without one the user is told, focus moves to the
                // combo, and nothing runs.
                MessageBox.Show(this, "Proszę wybrać okres dla dekretów ", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                cmb_okres.Select();
                return;
            }

            SytaVo.Classes.BackgroundSQLTask wk = new SytaVo.Classes.BackgroundSQLTask(this);
            // No transaction is opened, so ee.Transakcja is passed as the task supplies it.
            wk.UseTransaction = false;
            wk.WaitText = "Dekrety";
            wk.InfoText = "Import dekretów";
            wk.JobStart += new Classes.BackgroundSQLTaskEventHandler((senderr, ee) =>
            {
                // The procedure call runs inside Invoke on the main window's thread, so reading
                // the check boxes and the picker happens on the UI thread.
                App.OknoGlowne.Invoke(new MethodInvoker(() =>
                {
                    string bladOpis = "";
                    // Starts at -255 and keeps that value unless pFinDekretPobierz overwrites it
                    // through ref. The result code and its text are then copied to the task's
                    // event args.
                    short blad = -255;

                    SQL.Finanse.FinDekret.pFinDekretPobierz(App.SQLConnection, ee.Transakcja, DokTypy, okres_id, chb_czy_data_do.Checked ? dtp_data_do.Value : (DateTime?)null, chb_czy_repeat_create.Checked, SytaVo.PS_Usr.UsrId, SytaVo.PS_Usr.Nazwa, ref blad, ref bladOpis);

                    ee.Blad = blad;
                    ee.Info = bladOpis;
                }));
            });
            wk.JobFinished += new Classes.BackgroundSQLTaskFinishEventHandler((senderr, ee) =>
            {
                // Restores TopMost, which was cleared before the task started. This runs whether
                // or not the import succeeded.
                Invoke(new MethodInvoker(() =>
                {
                    this.TopMost = true;
                }));

                // Success means no exception and a result code above -100. On failure the dialog
                // stays open.
                if (ee.Exception == null && ee.Blad > -100)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // The flag is cleared before Close, alongside setting DialogResult to OK.
                        DataChenged = false;
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }));
                }
            });
            // TopMost stays off from here until JobFinished sets it back.
            this.TopMost = false;
            wk.Start();
            wk.WaitToFinish(null);

        }
        /// <summary>
        /// Anuluj
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Zwolnienie zasobów
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion private Private Methods ***************************************************************

        #region Komponenty formularza ############################################################
        private IContainer components;
        private GroupBox groupBox1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private Label label6;
        private Label label2;
        private FlowLayoutPanel flp_obiekty;
        private Controls.BiznesCheckBox chb_czy_repeat_create;
        private ZenriBex.RalberiaTreeViewCombo cmb_okres;
        private Label label1;
        private DateTimePicker dtp_data_do;
        private Controls.BiznesCheckBox chb_czy_data_do;

        /// <summary>
        /// One row on the form: a check box with the object's caption and a combo with that
        /// object's document types. obiekt_load creates and fills it, and btn_ok_Click reads it.
        /// </summary>
        public class ObiektDokTyp : Panel
        {
            public Controls.BiznesCheckBox _chb { get; private set; }
            public ZenriBex.RalberiaCombo _cmb { get; private set; }
            /// <summary>
            /// Set by obiekt_load from column 0 of table 0. btn_ok_Click sends it back as a long.
            /// </summary>
            public SQL.Obiekt Obiekt { get; set; }

            protected override Size DefaultSize
            {
                get
                {
                    // Matches the child layout: the check box spans 0–181 and the combo spans
                    // 190–360, within a row 369 pixels wide and 24 high.
                    return new Size(369, 24);
                }
            }
            public ObiektDokTyp()
            {
                _chb = new Controls.BiznesCheckBox();
                _chb.AutoSize = false;
                _chb.CheckAlign = ContentAlignment.MiddleLeft;
                _chb.Location = new Point(0, 0);
                _chb.Size = new Size(181, 24);

                _cmb = new ZenriBex.RalberiaCombo();
                _cmb.Location = new Point(190, 0);
                _cmb.Size = new Size(170, 24);

                // The controls are created here but left empty. The caption, data source and
                // enabled state are set by obiekt_load after construction.
                this.Controls.Add(_chb);
                this.Controls.Add(_cmb);
            }
        }

        /// <summary>
        /// Metoda pomocnicza do projektanta
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_fin_dekret_pobierz));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chb_czy_data_do = new SytaVo.Controls.BiznesCheckBox();

            this.label1 = new System.Windows.Forms.Label();
            this.dtp_data_do = new System.Windows.Forms.DateTimePicker();

            this.cmb_okres = new ZenriBex.RalberiaTreeViewCombo();
            this.flp_obiekty = new System.Windows.Forms.FlowLayoutPanel();
            this.chb_czy_repeat_create = new SytaVo.Controls.BiznesCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.glassPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 82);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(424, 38);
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
            this.btn_ok.Location = new System.Drawing.Point(299, 4);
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
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chb_czy_data_do);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtp_data_do);
            this.groupBox1.Controls.Add(this.cmb_okres);
            this.groupBox1.Controls.Add(this.flp_obiekty);
            this.groupBox1.Controls.Add(this.chb_czy_repeat_create);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(415, 80);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // chb_czy_data_do
            // 
            this.chb_czy_data_do.AutoSize = true;
            this.chb_czy_data_do.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_data_do.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_data_do.KolorFocesed = System.Drawing.SystemColors.Control;
            this.chb_czy_data_do.Location = new System.Drawing.Point(168, 47);
            this.chb_czy_data_do.Name = "chb_czy_data_do";
            this.chb_czy_data_do.Size = new System.Drawing.Size(15, 14);
            this.chb_czy_data_do.TabIndex = 4;
            this.chb_czy_data_do.UseVisualStyleBackColor = false;
            this.chb_czy_data_do.CheckedChanged += new System.EventHandler(this.chb_czy_data_do_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Data dokumentu do dnia";
            // 
            // dtp_data_do
            // 
            this.dtp_data_do.CustomFormat = "dd-MM-yyyy";
            this.dtp_data_do.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data_do.Location = new System.Drawing.Point(189, 42);
            this.dtp_data_do.Name = "dtp_data_do";
            this.dtp_data_do.Size = new System.Drawing.Size(104, 23);
            this.dtp_data_do.TabIndex = 5;
            this.dtp_data_do.Visible = false;
            // 
            // cmb_okres
            // 
            this.cmb_okres.DropDownHeight = 145;
            this.cmb_okres.FormattingEnabled = true;
            this.cmb_okres.IntegralHeight = false;
            this.cmb_okres.Location = new System.Drawing.Point(73, 16);
            this.cmb_okres.MaxDropDownItems = 1;
            this.cmb_okres.Name = "cmb_okres";
            this.cmb_okres.Size = new System.Drawing.Size(220, 24);
            this.cmb_okres.TabIndex = 1;
            this.cmb_okres.SelectedIndexChanged += new System.EventHandler(this.cmb_okres_SelectedIndexChanged);
            // 
            // flp_obiekty
            // 
            this.flp_obiekty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flp_obiekty.Location = new System.Drawing.Point(34, 69);
            this.flp_obiekty.Name = "flp_obiekty";
            this.flp_obiekty.Size = new System.Drawing.Size(365, 4);
            this.flp_obiekty.TabIndex = 7;
            // 
            // chb_czy_repeat_create
            // 
            this.chb_czy_repeat_create.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_repeat_create.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_repeat_create.Checked = true;
            this.chb_czy_repeat_create.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_czy_repeat_create.Enabled = false;
            this.chb_czy_repeat_create.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_repeat_create.KolorFocesed = System.Drawing.SystemColors.Control;
            this.chb_czy_repeat_create.Location = new System.Drawing.Point(322, 14);
            this.chb_czy_repeat_create.Name = "chb_czy_repeat_create";
            this.chb_czy_repeat_create.Size = new System.Drawing.Size(368, 38);
            this.chb_czy_repeat_create.TabIndex = 2;
            this.chb_czy_repeat_create.Text = "Czy ponowić generowanie dekretów dla dokumentów, \r\nktóre posiadają je już utworz" +
    "one ?";
            this.chb_czy_repeat_create.UseVisualStyleBackColor = false;
            this.chb_czy_repeat_create.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "dla";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 16);
            this.label6.TabIndex = 0;
            this.label6.Text = "Za okres";
            // 
            // frm_fin_dekret_pobierz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(424, 120);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DokTyp = ((SytaVo.SQL.Obiekt)(((short)(2060))));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_fin_dekret_pobierz";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Pobierz dekrety";
            this.TopMost = true;
            this.glassPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
