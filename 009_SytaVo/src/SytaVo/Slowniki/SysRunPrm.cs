/*
 * Edits one run parameter held in a SysRunDefPrm, showing a text box, a combo picker or one or two
 * date pickers depending on the parameter's type id. Assigning Dane picks the visible panel
 * through LayoutRefresh, reloads the combo list, and either pushes the stored values into the
 * editor or seeds missing ones from it. Editor events write back into Param1Value and Param2Value
 * and then rebuild _Text through setDaneText. Reading Dane rebuilds _Text first, so callers get
 * text that matches the current editor state. For the combo type, the combo control itself is
 * swapped for another picker class chosen by the combo kind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Slowniki
{
    public class SysRunPrm : UserControl
    {
        /// <summary>
        /// The parameter being edited, shared by every handler. The constructor fills it with a
        /// default, because the Dane setter reads the old value's Typ_id and Combo_typ before
        /// replacing it, and the incoming value must not be null either.
        /// </summary>
        private SytaVo.SQL.SysRunDefPrm _dane;

        private IContainer components = null;
        private Label lbl_nazwa;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Label label1;
        private SytaVo.Controls.DateTimePicker dtp_do;
        private SytaVo.Controls.DateTimePicker dtp_od;
        private Panel pan_txt;
        private TextBox txt;
        private Panel pan_combo;
        /// <summary>
        /// The current picker. LayoutRefresh may replace it with a different instance, so code must
        /// read the field each time rather than keep a reference.
        /// </summary>
        private ZenriBex.RalberiaCombo cmb;
        private Panel pan_okres;
        private TableLayoutPanel tableLayoutPanel2;

        [Category("Layout"), Description("Typ")]
        [DefaultValue(false), EditorBrowsable(EditorBrowsableState.Advanced), RefreshProperties(RefreshProperties.Repaint)]
        public SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp Typ
        {
            // Goes through Dane, so reading the type also rebuilds _Text as a side effect.
            get { return (SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp)Dane.Typ_id; }
            set
            {
                // Only the layout is rebuilt here, and stored values are not pushed into the
                // editor as the Dane setter does.
                Dane.Typ_id = (short)value;
                LayoutRefresh();
            }
        }

        public SytaVo.SQL.SysRunDefPrm Dane
        {
            get
            {
                // _Text is rebuilt on every read, so it reflects edits made since the last handler
                // ran.
                setDaneText();
                return _dane;
            }
            set
            {
                bool changed = false;
                // Compared before assignment. The layout is rebuilt only when the parameter type
                // id or the combo kind differs from the previous one.
                if (_dane.Typ_id != value.Typ_id || _dane.Combo_typ != value.Combo_typ) { changed = true; }
                _dane = value;
                if (changed) { LayoutRefresh(); }
                lbl_nazwa.Text = _dane.Label;
                // Runs on every assignment, even when the layout is unchanged, since the new
                // parameter may carry a different Combo query.
                ReloadCmbDataSource();

                switch ((SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp)_dane.Typ_id)
                {
                    case SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.Text:
                        // Setting txt.Text stores the value through txt_TextChanged only when it
                        // differs from the current text. A null value calls the handler directly
                        // so Param1Value becomes the box's current text.
                        if (_dane.Param1Value != null) { txt.Text = _dane.Param1Value.ToString(); }
                        else { txt_TextChanged(txt, EventArgs.Empty); }
                        break;

                    case SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.combo:
                        // Id-based pickers take a long id. Any other non-null value goes to
                        // SelectedValue, and null makes the handler read the current selection
                        // into Param1Value.
                        SytaVo.Classes.ComboIiD cii = cmb as SytaVo.Classes.ComboIiD;
                        if (cii != null && _dane.Param1Value is long)
                        { cii.SelectedItemID = (long)_dane.Param1Value; }
                        else if (_dane.Param1Value != null) { cmb.SelectedValue = _dane.Param1Value; }
                        else { cmb_SelectedValueChanged(cmb, EventArgs.Empty); }
                        break;

                    case SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.Data:
                        dtp_do.ValueChanged -= dtp_od_ValueChanged;
                        // A stored DateTime is shown in the picker. Otherwise the picker's current
                        // day, at midnight, becomes the stored value.
                        if (_dane.Param1Value is DateTime) { dtp_od.Value = (DateTime)_dane.Param1Value; }
                        else { _dane.Param1Value = dtp_od.Value.Date; }
                        dtp_do.ValueChanged += dtp_od_ValueChanged;
                        break;

                    case SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.OkresData:
                    case SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.OkresGodzina:
                        // Both pickers feed one handler that reads both of them. If it stayed
                        // attached, setting dtp_od would store dtp_do's old value into Param2Value
                        // before the stored Param2Value is applied.
                        dtp_od.ValueChanged -= dtp_od_ValueChanged;
                        dtp_do.ValueChanged -= dtp_od_ValueChanged;
                        if (_dane.Param1Value is DateTime) { dtp_od.Value = (DateTime)_dane.Param1Value; }
                        else { _dane.Param1Value = _dane.Typ_id == (short)SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.OkresData ? dtp_od.Value.Date : dtp_od.Value; }
                        if (_dane.Param2Value is DateTime) { dtp_do.Value = (DateTime)_dane.Param2Value; }
                        else { _dane.Param2Value = _dane.Typ_id == (short)SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.OkresData ? dtp_do.Value.Date : dtp_do.Value; }
                        dtp_od.ValueChanged += dtp_od_ValueChanged;
                        dtp_do.ValueChanged += dtp_od_ValueChanged;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// These setters take effect only for the list kind. For other kinds the assignment is
        /// silently ignored.
        /// </summary>
        public object ComboDataSource { set { if (_dane.Combo_typ == SytaVo.SQL.SysRunDefPrm.SysRunPrmComboTyp.lista) { cmb.DataSource = value; } } }
        public string ComboValueMember { set { if (_dane.Combo_typ == SytaVo.SQL.SysRunDefPrm.SysRunPrmComboTyp.lista) { cmb.ValueMember = value; } } }
        public string ComboDisplayMember { set { if (_dane.Combo_typ == SytaVo.SQL.SysRunDefPrm.SysRunPrmComboTyp.lista) { cmb.DisplayMember = value; } } }

        public SysRunPrm()
        {
            InitializeComponent();
            // The designer places the three panels at fixed spots. Fill docking lets whichever one
            // is visible take the whole editor cell.
            pan_combo.Dock = DockStyle.Fill;
            pan_txt.Dock = DockStyle.Fill;
            pan_okres.Dock = DockStyle.Fill;
            txt.Dock = DockStyle.Fill;
            dtp_od.Format = DateTimePickerFormat.Custom;
            dtp_do.Format = DateTimePickerFormat.Custom;
            // The default parameter uses the plain list kind, matching the designer's RalberiaCombo.
            _dane = new SytaVo.SQL.SysRunDefPrm(0L, 0L, 0, 1, "", "", "", "", "", SytaVo.SQL.SysRunDefPrm.SysRunPrmComboTyp.lista);
            // Runs after _dane is assigned, because LayoutRefresh reads it.
            LayoutRefresh();
        }

        /// <summary>
        /// Hides all three panels and shows the one for the current type. It runs from the
        /// constructor, both setters and every OnInvalidated, so repeating it must be harmless:
        /// with an unchanged combo kind it only clears SelectedText.
        /// </summary>
        private void LayoutRefresh()
        {
            lbl_nazwa.Text = _dane.Label;
            pan_combo.Visible = false;
            pan_txt.Visible = false;
            pan_okres.Visible = false;

            switch ((SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp)_dane.Typ_id)
            {
                case SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.Text:
                    pan_txt.Visible = true;
                    break;
                case SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.combo:
                    pan_combo.Visible = true;
                    ZenriBex.RalberiaCombo oldCmb = cmb;
                    ZenriBex.RalberiaCombo newCmb = null;
                    switch (_dane.Combo_typ)
                    {
                        case SytaVo.SQL.SysRunDefPrm.SysRunPrmComboTyp.lista:
                            // An exact type check, not "is". Example: after Towar installed a
                            // ComboTowar, switching back to lista fails this check, so a plain
                            // RalberiaCombo replaces it.
                            if (oldCmb.GetType() != typeof(ZenriBex.RalberiaCombo))
                            { newCmb = new ZenriBex.RalberiaCombo(); }
                            break;
                        case SytaVo.SQL.SysRunDefPrm.SysRunPrmComboTyp.Towar:
                            if (oldCmb.GetType() != typeof(SytaVo.Controls.ComboTowar))
                            { newCmb = new SytaVo.Controls.ComboTowar(); }
                            break;
                        case SytaVo.SQL.SysRunDefPrm.SysRunPrmComboTyp.Kontrahent:
                            if (oldCmb.GetType() != typeof(SytaVo.Controls.ComboKontrahent))
                            { newCmb = new SytaVo.Controls.ComboKontrahent(); }
                            break;
                        case SytaVo.SQL.SysRunDefPrm.SysRunPrmComboTyp.MtwKarta:
                            if (oldCmb.GetType() != typeof(SytaVo.Controls.ComboMtwKarta))
                            { newCmb = new SytaVo.Controls.ComboMtwKarta { CzyCzynny = null }; }
                            break;
                        case SytaVo.SQL.SysRunDefPrm.SysRunPrmComboTyp.Pracownik:
                            if (oldCmb.GetType() != typeof(SytaVo.Controls.ComboPracownik))
                            { newCmb = new SytaVo.Controls.ComboPracownik(); }
                            break;
                    }
                    if (newCmb != null)
                    {
                        // The new picker takes the old one's layout properties and the selection
                        // handler, then takes its place in pan_combo. It starts with no list; the
                        // Dane setter reloads one right after LayoutRefresh.
                        cmb = newCmb;
                        cmb.Dock = oldCmb.Dock;
                        cmb.Location = oldCmb.Location;
                        cmb.Name = oldCmb.Name;
                        cmb.Size = oldCmb.Size;
                        cmb.TabIndex = oldCmb.TabIndex;
                        cmb.SelectedValueChanged += cmb_SelectedValueChanged;
                        oldCmb.SelectedValueChanged -= cmb_SelectedValueChanged;
                        pan_combo.Controls.Remove(oldCmb);
                        pan_combo.Controls.Add(newCmb);
                    }
                    else { oldCmb.SelectedText = ""; }
                    break;
                case SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.Data:
                    pan_okres.Visible = true;
                    // A single date reuses the period panel, with the second picker and the
                    // separator hidden.
                    dtp_do.Visible = false;
                    label1.Visible = false;
                    dtp_od.CustomFormat = "yyyy-MM-dd";
                    break;
                case SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.OkresData:
                    pan_okres.Visible = true;
                    dtp_do.Visible = true;
                    label1.Visible = true;
                    dtp_od.CustomFormat = "yyyy-MM-dd";
                    dtp_do.CustomFormat = "yyyy-MM-dd";
                    break;
                case SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.OkresGodzina:
                    pan_okres.Visible = true;
                    dtp_do.Visible = true;
                    label1.Visible = true;
                    dtp_od.CustomFormat = "yyyy-MM-dd HH:mm";
                    dtp_do.CustomFormat = "yyyy-MM-dd HH:mm";
                    break;
                default:
                    break;
            }
        }

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            // Re-applies panel visibility and picker formats on every repaint request before the
            // base handling.
            LayoutRefresh();
            base.OnInvalidated(e);
        }

        /// <summary>
        /// Detaches the selection handler so binding a new DataSource doesn't write a transient
        /// selection into Param1Value. For the list kind, it runs the parameter's Combo text as a
        /// query on App.SQLConnection and binds columns dane_id and nazwa. Any exception leaves the
        /// combo with no data source, and the handler is reattached in every case.
        /// </summary>
        public void ReloadCmbDataSource()
        {
            try
            {
                cmb.SelectedValueChanged -= cmb_SelectedValueChanged;
                if (_dane.Combo_typ == SytaVo.SQL.SysRunDefPrm.SysRunPrmComboTyp.lista)
                {
                    System.Data.DataTable dt = new System.Data.DataTable();
                    using (System.Data.SqlClient.SqlCommand cmd = App.SQLConnection.CreateCommand())
                    {
                        cmd.CommandText = _dane.Combo;
                        using (System.Data.SqlClient.SqlDataAdapter sda = new System.Data.SqlClient.SqlDataAdapter(cmd))
                        {
                            sda.Fill(dt);
                        }
                        cmb.ValueMember = "dane_id";
                        cmb.DisplayMember = "nazwa";
                        cmb.DataSource = dt;
                    }
                }
            }
            catch
            {
                cmb.DataSource = null;
            }
            cmb.SelectedValueChanged += cmb_SelectedValueChanged;
        }

        /// <summary>
        /// Shared by both pickers and ignores the sender: each change re-reads both of them. Date
        /// types store midnight values, while OkresGodzina keeps the full time.
        /// </summary>
        private void dtp_od_ValueChanged(object sender, EventArgs e)
        {
            if (_dane.Typ_id == (short)SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.Data)
            {
                _dane.Param1Value = dtp_od.Value.Date;
                setDaneText();
            }
            else if (_dane.Typ_id == (short)SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.OkresData)
            {
                _dane.Param1Value = dtp_od.Value.Date;
                _dane.Param2Value = dtp_do.Value.Date;
                setDaneText();
            }
            else if (_dane.Typ_id == (short)SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.OkresGodzina)
            {
                _dane.Param1Value = dtp_od.Value;
                _dane.Param2Value = dtp_do.Value;
                setDaneText();
            }
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            // Always stores a string, whatever type Param1Value held before.
            _dane.Param1Value = txt.Text;
            setDaneText();
        }

        private void cmb_SelectedValueChanged(object sender, EventArgs e)
        {
            // Checked before RalberiaCombo, because an id-based picker may also be a RalberiaCombo,
            // and its id must win. A sender of any other type throws.
            SytaVo.Classes.ComboIiD cii = sender as SytaVo.Classes.ComboIiD;
            if (cii != null)
            { _dane.Param1Value = cii.SelectedItemID; }
            else
            {
                ZenriBex.RalberiaCombo s = sender as ZenriBex.RalberiaCombo;
                if (s != null)
                { _dane.Param1Value = s.SelectedValue; }
                else
                { throw new NotSupportedException(); }
            }
            // Runs after Param1Value is set, although for combos the text comes from cmb.Text
            // rather than the stored value.
            setDaneText();
        }

        /// <summary>
        /// Text and combo types take the control's text, while date types format the stored values,
        /// not the pickers. A period gives "from - to". If only the end is set, the result is the
        /// end alone with no separator. Formatting follows the current culture.
        /// </summary>
        private void setDaneText()
        {
            switch ((SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp)_dane.Typ_id)
            {
                case SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.Text:
                    _dane._Text = txt.Text;
                    break;
                case SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.combo:
                    _dane._Text = cmb.Text;
                    break;
                case SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.Data:
                    object od = _dane.Param1Value;
                    if (od is DateTime)
                    {
                        DateTime odd = (DateTime)od;
                        _dane._Text = odd.ToShortDateString();
                    }
                    else
                    {
                        // Clears any earlier text when no date is stored.
                        _dane._Text = "";
                    }
                    break;
                case SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.OkresData:
                    od = _dane.Param1Value;
                    if (od is DateTime)
                    {
                        DateTime odd = (DateTime)od;
                        _dane._Text = odd.ToShortDateString();
                    }
                    else
                    {
                        _dane._Text = "";
                    }
                    od = _dane.Param2Value;
                    if (od is DateTime)
                    {
                        DateTime oddo = (DateTime)od;
                        if (!string.IsNullOrEmpty(_dane._Text))
                            { _dane._Text += " - "; }
                        // Appends to the start text rebuilt just above, so repeated calls never
                        // accumulate.
                        _dane._Text += oddo.ToShortDateString();
                    }
                    break;
                case SytaVo.SQL.SysRunDefPrm.SysRunPrmTyp.OkresGodzina:
                    od = _dane.Param1Value;
                    if (od is DateTime)
                    {
                        DateTime odd = (DateTime)od;
                        _dane._Text = odd.ToString();
                    }
                    else
                    {
                        _dane._Text = "";
                    }
                    od = _dane.Param2Value;
                    if (od is DateTime)
                    {
                        DateTime oddo = (DateTime)od;
                        if (!string.IsNullOrEmpty(_dane._Text))
                        { _dane._Text += " - "; }
                        // Uses full DateTime.ToString, unlike OkresData's short date, so the time
                        // stays visible.
                        _dane._Text += oddo.ToString();
                    }
                    break;
                default:
                    break;
            }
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
        /// Builds a two-column row, with the label in a flexible column and the editors in a
        /// 280-pixel column, and stacks the three editor panels in panel1. It wires the text box,
        /// the combo and both date pickers to their handlers, and both pickers share
        /// dtp_od_ValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_nazwa = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.pan_txt = new Panel();
            this.txt = new TextBox();
            this.pan_combo = new Panel();
            this.cmb = new ZenriBex.RalberiaCombo();
            this.pan_okres = new Panel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.dtp_do = new SytaVo.Controls.DateTimePicker();
            this.dtp_od = new SytaVo.Controls.DateTimePicker();
            this.label1 = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pan_txt.SuspendLayout();
            this.pan_combo.SuspendLayout();
            this.pan_okres.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_nazwa
            // 
            this.lbl_nazwa.AutoSize = true;
            this.lbl_nazwa.Dock = DockStyle.Fill;
            this.lbl_nazwa.Location = new Point(0, 0);
            this.lbl_nazwa.Margin = new Padding(0);
            this.lbl_nazwa.Name = "lbl_nazwa";
            this.lbl_nazwa.Padding = new Padding(10, 0, 0, 0);
            this.lbl_nazwa.Size = new Size(140, 23);
            this.lbl_nazwa.TabIndex = 0;
            this.lbl_nazwa.Text = "Nazwa:";
            this.lbl_nazwa.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_nazwa, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.tableLayoutPanel1.Size = new Size(420, 23);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pan_txt);
            this.panel1.Controls.Add(this.pan_combo);
            this.panel1.Controls.Add(this.pan_okres);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(140, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(280, 23);
            this.panel1.TabIndex = 0;
            // 
            // pan_txt
            // 
            this.pan_txt.Controls.Add(this.txt);
            this.pan_txt.Location = new Point(3, 68);
            this.pan_txt.Margin = new Padding(0);
            this.pan_txt.Name = "pan_txt";
            this.pan_txt.Size = new Size(242, 25);
            this.pan_txt.TabIndex = 0;
            // 
            // txt
            // 
            this.txt.Location = new Point(3, 3);
            this.txt.Margin = new Padding(3, 6, 3, 3);
            this.txt.Name = "txt";
            this.txt.Size = new Size(233, 20);
            this.txt.TabIndex = 0;
            this.txt.TextChanged += new EventHandler(this.txt_TextChanged);
            // 
            // pan_combo
            // 
            this.pan_combo.Controls.Add(this.cmb);
            this.pan_combo.Location = new Point(3, 38);
            this.pan_combo.Margin = new Padding(0);
            this.pan_combo.Name = "pan_combo";
            this.pan_combo.Size = new Size(242, 25);
            this.pan_combo.TabIndex = 0;
            // 
            // cmb
            // 
            this.cmb.AktywnyMember = "";
            this.cmb.CanWrite = false;
            this.cmb.DisabledColor = Color.Gray;
            this.cmb.DisabledFont = FontStyle.Regular;
            this.cmb.Dock = DockStyle.Fill;
            this.cmb.FormattingEnabled = true;
            this.cmb.KolorFocesed = SystemColors.Window;
            this.cmb.Location = new Point(0, 0);
            this.cmb.Name = "cmb";
            this.cmb.Size = new Size(242, 21);
            this.cmb.TabIndex = 0;
            this.cmb.WymaganyValue = null;
            this.cmb.SelectedValueChanged += new EventHandler(this.cmb_SelectedValueChanged);
            // 
            // pan_okres
            // 
            this.pan_okres.Controls.Add(this.tableLayoutPanel2);
            this.pan_okres.Dock = DockStyle.Fill;
            this.pan_okres.Location = new Point(0, 0);
            this.pan_okres.Name = "pan_okres";
            this.pan_okres.Size = new Size(280, 23);
            this.pan_okres.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.dtp_do, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.dtp_od, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(0, 0);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(280, 23);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // dtp_do
            // 
            this.dtp_do.Dock = DockStyle.Fill;
            this.dtp_do.Location = new Point(153, 0);
            this.dtp_do.Margin = new Padding(3, 0, 0, 3);
            this.dtp_do.Name = "dtp_do";
            this.dtp_do.Size = new Size(127, 20);
            this.dtp_do.TabIndex = 1;
            this.dtp_do.ValueChanged += new EventHandler(this.dtp_od_ValueChanged);
            // 
            // dtp_od
            // 
            this.dtp_od.Dock = DockStyle.Fill;
            this.dtp_od.Location = new Point(0, 0);
            this.dtp_od.Margin = new Padding(0, 0, 3, 3);
            this.dtp_od.Name = "dtp_od";
            this.dtp_od.Size = new Size(127, 20);
            this.dtp_od.TabIndex = 0;
            this.dtp_od.ValueChanged += new EventHandler(this.dtp_od_ValueChanged);
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new Point(133, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(14, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "-";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // SysRunPrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(0);
            this.Name = "ExpRapPrm";
            this.Size = new Size(420, 23);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pan_txt.ResumeLayout(false);
            this.pan_txt.PerformLayout();
            this.pan_combo.ResumeLayout(false);
            this.pan_okres.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
