/*
 * A collapsible group box for viewing and editing one employee address. Assigning PracownikAdr
 * fills the fields and subscribes to the object's PropertyChanged, so later changes to the object
 * show up in the controls; reading it copies the controls back into the same object. The edit
 * button unlocks the fields, and a second click or leaving the control saves through a
 * stored-procedure wrapper inside a transaction on App.SQLConnection. The delete button removes a
 * stored row and clears the object. The commune and country lists are loaded on demand by raising
 * GminaDataSourceNeaded and KrajDataSourceNeaded while their DataSource is still null. Collapsing
 * and expanding rely on comparing Height with _last_height.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL;
using SytaVo.SQL.Personel;

namespace SytaVo.Classes
{
    public partial class PracownikAdresItem : GroupBox
    {
        /// <summary>
        /// Bound address object, shared by the property, the save, the delete and the change
        /// handler. Null means the fields are shown blank.
        /// </summary>
        private SytaVo.SQL.Personel.PracownikAdr _pracownikAdr = null;
        /// <summary>
        /// Expanded height, remembered while the box is collapsed. DropedDown treats the box as
        /// expanded exactly when Height equals this value.
        /// </summary>
        private Int32 _last_height = 0;
        /// <summary>
        /// Starts false, matching the designer state: text boxes are editable and the combos are
        /// enabled. The ReadOnly setter only pushes values to the children when the value changes.
        /// </summary>
        private Boolean _readOnly = false;
        /// <summary>
        /// Sent to the save procedure cast to Int16, and its enum name forms the header button
        /// text.
        /// </summary>
        private SytaVo.SQL.Personel.PracownikAdr.AdresRodzaj _adresRodzaj;

        /// <summary>
        /// Raised by the DropedDown setter only after the height has actually changed, so a
        /// container holding several items can re-layout them.
        /// </summary>
        public event System.EventHandler DropDownChenged;

        #region Data Sources
        /// <summary>
        /// Źródło wyboru Kraju (załogi)
        /// </summary>
        [DefaultValue(null)]
        [Browsable(false)]
        public Object KrajDataSource
        {
            get { return cmb_kraj.DataSource; }
            set
            {
                // This is a reference comparison, so assigning the same table again leaves the
                // member names and the current selection untouched.
                if (cmb_kraj.DataSource != value)
                {
                    // Only a DataTable is accepted. Any other type throws before the combo is
                    // touched.
                    if (value != null && !(value is System.Data.DataTable))
                    {
                        throw new System.NotSupportedException("Właściwość KrajDataSource nie obsługuje typu " + value.GetType() + "\n Obsługiwany typ to " + typeof(System.Data.DataTable).FullName);
                    }

                    if (value != null)
                    {
                        // Columns are taken by position: 0 is the value, 1 the display text, 2
                        // AktywnyMember. The table therefore needs at least three columns here,
                        // unlike OnKrajDataSourceNeaded, which accepts two.
                        cmb_kraj.ValueMember = (value as System.Data.DataTable).Columns[0].ColumnName;
                        cmb_kraj.DisplayMember = (value as System.Data.DataTable).Columns[1].ColumnName;
                        cmb_kraj.AktywnyMember = (value as System.Data.DataTable).Columns[2].ColumnName;
                    }
                    // Assigning null empties the list but keeps the previously set member names.
                    cmb_kraj.DataSource = value;
                }
            }
        }
        /// <summary>
        /// Zdarzenie zgłaszane w momencie gdy lista wyboru [KrajDataSource] nie została ustawiona przed otwarciem i jej źródło jest wymagane.
        /// </summary>
        public event DataSourceDelegate KrajDataSourceNeaded;

        /// <summary>
        /// Źródło wyboru Gminy (załogi)
        /// </summary>
        [DefaultValue(null)]
        [Browsable(false)]
        public Object GminaDataSource
        {
            get { return cmb_gmina.DataSource; }
            set
            {
                if (cmb_gmina.DataSource != value)
                {
                    if (value != null && !(value is DataTable))
                    {
                        throw new System.NotSupportedException("Właściwość GminaDataSource nie obsługuje typu " + value.GetType() + "\n Obsługiwany typ to " + typeof(System.Data.DataTable).FullName);
                    }

                    if (value != null)
                    {
                        // Uses the same positional rule as the country source: column 0 is the id,
                        // 1 the name, 2 AktywnyMember, and at least three columns are required.
                        cmb_gmina.ValueMember = (value as DataTable).Columns[0].ColumnName;
                        cmb_gmina.DisplayMember = (value as DataTable).Columns[1].ColumnName;
                        cmb_gmina.AktywnyMember = (value as DataTable).Columns[2].ColumnName;
                    }
                    cmb_gmina.DataSource = value;
                }
            }
        }
        /// <summary>
        /// Zdarzenie zgłaszane w momencie gdy lista wyboru [GminaDataSource] nie została ustawiona przed otwarciem i jej źródło jest wymagane.
        /// </summary>
        public event DataSourceDelegate GminaDataSourceNeaded;
        #endregion

        #region Properties
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(null)]
        public SytaVo.SQL.Personel.PracownikAdr PracownikAdr
        {
            get
            {
                // Every read copies the current control contents into the bound object, so the
                // returned object carries unsaved edits even when nothing was written to the
                // database. With no object bound it returns null and the controls are not read.
                if (_pracownikAdr != null)
                {
                    _pracownikAdr.Kodpocz = txt_kodpoczt.Text;
                    _pracownikAdr.Poczta = txt_poczta.Text;
                    _pracownikAdr.Ulica = txt_ulica.Text;
                    _pracownikAdr.Miejsce = txt_miejsce.Text;
                    _pracownikAdr.Nrdom = txt_nrdom.Text;
                    _pracownikAdr.Nrlokal = txt_nrlokal.Text;
                    // An id is taken only when SelectedValue is a long, otherwise 0. For example,
                    // a name typed without picking a list item stores id 0 together with the typed
                    // name in Gmina.
                    _pracownikAdr.Gmina_id = (cmb_gmina.SelectedValue is long) ? (long)cmb_gmina.SelectedValue : 0;
                    _pracownikAdr.Gmina = cmb_gmina.Text;
                    _pracownikAdr.Powiat = txt_powiat.Text;
                    _pracownikAdr.Wojew = txt_wojewodztwo.Text;
                    _pracownikAdr.Kraj_id = (cmb_kraj.SelectedValue is long) ? (long)cmb_kraj.SelectedValue : 0;
                    _pracownikAdr.Kraj = cmb_kraj.Text;
                    _pracownikAdr.Telefon1 = txt_telefon1.Text;
                    _pracownikAdr.Telefon2 = txt_telefon2.Text;
                    _pracownikAdr.Email = txt_email.Text;
                }
                return _pracownikAdr;
            }
            set
            {
                _pracownikAdr = value;
                // The lists are requested before the ids are assigned, so that SelectedValue can
                // find a matching row in them.
                if (cmb_gmina.DataSource == null)
                {
                    this.OnGminaDataSourceNeaded(this, new DataSourceEventArgs());
                }
                if (cmb_kraj.DataSource == null)
                {
                    this.OnKrajDataSourceNeaded(this, new DataSourceEventArgs());
                }

                if (_pracownikAdr != null)
                {
                    txt_kodpoczt.Text = _pracownikAdr.Kodpocz;
                    txt_poczta.Text = _pracownikAdr.Poczta;
                    txt_ulica.Text = _pracownikAdr.Ulica;
                    txt_miejsce.Text = _pracownikAdr.Miejsce;
                    txt_nrdom.Text = _pracownikAdr.Nrdom;
                    txt_nrlokal.Text = _pracownikAdr.Nrlokal;

                    // The text is set after the value so that the stored name is shown even when
                    // its id is missing from the list. Selecting a commune can fire
                    // cmb_gmina_SelectedIndexChanged, which overwrites district and province and
                    // may pick the country; the lines after this one put the stored values back,
                    // so this order matters.
                    cmb_gmina.SelectedValue = _pracownikAdr.Gmina_id;
                    cmb_gmina.Text = _pracownikAdr.Gmina;

                    txt_powiat.Text = _pracownikAdr.Powiat;
                    txt_wojewodztwo.Text = _pracownikAdr.Wojew;

                    cmb_kraj.SelectedValue = _pracownikAdr.Kraj_id;
                    cmb_kraj.Text = _pracownikAdr.Kraj;

                    txt_telefon1.Text = _pracownikAdr.Telefon1;
                    txt_telefon2.Text = _pracownikAdr.Telefon2;
                    txt_email.Text = _pracownikAdr.Email;
                    // Removing the handler before adding it keeps one subscription when the same
                    // object is assigned again, for example when the box reloads itself after a
                    // cancel.
                    _pracownikAdr.PropertyChanged -= this._pracownikAdr_PropertyChanged;
                    _pracownikAdr.PropertyChanged += this._pracownikAdr_PropertyChanged;
                }
                else
                {
                    txt_kodpoczt.Text = "";
                    txt_poczta.Text = "";
                    txt_ulica.Text = "";
                    txt_miejsce.Text = "";
                    txt_nrdom.Text = "";
                    txt_nrlokal.Text = "";

                    // With no object, the combos are deselected and their text is cleared, just
                    // like the text boxes.
                    cmb_gmina.SelectedValue = 0;
                    cmb_gmina.Text = "";

                    txt_powiat.Text = "";
                    txt_wojewodztwo.Text = "";

                    cmb_kraj.SelectedValue = 0;
                    cmb_kraj.Text = "";

                    txt_telefon1.Text = "";
                    txt_telefon2.Text = "";
                    txt_email.Text = "";
                }
            }
        }

        /// <summary>
        /// Copies model changes back into the controls. Only name properties are mapped, so changes
        /// to Gmina_id, Kraj_id or Prcadres_id do not move the combo selections.
        /// </summary>
        private void _pracownikAdr_PropertyChanged(Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Events from any object other than the one currently bound are ignored, even if that
            // object is still subscribed.
            if (sender == _pracownikAdr)
            {
                SytaVo.SQL.Personel.PracownikAdr _sender = sender as SytaVo.SQL.Personel.PracownikAdr;
                switch (e.PropertyName)
                {
                    // Writes made by the getter or by zapisz raise this handler as well; they put
                    // the same text back into the control they were read from.
                    case "Kodpocz": this.txt_kodpoczt.Text = _sender.Kodpocz; break;
                    case "Poczta": this.txt_poczta.Text = _sender.Poczta; break;
                    case "Ulica": this.txt_ulica.Text = _sender.Ulica; break;
                    case "Miejsce": this.txt_miejsce.Text = _sender.Miejsce; break;
                    case "Nrdom": this.txt_nrdom.Text = _sender.Nrdom; break;
                    case "Nrlokal": this.txt_nrlokal.Text = _sender.Nrlokal; break;
                    case "Gmina": this.cmb_gmina.Text = _sender.Gmina; break;
                    case "Powiat": this.txt_powiat.Text = _sender.Powiat; break;
                    case "Wojew": this.txt_wojewodztwo.Text = _sender.Wojew; break;
                    case "Kraj": this.cmb_kraj.Text = _sender.Kraj; break;
                    case "Telefon1": this.txt_telefon1.Text = _sender.Telefon1; break;
                    case "Telefon2": this.txt_telefon2.Text = _sender.Telefon2; break;
                    case "Email": this.txt_email.Text = _sender.Email; break;
                }
            }
        }

        [DefaultValue(false)]
        [Description("TextBoxReadOnlyDescr")]
        [Category("CatBehavior")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Boolean ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                // The combos have no read-only mode, so they are disabled instead. The delete
                // button is locked too, while the edit button stays enabled so it can unlock the
                // box again.
                if (_readOnly != value)
                {
                    _readOnly = value;
                    this.txt_kodpoczt.ReadOnly = _readOnly;
                    this.txt_poczta.ReadOnly = _readOnly;
                    this.txt_ulica.ReadOnly = _readOnly;
                    this.txt_miejsce.ReadOnly = _readOnly;
                    this.txt_nrdom.ReadOnly = _readOnly;
                    this.txt_nrlokal.ReadOnly = _readOnly;
                    this.cmb_gmina.Enabled = !_readOnly;
                    this.txt_powiat.ReadOnly = _readOnly;
                    this.txt_wojewodztwo.ReadOnly = _readOnly;
                    this.cmb_kraj.Enabled = !_readOnly;
                    this.txt_telefon1.ReadOnly = _readOnly;
                    this.txt_telefon2.ReadOnly = _readOnly;
                    this.txt_email.ReadOnly = _readOnly;
                    this.btn_dell.Enabled = !_readOnly;
                }
            }
        }

        [DefaultValue((Int32)0)]
        [Description("TextBoxReadOnlyDescr")]
        [Category("CatBehavior")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public SytaVo.SQL.Personel.PracownikAdr.AdresRodzaj AdresRodzaj
        {
            get
            {
                return _adresRodzaj;
            }
            set
            {
                // Only a real change refreshes the header text.
                if (_adresRodzaj != value)
                {
                    _adresRodzaj = value;
                    this.set_btn_open_close_text();
                }
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// btn_open_close must exist before its text is set, so InitializeComponent runs first.
        /// _last_height is captured afterwards, giving the designer height of 170, so a new item
        /// counts as expanded.
        /// </summary>
        public PracownikAdresItem()
        {
            InitializeComponent();
            set_btn_open_close_text();
            _last_height = this.Height;
        }
        /// <summary>
        /// Runs the default constructor first, then binds the given address through the property
        /// setter.
        /// </summary>
        public PracownikAdresItem(SytaVo.SQL.Personel.PracownikAdr adres)
                : this()
        {
            this.PracownikAdr = adres;
        }
        #endregion

        /// <summary>
        /// Leaving while editable saves and then locks the fields. If the save fails, reassigning
        /// the unchanged object reloads its last saved values and discards the edits.
        /// </summary>
        protected override void OnLeave(System.EventArgs e)
        {
            base.OnLeave(e);
            if (!this.ReadOnly)
            {
                Boolean _return = zapisz();
                this.ReadOnly = true;
                if (!_return)
                {
                    this.PracownikAdr = _pracownikAdr;
                }
            }
        }
    
        private void btn_open_close_Click(Object sender, EventArgs e)
        {
            // Expands when collapsed. Collapsing locks the box and reloads from the object, which
            // discards unsaved edits without saving them, unlike OnLeave.
            if (_last_height == 0 || !this.DropedDown)
            {
                this.DropedDown = true;
            }
            else
            {
                this.DropedDown = false;
                this.ReadOnly = true;

                this.PracownikAdr = _pracownikAdr;
            }
        }

        public Boolean DropedDown
        {
            get
            {
                // For example, with _last_height at 170 and Height at 170 this is true. After a
                // collapse stores 170 and sets Height to 30, it is false.
                return this._last_height == this.Height;
            }
            set
            {
                // When the box is already in the requested state, nothing happens and
                // DropDownChenged is not raised.
                if (value != (_last_height == this.Height))
                {
                    if (value)
                    {
                        // Restores the remembered height and clears the text selection in the
                        // commune combo.
                        this.Height = _last_height;
                        this.cmb_gmina.SelectionLength = 0;
                    }
                    else
                    {
                        // The current height is stored first, so a height set by the container is
                        // restored later. Height 30 leaves only the header row, whose buttons sit
                        // at y=6 with height 24.
                        _last_height = this.Height;
                        this.Height = 30;
                    }
                    set_btn_open_close_text();
                    if (this.DropDownChenged != null)
                    {
                        DropDownChenged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Both branches set the same text, "Adres " followed by the enum name; only the arrow icon
        /// depends on the expanded state.
        /// </summary>
        private void set_btn_open_close_text()
        {
            if (this.DropedDown)
            {
                btn_open_close.Image = SytaVo.Items.Properties.Resources.eB_up1;

                btn_open_close.Text = "Adres " + _adresRodzaj.ToString();
            }
            else
            {
                btn_open_close.Image = SytaVo.Items.Properties.Resources.eB_down1;

                btn_open_close.Text = "Adres " + _adresRodzaj.ToString();
            }
        }

        /// <summary>
        /// The first click unlocks the fields. A second click saves, and ReadOnly takes the save
        /// result, so a failed save leaves the fields editable for correction.
        /// </summary>
        private void btn_edit_Click(object sender, EventArgs e)
        {
            if (this.ReadOnly)
                this.ReadOnly = false;
            else
                this.ReadOnly = zapisz();
        }

        private Boolean zapisz()
        {
            // Counts only TextBox and ComboBox children of the table, including derived types. The
            // labels are skipped.
            Boolean _isEmpty = true;
            foreach (Control c in this.tableLayoutPanel1.Controls)
            {
                if (c is TextBox || c is ComboBox)
                {
                    if (!String.IsNullOrEmpty(c.Text)) _isEmpty = false;
                }
            }
            // When every counted field is empty, nothing is sent to the database: the controls are
            // reloaded from the object and the call reports success. Emptying the fields therefore
            // never deletes a row; only the delete button does.
            if (_isEmpty)
            {
                this.PracownikAdr = _pracownikAdr;
                return true;
            }

            // The ids stay 0 when the combos hold no long value, which matches the rule used by
            // the property getter.
            long _gmina_id = 0;
            long _kraj_id = 0;

            // Saving requires an address object to have been assigned; with a null object the
            // save ends in the generic error message.
            long _adres_id = (_pracownikAdr != null) ? _pracownikAdr.Prcadres_id : 0;
            // The procedure is expected to overwrite this by ref. If it stays at -255, the result
            // is treated as an error because -255 ≤ -100.
            Int16 message_id = -255;
            String message = "";

            if (cmb_gmina.SelectedValue is long) _gmina_id = (long)cmb_gmina.SelectedValue;
            if (cmb_kraj.SelectedValue is long) _kraj_id = (long)cmb_kraj.SelectedValue;
            //
            System.Data.SqlClient.SqlTransaction tran = null;

            try
            {
                // The transaction uses the application's shared connection, which BeginTransaction
                // requires to be open.
                tran = App.SQLConnection.BeginTransaction();

                // _adres_id is passed by ref: 0 for an address not yet stored, and after the call
                // it holds the id the procedure returns, which is copied into the object after
                // commit.
                SytaVo.SQL.Personel.PracownikAdr.pPracownikAdr(App.SQLConnection,
                                                                                 tran,
                                                                                 ref _adres_id,
                                                                                 _pracownikAdr.Pracownik_id,
                                                                                 (Int16)_adresRodzaj,
                                                                                 txt_kodpoczt.Text,
                                                                                 txt_poczta.Text,
                                                                                 txt_ulica.Text,
                                                                                 txt_miejsce.Text,
                                                                                 txt_nrdom.Text,
                                                                                 txt_nrlokal.Text,
                                                                                 _gmina_id,
                                                                                 txt_powiat.Text,
                                                                                 txt_wojewodztwo.Text,
                                                                                 _kraj_id,
                                                                                 txt_telefon1.Text,
                                                                                 txt_telefon2.Text,
                                                                                 txt_email.Text,
                                                                                 ref message_id,
                                                                                 ref message);
                // Codes of -100 or lower roll back and show an error. For example, -100 fails,
                // while -99 commits and shows an information box if a message came back.
                if (message_id <= -100)
                {
                    tran.Rollback();
                    if (String.IsNullOrEmpty(message))
                        message = "Wystąpił nieznany bład podczas zapisu danych !";
                    MessageBox.Show(this, message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    // A message with a non-error code is only shown as information; the save still
                    // commits.
                    if (!String.IsNullOrEmpty(message))
                        MessageBox.Show(this, message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // The bound object is updated only after a successful commit, so every failure
                // path leaves it at its last saved state. These writes raise PropertyChanged,
                // which puts the same values back into the controls.
                tran.Commit();
                _pracownikAdr.Prcadres_id = _adres_id;
                _pracownikAdr.Kodpocz = txt_kodpoczt.Text;
                _pracownikAdr.Poczta = txt_poczta.Text;
                _pracownikAdr.Ulica = txt_ulica.Text;
                _pracownikAdr.Miejsce = txt_miejsce.Text;
                _pracownikAdr.Nrdom = txt_nrdom.Text;
                _pracownikAdr.Nrlokal = txt_nrlokal.Text;
                _pracownikAdr.Gmina_id = (cmb_gmina.SelectedValue is long) ? (long)cmb_gmina.SelectedValue : 0;
                _pracownikAdr.Gmina = cmb_gmina.Text;
                _pracownikAdr.Powiat = txt_powiat.Text;
                _pracownikAdr.Wojew = txt_wojewodztwo.Text;
                _pracownikAdr.Kraj_id = (cmb_kraj.SelectedValue is long) ? (long)cmb_kraj.SelectedValue : 0;
                _pracownikAdr.Kraj = cmb_kraj.Text;
                _pracownikAdr.Telefon1 = txt_telefon1.Text;
                _pracownikAdr.Telefon2 = txt_telefon2.Text;
                _pracownikAdr.Email = txt_email.Text;
            }
            catch (Exception ex)
            {
                // tran is still null if BeginTransaction threw, and a rollback can itself fail.
                // Swallowing that error keeps the original exception message for the user.
                try
                {
                    tran.Rollback();
                }
                catch { }
                   

                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n["+ex.Message+"]", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Deleting only works after the edit button has unlocked the fields.
        /// </summary>
        private void btn_dell_Click(object sender, EventArgs e)
        {
            if (ReadOnly) return;

            // Only a stored address, with id > 0, is deleted in the database, and only after a
            // Yes. An unsaved address is cleared locally without asking. Answering No returns
            // before anything is cleared.
            if (_pracownikAdr.Prcadres_id > 0)
            {
                if (MessageBox.Show(this, "Czy chcesz usunąć adres ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes) return;

                Int16 message_id = -255;
                String message = "";
                //
                System.Data.SqlClient.SqlTransaction tran = null;

                try
                {
                    tran = App.SQLConnection.BeginTransaction();

                    // Sends the row id and PS_Usr.Nazwa; the ref parameters follow the same code
                    // convention as the save.
                    SytaVo.SQL.Personel.PracownikAdr.pPracownikAdr_del(App.SQLConnection,
                                                                                             tran,
                                                                                             _pracownikAdr.Prcadres_id,
                                                                                             PS_Usr.Nazwa,
                                                                                             ref message_id,
                                                                                             ref message);
                    if (message_id <= -100)
                    {
                        tran.Rollback();
                        if (String.IsNullOrEmpty(message))
                            message = "Wystąpił nieznany bład podczas zapisu danych !";
                        MessageBox.Show(this, message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The information message is shown after commit, so a successful delete is
                    // already final at that point.
                    tran.Commit();
                    if (!String.IsNullOrEmpty(message))
                        MessageBox.Show(this, message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    try
                    {
                        tran.Rollback();
                    }
                    catch { }


                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + ex.Message + "]", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Clearing the object raises PropertyChanged, which empties the matching controls.
            // Zeroing the id makes the next save go out with id 0, which the save procedure
            // returns a new id for.
            _pracownikAdr.Prcadres_id = 0;
            _pracownikAdr.Kodpocz = "";
            _pracownikAdr.Poczta = "";
            _pracownikAdr.Ulica = "";
            _pracownikAdr.Miejsce = "";
            _pracownikAdr.Nrdom = "";
            _pracownikAdr.Nrlokal = "";
            _pracownikAdr.Gmina_id = 0;
            _pracownikAdr.Gmina = "";
            _pracownikAdr.Powiat = "";
            _pracownikAdr.Wojew = "";
            _pracownikAdr.Kraj_id = 0;
            _pracownikAdr.Kraj = "";
            _pracownikAdr.Telefon1 = "";
            _pracownikAdr.Telefon2 = "";
            _pracownikAdr.Email = "";

            ReadOnly = true;
        }

        /// <summary>
        /// Zdarzenie zaznaczania value (Gminy lub Miejscowości znajdującej się w adresie załogi)
        /// Działanie uzupełnienia od razu pól województwo oraz powiat
        /// zaznaczenie Polski domyślnie bo to kraj
        /// </summary>
        private void cmb_gmina_SelectedIndexChanged(object sender, EventArgs e)
        {
            // powiat i województwo
            DataRowView _datarow = cmb_gmina.SelectedItem as DataRowView;

            // SelectedItem is a DataRowView only when the list is bound to a table view and a row
            // is selected; otherwise nothing is filled in.
            if (_datarow != null)
            {
                // District and province are copied only when the commune table has those columns.
                if (_datarow.Row.Table.Columns.Contains("powiat"))
                    txt_powiat.Text = _datarow["powiat"].ToString();

                if (_datarow.Row.Table.Columns.Contains("wojewodztwo"))
                    txt_wojewodztwo.Text = _datarow["wojewodztwo"].ToString();

                // zaznaczenie polski jako domyslny kraj
                if (!_datarow[cmb_gmina.ValueMember].Equals(0) && cmb_kraj.Items.Count > 0)
                {
                    // Picks every country row whose symbol is "PL", replacing any country chosen
                    // before. If several rows match, the last one stays selected.
                    foreach (DataRowView _dr in cmb_kraj.Items)
                    {
                        if (_dr.Row.Table.Columns.Contains("symbol") && _dr["symbol"].ToString() == "PL")
                            cmb_kraj.SelectedItem = _dr;
                    }
                }
            }
        }

        /// <summary>
        /// Zdarzenie wciskania klawisza enter w polu Kod pocztowy
        /// pobieranie poczty z bazy danych
        /// </summary>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            // pobieranie poczty z bazy danych
            if (sender == txt_kodpoczt && !String.IsNullOrEmpty(txt_kodpoczt.Text))
            {
                // Enter or Tab in the postal code field looks up the post office and replaces the
                // office text. Lookup errors are swallowed so the user can keep typing.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    try
                    {
                        // poczta
                        txt_poczta.Text = SytaVo.SQL.Funkcje.f_adr_poczta(App.SQLConnection, null, txt_kodpoczt.Text);
                    }
                    catch { }
                }
            }
            // pobieranie wojew. powiaty gminy z bazy danych
            if (sender == txt_poczta || sender == txt_ulica || sender == txt_miejsce)
            {
                // The commune lookup needs a postal code and a locality; the street is optional.
                // It runs from the office, street and locality fields.
                if (!String.IsNullOrEmpty(txt_kodpoczt.Text) && !String.IsNullOrEmpty(txt_miejsce.Text))
                {
                    if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                    {
                        try
                        {
                            // gmina
                            DataTable _dt = SytaVo.SQL.Funkcje.f_adr_gmina(App.SQLConnection, null, txt_kodpoczt.Text, txt_ulica.Text, txt_miejsce.Text);
                            // Only the first result row is used, and an empty result leaves the
                            // commune unchanged. The list is loaded first so that SelectedValue
                            // can match; selecting can fill district, province and country through
                            // SelectedIndexChanged, and the looked-up name is then written as the
                            // text.
                            if (_dt.Rows.Count > 0)
                            {
                                if (cmb_gmina.DataSource == null)
                                {
                                    this.OnGminaDataSourceNeaded(this, new DataSourceEventArgs());
                                }

                                cmb_gmina.SelectedValue = _dt.Rows[0]["gmina_id"];
                                cmb_gmina.Text = _dt.Rows[0]["gmina"].ToString();
                            }
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Możliwość wybrania Kraju (gdy ten nie jest ustawiony)
        /// </summary>
        private void cmb_kraj_DropDown(object sender, EventArgs e)
        {
            // The country list is loaded the first time it is opened, if nothing loaded it
            // earlier.
            if (this.cmb_kraj.DataSource == null)
            {
                this.OnKrajDataSourceNeaded(this, new DataSourceEventArgs());
            }
        }


        /// <summary>
        /// Zdarzenie zamykania dropdowna
        /// </summary>
        private void cmb_kraj_DropDownClosed(object sender, EventArgs e)
        {
            if (this.cmb_kraj.SelectedValue == null || (long)this.cmb_kraj.SelectedValue == 0)
            {
                if (this.cmb_kraj.Items.Count > 0)
                {
                }
            }
        }

        /// <summary>
        /// Będzie wymagany DataSource za pomocą którego wczytamy dane na rozwijającą się listę
        /// </summary>
        private void cmb_gmina_DropDown(object sender, EventArgs e)
        {
            // The commune list is loaded on first opening in the same way.
            if (this.cmb_gmina.DataSource == null)
            {
                this.OnGminaDataSourceNeaded(this, new DataSourceEventArgs());
            }
        }

        /// <summary>
        /// Zdarzenie DataSourceNeaded dla kraju zgłaszane w momencie gdy lista wyboru [KrajDataSource] nie została ustawiona przed otwarciem i jej źródło jest wymagane.
        /// </summary>
        private void OnKrajDataSourceNeaded(Object sender, DataSourceEventArgs e)
        {
            // With no subscriber nothing happens and the combo stays unbound, so its list stays
            // empty.
            if ((object)KrajDataSourceNeaded != null)
            {
                // The handler receives the current source, which is null on every lazy path here,
                // and replaces it with the table to use.
                e.DataSource = this.cmb_kraj.DataSource;

                KrajDataSourceNeaded.Invoke(sender, e);

                if (e.DataSource is System.Data.DataTable)
                {
                    System.Data.DataTable dt = (System.Data.DataTable)e.DataSource;
                    // A table with fewer than two columns leaves the member names as they are. Two
                    // columns set only the value and display members; a third column also sets
                    // AktywnyMember.
                    if (dt.Columns.Count > 1)
                    {
                        this.cmb_kraj.ValueMember = dt.Columns[0].ColumnName;
                        this.cmb_kraj.DisplayMember = dt.Columns[1].ColumnName;
                        if (dt.Columns.Count > 2)
                        {
                            this.cmb_kraj.AktywnyMember = dt.Columns[2].ColumnName;
                        }
                    }
                }

                // The result is assigned even when it is null or not a DataTable.
                this.cmb_kraj.DataSource = e.DataSource;
            }
        }
        /// <summary>
        /// Zdarzenie DataSourceNeaded dla gminy zgłaszane w momencie gdy lista wyboru [GminaDataSOurce] nie została ustawiona przed otwarciem i jej źródło jest wymagane.
        /// </summary>
        private void OnGminaDataSourceNeaded(Object sender, DataSourceEventArgs e)
        {
            if ((object)GminaDataSourceNeaded != null)
            {
                e.DataSource = this.cmb_gmina.DataSource;

                // The commune handler is called with this control as sender, which is also the
                // sender every caller passes.
                GminaDataSourceNeaded(this, e);

                if (e.DataSource is System.Data.DataTable)
                {
                    System.Data.DataTable dt = (System.Data.DataTable)e.DataSource;
                    if (dt.Columns.Count > 1)
                    {
                        this.cmb_gmina.ValueMember = dt.Columns[0].ColumnName;
                        this.cmb_gmina.DisplayMember = dt.Columns[1].ColumnName;
                        if (dt.Columns.Count > 2)
                        {
                            this.cmb_gmina.AktywnyMember = dt.Columns[2].ColumnName;
                        }
                    }
                }

                this.cmb_gmina.DataSource = e.DataSource;
            }
        }

        /// <summary>
        /// Uwidacznia pełny opis Gminy dodając dodatkowe kolumny w liście wyboru
        /// </summary>
        private void cmb_gmina_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Each commune row is drawn as four 100-pixel cells. With Bounds.X = 0, the name fills
            // 0–100, the province 100–200, the district 200–300 and the type 300–400, which fits
            // the 400-pixel DropDownWidth set in the designer. An index below 0 returns before
            // anything is drawn.
            String woj = "";
            String pow = "";
            String typ = "";

            // Rysuj zawartość kolumny
            if (e.Index < 0) return;
            DataRowView dtview = cmb_gmina.Items[e.Index] as DataRowView;
            if (dtview != null && dtview.Row != null)
            {
                if (dtview.Row.Table.Columns.Contains("wojewodztwo")) woj = dtview.Row["wojewodztwo"].ToString();
                if (dtview.Row.Table.Columns.Contains("powiat")) pow = dtview.Row["powiat"].ToString();
                if (dtview.Row.Table.Columns.Contains("typ")) typ = dtview.Row["typ"].ToString();
            }
            // The first cell takes the row's top-left corner; each later cell moves right by the
            // previous width.
            RectangleF rect = e.Bounds;
            rect.Width = 100;
            e.DrawBackground();
            Font fnt = cmb_gmina.Font;
            // textFormatFlags
            TextFormatFlags _textFormatFlags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;

            TextRenderer.DrawText(e.Graphics, cmb_gmina.GetItemText(cmb_gmina.Items[e.Index]),
                fnt, Rectangle.Ceiling(rect), cmb_gmina.ForeColor, _textFormatFlags);

            // Wojewodztwo
            rect.Location = new PointF(rect.Left + rect.Width, rect.Top);
            rect.Width = 100;
            // The three detail cells use a 7-point font of the same family.
            fnt = new Font(fnt.FontFamily, 7, FontStyle.Regular);
            Color clwojpow = Color.FromArgb(255, 255, 200);
            // The pale fill is drawn only on rows that aren't selected, so the highlight from
            // DrawBackground stays visible on the selected row.
            if ((e.State & DrawItemState.Selected) == 0)
            {
                using (Brush b = new System.Drawing.SolidBrush(clwojpow))
                {
                    e.Graphics.FillRectangle(b, rect);
                }
            }
            TextRenderer.DrawText(e.Graphics, woj,
                fnt, Rectangle.Ceiling(rect), cmb_gmina.ForeColor, _textFormatFlags);

            // powiat
            rect.Location = new PointF(rect.Left + rect.Width, rect.Top);
            if ((e.State & DrawItemState.Selected) == 0)
            {
                using (Brush b = new System.Drawing.SolidBrush(clwojpow))
                {
                    e.Graphics.FillRectangle(b, rect);
                }
            }
            TextRenderer.DrawText(e.Graphics, pow,
                fnt, Rectangle.Ceiling(rect), cmb_gmina.ForeColor, _textFormatFlags);

            // typ
            rect.Location = new PointF(rect.Left + rect.Width, rect.Top);
            if ((e.State & DrawItemState.Selected) == 0)
            {
                using (Brush b = new System.Drawing.SolidBrush(clwojpow))
                {
                    e.Graphics.FillRectangle(b, rect);
                }
            }
            TextRenderer.DrawText(e.Graphics, typ,
                fnt, Rectangle.Ceiling(rect), cmb_gmina.ForeColor, _textFormatFlags);

            // The focus rectangle is drawn after all four cells so that the fills do not cover it.
            e.DrawFocusRectangle();
        }

        private void cmb_gmina_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Every row in the list gets a fixed height of 20 pixels, whatever its content.
            e.ItemHeight = 20;
        }

        /// <summary>
        /// Przepisuje symbol kraju do nazwy kraju
        /// </summary>
        private void cmb_kraj_Format(object sender, ListControlConvertEventArgs e)
        {            
            // Only while the list is open, and only when the bound table has a symbol column,
            // items are shown as the symbol, a space and the name. The closed box shows the name
            // alone.
            if (cmb_kraj.DroppedDown && cmb_kraj.DataSource is DataTable && ((DataTable)cmb_kraj.DataSource).Columns.Contains("symbol") && e.ListItem is DataRowView)
            {                
                e.Value = ((DataRowView)e.ListItem)["symbol"].ToString() + " " + e.Value;
            }
        }
    }
}
