/*
 * A WinForms user control that lays out one period's figures as four rows, each holding a header
 * label and a wn and ma value label. The rows are lbl_obr, lbl_obr_r, lbl_saldo_d and lbl_saldo.
 * The value setters write formatted amounts into the labels. Clicking any cell in a row first runs
 * ClearSelection to reset every row's colours, then highlights that row and raises
 * SelectionChaned. The colour fields and _backColorValues are shared between ClearSelection and
 * the click handlers, so a row's normal look can be restored after it loses the highlight. The
 * double clicks on lbl_obr and lbl_obr_r, and the check box, are forwarded as their own events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Controls
{
    public partial class FinObrotyItem : UserControl
    {
        /// <summary>
        /// These hold the foreground colours of the two lbl_saldo value labels. ClearSelection and
        /// lbl_saldo_Click reapply them instead of a fixed colour. Color.Empty makes the label use
        /// its inherited default.
        /// </summary>
        private Color lbl_saldo_wn_color = Color.Empty;
        private Color lbl_saldo_ma_color = Color.Empty;

        /// <summary>
        /// This property is write-only and the value is not stored. A null or zero value shows as
        /// an empty label.
        /// </summary>
        public decimal? WN_ObrotyNarastajaco
        {
            set
            {
                lbl_obr_r_wn.Text = ToDecimalString(value);
            }
        }
        public decimal? MA_ObrotyNarastajaco
        {
            set
            {
                lbl_obr_r_ma.Text = ToDecimalString(value);
            }
        }
        public decimal? WN_ObrotyOkresu
        {
            set
            {
                lbl_obr_wn.Text = ToDecimalString(value);
            }
        }
        public decimal? MA_ObrotyOkresu
        {
            set
            {
                lbl_obr_ma.Text = ToDecimalString(value);
            }
        }

        /// <summary>
        /// The raw value is kept so the getter can return it. The label alone could not give it
        /// back, because zero is shown as blank.
        /// </summary>
        private decimal? _wN_Saldo;
        public decimal? WN_Saldo
        {
            get { return _wN_Saldo; }
            set
            {
                _wN_Saldo = value;
                lbl_saldo_wn.Text = ToDecimalString(_wN_Saldo);
            }
        }
        /// <summary>
        /// Any non-empty text becomes the tooltip and turns the value red, while null or empty
        /// resets the colour to Color.Empty. The colour is stored, so it survives later selection
        /// changes.
        /// </summary>
        public string WN_Saldo_info
        {
            set
            {
                toolTip1.SetToolTip(lbl_saldo_wn, value);

                if (string.IsNullOrEmpty(value))
                {
                    lbl_saldo_wn_color = Color.Empty;
                }
                else
                {
                    lbl_saldo_wn_color = Color.Red;
                }
                lbl_saldo_wn.ForeColor = lbl_saldo_wn_color;
            }
        }

        private decimal? _mA_Saldo;
        public decimal? MA_Saldo
        {
            get { return _mA_Saldo; }
            set
            {
                _mA_Saldo = value;
                lbl_saldo_ma.Text = ToDecimalString(_mA_Saldo);
            }
        }
        public string MA_Saldo_info
        {
            set
            {
                toolTip1.SetToolTip(lbl_saldo_ma, value);

                if (string.IsNullOrEmpty(value))
                {
                    lbl_saldo_ma_color = Color.Empty;
                }
                else
                {
                    lbl_saldo_ma_color = Color.Red;
                }
                lbl_saldo_ma.ForeColor = lbl_saldo_ma_color;
            }
        }

        /// <summary>
        /// This works like WN_Saldo, but the value is shown in the lbl_saldo_d row.
        /// </summary>
        private decimal? _wN_SaldoDwustronne;
        public decimal? WN_SaldoDwustronne
        {
            get { return _wN_SaldoDwustronne; }
            set
            {
                _wN_SaldoDwustronne = value;
                lbl_saldo_d_wn.Text = ToDecimalString(_wN_SaldoDwustronne);
            }
        }

        private decimal? _mA_SaldoDwustronne;
        public decimal? MA_SaldoDwustronne
        {
            get { return _mA_SaldoDwustronne; }
            set
            {
                _mA_SaldoDwustronne = value;
                lbl_saldo_d_ma.Text = ToDecimalString(_mA_SaldoDwustronne);
            }
        }

        /// <summary>
        /// This is the background of the value labels in the lbl_obr_r and lbl_saldo rows; the
        /// other value labels reset to SystemColors.Window. Setting it calls ClearSelection, which
        /// drops any current highlight without raising SelectionChaned.
        /// </summary>
        private Color _backColorValues = SystemColors.Info;
        public Color BackColorValues
        {
            get { return _backColorValues; }
            set
            {
                _backColorValues = value;
                ClearSelection();
            }
        }

        /// <summary>
        /// Raised after a row is selected by a click. The sender is always the control, never the
        /// label that was clicked.
        /// </summary>
        public event EventHandler SelectionChaned;
        public event EventHandler ObrotyOkresuDoubleClick;
        public event EventHandler ObrotyNarastajacoDoubleClick;

        public string Okres
        {
            get { return lbl_okres.Text; }
            set { lbl_okres.Text = value; }
        }
        public bool ShowPominBZ
        {
            get { return chb_czy_pomin_bz.Visible; }
            set { chb_czy_pomin_bz.Visible = value; }
        }
        /// <summary>
        /// Setting this from code changes Checked, which raises PominBZChanged whenever the state
        /// actually changes.
        /// </summary>
        public bool PominBZ
        {
            get { return chb_czy_pomin_bz.Checked; }
            set { chb_czy_pomin_bz.Checked = value; }
        }
        public event EventHandler PominBZChanged;

        /// <summary>
        /// ClearSelection must run after InitializeComponent because the designer gives every value
        /// label SystemColors.Window. Without it, _backColorValues would not appear until the first
        /// click.
        /// </summary>
        public FinObrotyItem()
        {
            InitializeComponent();

            ClearSelection();
        }
        /// <summary>
        /// Both null and zero return an empty string, so a zero amount looks the same as a missing
        /// one. N2 uses the current culture: for example, 1234.5 becomes "1,234.50" under en-US.
        /// </summary>
        private string ToDecimalString(decimal? value)
        {
            if (value.HasValue && value.Value != 0)
            {
                return value.Value.ToString("N2");
            }

            return "";
        }
        /// <summary>
        /// Every click handler calls this before applying its own highlight, which keeps at most
        /// one row highlighted. The lbl_saldo value labels get their stored colours back rather
        /// than Color.Empty.
        /// </summary>
        public void ClearSelection()
        {
            lbl_obr.BackColor = Color.Empty;
            lbl_obr.ForeColor = Color.Empty;
            lbl_obr_wn.BackColor = SystemColors.Window;
            lbl_obr_wn.ForeColor = Color.Empty;
            lbl_obr_ma.BackColor = SystemColors.Window;
            lbl_obr_ma.ForeColor = Color.Empty;

            lbl_obr_r.BackColor = Color.Empty;
            lbl_obr_r.ForeColor = Color.Empty;
            lbl_obr_r_wn.BackColor = _backColorValues;
            lbl_obr_r_wn.ForeColor = Color.Empty;
            lbl_obr_r_ma.BackColor = _backColorValues;
            lbl_obr_r_ma.ForeColor = Color.Empty;

            lbl_saldo_d.BackColor = Color.Empty;
            lbl_saldo_d.ForeColor = Color.Empty;
            lbl_saldo_d_wn.BackColor = SystemColors.Window;
            lbl_saldo_d_wn.ForeColor = Color.Empty;
            lbl_saldo_d_ma.BackColor = SystemColors.Window;
            lbl_saldo_d_ma.ForeColor = Color.Empty;

            lbl_saldo.BackColor = Color.Empty;
            lbl_saldo.ForeColor = Color.Empty;
            lbl_saldo_wn.BackColor = _backColorValues;
            lbl_saldo_wn.ForeColor = lbl_saldo_wn_color;
            lbl_saldo_ma.BackColor = _backColorValues;
            lbl_saldo_ma.ForeColor = lbl_saldo_ma_color;
        }
        /// <summary>
        /// Only the eight value labels are changed; the headers and lbl_okres keep their fonts. The
        /// Font(FontFamily, float) constructor uses Regular style with the size in points.
        /// </summary>
        public void SetItemsFontSize(float size)
        {
            lbl_obr_wn.Font = new Font(lbl_obr_wn.Font.FontFamily, size);
            lbl_obr_ma.Font = new Font(lbl_obr_ma.Font.FontFamily, size);

            lbl_obr_r_wn.Font = new Font(lbl_obr_r_wn.Font.FontFamily, size);
            lbl_obr_r_ma.Font = new Font(lbl_obr_r_ma.Font.FontFamily, size);

            lbl_saldo_d_wn.Font = new Font(lbl_saldo_d_wn.Font.FontFamily, size);
            lbl_saldo_d_ma.Font = new Font(lbl_saldo_d_ma.Font.FontFamily, size);

            lbl_saldo_wn.Font = new Font(lbl_saldo_wn.Font.FontFamily, size);
            lbl_saldo_ma.Font = new Font(lbl_saldo_ma.Font.FontFamily, size);
        }

        /// <summary>
        /// The designer wires this to lbl_obr and both of its value labels, so clicking any cell of
        /// the row selects it.
        /// </summary>
        private void lbl_obr_Click(object sender, EventArgs e)
        {
            ClearSelection();

            lbl_obr.BackColor = SystemColors.Highlight;
            lbl_obr.ForeColor = SystemColors.HighlightText;
            lbl_obr_wn.BackColor = SystemColors.Highlight;
            lbl_obr_wn.ForeColor = SystemColors.HighlightText;
            lbl_obr_ma.BackColor = SystemColors.Highlight;
            lbl_obr_ma.ForeColor = SystemColors.HighlightText;

            OnSelectionChanged(sender, e);
        }

        /// <summary>
        /// Only the header label lbl_obr has this double-click handler; its value labels do not.
        /// </summary>
        private void lbl_obr_DoubleClick(object sender, EventArgs e)
        {
            if (ObrotyOkresuDoubleClick != null)
            {
                ObrotyOkresuDoubleClick(this, e);
            }
        }

        /// <summary>
        /// Same pattern as lbl_obr_Click, applied to the lbl_obr_r row.
        /// </summary>
        private void lbl_obr_r_Click(object sender, EventArgs e)
        {
            ClearSelection();

            lbl_obr_r.BackColor = SystemColors.Highlight;
            lbl_obr_r.ForeColor = SystemColors.HighlightText;
            lbl_obr_r_wn.BackColor = SystemColors.Highlight;
            lbl_obr_r_wn.ForeColor = SystemColors.HighlightText;
            lbl_obr_r_ma.BackColor = SystemColors.Highlight;
            lbl_obr_r_ma.ForeColor = SystemColors.HighlightText;

            OnSelectionChanged(sender, e);
        }

        private void lbl_obr_r_DoubleClick(object sender, EventArgs e)
        {
            if (ObrotyNarastajacoDoubleClick != null)
            {
                ObrotyNarastajacoDoubleClick(this, e);
            }
        }

        /// <summary>
        /// Same pattern as lbl_obr_Click, applied to the lbl_saldo_d row.
        /// </summary>
        private void lbl_saldo_d_Click(object sender, EventArgs e)
        {
            ClearSelection();

            lbl_saldo_d.BackColor = SystemColors.Highlight;
            lbl_saldo_d.ForeColor = SystemColors.HighlightText;
            lbl_saldo_d_wn.BackColor = SystemColors.Highlight;
            lbl_saldo_d_wn.ForeColor = SystemColors.HighlightText;
            lbl_saldo_d_ma.BackColor = SystemColors.Highlight;
            lbl_saldo_d_ma.ForeColor = SystemColors.HighlightText;

            OnSelectionChanged(sender, e);
        }

        /// <summary>
        /// Unlike the other rows, the value labels keep their stored foreground instead of
        /// HighlightText. A value marked red through the _info setters therefore stays red on the
        /// highlight background.
        /// </summary>
        private void lbl_saldo_Click(object sender, EventArgs e)
        {
            ClearSelection();

            lbl_saldo.BackColor = SystemColors.Highlight;
            lbl_saldo.ForeColor = SystemColors.HighlightText;
            lbl_saldo_wn.BackColor = SystemColors.Highlight;
            lbl_saldo_wn.ForeColor = lbl_saldo_wn_color;
            lbl_saldo_ma.BackColor = SystemColors.Highlight;
            lbl_saldo_ma.ForeColor = lbl_saldo_ma_color;

            OnSelectionChanged(sender, e);
        }
        /// <summary>
        /// This method is public, so callers can raise the event themselves. The sender argument is
        /// ignored and this is passed instead.
        /// </summary>
        public void OnSelectionChanged(object sender, EventArgs e)
        {
            if (SelectionChaned != null)
            {
                SelectionChaned(this, e);
            }
        }
        /// <summary>
        /// The event is passed on whether the check box changed by a click or through PominBZ.
        /// </summary>
        private void chb_czy_pomin_bz_CheckedChanged(object sender, EventArgs e)
        {
            if (PominBZChanged != null)
            {
                PominBZChanged(this, e);
            }
        }
    }
}
