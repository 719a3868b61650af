/*
 * Edits one report parameter held in _dane and keeps its stored values and display text in step
 * with the controls. LayoutRefresh picks the visible panel from Typ_id: a text box, a combo whose
 * concrete class is chosen by _Combo_typ, or one or two date pickers. Assigning Dane rebuilds the
 * layout when the kind changes, reloads the combo rows, and pushes Param1Value and Param2Value
 * into the controls. Control events then write the values back and call setDaneText, which
 * rebuilds _Text. Reading Dane also rebuilds _Text before returning.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL.WdrRap;
using ZenriBex;
using SytaVo.Controls;
using SytaVo.Classes;

namespace SytaVo.RaportDesign
{
    public partial class ExpRapPrm : UserControl
    {
        /// <summary>
        /// Set in the constructor and replaced only through the Dane setter, which reads the
        /// incoming value before storing it. The other members therefore read it without null
        /// checks.
        /// </summary>
        private SytaVo.SQL.WdrRap.WdrRapDefPrm _dane;

        /// <summary>
        /// Reads and writes Typ_id through the Dane getter, so each access also rebuilds _Text.
        /// </summary>
        [Category("Layout"), DefaultValue(false), EditorBrowsable(EditorBrowsableState.Advanced),
        RefreshProperties(RefreshProperties.Repaint), Description("Typ")]
        public SytaVo.SQL.WdrRap.WdrRapDefPrm.ExpRapPrmEnum Typ
        {
            get
            {
                return (SytaVo.SQL.WdrRap.WdrRapDefPrm.ExpRapPrmEnum)Dane.Typ_id;
            }
            set
            {
                Dane.Typ_id = (short)value;
                // Setting Typ_id here skips the Dane setter's change check, so the panels must be
                // rebuilt explicitly. Control values are not pushed back as they are when Dane is
                // assigned.
                LayoutRefresh();
            }
        }

        public SytaVo.SQL.WdrRap.WdrRapDefPrm Dane
        {
            get
            {
                // Rebuilds _Text from the current controls and values, so a caller always gets
                // text that matches what is shown, such as the combo's displayed item.
                setDaneText();
                return _dane;
            }
            set
            {
                bool tt = false;
                // Layout is rebuilt only when the incoming parameter has a different kind or combo
                // type from the current one. Any value of the same kind and combo type keeps the
                // existing panels and combo. A null value throws here.
                if (_dane.Typ_id != value.Typ_id || _dane._Combo_typ != value._Combo_typ)
                {
                    tt = true;
                }
                // _dane must be replaced before LayoutRefresh, because LayoutRefresh reads the new
                // Typ_id and _Combo_typ from the field.
                _dane = value;
                if (tt)
                {
                    LayoutRefresh();
                }
                lbl_nazwa.Text = _dane.Label;
                // Runs for every kind but queries only when _Combo_typ is 0. It must come before
                // the selection below so the stored value can match a loaded row.
                ReloadCmbDataSource();
                switch ((WdrRapDefPrm.ExpRapPrmEnum)_dane.Typ_id)
                {
                    case WdrRapDefPrm.ExpRapPrmEnum.Text:
                        // Assigning txt.Text raises TextChanged when the text differs, and the
                        // handler stores it back as Param1Value. With no stored value, calling the
                        // handler directly makes whatever the text box already holds the new
                        // Param1Value.
                        if (_dane.Param1Value != null)
                        {
                            this.txt.Text = _dane.Param1Value.ToString();
                        }
                        else
                        {
                            txt_TextChanged(txt, EventArgs.Empty);
                        }
                        break;
                    case WdrRapDefPrm.ExpRapPrmEnum.combo:
                        // Combos that implement ComboIiD are selected by a long id. Any other
                        // stored value goes through SelectedValue.
                        ComboIiD cb = cmb as ComboIiD;
                        if (cb != null && _dane.Param1Value is long)
                        {
                            cb.SelectedItemID = (long)_dane.Param1Value;
                        }
                        else if (_dane.Param1Value != null)
                        {
                            cmb.SelectedValue = _dane.Param1Value;
                        }
                        else
                        {
                            // With no stored value, the handler takes the combo's current
                            // selection as Param1Value and refreshes _Text.
                            cmb_SelectedValueChanged(cmb, EventArgs.Empty);
                        }
                        break;
                    case WdrRapDefPrm.ExpRapPrmEnum.Data:
                        // Only the end picker is detached. Setting dtp_od.Value to a different
                        // value still raises the handler, which stores the date part back into
                        // Param1Value.
                        this.dtp_do.ValueChanged -= this.dtp_od_ValueChanged;
                        if (_dane.Param1Value is DateTime)
                        {
                            this.dtp_od.Value = (DateTime)_dane.Param1Value;
                        }
                        else
                        {
                            _dane.Param1Value = this.dtp_od.Value.Date;
                        }
                        this.dtp_do.ValueChanged += this.dtp_od_ValueChanged;
                        break;
                    case WdrRapDefPrm.ExpRapPrmEnum.OkresData:
                    case WdrRapDefPrm.ExpRapPrmEnum.OkresGodzina:
                        // The handler writes both Param1Value and Param2Value from both pickers.
                        // If it ran while the start picker was loaded, the end picker's old value
                        // would overwrite Param2Value before it is read below. Both handlers are
                        // therefore detached until both pickers are set.
                        this.dtp_od.ValueChanged -= this.dtp_od_ValueChanged;
                        this.dtp_do.ValueChanged -= this.dtp_od_ValueChanged;
                        if (_dane.Param1Value is DateTime)
                        {
                            this.dtp_od.Value = (DateTime)_dane.Param1Value;
                        }
                        else
                        {
                            // With no stored DateTime, the picker's current value becomes the
                            // parameter, with its time part kept only for date-time ranges.
                            _dane.Param1Value = _dane.Typ_id == (short)WdrRapDefPrm.ExpRapPrmEnum.OkresData ? this.dtp_od.Value.Date : this.dtp_od.Value;
                        }
                        if (_dane.Param2Value is DateTime)
                        {
                            this.dtp_do.Value = (DateTime)_dane.Param2Value;
                        }
                        else
                        {
                            _dane.Param2Value = _dane.Typ_id == (short)WdrRapDefPrm.ExpRapPrmEnum.OkresData ? this.dtp_do.Value.Date : this.dtp_do.Value;
                        }
                        // Both handlers are reattached only after both pickers hold the stored
                        // range, so later user edits write back again.
                        this.dtp_od.ValueChanged += this.dtp_od_ValueChanged;
                        this.dtp_do.ValueChanged += this.dtp_od_ValueChanged;

                        break;
                    default:
                        break;
                }

            }
        }

        /// <summary>
        /// Applies only to the plain combo of type 0 and is silently ignored for the other combo
        /// types. Assigning Dane calls ReloadCmbDataSource, which replaces this source, so it must
        /// be set after Dane.
        /// </summary>
        public object ComboDataSource
        {
            set
            {
                if (_dane._Combo_typ == 0)
                {
                    cmb.DataSource = value;
                }
            }
        }

        /// <summary>
        /// Same type-0 rule as ComboDataSource. A later ReloadCmbDataSource resets this to dane_id.
        /// </summary>
        public string ComboValueMember
        {
            set
            {
                if (_dane._Combo_typ == 0)
                {
                    cmb.ValueMember = value;
                }
            }
        }

        /// <summary>
        /// Same type-0 rule as ComboDataSource. A later ReloadCmbDataSource resets this to nazwa.
        /// </summary>
        public string ComboDisplayMember
        {
            set
            {
                if (_dane._Combo_typ == 0)
                {
                    cmb.DisplayMember = value;
                }
            }
        }


        public ExpRapPrm()
        {
            InitializeComponent();
            // The designer leaves the text and combo panels at fixed offsets. Filling panel1 with
            // all three panels lets visibility alone decide which one is seen.
            this.pan_combo.Dock = DockStyle.Fill;
            this.pan_txt.Dock = DockStyle.Fill;
            this.pan_okres.Dock = DockStyle.Fill;
            this.txt.Dock = DockStyle.Fill;
            // Custom format is needed for the CustomFormat strings set in LayoutRefresh to take
            // effect.
            this.dtp_od.Format = DateTimePickerFormat.Custom;
            this.dtp_do.Format = DateTimePickerFormat.Custom;

            // Gives _dane a starting value, so LayoutRefresh and the Combo setters can read it
            // before any caller assigns Dane.
            this._dane = new SytaVo.SQL.WdrRap.WdrRapDefPrm(0, 0, 0, 1, "", "", "", "", "", 0);


            LayoutRefresh();
        }

        /// <summary>
        /// Hides all three panels, then shows the one matching Typ_id. An unknown kind leaves all
        /// three hidden.
        /// </summary>
        private void LayoutRefresh()
        {
            lbl_nazwa.Text = _dane.Label;
            pan_combo.Visible = false;
            pan_txt.Visible = false;
            pan_okres.Visible = false;
            switch ((WdrRapDefPrm.ExpRapPrmEnum)_dane.Typ_id)
            {
                case WdrRapDefPrm.ExpRapPrmEnum.Text:
                    pan_txt.Visible = true;
                    break;
                case WdrRapDefPrm.ExpRapPrmEnum.combo:
                    pan_combo.Visible = true;
                    ZenriBex.RalberiaCombo comboOld = cmb;
                    ZenriBex.RalberiaCombo comboNew = null;
                    switch (_dane._Combo_typ)
                    {
                        case 0:
                            // The check uses the exact type, so a subclass counts as a mismatch.
                            // For example, a ComboTowar left from type 1 is replaced by a new
                            // plain RalberiaCombo when the type changes to 0. An unknown
                            // _Combo_typ keeps the current combo.
                            if (comboOld.GetType() != typeof(RalberiaCombo))
                            {
                                comboNew = new RalberiaCombo();
                            }
                            break;
                        case 1:
                            if (comboOld.GetType() != typeof(ComboTowar))
                            {
                                comboNew = new ComboTowar();
                            }
                            break;
                        case 2:
                            if (comboOld.GetType() != typeof(ComboKontrahent))
                            {
                                comboNew = new ComboKontrahent();
                            }
                            break;
                        case 3:
                            if (comboOld.GetType() != typeof(ComboMtwKarta))
                            {
                                comboNew = new ComboMtwKarta() { CzyCzynny = null };
                            }
                            break;
                        case 4:
                            if (comboOld.GetType() != typeof(ComboPracownik))
                            {
                                comboNew = new ComboPracownik();
                            }
                            break;
                        default:
                            break;
                    }
                    if (comboNew != null)
                    {
                        // Rebinding the field makes ReloadCmbDataSource, setDaneText and the Dane
                        // setter use the new instance. The handler moves from the old combo to the
                        // new one, so only the combo in pan_combo writes Param1Value.
                        cmb = comboNew;
                        cmb.Dock = comboOld.Dock;
                        cmb.Location = comboOld.Location;
                        cmb.Name = comboOld.Name;
                        cmb.Size = comboOld.Size;
                        cmb.TabIndex = comboOld.TabIndex;
                        cmb.SelectedValueChanged += cmb_SelectedValueChanged;
                        comboOld.SelectedValueChanged -= cmb_SelectedValueChanged;
                        pan_combo.Controls.Remove(comboOld);
                        pan_combo.Controls.Add(comboNew);
                    }
                    else
                    {
                        // When the combo class is unchanged it is kept, and only its edit text is
                        // cleared.
                        comboOld.SelectedText = "";
                    }
                    break;
                case WdrRapDefPrm.ExpRapPrmEnum.Data:
                    // A single date uses only the start picker. The separator label and the end
                    // picker are hidden.
                    pan_okres.Visible = true;
                    dtp_do.Visible = false;
                    label1.Visible = false;
                    dtp_od.CustomFormat = "yyyy-MM-dd";
                    break;
                case WdrRapDefPrm.ExpRapPrmEnum.OkresData:
                    pan_okres.Visible = true;
                    dtp_do.Visible = true;
                    label1.Visible = true;
                    dtp_od.CustomFormat = "yyyy-MM-dd";
                    dtp_do.CustomFormat = "yyyy-MM-dd";
                    break;
                case WdrRapDefPrm.ExpRapPrmEnum.OkresGodzina:
                    pan_okres.Visible = true;
                    dtp_do.Visible = true;
                    label1.Visible = true;
                    // Both pickers show minutes here. The date-only kinds show no time part.
                    dtp_od.CustomFormat = "yyyy-MM-dd HH:mm";
                    dtp_do.CustomFormat = "yyyy-MM-dd HH:mm";
                    break;
                default:
                    break;
            }
        }

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            // Rebuilding before the base call keeps the panels and combo class in step with _dane
            // when Typ_id or _Combo_typ is changed on the object itself, for example through the
            // Dane getter.
            LayoutRefresh();
            base.OnInvalidated(e);
        }

        /// <summary>
        /// Detaching the handler keeps the rebinding from writing an arbitrary first row into
        /// Param1Value before the Dane setter selects the stored value. The handler is reattached
        /// after the try block on both the success and failure paths.
        /// </summary>
        public void ReloadCmbDataSource()
        {
            try
            {
                cmb.SelectedValueChanged -= cmb_SelectedValueChanged;
                if (_dane._Combo_typ == 0)
                {
                    DataTable dt = new DataTable();
                    using (SqlCommand cmd = App.SQLConnection.CreateCommand())
                    {
                        // The parameter's Combo string runs as SQL text on the shared
                        // App.SQLConnection. Its result must expose columns dane_id and nazwa,
                        // which are bound as value and display members.
                        cmd.CommandText = _dane.Combo;
                        using (SqlDataAdapter sql = new SqlDataAdapter(cmd))
                        {
                            sql.Fill(dt);
                        }
                        cmb.ValueMember = "dane_id";
                        cmb.DisplayMember = "nazwa";
                        cmb.DataSource = dt;

                    }
                }

            }
            catch
            {
                // Any failure in the query or in binding leaves the combo with no rows rather than
                // passing the exception to the caller.
                cmb.DataSource = null;
            }
            cmb.SelectedValueChanged += cmb_SelectedValueChanged;
        }


        /// <summary>
        /// Shared by both pickers, so each change rewrites the whole value set for the current
        /// kind. OkresData keeps only dates; for example, 14:30 on a day is stored as midnight of
        /// that day. OkresGodzina keeps the full value. Other kinds ignore the event.
        /// </summary>
        private void dtp_od_ValueChanged(object sender, EventArgs e)
        {
            if (_dane.Typ_id == (short)WdrRapDefPrm.ExpRapPrmEnum.Data)
            {
                _dane.Param1Value = dtp_od.Value.Date;
                setDaneText();
            }
            else if (_dane.Typ_id == (short)WdrRapDefPrm.ExpRapPrmEnum.OkresData)
            {
                _dane.Param1Value = dtp_od.Value.Date;
                _dane.Param2Value = dtp_do.Value.Date;
                setDaneText();
            }
            else if (_dane.Typ_id == (short)WdrRapDefPrm.ExpRapPrmEnum.OkresGodzina)
            {
                _dane.Param1Value = dtp_od.Value;
                _dane.Param2Value = dtp_do.Value;
                setDaneText();
            }
        }



        private void txt_TextChanged(object sender, EventArgs e)
        {
            // Stores the raw text, so clearing the box gives an empty string, not null.
            _dane.Param1Value = txt.Text;
            setDaneText();
        }

        private void cmb_SelectedValueChanged(object sender, EventArgs e)
        {
            // ComboIiD is tested first so such combos report their id rather than SelectedValue. A
            // sender that is neither ComboIiD nor RalberiaCombo throws; the only calls here pass
            // cmb.
            ComboIiD iid = sender as ComboIiD;
            if (iid != null)
            {
                _dane.Param1Value = iid.SelectedItemID;
            }
            else
            {
                RalberiaCombo combo = sender as RalberiaCombo;
                if (combo != null)
                {
                    _dane.Param1Value = combo.SelectedValue;
                }
                else
                {
                    throw new NotSupportedException();
                }
            }
            setDaneText();
        }

        private void setDaneText()
        {

            // Text and combo take their text from the controls. The date kinds format the stored
            // parameter values instead, so _Text follows Param1Value and Param2Value even while
            // the pickers are detached.
            switch ((WdrRapDefPrm.ExpRapPrmEnum)_dane.Typ_id)
            {
                case WdrRapDefPrm.ExpRapPrmEnum.Text:
                    _dane._Text = txt.Text;
                    break;
                case WdrRapDefPrm.ExpRapPrmEnum.combo:
                    _dane._Text = cmb.Text;
                    break;
                case WdrRapDefPrm.ExpRapPrmEnum.Data:
                    {
                        object p = _dane.Param1Value;
                        if (p is DateTime)
                        {
                            DateTime dt = (DateTime)p;
                            _dane._Text = dt.ToShortDateString();
                        }
                        else
                        {
                            _dane._Text = "";
                        }
                    }
                    break;
                case WdrRapDefPrm.ExpRapPrmEnum.OkresData:
                    {
                        object p = _dane.Param1Value;
                        if (p is DateTime)
                        {
                            DateTime dt = (DateTime)p;
                            _dane._Text = dt.ToShortDateString();
                        }
                        else
                        {
                            _dane._Text = "";
                        }
                    }
                    {
                        object p = _dane.Param2Value;
                        if (p is DateTime)
                        {
                            DateTime dt = (DateTime)p;
                            // The separator is added only when a start was written. A range with
                            // only an end value shows just that end date, and one with both shows
                            // start - end.
                            if (!string.IsNullOrEmpty(_dane._Text))
                            {
                                _dane._Text += " - ";
                            }
                            _dane._Text += dt.ToShortDateString();
                        }
                    }
                    break;
                case WdrRapDefPrm.ExpRapPrmEnum.OkresGodzina:
                    {
                        object p = _dane.Param1Value;
                        if (p is DateTime)
                        {
                            DateTime dt = (DateTime)p;
                            // The general ToString format of the current culture is used here, so
                            // seconds can appear even though the pickers show minutes.
                            _dane._Text = dt.ToString();
                        }
                        else
                        {
                            _dane._Text = "";
                        }
                    }
                    {
                        object p = _dane.Param2Value;
                        if (p is DateTime)
                        {
                            DateTime dt = (DateTime)p;
                            if (!string.IsNullOrEmpty(_dane._Text))
                            {
                                _dane._Text += " - ";
                            }
                            _dane._Text += dt.ToString();
                        }
                    }
                    break;
                default:
                    break;
            }

        }

    }


}
