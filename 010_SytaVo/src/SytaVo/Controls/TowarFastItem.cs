/*
 * A single-row table-layout item that shows one TowarFastGrp entry: its name, its quantity above
 * its price, and the amount (quantity times price), with an optional checkbox and colour strip in
 * front. Every Show* setter calls setColumnsStyles, which rebuilds the column styles and places
 * the child controls in a fixed order: checkbox, colour panel, name, quantity/price, amount.
 * Assigning Taryfa fills the labels and subscribes to the entry's PropertyChanged, so later name
 * or price changes refresh the text. Clicks and mouse events on the child controls are raised
 * again on the item itself, so a parent only needs to handle the item. The requested BackColor is
 * kept in a field and painted only while the item is enabled.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace SytaVo.Controls
{
    public class TowarFastItem : TableLayoutPanel
    {
        private Label lbl_nazwa;
        private Label lbl_kwota;
        private Label lbl_ilosc_cena;
        private CheckBox chb_checked;
        private Panel _pan_color;
        /// <summary>
        /// _showIlosc adds the column with the quantity-over-price label, and _showIloscCena adds
        /// the column with the amount label.
        /// </summary>
        bool _showIlosc;
        bool _showChecked;
        bool _showColorPanel;
        bool _showIloscCena;
        decimal _ilosc;
        SytaVo.SQL.TowarFastGrp _taryfa;
        /// <summary>
        /// Colour set through BackColor; the getter returns it even while the item is disabled and
        /// painted grey.
        /// </summary>
        Color _backColor;
        public bool ShowIlosc
        {
            get { return _showIlosc; }
            set
            {
                _showIlosc = value;
                setColumnsStyles();
            }
        }

        public bool ShowChecked
        {
            get { return _showChecked; }
            set
            {
                _showChecked = value;
                setColumnsStyles();
                // Hiding the checkbox also unchecks it, with the handler detached, so subscribers
                // get no CheckedChanged for this reset.
                if (!_showChecked)
                {
                    chb_checked.CheckedChanged -= new EventHandler(chb_checked_CheckedChanged);
                    chb_checked.Checked = false;
                    chb_checked.CheckedChanged += new EventHandler(chb_checked_CheckedChanged);
                }
            }
        }

        public bool ShowColorPanel
        {
            get { return _showColorPanel; }
            set
            {
                // Unlike the other Show* setters, this one rebuilds the layout only when the value
                // actually changes.
                if (_showColorPanel != value)
                {
                    _showColorPanel = value;
                    setColumnsStyles();
                }
            }
        }

        public bool ShowIloscCena
        {
            get { return _showIloscCena; }
            set
            {
                _showIloscCena = value;
                setColumnsStyles();
            }
        }

        public Color PanColor
        {
            get { return _pan_color.BackColor; }
            set
            {
                _pan_color.BackColor = value;
            }
        }

        public decimal Ilosc
        {
            get { return _ilosc; }
            // Setting the quantity does not refresh the labels; the new value appears only on the
            // next Taryfa assignment or Cena change.
            set
            {
                _ilosc = value;
            }
        }

        public event EventHandler CheckedChanged;

        protected void OnCheckedChanged(EventArgs e)
        {
            if (CheckedChanged != null)
                CheckedChanged(this, e);
        }

        public SytaVo.SQL.TowarFastGrp Taryfa
        {
            get
            {
                return _taryfa;
            }
            set
            {
                // The old entry is unsubscribed first, so a replaced entry can no longer rewrite
                // this item's labels.
                if (_taryfa != null)
                    _taryfa.PropertyChanged -= _taryfa_PropertyChanged;
                _taryfa = value;
                if (_taryfa != null)
                {
                    // Example: with _ilosc 2 and Cena 12.5 the amount shows 25.00 and the middle
                    // label shows 2 above 12.50, formatted for the current culture.
                    lbl_kwota.Text = (_ilosc * _taryfa.Cena).ToString("N2");
                    lbl_nazwa.Text = _taryfa.Nazwa;
                    lbl_ilosc_cena.Text = _ilosc.ToString() + Environment.NewLine + _taryfa.Cena.ToString("N2");
                    _taryfa.PropertyChanged += _taryfa_PropertyChanged;
                }
                else
                {
                    lbl_kwota.Text = "";
                    lbl_nazwa.Text = "";
                    lbl_ilosc_cena.Text = "";
                }
            }
        }

        void _taryfa_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // "Towar" refreshes only the name, "Cena" refreshes both price labels, and any other
            // property name is ignored.
            switch (e.PropertyName)
            {
                case "Towar":
                    lbl_nazwa.Text = _taryfa.Nazwa;
                    break;
                case "Cena":
                    lbl_ilosc_cena.Text = _ilosc.ToString() + Environment.NewLine + _taryfa.Cena.ToString("N2");
                    lbl_kwota.Text = (_ilosc * _taryfa.Cena).ToString("N2");
                    break;
            }
        }

        /// <summary>
        /// This hides the base member, so it reports true only when read through a TowarFastItem
        /// reference; the constructor separately sets ControlStyles.Selectable.
        /// </summary>
        public new bool CanSelect
        {
            get
            {
                return true;
            }
        }

        public bool Checked
        {
            get
            {
                return chb_checked.Checked;
            }
            set
            {
                chb_checked.Checked = value;
            }
        }

        public TowarFastItem()
        {
            lbl_nazwa = CreateLabel();
            lbl_nazwa.TextAlign = ContentAlignment.MiddleLeft;
            lbl_ilosc_cena = CreateLabel();
            lbl_ilosc_cena.TextAlign = ContentAlignment.MiddleRight;
            lbl_kwota = CreateLabel();
            lbl_kwota.TextAlign = ContentAlignment.MiddleRight;
            chb_checked = new CheckBox();
            chb_checked.CheckAlign = ContentAlignment.MiddleCenter;
            chb_checked.Dock = DockStyle.Fill;
            // Clicking the checkbox toggles it and also raises the item's own Click through
            // lbl_Click.
            chb_checked.Click += new EventHandler(lbl_Click);
            chb_checked.MouseDown += new MouseEventHandler(lbl_MouseDown);
            chb_checked.MouseMove += new MouseEventHandler(lbl_MouseMove);
            chb_checked.MouseUp += new MouseEventHandler(lbl_MouseUp);
            chb_checked.CheckedChanged += new EventHandler(chb_checked_CheckedChanged);

            _pan_color = new Panel();
            _pan_color.Dock = DockStyle.Fill;
            _pan_color.Margin = new Padding(0);

            // All flags are still false here, so the new item starts with only the name column.
            setColumnsStyles();
            this.SetStyle(ControlStyles.Selectable, true);
        }

        void chb_checked_CheckedChanged(object sender, EventArgs e)
        {
            this.OnCheckedChanged(e);
        }

        private Label CreateLabel()
        {
            Label ctrl = new Label();
            ctrl.Text = "";
            ctrl.AutoSize = false;
            ctrl.Dock = DockStyle.Fill;
            ctrl.Click += new EventHandler(lbl_Click);
            ctrl.MouseDown += new MouseEventHandler(lbl_MouseDown);
            ctrl.MouseMove += new MouseEventHandler(lbl_MouseMove);
            ctrl.MouseUp += new MouseEventHandler(lbl_MouseUp);
            return ctrl;
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            // The real painted colour is the stored colour while enabled and SystemColors.Control
            // while disabled.
            if (this.Enabled == true) { base.BackColor = _backColor; }
            else { base.BackColor = System.Drawing.SystemColors.Control; }
            base.OnBackColorChanged(e);
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // The colour is re-applied after every enabled change, so disabling greys the item and
            // enabling restores the stored colour.
            this.OnBackColorChanged(e);
        }

        [Description("ControlBackColorDescr"), Category("CatAppearance")]
        public override Color BackColor
        {
            get
            {
                return _backColor;
            }
            set
            {
                // The value is stored before OnBackColorChanged runs, because that method reads
                // the field to decide what to paint.
                _backColor = value;
                OnBackColorChanged(EventArgs.Empty);
            }
        }

        void lbl_MouseUp(object sender, MouseEventArgs e)
        {
            // Child coordinates are shifted by the child's location to make them item-relative;
            // for example, a press at (5,10) in a label placed at (32,1) becomes (37,11).
            System.Drawing.Point newPoint = e.Location;
            newPoint.Offset((sender as Control).Location);
            this.OnMouseUp(new MouseEventArgs(e.Button, e.Clicks, newPoint.X, newPoint.Y, e.Delta));
        }

        void lbl_MouseMove(object sender, MouseEventArgs e)
        {
            System.Drawing.Point newPoint = e.Location;
            newPoint.Offset((sender as Control).Location);
            this.OnMouseMove(new MouseEventArgs(e.Button, e.Clicks, newPoint.X, newPoint.Y, e.Delta));
        }

        void lbl_MouseDown(object sender, MouseEventArgs e)
        {
            System.Drawing.Point newPoint = e.Location;
            newPoint.Offset((sender as Control).Location);
            this.OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, newPoint.X, newPoint.Y, e.Delta));
        }

        void lbl_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }
        /// <summary>
        /// Recomputes the whole layout from the current flags and can be called any number of
        /// times.
        /// </summary>
        private void setColumnsStyles()
        {
            this.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.RowCount = 1;

            // Example: with ShowChecked and ShowIloscCena true and the others false, columnCount
            // is 3, giving styles 30 px, 100 percent and 60 px, with the checkbox, name and amount
            // label placed in them.
            int columnCount = 1;

            if (this.ShowColorPanel)
                columnCount++;
            if (this.ShowChecked)
                columnCount++;
            if (_showIloscCena)
                columnCount++;
            if (this.ShowIlosc)
                columnCount++;

            // Column styles are only ever added, never removed; when columns are hidden, the extra
            // styles stay, but ColumnCount set at the end limits which ones are used.
            while (ColumnStyles.Count < columnCount)
                ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));

            // Starts at -1 because each branch pre-increments, so the first enabled column gets
            // index 0.
            int columnStyle = -1;

            if (this.ShowChecked)
            {
                ColumnStyles[++columnStyle].SizeType = SizeType.Absolute;
                ColumnStyles[columnStyle].Width = 30;
            }

            if (ShowColorPanel)
            {
                ColumnStyles[++columnStyle].SizeType = SizeType.Absolute;
                ColumnStyles[columnStyle].Width = 20;
            }

            ColumnStyles[++columnStyle].SizeType = SizeType.Percent;
            ColumnStyles[columnStyle].Width = 100;

            if (_showIloscCena)
            {
                ColumnStyles[++columnStyle].SizeType = SizeType.Absolute;
                ColumnStyles[columnStyle].Width = 60;
            }

            if (this.ShowIlosc)
            {
                ColumnStyles[++columnStyle].SizeType = SizeType.Absolute;
                ColumnStyles[columnStyle].Width = 60;
            }

            // Every child is removed and re-added so that its cell matches the new column order.
            while (this.Controls.Count > 0)
                this.Controls.RemoveAt(0);

            int firstIdx = 0;
            if (this.ShowChecked)
                this.Controls.Add(chb_checked, firstIdx++, 0);
            if (ShowColorPanel)
                this.Controls.Add(_pan_color, firstIdx++, 0);

            this.Controls.Add(lbl_nazwa, firstIdx++, 0);
            if (this.ShowIlosc)
                this.Controls.Add(lbl_ilosc_cena, firstIdx++, 0);
            if (_showIloscCena)
                this.Controls.Add(lbl_kwota, firstIdx++, 0);

            this.ColumnCount = columnCount;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
        }
    }
}
