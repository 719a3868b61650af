/*
 * Shows the transfers of the given documents in a grid and prints them. The constructor only lays
 * out the controls; the rows are read in OnShown, so the window is already on screen while
 * rPrzelewLista runs. Drukuj hands the same DDane set to the printout. A loading failure resets
 * the cursor, goes to App.OnError and leaves the grid without data.
 */
using System;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.DokKas
{
    /// <summary>
    /// The transfers of the chosen documents (rPrzelewLista), printed as the detailed transfer
    /// list (Wdr_PrzelewListaSzczeg). Split payment, when the caller knows it, is shown as set.
    /// </summary>
    public class frm_przelew_generuj : BaseForm
    {
        private readonly DDane _przelewy;
        private readonly DataGridView dtg_lista = FormListaSiatka.Siatka();

        public frm_przelew_generuj(long doknag_id, Obiekt doktyp, DDane przelewy, bool? czy_split_payment, bool czy_pokaz)
        {
            _przelewy = przelewy;
            DokTyp = doktyp;
            Text = "Generuj przelew";
            StartPosition = FormStartPosition.CenterParent;
            // The box is disabled and only displays the flag; ThreeState lets null show as
            // Indeterminate, while true maps to Checked and false to Unchecked.
            CheckBox chb_split = new CheckBox { Text = "Split payment", AutoSize = true, Enabled = false, ThreeState = true,
                CheckState = czy_split_payment == null ? CheckState.Indeterminate : czy_split_payment.Value ? CheckState.Checked : CheckState.Unchecked };
            Button btn_drukuj = new Button { Text = "Drukuj", AutoSize = true };
            Button btn_zamknij = new Button { Text = "Zamknij", AutoSize = true, DialogResult = DialogResult.Cancel };
            // Each click builds a new printout from the stored transfer set, not from the rows
            // currently shown in the grid.
            btn_drukuj.Click += delegate { new Wdr_PrzelewListaSzczeg(this, _przelewy).Show(); };
            FlowLayoutPanel pan = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            pan.Controls.Add(chb_split);
            pan.Controls.Add(btn_drukuj);
            pan.Controls.Add(btn_zamknij);
            Controls.Add(dtg_lista);
            Controls.Add(pan);
            // Making Zamknij the CancelButton lets Esc act as a click on it.
            CancelButton = btn_zamknij;
            ClientSize = new System.Drawing.Size(700, 400);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                Cursor = Cursors.WaitCursor;
                dtg_lista.DataSource = Przelew.rPrzelewLista(App.SQLConnection, _przelewy, false);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset before reporting, so the error dialog does not appear under
                // the wait cursor.
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania przelewów", ex);
            }
        }
    }
}
