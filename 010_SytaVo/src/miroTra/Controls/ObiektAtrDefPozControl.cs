/*
 * A WinForms user control that edits one attribute value: it shows a name label beside one editor,
 * picked by the attribute's kind from a numeric box, a three-state checkbox, a text box, a date
 * picker or a combo. The bound data object raises PropertyChanged. Definition properties trigger
 * LayoutRefresh, which chooses and configures the editor. Value properties trigger RefreshValues,
 * which pushes the stored value into the editor. Editor change handlers write back into the typed
 * value fields and set HasChanged, and any invalidation reruns both refreshes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Windows.Forms;
using SytaVo;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.SQL;
using ZenriBex;

namespace miroTra.Controls;

public class ObiektAtrDefPozControl : UserControl
{
    /// <summary>
    /// The bound data object; it is replaced only through the private Dane setter, which also moves
    /// the PropertyChanged subscription.
    /// </summary>
    private miroTra.Classes.ObiektAtrDefPozClass _dane;

    [Category("Layout")]
    [DefaultValue(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [RefreshProperties(RefreshProperties.Repaint)]
    [Description("Typ")]
    [SuppressMessage("Globalization", "CA1307:Określ StringComparison, aby dany program mógł właściwie mapować dane", Justification = "<Oczekujące>")]
    public miroTra.Classes.ObiektAtrDefPozClass Dane
    {
        // Every read has a side effect: it overwrites _dane.Text with the visible editor's text
        // for the current kind, so even internal reads such as those in LayoutRefresh refresh
        // Text.
        get
        {
            switch ((SytaVo.SQL.ObiektAtrDefPoz.Rodzaj)_dane.Rodzaj_id)
            {
                case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Liczba:
                {
                    _dane.Text = num.Text;
                    break;
                }
                case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Logiczny:
                {
                    // A checked box gives "TAK", unchecked gives "NIE", and indeterminate gives an
                    // empty string, the same three states RefreshValues derives from DaneB.
                    if (chb.CheckState != CheckState.Indeterminate)
                        _dane.Text = (chb.CheckState == CheckState.Checked) ? "TAK" : "NIE";
                    else
                        _dane.Text = "";
                    break;
                }
                case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Tekst:
                {
                    _dane.Text = txt.Text;
                    break;
                }
                case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Data:
                {
                    _dane.Text = dtp.Text;
                    break;
                }
                default:
                {
                    // Every combo kind (dictionary, goods, contractor, card, employee) lands here
                    // and takes the combo's displayed text.
                    _dane.Text = cmb.Text;
                    break;
                }
            }
            return _dane;
        }
        private set
        {
            // Unsubscribing first stops a previously bound object from driving this control; value
            // must not be null, since the subscription below dereferences it.
            if (_dane != null)
                _dane.PropertyChanged -= _dane_PropertyChanged;
            _dane = value;
            _dane.PropertyChanged += _dane_PropertyChanged;
        }
    }

    public void ClearDane()
    {
        // After the five value slots are nulled, RefreshValues is called directly so the editor
        // shows 0, an indeterminate box, empty text or item ID 0.
        _dane.DaneW = null;
        _dane.DaneO = null;
        _dane.DaneD = null;
        _dane.DaneB = null;
        _dane.DaneC = null;
        RefreshValues();
    }

    private void _dane_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Definition properties rebuild the whole editor, value properties only resync the shown
        // value, and any other property name is ignored.
        if(e.PropertyName == "Rodzaj_id" || e.PropertyName == "Nazwa" || e.PropertyName == "Format" || e.PropertyName == "Exesql" || e.PropertyName == "Czy_edit")
            LayoutRefresh();
        else if(e.PropertyName == "DaneW" || e.PropertyName == "DaneD" || e.PropertyName == "DaneO" || e.PropertyName == "DaneB" || e.PropertyName == "DaneC")
            RefreshValues();
    }

    public ObiektAtrDefPozControl()
        : this(new miroTra.Classes.ObiektAtrDefPozClass()) { }

    public ObiektAtrDefPozControl(miroTra.Classes.ObiektAtrDefPozClass dane)
    {
        InitializeComponent();

        // Dane must be bound before LayoutRefresh and RefreshValues run, because both read it.
        Dane = dane;

        // All five editor panels fill the same parent, so visibility alone decides which editor
        // appears.
        pan_combo.Dock = DockStyle.Fill;
        pan_txt.Dock = DockStyle.Fill;
        pan_dtp.Dock = DockStyle.Fill;
        pan_num.Dock = DockStyle.Fill;
        pan_chb.Dock = DockStyle.Fill;

        // Custom format mode is needed for the CustomFormat set in LayoutRefresh to take effect.
        dtp.Format = DateTimePickerFormat.Custom;

        LayoutRefresh();
        RefreshValues();
    }

    private void LayoutRefresh()
    {
        lbl_nazwa.Text = Dane.Nazwa;

        // The text box uses ReadOnly instead of Enabled, so a locked text can still be selected
        // and copied.
        if (Dane.Czy_edit)
        {
            txt.ReadOnly = false;
            num.Enabled = true;
            dtp.Enabled = true;
            cmb.Enabled = true;
            chb.Enabled = true;
        }
        else
        {
            txt.ReadOnly = true;
            num.Enabled = false;
            dtp.Enabled = false;
            cmb.Enabled = false;
            chb.Enabled = false;
        }

        switch ((SytaVo.SQL.ObiektAtrDefPoz.Rodzaj)Dane.Rodzaj_id)
        {
            case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Liczba:
            {
                pan_num.Visible = true;
                pan_chb.Visible = false;
                pan_txt.Visible = false;
                pan_dtp.Visible = false;
                pan_combo.Visible = false;

                // For numbers, an integer Format sets the decimal places, e.g. "2" gives 2 places;
                // an empty or non-numeric Format keeps the previous setting.
                if(string.IsNullOrEmpty(Dane.Format) == false && int.TryParse(Dane.Format, out var maxLength))
                    num.DecimalPlaces = maxLength;
                break;
            }
            case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Logiczny:
            {
                pan_num.Visible = false;
                pan_chb.Visible = true;
                pan_txt.Visible = false;
                pan_dtp.Visible = false;
                pan_combo.Visible = false;
                break;
            }
            case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Tekst:
            {
                pan_num.Visible = false;
                pan_chb.Visible = false;
                pan_txt.Visible = true;
                pan_dtp.Visible = false;
                pan_combo.Visible = false;

                // For text, the same integer Format is the maximum length, e.g. "50" limits input
                // to 50 characters.
                if(string.IsNullOrEmpty(Dane.Format) == false && int.TryParse(Dane.Format, out var maxLength))
                    txt.MaxLength = maxLength;
                break;
            }
            case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Data:
            {
                pan_num.Visible = false;
                pan_chb.Visible = false;
                pan_txt.Visible = false;
                pan_dtp.Visible = true;
                pan_combo.Visible = false;
                // For dates, Format is the picker's custom pattern, and an empty Format resets it
                // to an empty pattern.
                if (string.IsNullOrEmpty(Dane.Format) == false)
                    dtp.CustomFormat = Dane.Format;
                else
                    dtp.CustomFormat = "";
                break;
            }
            default:
            {
                pan_num.Visible = false;
                pan_chb.Visible = false;
                pan_txt.Visible = false;
                pan_dtp.Visible = false;
                pan_combo.Visible = true;

                // combo_content is the combo currently in the panel; a replacement is created only
                // when its type differs from the one the kind needs, so repeated refreshes of the
                // same kind reuse the instance.
                var combo_content = cmb;
                RalberiaCombo combo = null;
                
                switch ((SytaVo.SQL.ObiektAtrDefPoz.Rodzaj)Dane.Rodzaj_id)
                {
                    case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Towar:
                    {
                        if (combo_content.GetType() != typeof(ComboTowar))
                            combo = new ComboTowar();
                        break;
                    }
                    case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Kontrahent:
                    {
                        if (combo_content.GetType() != typeof(ComboKontrahent))
                            combo = new ComboKontrahent();
                        break;
                    }
                    case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.MtwKarta:
                    {
                        if (combo_content.GetType() != typeof(ComboMtwKarta))
                            combo = new ComboMtwKarta() { CzyCzynny = null };
                        break;
                    }
                    case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Pracownik:
                    {
                        if (combo_content.GetType() != typeof(ComboPracownik))
                            combo = new ComboPracownik();
                        break;
                    }
                    // Dictionary and any other kind use the base combo type.
                    default:
                    {
                        if (combo_content.GetType() != typeof(RalberiaCombo))
                            combo = new RalberiaCombo();
                        break;
                    }
                }

                if(combo != null)
                {
                    // The new combo takes over the old one's layout properties and panel slot;
                    // Enabled is copied afterwards from the value set by the edit block above.
                    cmb = combo;
                    cmb.Dock = combo_content.Dock;
                    cmb.Location = combo_content.Location;
                    cmb.Name = combo_content.Name;
                    cmb.Size = combo_content.Size;
                    cmb.TabIndex = combo_content.TabIndex;

                    pan_combo.Controls.Remove(combo_content);
                    pan_combo.Controls.Add(combo);

                    cmb.Enabled = combo_content.Enabled;

                    // Handlers move from the old combo to the new one, and removing before adding
                    // on the new combo prevents a double subscription.
                    combo_content.SelectedValueChanged -= cmb_SelectedValueChanged;
                    combo_content.Click -= lbl_nazwa_Click;
                    
                    cmb.SelectedValueChanged -= cmb_SelectedValueChanged;
                    cmb.SelectedValueChanged += cmb_SelectedValueChanged;
                    cmb.Click -= lbl_nazwa_Click;
                    cmb.Click += lbl_nazwa_Click;
                    cmb_load_exeSql();
                }
                else
                {
                    // When the combo is reused, its leftover typed text is cleared before the
                    // items are reloaded by the query.
                    combo_content.SelectedText = "";
                    cmb_load_exeSql();
                }
                break;
            }
        }
    }

    /// <summary>
    /// Each branch detaches the editor's change handler while assigning, so showing a stored value
    /// neither writes back nor sets HasChanged.
    /// </summary>
    protected void RefreshValues()
    {
        switch ((SytaVo.SQL.ObiektAtrDefPoz.Rodzaj)Dane.Rodzaj_id)
        {
            case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Liczba:
            {
                num.ValueChanged -= num_ValueChanged;
                // A null DaneW shows as 0, and a stored value must stay within the -9999999 to
                // 9999999 range set in InitializeComponent.
                num.Value = Dane.DaneW.HasValue ? Dane.DaneW.Value : decimal.Zero;
                num.ValueChanged += num_ValueChanged;
                break;
            }
            case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Logiczny:
            {
                chb.CheckStateChanged -= chb_CheckStateChanged;
                // A null DaneB shows as Indeterminate, true as Checked and false as Unchecked.
                chb.CheckState = Dane.DaneB.HasValue ? Dane.DaneB.Value ? CheckState.Checked : CheckState.Unchecked : CheckState.Indeterminate;
                chb.CheckStateChanged += chb_CheckStateChanged;
                break;
            }
            case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Tekst:
            {
                txt.TextChanged -= txt_TextChanged;
                txt.Text = Dane.DaneO;
                txt.TextChanged += txt_TextChanged;
                break;
            }
            case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Data:
            {
                dtp.ValueChanged -= dtp_ValueChanged;
                dtp.Value = Dane.DaneD;
                dtp.ValueChanged += dtp_ValueChanged;
                break;
            }
            case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Słownik:
            case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Towar:
            case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Kontrahent:
            case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.MtwKarta:
            case SytaVo.SQL.ObiektAtrDefPoz.Rodzaj.Pracownik:
            {
                cmb.SelectedValueChanged -= cmb_SelectedValueChanged;
                try
                {
                    // ID-based combos select by numeric ID, with a null DaneC treated as 0; other
                    // combos get DaneC as SelectedValue. Errors are swallowed, and the handler is
                    // reattached either way.
                    if (cmb is SytaVo.Classes.ComboIiD digital_combo)
                        digital_combo.SelectedItemID = Dane.DaneC.HasValue ? Dane.DaneC.Value : 0;
                    else
                        cmb.SelectedValue = Dane.DaneC;
                }
                catch { }
                cmb.SelectedValueChanged += cmb_SelectedValueChanged;
                break;
            }
        };
    }

    protected override void OnInvalidated(InvalidateEventArgs e)
    {
        // Any invalidation rebuilds the layout, which for combo kinds reruns the Exesql query, and
        // then resyncs the value.
        LayoutRefresh();
        RefreshValues();
        base.OnInvalidated(e);
    }

    private void dtp_ValueChanged(object sender, EventArgs e)
    {
        _dane.DaneD = dtp.Value;
        _dane.HasChanged = true;
    }

    /// <summary>
    /// The handler is detached while loading, so filling the items does not overwrite DaneC.
    /// Dane.Exesql runs on the application connection, and the bindings are reset before ComboLoad
    /// gets the table. A failure is swallowed and leaves the combo with no data source.
    /// </summary>
    private void cmb_load_exeSql()
    {
        cmb.SelectedValueChanged -= cmb_SelectedValueChanged;
        try
        {
            cmb.DataSource = null;
            DataTable table = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(Dane.Exesql, SytaVo.App.SQLConnection.SQLConnection))
                adapter.Fill(table);

            cmb.DisplayMember = null;
            cmb.ValueMember = null;
            cmb.AktywnyMember = null;
            SytaVo.App.ComboLoad(cmb, table);
        }
        catch { }
        cmb.SelectedValueChanged += cmb_SelectedValueChanged;
    }

    private void cmb_SelectedValueChanged(object sender, EventArgs e)
    {
        // ID-based combos report SelectedItemID; others convert SelectedValue to long, e.g. an int
        // 15 gives 15, and no selection stores 0.
        if(sender is SytaVo.Classes.ComboIiD digital_combo)
            _dane.DaneC = digital_combo.SelectedItemID;
        else
        {
            var combo = sender as RalberiaCombo;
            if(combo != null && combo.SelectedValue != null)
                _dane.DaneC = Convert.ToInt64(combo.SelectedValue);
            else
                _dane.DaneC = 0;
        }
        _dane.HasChanged = true;
    }

    private void txt_TextChanged(object sender, EventArgs e)
    {
        _dane.DaneO = txt.Text;
        _dane.HasChanged = true;
    }

    private void num_ValueChanged(object sender, EventArgs e)
    {
        _dane.DaneW = num.Value;
        _dane.HasChanged = true;
    }

    private void chb_CheckStateChanged(object sender, EventArgs e)
    {
        // The indeterminate state stores null, so the three checkbox states map one-to-one onto a
        // nullable bool.
        _dane.DaneB = chb.CheckState != CheckState.Indeterminate ? (chb.CheckState == CheckState.Checked) : null;
        _dane.HasChanged = true;
    }

    private void lbl_nazwa_Click(object sender, EventArgs e)
    {
        // Clicks on the label and on the editor panels move focus to this control.
        Select();
    }

    private void dtp_od_ValueChanged(object sender, EventArgs e)
    {

    }

    private IContainer components;
    private Label lbl_nazwa;
    private TableLayoutPanel tableLayoutPanel1;
    private Panel panel1;
    private Panel pan_txt;
    private TextBox txt;
    private Panel pan_combo;
    /// <summary>
    /// This field can be replaced at run time by a subclass combo in LayoutRefresh, so handlers and
    /// bindings must go through it rather than a cached reference.
    /// </summary>
    private RalberiaCombo cmb;
    private Panel pan_num;
    private NumericUpDown num;
    private Panel pan_dtp;
    private Panel pan_chb;
    private CheckBox chb;
    private DataPickerHiden dtp;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// The label column takes the remaining width and the editor column is fixed at 280 pixels. The
    /// five editor panels are stacked in panel1 and left to the constructor to dock. The checkbox
    /// starts three-state and indeterminate, and the numeric range is -9999999 to 9999999.
    /// </summary>
    private void InitializeComponent()
    {
        lbl_nazwa = new Label();
        tableLayoutPanel1 = new TableLayoutPanel();
        panel1 = new Panel();
        pan_chb = new Panel();
        chb = new CheckBox();
        pan_num = new Panel();
        num = new NumericUpDown();
        pan_txt = new Panel();
        txt = new TextBox();
        pan_combo = new Panel();
        cmb = new RalberiaCombo();
        pan_dtp = new Panel();
        dtp = new DataPickerHiden();
        tableLayoutPanel1.SuspendLayout();
        panel1.SuspendLayout();
        pan_chb.SuspendLayout();
        pan_num.SuspendLayout();
        ((ISupportInitialize)num).BeginInit();
        pan_txt.SuspendLayout();
        pan_combo.SuspendLayout();
        pan_dtp.SuspendLayout();
        SuspendLayout();

        lbl_nazwa.AutoSize = true;
        lbl_nazwa.Dock = DockStyle.Fill;
        lbl_nazwa.Location = new Point(0, 0);
        lbl_nazwa.Margin = new Padding(0);
        lbl_nazwa.Name = "lbl_nazwa";
        lbl_nazwa.Padding = new Padding(10, 0, 0, 0);
        lbl_nazwa.Size = new Size(140, 23);
        lbl_nazwa.TabIndex = 0;
        lbl_nazwa.Text = "Nazwa:";
        lbl_nazwa.TextAlign = ContentAlignment.MiddleLeft;
        lbl_nazwa.Click += lbl_nazwa_Click;

        tableLayoutPanel1.ColumnCount = 2;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
        tableLayoutPanel1.Controls.Add(panel1, 1, 0);
        tableLayoutPanel1.Controls.Add(lbl_nazwa, 0, 0);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new Point(0, 0);
        tableLayoutPanel1.Margin = new Padding(0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 1;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
        tableLayoutPanel1.Size = new Size(420, 23);
        tableLayoutPanel1.TabIndex = 0;

        panel1.Controls.Add(pan_chb);
        panel1.Controls.Add(pan_num);
        panel1.Controls.Add(pan_txt);
        panel1.Controls.Add(pan_combo);
        panel1.Controls.Add(pan_dtp);
        panel1.Dock = DockStyle.Fill;
        panel1.Location = new Point(140, 0);
        panel1.Margin = new Padding(0);
        panel1.Name = "panel1";
        panel1.Size = new Size(280, 23);
        panel1.TabIndex = 0;

        pan_chb.Controls.Add(chb);
        pan_chb.Location = new Point(0, 106);
        pan_chb.Margin = new Padding(0);
        pan_chb.Name = "pan_chb";
        pan_chb.Size = new Size(280, 23);
        pan_chb.TabIndex = 2;
        pan_chb.Click += lbl_nazwa_Click;

        chb.AutoSize = true;
        chb.Checked = true;
        chb.CheckState = CheckState.Indeterminate;
        chb.Location = new Point(3, 5);
        chb.Margin = new Padding(3, 6, 3, 3);
        chb.Name = "chb";
        chb.Size = new Size(15, 14);
        chb.TabIndex = 0;
        chb.ThreeState = true;
        chb.CheckStateChanged += chb_CheckStateChanged;

        pan_num.Controls.Add(num);
        pan_num.Location = new Point(0, 79);
        pan_num.Margin = new Padding(0);
        pan_num.Name = "pan_num";
        pan_num.Size = new Size(280, 23);
        pan_num.TabIndex = 1;
        pan_num.Click += lbl_nazwa_Click;

        num.Location = new Point(3, 1);
        num.Margin = new Padding(3, 6, 3, 3);
        num.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
        num.Minimum = new decimal(new int[] { 9999999, 0, 0, -2147483648 });
        num.Name = "num";
        num.Size = new Size(124, 20);
        num.TabIndex = 0;
        num.TextAlign = HorizontalAlignment.Right;
        num.ValueChanged += num_ValueChanged;

        pan_txt.Controls.Add(txt);
        pan_txt.Location = new Point(0, 52);
        pan_txt.Margin = new Padding(0);
        pan_txt.Name = "pan_txt";
        pan_txt.Size = new Size(280, 23);
        pan_txt.TabIndex = 0;
        pan_txt.Click += lbl_nazwa_Click;

        txt.Location = new Point(3, 1);
        txt.Margin = new Padding(3, 6, 3, 3);
        txt.Name = "txt";
        txt.Size = new Size(274, 20);
        txt.TabIndex = 0;
        txt.TextChanged += txt_TextChanged;

        pan_combo.Controls.Add(cmb);
        pan_combo.Location = new Point(0, 26);
        pan_combo.Margin = new Padding(0);
        pan_combo.Name = "pan_combo";
        pan_combo.Size = new Size(280, 23);
        pan_combo.TabIndex = 0;
        pan_combo.Click += lbl_nazwa_Click;

        cmb.AktywnyMember = "";
        cmb.CanWrite = false;
        cmb.DisabledColor = Color.Gray;
        cmb.DisabledFont = FontStyle.Regular;
        cmb.FormattingEnabled = true;
        cmb.KolorFocesed = SystemColors.Window;
        cmb.Location = new Point(3, 0);
        cmb.Name = "cmb";
        cmb.Size = new Size(274, 21);
        cmb.TabIndex = 0;
        cmb.WymaganyValue = null;
        cmb.SelectedValueChanged += cmb_SelectedValueChanged;

        pan_dtp.Controls.Add(dtp);
        pan_dtp.Location = new Point(0, 0);
        pan_dtp.Name = "pan_dtp";
        pan_dtp.Size = new Size(280, 23);
        pan_dtp.TabIndex = 0;
        pan_dtp.Click += lbl_nazwa_Click;

        dtp.Location = new Point(3, 1);
        dtp.Margin = new Padding(0, 0, 3, 3);
        dtp.Name = "dtp";
        ((System.Windows.Forms.DateTimePicker)dtp).ShowCheckBox = true;
        dtp.Size = new Size(125, 20);
        dtp.TabIndex = 0;
        dtp.Value = new DateTime(2022, 6, 29, 11, 21, 6, 162);
        dtp.ValueChanged += dtp_ValueChanged;

        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tableLayoutPanel1);
        Margin = new Padding(0);
        Name = "ObiektAtrDefPozControl";
        Size = new Size(420, 23);
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        panel1.ResumeLayout(false);
        pan_chb.ResumeLayout(false);
        pan_chb.PerformLayout();
        pan_num.ResumeLayout(false);
        ((ISupportInitialize)num).EndInit();
        pan_txt.ResumeLayout(false);
        pan_txt.PerformLayout();
        pan_combo.ResumeLayout(false);
        pan_dtp.ResumeLayout(false);
        ResumeLayout(false);
    }
}
