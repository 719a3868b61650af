/*
 * Shows contractor verification records in a read-only grid, loaded by
 * Kontrahent.pKontrahentCheck_lst using the contractor combo and an optional date range as
 * filters. OnLoad sets the range to the whole month of App.BierzacaDataDok and loads once; refresh
 * and filter_kontrahent reload through the same dtg_lista_load path. The print and export handlers
 * are worked out on each get from the current focus and selection. That is why selection and focus
 * events raise OnTopMenuItemsChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using SytaVo.SQL;
using ZenriBex;
using SytaVo.Controls;

namespace SytaVo.Kontrahenci
{
    public partial class frm_kontrahent_check_lista : FormList
    {
        #region Właściwości
        public override EventHandler RefreshItemClick
        {
            get
            {
                return (sender, e) =>
                {
                    dtg_lista_load();
                };
            }
        }

        public override EventHandler PrintItemClick
        {
            get 
            {
                // A report is offered only when the grid has focus and exactly one row is selected
                // whose rodzaj cell reads "API-Check"; in every other case the base handler is
                // returned.
                if (this.ActiveControl == dtg_lista && dtg_lista.SelectedRows.Count == 1 && dtg_lista.SelectedRows[0].Cells[dtg_lista_rodzaj.Index].Value.ToString() == "API-Check")
                {
                    return (sender, e) =>
                    {
                        List<RaportBase> raport = new List<RaportBase>();
                        // The hidden kontrahent_id and check_id columns supply the report's keys,
                        // and the casts to long need those cells to hold boxed long values.
                        raport.Add(new WdrKontrahentCheck(this, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_check_id.Index].Value));
                        Drukuj(sender, e, raport.ToArray());
                    };
                }
                return base.PrintItemClick;
            }
        }

        public override EventHandler TopMenuExportItemClick
        {
            get
            {
                // Export is offered only while at least one row is selected.
                if (dtg_lista.SelectedRows.Count > 0)
                {
                    return (sender, e) =>
                    {
                        ExportGridToFile(dtg_lista, "Checklista");
                    };
                }
                return base.TopMenuExportItemClick;
            }
        }
        #endregion

        public frm_kontrahent_check_lista()
        {
            InitializeComponent();

            // With auto-generation off, only the designer's columns appear, each bound by its
            // DataPropertyName, so returned fields without a matching column stay hidden.
            dtg_lista.AutoGenerateColumns = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The range covers the whole month of the document date; in a leap-year February it
            // runs from the 1st to the 29th.
            dtp_filtr_data_od.Value = new DateTime(App.BierzacaDataDok.Year, App.BierzacaDataDok.Month, 1);
            dtp_filtr_data_do.Value = new DateTime(App.BierzacaDataDok.Year, App.BierzacaDataDok.Month, DateTime.DaysInMonth(App.BierzacaDataDok.Year, App.BierzacaDataDok.Month));

            dtg_lista_load();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Processes pending window messages, such as painting, before OnShown returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Odczytuje dane, ustawia ich wygląd i upewnia się że kursor to strzałka.
        /// </summary>
        public void dtg_lista_load()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // When the date checkbox is cleared, both bounds are null; when it is checked,
                // .Date drops the time of day.
                var output = Kontrahent.pKontrahentCheck_lst(App.SQLConnection, cmb_filtr_kontrahent.SelectedItemID, "", chb_filtr_data.Checked ? (DateTime?)dtp_filtr_data_od.Value.Date : null, chb_filtr_data.Checked ? (DateTime?)dtp_filtr_data_do.Value.Date : null);

                // ustawiam powyższe jako źródło danych
                dtg_lista.DataSource = new BindingSource(output, null);

                // The cursor is reset in both branches, so it returns to the arrow whether the
                // load succeeds or fails.
                this.Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", err);
            }
        }

        /// <summary>
        /// Ustawia filtr na wybranego kontrahenta, wyłącza filtr daty i odświeża listę weryfikacji.
        /// </summary>
        /// <param name="kontrahent_id"></param>
        public void filter_kontrahent(long kontrahent_id)
        {
            try
            {
                // A zero id, or a grid that has not been bound yet, leaves the filters as they
                // are, but the list is still reloaded below.
                if (kontrahent_id != 0 && dtg_lista.DataSource != null)
                {
                    cmb_filtr_kontrahent.SelectedItemID = kontrahent_id;
                    chb_filtr_data.Checked = false;
                }

                // The getter returns a lambda that only calls dtg_lista_load, so the null
                // EventArgs is never read.
                RefreshItemClick.Invoke(this, null);
            }
            catch (Exception er)
            {
                this.Cursor = Cursors.Default;

                App.OnError(this, "filtrowania kontrahenta", er);
            }
        }

        /// <summary>
        /// Obsługa prawego przycisku myszy - wyświetla menu kontekstowe.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                ((DataGridView)sender).Focus();

                DataGridView.HitTestInfo info = ((DataGridView)sender).HitTest(e.X, e.Y);
                if (info.RowIndex >= 0)
                {
                    // Right-clicking a row that is already selected keeps a multi-row selection;
                    // an unselected row replaces the selection. Clicks outside any row still show
                    // the menu.
                    if (!((DataGridView)sender).Rows[info.RowIndex].Selected)
                    {
                        ((DataGridView)sender).ClearSelection();
                    }
                    ((DataGridView)sender).Rows[info.RowIndex].Selected = true;
                }
                ContextMenuStrip cms = PrepareContextMenu();

                cms.Show((Control)sender, e.Location);
            }
        }

        private void dtg_lista_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Zero decimals are shown blank, and FormattingApplied stops any further formatting of
            // that cell.
            if (e.Value is decimal && (decimal)e.Value == 0)
            {
                e.Value = "";
                e.FormattingApplied = true;
            }
        }

        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void dtg_lista_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void chb_filtr_data_CheckedChanged(object sender, EventArgs e)
        {
            // Only enables or disables the pickers; the list is not reloaded until the next
            // refresh.
            dtp_filtr_data_od.Enabled = chb_filtr_data.Checked;
            dtp_filtr_data_do.Enabled = chb_filtr_data.Checked;
        }
    }
}
