/*
 * Dialog for creating or editing one price-list position. The constructor stores the list and
 * position ids and picks the title. OnShown fills the kind combo and then, for a position id above
 * zero, loads the stored row into the controls; that load also replaces the list id with the
 * stored one. The OK handler checks the name, asks the user to confirm deactivation or validity
 * dates outside today, and calls the save procedure inside a transaction on the shared
 * App.SQLConnection. It commits or rolls back depending on the severity code the procedure
 * returns. On success it keeps the returned id and closes with DialogResult.OK, so callers read
 * Cennik_poz_id afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Towary
{
    public class frm_towar_cennik_poz_edit : SytaVo.Controls.FormList
    {
        //numer pozycji cennika
        private long _cennik_id;
        /// <summary>
        /// Zero means a new position. After a committed save it holds the id the save procedure
        /// returned.
        /// </summary>
        private long _cennik_poz_id;

        /// <summary>
        /// This can differ from the constructor argument, because cennik_load overwrites it with
        /// the list id stored on the loaded row.
        /// </summary>
        public long Cennik_id
        {
            get { return _cennik_id; }
        }

        /// <summary>
        /// After an OK close this is the saved position's id. For a new position, this is where the
        /// caller gets the id.
        /// </summary>
        public long Cennik_poz_id
        {
            get { return _cennik_poz_id; }
        }

        public frm_towar_cennik_poz_edit(long cennik_id, long cennik_poz_id)
        {
            InitializeComponent();
            _cennik_id = cennik_id;
            _cennik_poz_id = cennik_poz_id;

            // Any non-zero id gives the edit title, but OnShown loads data only for ids above
            // zero.
            if(_cennik_poz_id != 0)
            {
                Text = "Pozycja cennika - edycja";
            }
            else
            {
                Text = "Pozycja cennika - nowa";
            }

            // SelectedValue is the Key of a Typ_zaokr entry. The save casts it to short.
            cmb_zaokr_typ.DataSource = SytaVo.SQL.TowarCennik.Typ_zaokr;
            cmb_zaokr_typ.DisplayMember = "Value";
            cmb_zaokr_typ.ValueMember = "Key";
        }

        /*strona wcisnelismy enter wiec przechodzi do nastepnej kontrolki zamiast wywolania buttona*/
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter on a non-button control moves focus forward to the next tab stop, wrapping
            // around, and the key is swallowed. Enter on a button falls through to the base
            // handling, so the button still gets pressed.
            if ((keyData == Keys.Enter) && (ActiveControl is Button == false))
            {
                base.SelectNextControl(base.ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {
                base.Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /*strona obciazamy dane*/
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Processes pending messages so the dialog paints before the blocking database calls.
            Application.DoEvents();

            // The kind combo must be filled before cennik_load, so that assigning rodzaj_id to
            // SelectedValue can match an item.
            cmb_rodzaj_load();

            //wczytanie danych
            if (_cennik_poz_id > 0)
            {
                cennik_load();
            }

            // Cleared only after both loads, so the form starts with the flag off whatever the
            // loads changed.
            DataChenged = false;
        }

        private void cmb_rodzaj_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_rodzaj);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania rodzajów cennika", ex);
            }
        }

        private void cennik_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Filters by position id with 0 as the other argument. Anything other than exactly
                // one row throws, and the catch reports it through App.OnError with the row count
                // in the message. The dialog then stays open with whatever was filled so far.
                DataTable dt = SytaVo.SQL.TowarCennik.pTowarCennik_lst_poz(App.SQLConnection, null, 0, _cennik_poz_id);
                if (dt.Rows.Count != 1)
                {
                    throw new ArgumentOutOfRangeException("Procedura pTowarCennik_lst_poz zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");
                }
                DataRow dr = dt.Rows[0];
                _cennik_id = (long)dr["cennik_id"];
                txt_nazwa.Text = dr["nazwa"].ToString();
                cmb_rodzaj.SelectedValue = dr["rodzaj_id"];
                num_marza.Value = (decimal)dr["marza"];
                num_zaokr.Value = (decimal)dr["zaokr"];
                cmb_zaokr_typ.SelectedValue = dr["zaokr_typ"];
                chb_poz_czy_brutto.Checked = (bool)dr["czy_brutto"];
                chb_poz_czy_detal.Checked = (bool)dr["czy_detal"];
                chb_czy_aktywny.Checked = (bool)dr["czy_aktywny"];
                // A DBNull date becomes null, which leaves the picker empty.
                dtp_data_od.Value = dr["data_od"] is DateTime ? (DateTime?)dr["data_od"] : null;
                dtp_data_do.Value = dr["data_do"] is DateTime ? (DateTime?)dr["data_do"] : null;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            //walidacja wypelnienia
            if(String.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", 
                                "Brak wymaganego pola",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_nazwa.Select();
                return;
            }

            //ostrzezenie o skutkach deaktywacji okresu
            if (chb_czy_aktywny.Checked == false)
            {
                if (MessageBox.Show(this, "Deaktywacja pozycji cennika powoduje usunięcie powiązanych cen indeksów podpiętych do danego cennika !" + Environment.NewLine + Environment.NewLine + "Czy chcesz kontynuować ?",
                                "Brak wymaganego pola",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    chb_czy_aktywny.Select();
                    return;
                }
            }

            //ostrzezenie o skutkach zmiana wazności
            if ((dtp_data_od.Value.HasValue && dtp_data_od.Value.Value > DateTime.Today) ||
                (dtp_data_do.Value.HasValue && dtp_data_do.Value.Value < DateTime.Today))
            {
                if (MessageBox.Show(this, "Zakończenie ważności pozycji cennika powoduje usunięcie powiązanych cen indeksów podpiętych do danego cennika !" + Environment.NewLine + Environment.NewLine + "Czy chcesz kontynuować ?",
                                "Brak wymaganego pola",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    dtp_data_od.Select();
                    return;
                }
            }

            //wybrany rodzaj
            Int64 rodzaj_id = 0;
            // Stays 0 when nothing is selected or the value is not an Int64.
            if (cmb_rodzaj.SelectedValue is Int64)
            {
                rodzaj_id = (Int64)cmb_rodzaj.SelectedValue;
            }

            //transakcja
            SqlTransaction t = null;
            try
            {
                Cursor = Cursors.WaitCursor;
                // Passed by ref. It is 0 for a new position, and the procedure writes back the id
                // it used.
                Int64 Id = _cennik_poz_id;
                short krytyczny = 0;
                string komunikat = "";

                t = App.SQLConnection.BeginTransaction();
                SytaVo.SQL.TowarCennik.pTowarCennikPoz(App.SQLConnection, t, ref Id, _cennik_id, rodzaj_id, txt_nazwa.Text, num_marza.Value, num_zaokr.Value, (short)cmb_zaokr_typ.SelectedValue, chb_poz_czy_brutto.Checked, chb_poz_czy_detal.Checked, chb_czy_aktywny.Checked, dtp_data_od.Value, dtp_data_do.Value,  PS_Usr.UsrId, PS_Usr.Nazwa, ref krytyczny, ref komunikat);
                Cursor = Cursors.Default;

                //bład krytyczny
                if (krytyczny <= -100)
                {
                    t.Rollback();

                    if(String.IsNullOrEmpty(komunikat))
                    {
                        komunikat = "Wystąpił nieznany bład podczas zapisu danych !";
                    }

                    MessageBox.Show(this, komunikat,
                                    "Zapis danych",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }

                //informuje usera z procedury
                if (!String.IsNullOrEmpty(komunikat))
                {
                    MessageBox.Show(this, komunikat,
                                    "Zapis danych",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                //coomit - zapisane nowe dane
                t.Commit();

                // The id is taken only after the commit succeeds, so a failed save leaves the old
                // value.
                _cennik_poz_id = Id;

                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // The rollback has its own try, so a failed rollback does not replace the original
                // error passed to App.OnError.
                try
                {
                    t.Rollback();
                }
                catch { }

                Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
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

        #region Windows Form Designer generated code

        /// <summary>
        /// The designer defaults the active box to checked and both dates to empty. A new position
        /// therefore skips both confirmation prompts unless the user changes these fields.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_towar_cennik_poz_edit));
            VisualSettings.VisualColors visualColors16 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chb_czy_aktywny = new SytaVo.Controls.BiznesCheckBox();
            this.dtp_data_do = new SytaVo.Controls.DataPickerHiden();
            this.dtp_data_od = new SytaVo.Controls.DataPickerHiden();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.num_zaokr = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.num_marza = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.cmb_zaokr_typ = new ZenriBex.RalberiaCombo();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_rodzaj = new ZenriBex.RalberiaCombo();
            this.chb_poz_czy_detal = new SytaVo.Controls.BiznesCheckBox();
            this.chb_poz_czy_brutto = new SytaVo.Controls.BiznesCheckBox();
            this.txt_nazwa = new SytaVo.Controls.GlassTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_zaokr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_marza)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chb_czy_aktywny);
            this.groupBox1.Controls.Add(this.dtp_data_do);
            this.groupBox1.Controls.Add(this.dtp_data_od);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.num_zaokr);
            this.groupBox1.Controls.Add(this.num_marza);
            this.groupBox1.Controls.Add(this.cmb_zaokr_typ);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmb_rodzaj);
            this.groupBox1.Controls.Add(this.chb_poz_czy_detal);
            this.groupBox1.Controls.Add(this.chb_poz_czy_brutto);
            this.groupBox1.Controls.Add(this.txt_nazwa);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(342, 230);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // chb_czy_aktywny
            // 
            this.chb_czy_aktywny.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_aktywny.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_aktywny.Checked = true;
            this.chb_czy_aktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_czy_aktywny.Location = new System.Drawing.Point(263, 206);
            this.chb_czy_aktywny.Name = "chb_czy_aktywny";
            this.chb_czy_aktywny.Size = new System.Drawing.Size(74, 20);
            this.chb_czy_aktywny.TabIndex = 32;
            this.chb_czy_aktywny.Text = "Aktywny";
            this.chb_czy_aktywny.UseVisualStyleBackColor = true;
            // 
            // dtp_data_do
            // 
            this.dtp_data_do.CustomFormat = "dd-MM-yyyy";
            this.dtp_data_do.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data_do.Location = new System.Drawing.Point(230, 70);
            this.dtp_data_do.Margin = new System.Windows.Forms.Padding(1);
            this.dtp_data_do.Name = "dtp_data_do";
            this.dtp_data_do.ShowCheckBox = true;
            this.dtp_data_do.Size = new System.Drawing.Size(107, 23);
            this.dtp_data_do.TabIndex = 31;
            this.dtp_data_do.TabStop = false;
            this.dtp_data_do.Value = null;
            // 
            // dtp_data_od
            // 
            this.dtp_data_od.CustomFormat = "dd-MM-yyyy";
            this.dtp_data_od.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data_od.Location = new System.Drawing.Point(116, 70);
            this.dtp_data_od.Margin = new System.Windows.Forms.Padding(1);
            this.dtp_data_od.Name = "dtp_data_od";
            this.dtp_data_od.ShowCheckBox = true;
            this.dtp_data_od.Size = new System.Drawing.Size(107, 23);
            this.dtp_data_od.TabIndex = 30;
            this.dtp_data_od.TabStop = false;
            this.dtp_data_od.Value = null;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 75);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(93, 16);
            this.label8.TabIndex = 29;
            this.label8.Text = "Obowiązuje od";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(257, 134);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 16);
            this.label7.TabIndex = 23;
            this.label7.Text = "[zł]";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(257, 108);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 16);
            this.label6.TabIndex = 22;
            this.label6.Text = "[%]";
            // 
            // num_zaokr
            // 
            this.num_zaokr.DecimalPlaces = 2;
            this.num_zaokr.Location = new System.Drawing.Point(176, 132);
            this.num_zaokr.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.num_zaokr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.num_zaokr.Name = "num_zaokr";
            this.num_zaokr.Size = new System.Drawing.Size(79, 23);
            this.num_zaokr.TabIndex = 21;
            this.num_zaokr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_zaokr.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // num_marza
            // 
            this.num_marza.DecimalPlaces = 2;
            this.num_marza.Location = new System.Drawing.Point(176, 106);
            this.num_marza.Name = "num_marza";
            this.num_marza.Size = new System.Drawing.Size(79, 23);
            this.num_marza.TabIndex = 20;
            this.num_marza.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_marza.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // cmb_zaokr_typ
            // 
            this.cmb_zaokr_typ.AktywnyMember = "";
            this.cmb_zaokr_typ.CanWrite = false;
            this.cmb_zaokr_typ.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_zaokr_typ.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_zaokr_typ.FormattingEnabled = true;
            this.cmb_zaokr_typ.Location = new System.Drawing.Point(116, 158);
            this.cmb_zaokr_typ.Name = "cmb_zaokr_typ";
            this.cmb_zaokr_typ.Size = new System.Drawing.Size(139, 24);
            this.cmb_zaokr_typ.TabIndex = 19;
            this.cmb_zaokr_typ.WymaganyValue = null;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 161);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(102, 16);
            this.label5.TabIndex = 18;
            this.label5.Text = "Zaokrąglenie typ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 134);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(158, 16);
            this.label4.TabIndex = 17;
            this.label4.Text = "Zaokrąglenie (0,01 - 5,00)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 16);
            this.label2.TabIndex = 16;
            this.label2.Text = "Narzut";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 16);
            this.label1.TabIndex = 15;
            this.label1.Text = "Rodzaj";
            // 
            // cmb_rodzaj
            // 
            this.cmb_rodzaj.AktywnyMember = "";
            this.cmb_rodzaj.CanWrite = false;
            this.cmb_rodzaj.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_rodzaj.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_rodzaj.FormattingEnabled = true;
            this.cmb_rodzaj.Location = new System.Drawing.Point(116, 43);
            this.cmb_rodzaj.Name = "cmb_rodzaj";
            this.cmb_rodzaj.Size = new System.Drawing.Size(221, 24);
            this.cmb_rodzaj.TabIndex = 14;
            this.cmb_rodzaj.WymaganyValue = null;
            // 
            // chb_poz_czy_detal
            // 
            this.chb_poz_czy_detal.BackColor = System.Drawing.SystemColors.Control;
            this.chb_poz_czy_detal.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_poz_czy_detal.Location = new System.Drawing.Point(6, 206);
            this.chb_poz_czy_detal.Name = "chb_poz_czy_detal";
            this.chb_poz_czy_detal.Size = new System.Drawing.Size(185, 21);
            this.chb_poz_czy_detal.TabIndex = 12;
            this.chb_poz_czy_detal.Text = "Cennik detaliczny ?";
            this.chb_poz_czy_detal.UseVisualStyleBackColor = true;
            // 
            // chb_poz_czy_brutto
            // 
            this.chb_poz_czy_brutto.BackColor = System.Drawing.SystemColors.Control;
            this.chb_poz_czy_brutto.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_poz_czy_brutto.Location = new System.Drawing.Point(6, 185);
            this.chb_poz_czy_brutto.Name = "chb_poz_czy_brutto";
            this.chb_poz_czy_brutto.Size = new System.Drawing.Size(185, 20);
            this.chb_poz_czy_brutto.TabIndex = 11;
            this.chb_poz_czy_brutto.Text = "Zaokrąglanie ceny brutto ?";
            this.chb_poz_czy_brutto.UseVisualStyleBackColor = true;
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new System.Drawing.Point(116, 17);
            this.txt_nazwa.MaxLength = 80;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(221, 23);
            this.txt_nazwa.TabIndex = 1;
            this.txt_nazwa.Wymagany = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nazwa";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 232);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(351, 38);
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
            this.btn_ok.Location = new System.Drawing.Point(227, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frm_towar_cennik_poz_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors16.AppColor = System.Drawing.SystemColors.Control;
            visualColors16.GridFirstRow = System.Drawing.Color.Empty;
            visualColors16.GridSecondRow = System.Drawing.Color.Beige;
            visualColors16.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors16.AppColor;
            this.ClientSize = new System.Drawing.Size(351, 270);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors16, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_towar_cennik_poz_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Pozycja cennika";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_zaokr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_marza)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private SytaVo.Controls.GlassTextBox txt_nazwa;
        private System.Windows.Forms.Label label3;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private SytaVo.Controls.BiznesCheckBox chb_poz_czy_detal;
        private SytaVo.Controls.BiznesCheckBox chb_poz_czy_brutto;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ZenriBex.RalberiaCombo cmb_rodzaj;
        private Controls.NumericUpDownWithoutLimit num_zaokr;
        private Controls.NumericUpDownWithoutLimit num_marza;
        private ZenriBex.RalberiaCombo cmb_zaokr_typ;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private Controls.DataPickerHiden dtp_data_do;
        private Controls.DataPickerHiden dtp_data_od;
        private System.Windows.Forms.Label label8;
        private Controls.BiznesCheckBox chb_czy_aktywny;
    }
}
