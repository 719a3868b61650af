/*
 * Supplies the report framework with what the user has selected in this list form, and paints a
 * button caption rotated to run vertically. DDok reads the selected rows of whichever tab is
 * active and tags each id with its kind. getSelectedKontoId walks an account tree: a node whose
 * account id is 0 is expanded into the ids of all its descendants. OkresId and DPoz give fixed
 * results: 0 and an empty set.
 */
namespace SytaVo.Finanse
{
    using IReports;
    using SytaVo.Controls;
    using SytaVo.SQL;
    using SytaVo.SQL.Typy;
    using ZenriBex;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frm_finRoz_lista : FormList, IRaportForm, SysRunInterface
    {
        /// <summary>
        /// Recurses depth-first, so for a node with id 0 whose children have ids 5 and 7, the
        /// result holds 5 and 7. A node with id 0 and no children yields an empty set.
        /// </summary>
        private DDane getSelectedKontoId(TreeGridNode node)
        {
            DDane kontaIds = new DDane();
            // An id of 0 marks a grouping node rather than a real account.
            if ((long)node.Cells[this.dtg_konto_konto_id.Index].Value == 0)
            {
                foreach (TreeGridNode childNode in node.Nodes)
                {
                    foreach (DDane.Poz current in this.getSelectedKontoId(childNode))
                    {
                        kontaIds.Add(current);
                    }
                }
            }
            else
            {
                kontaIds.Add((long)node.Cells[this.dtg_konto_konto_id.Index].Value);
            }
            return kontaIds;
        }

        public IEnumerable<RaportFormPoz> Reports
        {
            get
            {
                // Exposes the form's report list. The reports are kept in a field, not built on
                // each read.
                return _reports;
            }
        }
        public event ReportsEventHandler ReportsChanged;

        public long OkresId
        {
            get
            {
                // Always 0.
                return 0L;
            }
        }
        public DDane DDok
        {
            get
            {
                DDane dDane = new DDane();
                // Only the active tab counts. When neither tab is active, the result is empty.
                if (tabControl1.SelectedTab == tab_kontrahenci)
                {
                    foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                    {
                        // Each contractor id is tagged "KONTRAHENT" so consumers can tell it from
                        // account ids.
                        dDane.Add((long)row.Cells[dtg_lista_kontrahent_id.Index].Value, "KONTRAHENT");
                    }
                }
                else
                {
                    if (tabControl1.SelectedTab == tab_konta)
                    {
                        // Reads the grid's selected rows directly. It does not expand group nodes
                        // through getSelectedKontoId.
                        foreach (DataGridViewRow row in this.dtg_konto.SelectedRows)
                        {
                            dDane.Add((long)row.Cells[dtg_konto_konto_id.Index].Value, "KONTO");
                        }
                    }
                }
                return dDane;
            }
        }
        public DDane DPoz
        {
            get
            {
                // Returns a new empty set on each call.
                return new DDane();
            }
        }

        private void button1_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            Control control = sender as Control;
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.Trimming = StringTrimming.None;
            Brush brush = new SolidBrush(control.ForeColor);
            float width = graphics.MeasureString(control.Text, control.Font).Width;
            float height = graphics.MeasureString(control.Text, control.Font).Height;
            // At 270 degrees the caption reads bottom-to-top, for a narrow, tall button.
            int angle = 270;
            double radians = (double)angle / 180.0 * Math.PI;
            // Moves the origin so the rotated text is centred. At 270 degrees sin is -1 and cos is
            // about 0, so x becomes (ClientWidth - height) / 2 and y becomes (ClientHeight +
            // width) / 2. The text then runs upward from the lower point. The painted
            // control's ClientRectangle is used.
            graphics.TranslateTransform(((float)control.ClientRectangle.Width + (float)((double)height * Math.Sin(radians)) - (float)((double)width * Math.Cos(radians))) / 2f, ((float)control.ClientRectangle.Height - (float)((double)height * Math.Cos(radians)) - (float)((double)width * Math.Sin(radians))) / 2f);
            graphics.RotateTransform((float)angle);
            graphics.DrawString(control.Text, control.Font, brush, 0f, 0f);
            // Clears the rotation so later painting with this Graphics is not turned.
            graphics.ResetTransform();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
