/*
 * A scrollable panel that lists TowarFastGrp entries as TowarFastItem rows, filled from a
 * DataTable returned by the DataSourceNeaded callback. Clicking a row whose Czy_dziecko is true
 * stores its Fast_grp_id in CurentFastGrpId and reloads the list; clicking any other row removes
 * it from the panel. Mouse events from the rows are forwarded to three drag handlers that share a
 * flag and the last pointer position, so a single left-button drag scrolls the panel vertically.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Controls
{
    public class TowarFastSelectControl : Panel
    {

        public event DataSourceNeaded DataSourceNeaded;

        public long CurentFastGrpId { get; set; }
        List<TowarFastItem> _selectedItems = new List<TowarFastItem>();
        public List<TowarFastItem> SelectedItems
        {
            get { return _selectedItems; }
            set { _selectedItems = value; }
        }
        public TowarFastSelectControl()
        {
        }

        /// <summary>
        /// Without a subscriber this does nothing; a null result clears the panel, and any type
        /// other than DataTable throws NotSupportedException.
        /// </summary>
        public void LoadData()
        {
            if (this.DataSourceNeaded != null)
            {
                object data = this.DataSourceNeaded();
                if (data != null)
                {
                    if (!(data is DataTable))
                        throw new NotSupportedException("Klasa nie obsługuje typu " + data.GetType().Name + " !\nObsługiwany typ to DataTable");
                    IEnumerable<SQL.TowarFastGrp> taryfy = SQL.TowarFastGrp.Parse((data as DataTable).CreateDataReader());
                    
                    // Existing controls are removed first, so each load shows only the new rows.
                    this.Controls.Clear();
                    foreach (SQL.TowarFastGrp tic in taryfy)
                    {
                        TowarFastItem item = CreateDostpneItem(tic);
                        // Taryfa is assigned again after Ilosc is set to 0, so the labels are
                        // recomputed with a zero quantity, for example an amount of 0.00.
                        item.Ilosc = 0;
                        item.Taryfa = tic;
                        this.Controls.Add(item);
                    }
                }
                else
                    this.Controls.Clear();
            }
        }

        private TowarFastItem CreateDostpneItem(SytaVo.SQL.TowarFastGrp tic)
        {
            // Rows with Czy_dziecko true hide the amount column and use the darker ControlLight
            // background; other rows show the amount on ControlLightLight.
            TowarFastItem ctrl = new TowarFastItem() { Taryfa = tic, ShowIlosc = false, ShowIloscCena = !tic.Czy_dziecko, Height = 35 };
            ctrl.BackColor = tic.Czy_dziecko ? SystemColors.ControlLight : SystemColors.ControlLightLight;
            ctrl.ForeColor = SystemColors.ControlText;
            ctrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ctrl.Margin = Padding.Empty;
            ctrl.Padding = Padding.Empty;
            ctrl.Click += new EventHandler(flp_dostepne_item_Click);
            ctrl.MouseDown += new MouseEventHandler(flp_dostepne_item_MouseDown);
            ctrl.MouseMove += new MouseEventHandler(flp_dostepne_item_MouseMove);
            ctrl.MouseUp += new MouseEventHandler(flp_dostepne_item_MouseUp);
            return ctrl;
        }

        void flp_dostepne_item_MouseUp(object sender, MouseEventArgs e)
        {
            Point newPoint = e.Location;
            newPoint.Offset((sender as Control).Location);
            flp_dostepne_MouseUp(sender, new MouseEventArgs(e.Button, e.Clicks, newPoint.X, newPoint.Y, e.Delta));

        }

        void flp_dostepne_item_MouseMove(object sender, MouseEventArgs e)
        {
            Point newPoint = e.Location;
            newPoint.Offset((sender as Control).Location);
            flp_dostepne_MouseMove(sender, new MouseEventArgs(e.Button, e.Clicks, newPoint.X, newPoint.Y, e.Delta));

        }

        void flp_dostepne_item_MouseDown(object sender, MouseEventArgs e)
        {
            Point newPoint = e.Location;
            newPoint.Offset((sender as Control).Location);
            flp_dostepne_MouseDown(sender, new MouseEventArgs(e.Button, e.Clicks, newPoint.X, newPoint.Y, e.Delta));
        }

        void flp_dostepne_item_Click(object sender, EventArgs e)
        {
            if (sender is TowarFastItem)
            {
                TowarFastItem tf = sender as TowarFastItem;
                if (tf.Taryfa.Czy_dziecko)
                {
                    // Reloading depends on the callback reading CurentFastGrpId, since LoadData
                    // itself passes nothing.
                    CurentFastGrpId = tf.Taryfa.Fast_grp_id;
                    LoadData();
                }
                else
                {
                    // A row being clicked is normally already in the panel, so this branch removes
                    // it; the Add branch runs only for an item that is not in the panel.
                    if (this.Contains(tf))
                        this.Controls.Remove(tf);
                    else
                        this.Controls.Add(tf);
                }
            }
        }

        /// <summary>
        /// Drag state shared by the three handlers below: whether a drag is active and the last
        /// pointer position in screen coordinates.
        /// </summary>
        private bool flp_dostepne_move = false;
        private Point flp_dostepne_last_y = Point.Empty;

        private void flp_dostepne_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a single left-button press starts a drag; the start point is stored in screen
            // coordinates so moves across different rows compare on one scale, and layout stays
            // suspended until the button is released.
            flp_dostepne_move = (e.Button == MouseButtons.Left && e.Clicks == 1);
            if (flp_dostepne_move)
            {
                flp_dostepne_last_y = (sender as Control).PointToScreen(e.Location);
                this.SuspendLayout();
            }

        }

        private void flp_dostepne_MouseUp(object sender, MouseEventArgs e)
        {
            flp_dostepne_move = false;
            this.ResumeLayout();
        }

        private void flp_dostepne_MouseMove(object sender, MouseEventArgs e)
        {
            if (flp_dostepne_move && !flp_dostepne_last_y.IsEmpty)
            {
                VScrollProperties prop = this.VerticalScroll;
                Point sp = (sender as Control).PointToScreen(e.Location);
                // The pixel movement is scaled by Maximum / LargeChange in integer arithmetic.
                // Example: with Maximum 1000 and LargeChange 100, moving the pointer down 3 px
                // lowers Value by 10 * 3 = 30, so dragging down scrolls up. With Maximum 950 the
                // factor truncates to 9.
                int newVal = prop.Value - (prop.Maximum / prop.LargeChange * (sp.Y - flp_dostepne_last_y.Y));
                // The new value is clamped to the range from Minimum to Maximum before it is
                // assigned.
                if (newVal > prop.Maximum)
                    this.VerticalScroll.Value = prop.Maximum;
                else if (newVal < prop.Minimum)
                    this.VerticalScroll.Value = prop.Minimum;
                else
                    this.VerticalScroll.Value = newVal;
                // The reference point moves with each step, so each move scrolls only by the
                // distance since the previous move.
                flp_dostepne_last_y = sp;
            }
        }


    }
}
