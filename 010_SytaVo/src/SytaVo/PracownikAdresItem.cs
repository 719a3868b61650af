/*
 * Edits one address record of type SQL.Personel.PracownikAdr inside a collapsible group box,
 * copying values between the record and the designer's text boxes and two lookup combos. The
 * country and gmina lists load only when first needed, by raising KrajDataSourceNeaded or
 * GminaDataSourceNeaded so the owner supplies a DataTable. The edit button works in two steps:
 * when the fields are locked it unlocks them, and when they are unlocked it checks them and saves
 * through a stored-procedure call in a transaction on App.SQLConnection. Collapsing the box locks
 * the fields and restores them from the bound record. The fields _pracownikAdr, _last_height and
 * _readOnly hold the state that these paths share.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo
{
    public partial class PracownikAdresItem : GroupBox
    {
        /// <summary>
        /// The bound record. Null means the fields were cleared. The getter creates a record on
        /// demand, and a successful save writes its values back into this record.
        /// </summary>
        SQL.Personel.PracownikAdr _pracownikAdr = null;
        /// <summary>
        /// Height of the expanded box. DropedDown is true only while the current Height equals this
        /// value, so any other change to Height also reads as collapsed.
        /// </summary>
        int _last_height = 0;
        /// <summary>
        /// Starts false, which matches the designer, where every field is editable.
        /// </summary>
        bool _readOnly = false;
        /// <summary>
        /// Shown in the header button's caption and passed to the save call as a short.
        /// </summary>
        SQL.Personel.PracownikAdr.AdresRodzaj _adresRodzaj = SQL.Personel.PracownikAdr.AdresRodzaj.Korespondencyjny;

        #region DataSource
        /// <summary>
        /// Accepts only a DataTable or null. Columns 0, 1 and 2 become the value, display and
        /// active members, so a table needs at least three columns.
        /// </summary>
        public object KrajDataSource
        {
            get
            {
                return this.cmb_kraj.DataSource;
            }
            set
            {
                // Compares by reference, so assigning the same table again does nothing.
                if (this.cmb_kraj.DataSource != value)
                {
                    if (value != null && !(value is System.Data.DataTable))
                        throw new NotSupportedException("Właściwość KrajDataSource nie obsługuje typu " +
                            value.GetType() + "\n Obsługiwany typ to " + typeof(System.Data.DataTable).FullName);

                    this.cmb_kraj.DataSource = value;
                    // Null unbinds the list but keeps the old member names.
                    if (value != null)
                    {
                        this.cmb_kraj.ValueMember = (value as System.Data.DataTable).Columns[0].ColumnName;
                        this.cmb_kraj.DisplayMember = (value as System.Data.DataTable).Columns[1].ColumnName;
                        this.cmb_kraj.AktywnyMember = (value as System.Data.DataTable).Columns[2].ColumnName;
                    }
                }
            }
        }
        /// <summary>
        /// Same rules as KrajDataSource, except that the member names are set before the table is
        /// bound.
        /// </summary>
        public object GminaDataSource
        {
            get
            {
                return this.cmb_gmina.DataSource;
            }
            set
            {
                if (this.cmb_gmina.DataSource != value)
                {
                    if (value != null && !(value is System.Data.DataTable))
                        throw new NotSupportedException("Właściwość GminaDataSource nie obsługuje typu " +
                            value.GetType() + "\n Obsługiwany typ to " + typeof(System.Data.DataTable).FullName);
                    if (value != null)
                    {
                        this.cmb_gmina.ValueMember = (value as System.Data.DataTable).Columns[0].ColumnName;
                        this.cmb_gmina.DisplayMember = (value as System.Data.DataTable).Columns[1].ColumnName;
                        this.cmb_gmina.AktywnyMember = (value as System.Data.DataTable).Columns[2].ColumnName;
                    }
                    this.cmb_gmina.DataSource = value;
                }
            }
        }
        #endregion
        #region GminaDataSourceNeaded

        /// <summary>
        /// Raised when a combo needs its list and has none. A handler gives the list by setting the
        /// DataSource of the event args.
        /// </summary>
        public event DataSourceDelegate KrajDataSourceNeaded;
        public event DataSourceDelegate GminaDataSourceNeaded;

        #endregion

        /// <summary>
        /// Every read copies the current contents of the controls into the record, unsaved edits
        /// included, so reading this property changes the bound object.
        /// </summary>
        [DefaultValue(null)]
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public SQL.Personel.PracownikAdr PracownikAdr
        {
            get
            {
                if (_pracownikAdr == null)
                    _pracownikAdr = new SQL.Personel.PracownikAdr();

                _pracownikAdr.Kodpocz = txt_kodpoczt.Text;
                _pracownikAdr.Poczta = txt_poczta.Text;
                _pracownikAdr.Ulica = txt_ulica.Text;
                _pracownikAdr.Miejsce = txt_miejsce.Text;
                _pracownikAdr.Nrdom = txt_nrdom.Text;
                _pracownikAdr.Nrlokal = txt_nrlokal.Text;
                // An id is taken only when SelectedValue is a boxed long. Typed text that matches
                // no list item, or a key column of another type, gives 0.
                _pracownikAdr.Gmina_id = this.cmb_gmina.SelectedValue is long ? (long)this.cmb_gmina.SelectedValue : 0;
                _pracownikAdr.Gmina = this.cmb_gmina.Text;
                _pracownikAdr.Powiat = txt_powiat.Text;
                _pracownikAdr.Wojew = txt_wojewodztwo.Text;
                _pracownikAdr.Kraj_id = this.cmb_kraj.SelectedValue is long ? (long)this.cmb_kraj.SelectedValue : 0;
                _pracownikAdr.Kraj = this.cmb_kraj.Text;
                _pracownikAdr.Telefon1 = txt_telefon1.Text;
                _pracownikAdr.Telefon2 = txt_telefon2.Text;
                _pracownikAdr.Email = txt_email.Text;

                return _pracownikAdr;
            }
            set
            {
                // Compares by reference, so assigning the record that is already bound does not
                // refresh the controls.
                if (_pracownikAdr != value)
                {
                    _pracownikAdr = value;
                    if (_pracownikAdr != null)
                    {
                        txt_kodpoczt.Text = _pracownikAdr.Kodpocz;
                        txt_poczta.Text = _pracownikAdr.Poczta;
                        txt_ulica.Text = _pracownikAdr.Ulica;
                        txt_miejsce.Text = _pracownikAdr.Miejsce;
                        txt_nrdom.Text = _pracownikAdr.Nrdom;
                        txt_nrlokal.Text = _pracownikAdr.Nrlokal;
                        // Selects the item by id first, then overwrites Text so the stored name
                        // shows even when the list is not loaded.
                        this.cmb_gmina.SelectedValue = _pracownikAdr.Gmina_id;
                        this.cmb_gmina.Text = _pracownikAdr.Gmina;
                        txt_powiat.Text = _pracownikAdr.Powiat;
                        txt_wojewodztwo.Text = _pracownikAdr.Wojew;
                        this.cmb_kraj.SelectedValue = _pracownikAdr.Kraj_id;
                        this.cmb_kraj.Text = _pracownikAdr.Kraj;
                        txt_telefon1.Text = _pracownikAdr.Telefon1;
                        txt_telefon2.Text = _pracownikAdr.Telefon2;
                        txt_email.Text = _pracownikAdr.Email;

                        // Removing the handler before adding it keeps one subscription when a
                        // record that was bound earlier is bound again.
                        _pracownikAdr.PropertyChanged -= new PropertyChangedEventHandler(_pracownikAdr_PropertyChanged);
                        _pracownikAdr.PropertyChanged += new PropertyChangedEventHandler(_pracownikAdr_PropertyChanged);
                    }
                    else
                    {
                        // A null record blanks every field and resets both combo selections.
                        txt_kodpoczt.Text = "";
                        txt_poczta.Text = "";
                        txt_ulica.Text = "";
                        txt_miejsce.Text = "";
                        txt_nrdom.Text = "";
                        txt_nrlokal.Text = "";
                        this.cmb_gmina.SelectedValue = 0;
                        this.cmb_gmina.Text = "";
                        txt_powiat.Text = "";
                        txt_wojewodztwo.Text = "";
                        this.cmb_kraj.SelectedValue = 0;
                        this.cmb_kraj.Text = "";
                        txt_telefon1.Text = "";
                        txt_telefon2.Text = "";
                        txt_email.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the controls in step with changes made to the bound record elsewhere. Only the
        /// text properties are mirrored: a change to Gmina_id or Kraj_id falls through to the
        /// default case.
        /// </summary>
        void _pracownikAdr_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Records bound earlier keep this handler, so events they raise are ignored here.
            if (sender == _pracownikAdr)
            {
                SQL.Personel.PracownikAdr p = sender as SQL.Personel.PracownikAdr;

                switch (e.PropertyName)
                {
                    case "Kodpocz": txt_kodpoczt.Text = p.Kodpocz; break;
                    case "Poczta": txt_poczta.Text = p.Poczta; break;
                    case "Ulica": txt_ulica.Text = p.Ulica; break;
                    case "Miejsce": txt_miejsce.Text = p.Miejsce; break;
                    case "Nrdom": txt_nrdom.Text = p.Nrdom; break;
                    case "Nrlokal": txt_nrlokal.Text = p.Nrlokal; break;
                    case "Gmina": this.cmb_gmina.Text = p.Gmina; break;
                    case "Powiat": txt_powiat.Text = p.Powiat; break;
                    case "Wojew": txt_wojewodztwo.Text = p.Wojew; break;
                    case "Kraj": this.cmb_kraj.Text = p.Kraj; break;
                    case "Telefon1": txt_telefon1.Text = p.Telefon1; break;
                    case "Telefon2": txt_telefon2.Text = p.Telefon2; break;
                    case "Email": txt_email.Text = p.Email; break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Combos have no read-only mode, so they are disabled instead, while the text boxes become
        /// read-only.
        /// </summary>
        [DefaultValue(false)]
        [Description("TextBoxReadOnlyDescr")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("CatBehavior")]
        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                if (_readOnly != value)
                {
                    _readOnly = value;
                    txt_kodpoczt.ReadOnly = _readOnly;
                    txt_poczta.ReadOnly = _readOnly;
                    txt_ulica.ReadOnly = _readOnly;
                    txt_miejsce.ReadOnly = _readOnly;
                    txt_nrdom.ReadOnly = _readOnly;
                    txt_nrlokal.ReadOnly = _readOnly;
                    this.cmb_gmina.Enabled = !_readOnly;
                    txt_powiat.ReadOnly = _readOnly;
                    txt_wojewodztwo.ReadOnly = _readOnly;
                    this.cmb_kraj.Enabled = !_readOnly;
                    txt_telefon1.ReadOnly = _readOnly;
                    txt_telefon2.ReadOnly = _readOnly;
                    txt_email.ReadOnly = _readOnly;
                }
            }
        }

        /// <summary>
        /// Changing the kind of address updates the header button caption.
        /// </summary>
        [DefaultValue(0)]
        [Description("TextBoxReadOnlyDescr")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("CatBehavior")]
        public SQL.Personel.PracownikAdr.AdresRodzaj AdresRodzaj
        {
            get { return _adresRodzaj; }
            set 
            {
                if(_adresRodzaj != value)
                {
                    _adresRodzaj = value;
                    set_btn_open_close_text();
                }
            }
        }

        /// <summary>
        /// _last_height has to be read after InitializeComponent, so that the designed height of
        /// 170 becomes the expanded height.
        /// </summary>
        public PracownikAdresItem()
        {
            InitializeComponent();
            set_btn_open_close_text();
            _last_height = this.Height;
        }

        /// <summary>
        /// Goes through the PracownikAdr setter, so the controls are filled and the change handler
        /// is attached.
        /// </summary>
        public PracownikAdresItem(SQL.Personel.PracownikAdr adres)
            : this()
        {
            this.PracownikAdr = adres;
        }

        /// <summary>
        /// When the box is expanded it collapses, locks the fields and reloads them from the
        /// record, throwing away unsaved edits. Otherwise it only expands.
        /// </summary>
        private void btn_open_close_Click(object sender, EventArgs e)
        {
            if (_last_height != 0 && DropedDown)
            {
                this.DropedDown = false;
                this.ReadOnly = true;
                // With no record bound, the fields stay locked with whatever they hold.
                if (_pracownikAdr == null)
                    return;
                this.txt_kodpoczt.Text = _pracownikAdr.Kodpocz;
                this.txt_poczta.Text = _pracownikAdr.Poczta;
                this.txt_ulica.Text = _pracownikAdr.Ulica;
                this.txt_miejsce.Text = _pracownikAdr.Miejsce;
                this.txt_nrdom.Text = _pracownikAdr.Nrdom;
                this.txt_nrlokal.Text = _pracownikAdr.Nrlokal;
                this.cmb_gmina.SelectedValue = _pracownikAdr.Gmina_id;
                this.cmb_gmina.Text = _pracownikAdr.Gmina;
                this.txt_powiat.Text = _pracownikAdr.Powiat;
                this.txt_wojewodztwo.Text = _pracownikAdr.Wojew;
                this.cmb_kraj.SelectedValue = _pracownikAdr.Kraj_id;
                this.cmb_kraj.Text = _pracownikAdr.Kraj;
                this.txt_telefon1.Text = _pracownikAdr.Telefon1;
                this.txt_telefon2.Text = _pracownikAdr.Telefon2;
                this.txt_email.Text = _pracownikAdr.Email;                
            }
            else
                this.DropedDown = true;
        }

        /// <summary>
        /// Obsługa zwijania i rozwijania komponentu
        /// </summary>
        public bool DropedDown
        {
            get
            {
                return _last_height == this.Height;
            }
            set
            {
                // Acts only on a real change. For example, if the user resized the box to 200,
                // collapsing stores 200 and shrinks it to 30, and expanding restores 200.
                if (value != (_last_height == this.Height))
                {
                    if (value == true)
                    {
                        this.Height = this._last_height;
                        set_btn_open_close_text();
                        if (DropDownChenged != null)
                            DropDownChenged.Invoke(this, EventArgs.Empty);
                    }
                    else
                    {
                        _last_height = this.Height;
                        // 30 pixels leaves only the header strip, where both buttons sit at y=6
                        // with a height of 24.
                        this.Height = 30;
                        set_btn_open_close_text();
                        if (DropDownChenged != null)
                            DropDownChenged.Invoke(this, EventArgs.Empty);
                    }
                }
            }
        }
        /// <summary>
        /// Both branches set the same text, so only the arrow image shows the state.
        /// </summary>
        private void set_btn_open_close_text()
        {
            if (DropedDown)
            {
                this.btn_open_close.Image = Properties.Resources.eB_up1;
                this.btn_open_close.Text = "Adres " + _adresRodzaj.ToString();
            }
            else
            {
                this.btn_open_close.Image = Properties.Resources.eB_down1;
                this.btn_open_close.Text = "Adres " + _adresRodzaj.ToString();
            }
        }

        /// <summary>
        /// Raised after every collapse or expand, once the caption has been updated.
        /// </summary>
        public event EventHandler DropDownChenged;

        /// <summary>
        /// A click while the fields are locked only unlocks them. The next click checks and saves.
        /// Gmina and country must be picked from their lists, because the check needs a long
        /// SelectedValue.
        /// </summary>
        private void btn_edit_Click(object sender, EventArgs e)
        {
            if (this.ReadOnly)
            {
                this.ReadOnly = false;
                return;
            }

            // res starts at short.MinValue (-32768), so unless the call writes a higher code the
            // result counts as an error at the check below.
            short res = short.MinValue;
            string resText = "";
            // An id of 0 is sent when no record is bound. The id is passed by ref, and the value
            // the call leaves in it is stored back at the end.
            long prcadres_id = (_pracownikAdr != null) ? _pracownikAdr.Prcadres_id : 0;
            long gmina_id = 0;
            if (this.cmb_gmina.SelectedValue is long)
                gmina_id = (long)this.cmb_gmina.SelectedValue;
            else
            {
                MessageBox.Show(this, "Proszę wybrać gminę !", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.cmb_gmina.Select();
                return;
            }
            long kraj_id = 0;
            if (this.cmb_kraj.SelectedValue is long)
                kraj_id = (long)this.cmb_kraj.SelectedValue;
            else
            {
                MessageBox.Show(this, "Proszę wybrać kraj !", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.cmb_kraj.Select();
                return;
            }

            SqlTransaction tran = null;
            try
            {
                // The save runs on the shared application connection, and nothing is committed
                // until the result code has been checked.
                tran = App.SQLConnection.BeginTransaction();

                SQL.Personel.PracownikAdr.pPracownikAdr(App.SQLConnection, tran, ref prcadres_id,
                     _pracownikAdr.Pracownik_id, (short)_adresRodzaj,
                     this.txt_kodpoczt.Text, this.txt_poczta.Text, this.txt_ulica.Text, this.txt_miejsce.Text, this.txt_nrdom.Text
                    , this.txt_nrlokal.Text, gmina_id, this.txt_powiat.Text, this.txt_wojewodztwo.Text, kraj_id, this.txt_telefon1.Text, this.txt_telefon2.Text, this.txt_email.Text 
                    , ref res, ref resText);

                // Codes of -100 or lower mean failure: roll back and show the returned text or a
                // generic message. Higher codes commit, and any returned text is shown as
                // information.
                if (res <= -100)
                {
                    tran.Rollback();
                    if (string.IsNullOrEmpty(resText))
                        resText = "Wystąpił nieznany bład podczas zapisu danych !";
                    MessageBox.Show(this, resText, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                else if (!string.IsNullOrEmpty(resText))
                {
                    MessageBox.Show(this, resText, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // The commit comes before the copy into the record, so the record takes only
                // values that were saved.
                tran.Commit();

                // Copying the saved values into the record makes them the values that a later
                // collapse restores.
                _pracownikAdr.Prcadres_id = prcadres_id;
                _pracownikAdr.Kodpocz = this.txt_kodpoczt.Text;
                _pracownikAdr.Poczta = this.txt_poczta.Text;
                _pracownikAdr.Ulica = this.txt_ulica.Text;
                _pracownikAdr.Miejsce = this.txt_miejsce.Text;
                _pracownikAdr.Nrdom = this.txt_nrdom.Text;
                _pracownikAdr.Nrlokal = this.txt_nrlokal.Text;
                _pracownikAdr.Gmina_id = gmina_id;
                _pracownikAdr.Gmina = this.cmb_gmina.Text;
                _pracownikAdr.Powiat = this.txt_powiat.Text;
                _pracownikAdr.Wojew = this.txt_wojewodztwo.Text;
                _pracownikAdr.Kraj_id = kraj_id;
                _pracownikAdr.Kraj = this.cmb_kraj.Text;
                _pracownikAdr.Telefon1 = this.txt_telefon1.Text;
                _pracownikAdr.Telefon2 = this.txt_telefon2.Text;
                _pracownikAdr.Email = this.txt_email.Text;

                // Fields lock again only after a successful save. On any error they stay editable
                // so the user can correct them.
                this.ReadOnly = true;
            }
            catch (Exception ex)
            {
                // Rollback sits in its own try, because the transaction may never have started or
                // may already be finished. The original error message is shown.
                try { tran.Rollback(); }
                catch { }

                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + ex.Message + "]", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Picking a gmina fills powiat and wojewodztwo from the selected row when the list's table
        /// has those columns. Other item types leave the fields unchanged.
        /// </summary>
        private void cmb_gmina_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView drv = this.cmb_gmina.SelectedItem as DataRowView;
            if (drv != null)
            {
                if (drv.Row.Table.Columns.Contains("powiat"))
                    this.txt_powiat.Text = drv["powiat"].ToString();
                if (drv.Row.Table.Columns.Contains("wojewodztwo"))
                    this.txt_wojewodztwo.Text = drv["wojewodztwo"].ToString();
            }
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter or Tab in a non-empty postal code field fills the post office name from a
            // lookup on that code. Lookup errors are swallowed.
            if ((sender == this.txt_kodpoczt) && !string.IsNullOrEmpty(this.txt_kodpoczt.Text) && (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab))
            {
                try
                {
                    this.txt_poczta.Text = Funkcje.f_adr_poczta(App.SQLConnection, null, this.txt_kodpoczt.Text);
                }
                catch { }
            }
            else if ((sender == this.txt_poczta || sender == this.txt_ulica || sender == this.txt_miejsce) && 
                !string.IsNullOrEmpty(this.txt_kodpoczt.Text) && !string.IsNullOrEmpty(this.txt_miejsce.Text))
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    try
                    {
                        DataTable dt = Funkcje.f_adr_gmina(App.SQLConnection, null, this.txt_kodpoczt.Text, this.txt_ulica.Text, this.txt_miejsce.Text);
                        if (dt.Rows.Count > 0)
                        {
                            // The gmina list is loaded before selecting, so the id found can match
                            // an item. If no list is supplied, the name is still written into the
                            // combo's text.
                            if (this.cmb_gmina.DataSource == null)
                            {
                                this.OnGminaDataSourceNeaded(this, new DataSourceEventArgs());
                            }
                            // Only the first matching row is used.
                            this.cmb_gmina.SelectedValue = dt.Rows[0]["gmina_id"];
                            this.cmb_gmina.Text = dt.Rows[0]["gmina"].ToString();
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// The country list loads on first drop-down.
        /// </summary>
        private void cmb_kraj_DropDown(object sender, EventArgs e)
        {
            if (this.cmb_kraj.DataSource == null)
            {
                this.OnKrajDataSourceNeaded(this, new DataSourceEventArgs());
            }
        }

        /// <summary>
        /// The gmina list loads on first drop-down, or earlier through the address lookup.
        /// </summary>
        private void cmb_gmina_DropDown(object sender, EventArgs e)
        {
            if (this.cmb_gmina.DataSource == null)
            {
                this.OnGminaDataSourceNeaded(this, new DataSourceEventArgs());
            }
        }

        /// <summary>
        /// Passes the current list to the handler, which may replace it. A DataTable needs two
        /// columns for value and display, and a third, if present, sets the active member. Unlike
        /// the public property, this path also binds non-DataTable sources. Nothing happens when no
        /// handler is attached.
        /// </summary>
        private void OnKrajDataSourceNeaded(object sender, DataSourceEventArgs e)
        {
            if (this.KrajDataSourceNeaded != null)
            {
                e.DataSource = this.cmb_kraj.DataSource;
                this.KrajDataSourceNeaded.Invoke(sender, e);

                if (e.DataSource is DataTable)
                {
                    DataTable dt = (DataTable)e.DataSource;
                    if (dt.Columns.Count > 1)
                    {
                        this.cmb_kraj.ValueMember = dt.Columns[0].ColumnName;
                        this.cmb_kraj.DisplayMember = dt.Columns[1].ColumnName;
                        if (dt.Columns.Count > 2)
                            this.cmb_kraj.AktywnyMember = dt.Columns[2].ColumnName;
                    }
                }
                this.cmb_kraj.DataSource = e.DataSource;
            }
        }

        /// <summary>
        /// Same protocol as the country version, applied to the gmina combo.
        /// </summary>
        private void OnGminaDataSourceNeaded(object sender, DataSourceEventArgs e)
        {
            if (this.GminaDataSourceNeaded != null)
            {
                e.DataSource = this.cmb_gmina.DataSource;
                this.GminaDataSourceNeaded(this, e);

                if (e.DataSource is DataTable)
                {
                    DataTable dt = (DataTable)e.DataSource;
                    if (dt.Columns.Count > 1)
                    {
                        this.cmb_gmina.ValueMember = dt.Columns[0].ColumnName;
                        this.cmb_gmina.DisplayMember = dt.Columns[1].ColumnName;
                        if (dt.Columns.Count > 2)
                            this.cmb_gmina.AktywnyMember = dt.Columns[2].ColumnName;
                    }
                }
                // Binding happens after the member names are set, so the first display already
                // uses the right columns.
                this.cmb_gmina.DataSource = e.DataSource;
            }
        }
    }
}
