/*
 * Lets the user pick one cel row from a grid loaded from the database, or view the single cel tied
 * to an existing rodo record, and can save that choice with its date range. When _rodo_id is
 * positive, OnShown loads the stored record, fills the dates and user label, and deletes every
 * other row from the grid's DataTable so no other cel can be chosen. Enter, the OK button and
 * arrow keys outside the grid all drive the grid selection, and choosing goes through
 * SelectItemClick to wybierz, which stores _cel_id, raises OkClick and closes with
 * DialogResult.OK. ZapiszEventHandler writes the three owner ids, Cel_id and both dates in one
 * transaction and takes the returned id into _rodo_id only after a commit.
 */
using System;
using System.Windows.Forms;
using SytaVo.Controls;
using System.ComponentModel;
using System.Data;
using System.Drawing;

namespace SytaVo.Forms
{
    public partial class frm_rodo_cel_select : BaseForm
    {
        #region PublicEvent

        /// <summary>
        /// Raised by wybierz after _cel_id is set and before the form closes; a handler that sets
        /// Cancel keeps the form open, with Cel_id already holding the new value.
        /// </summary>
        public event CancelEventHandler OkClick;

        #endregion

        #region PrivateVariable

        /// <summary>
        /// A positive value makes OnShown load the stored record and lock the list. It is passed by
        /// reference to the save, and the id that comes back is kept only after a commit.
        /// </summary>
        private long _rodo_id;

        /// <summary>
        /// Only whether each id is positive matters when the list is loaded. data_load may
        /// overwrite them from the stored record, and all three are passed to the save.
        /// </summary>
        long _pracownik_id;
        long _kontrahent_id;
        long _kontakt_id;

        /// <summary>
        /// Zero means nothing is chosen yet, so OnShown preselects no row.
        /// </summary>
        private long _cel_id;

        #endregion

        #region PublicVariable

        /// <summary>
        /// Id wybranego celu
        /// </summary>
        public long Cel_id
        {
            get { return _cel_id; }
        }

        /// <summary>
        /// Id zgody
        /// </summary>
        public long Rodo_id
        {
            get { return _rodo_id; }
        }

        #endregion

        #region PrivateOverride
        /// <summary>
        /// Funkcja obsługująca wciśnięcie strzałek, gdy fokus jest poza tabelą przenosi zaznaczenie wiersza w tabeli
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Arrow keys are intercepted only while the focus is outside the grid. When the grid
            // itself is active, its own navigation handles them.
            if (this.ActiveControl != dtg_lista && m.Msg == 0x100)
            {
                // Masking with Keys.KeyCode drops modifier bits, so Shift+Up still counts as Up.
                Keys kCode = (Keys)(int)m.WParam & Keys.KeyCode;
                if (kCode == Keys.Up)
                {
                    // The handler is detached while the new row is selected and the old one
                    // cleared, so no notification fires for the in-between state. It is attached
                    // again and called once afterwards.
                    dtg_lista.SelectionChanged -= dtg_lista_SelectionChanged;
                    // If the grid does not hold the focus, the first press selects row 0 rather
                    // than moving. With no rows, nothing gets selected.
                    if (dtg_lista.SelectedRows.Count > 0 && dtg_lista.ContainsFocus)
                    {
                        // Moving up stops at row 0. The new row is selected before the old one is
                        // cleared.
                        if (dtg_lista.SelectedRows[0].Index > 0)
                        {
                            int selIndex = dtg_lista.SelectedRows[0].Index;
                            dtg_lista.Rows[selIndex - 1].Selected = true;
                            dtg_lista.Rows[selIndex].Selected = false;
                        }
                    }
                    else if (dtg_lista.Rows.Count > 0)
                        dtg_lista.Rows[0].Selected = true;

                    if (dtg_lista.SelectedRows.Count > 0)
                    {
                        // Keeps the selection within eight rows of the top. For example, index 12
                        // with first displayed row 3 gives 12 > 10, so the top becomes 5.
                        if (dtg_lista.SelectedRows[0].Index > dtg_lista.FirstDisplayedScrollingRowIndex + 7)
                            dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index - 7;
                        else if (dtg_lista.SelectedRows[0].Index < dtg_lista.FirstDisplayedScrollingRowIndex)
                            dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index;
                    }
                    dtg_lista.SelectionChanged += dtg_lista_SelectionChanged;
                    dtg_lista_SelectionChanged(dtg_lista, EventArgs.Empty);

                    // Moves the focus into the grid, and returning true stops further handling of
                    // the key.
                    dtg_lista.Select();
                    return true;
                }
                if (kCode == Keys.Down)
                {
                    dtg_lista.SelectionChanged -= dtg_lista_SelectionChanged;
                    if (dtg_lista.SelectedRows.Count > 0 && dtg_lista.ContainsFocus)
                    {
                        // Moving down stops at the last row. For example, with 5 rows and index 4
                        // the test is 5 > 5, so the selection does not move.
                        if (dtg_lista.Rows.Count > dtg_lista.SelectedRows[0].Index + 1)
                        {
                            int selIndex = dtg_lista.SelectedRows[0].Index;
                            dtg_lista.Rows[selIndex + 1].Selected = true;
                            dtg_lista.Rows[selIndex].Selected = false;
                        }
                    }
                    else if (dtg_lista.Rows.Count > 0)
                        dtg_lista.Rows[0].Selected = true;

                    if (dtg_lista.SelectedRows.Count > 0)
                    {
                        if (dtg_lista.SelectedRows[0].Index > dtg_lista.FirstDisplayedScrollingRowIndex + 7)
                            dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index - 7;
                        else if (dtg_lista.SelectedRows[0].Index < dtg_lista.FirstDisplayedScrollingRowIndex)
                            dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index;
                    }
                    dtg_lista.SelectionChanged += dtg_lista_SelectionChanged;
                    dtg_lista_SelectionChanged(dtg_lista, EventArgs.Empty);

                    dtg_lista.Select();
                    return true;
                }

            }
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Procedura uruchamiana po załadowaniu formularza
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets pending painting finish before the database calls block the UI thread.
            Application.DoEvents();
            this.dtg_lista_load();
            // Clears the row picked by default when the grid is bound, so a row is only selected
            // when it matches _cel_id.
            dtg_lista.ClearSelection();
            if (_rodo_id > 0)
            {
                data_load();

                // Uniemożliwiam wybór innego celu z listy
                int i = 0;
                // Only a BindingSource over a DataTable is handled; any other DataSource skips the
                // filtering.
                DataTable dt = dtg_lista.DataSource is BindingSource ? (dtg_lista.DataSource as BindingSource).DataSource as DataTable : null;
                while (dt != null && i < dt.Rows.Count)
                {
                    // Equals compares the long _cel_id with the boxed cell value, so it matches
                    // only when the column holds a long. The index advances only when a row is
                    // kept, because RemoveAt shifts the following rows down.
                    if(_cel_id.Equals(dt.Rows[i][dtg_lista_cel_id.DataPropertyName]))
                        i++;
                    else
                        dt.Rows.RemoveAt(i);
                }
            }
            if (_cel_id > 0)
                this.zaznaczRow(_cel_id);
        }

        //sprawdza Cel_id oraz zaznacza wiersz w dataGrid podany w argumencie
        private void zaznaczRow(long cel_id)
        {
            foreach (DataGridViewRow r in dtg_lista.Rows)
            {
                // The unboxing cast requires the cel_id column to hold a long. The matched row is
                // scrolled to three rows below the top when possible: index 10 gives top 7, and
                // index 2 gives top 2.
                if ((long)r.Cells[dtg_lista_cel_id.Index].Value == cel_id)
                {
                    r.Selected = true;
                    dtg_lista.FirstDisplayedScrollingRowIndex = r.Index > 2 ? r.Index - 3 : r.Index;
                }
            }
        }

        /// <summary>
        /// wybranie opcji wybranych przyciskiem w funkcji ProcessCmdKey
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter selects only when SelectItemClick is non-null, meaning exactly one row is
            // selected; otherwise the key goes to the base handling.
            if (keyData == Keys.Enter)
            {
                if (SelectItemClick != null)
                {
                    SelectItemClick(this, EventArgs.Empty);
                    return true;
                }
            }
            else if (keyData == Keys.Escape)
            {
                // Escape closes the form with Cancel, whatever the selection.
                DialogResult = DialogResult.Cancel;
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region PublicOverride

        /// <summary>
        /// The value is rebuilt on each get, so it follows the current selection. Callers test it
        /// for null to learn whether a choice can be made.
        /// </summary>
        public override EventHandler SelectItemClick
        {
            get
            {
                if (dtg_lista.SelectedRows.Count == 1)
                {
                    return delegate
                    {
                        wybierz();
                    };
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region PublicMethods

        /// <summary>
        /// Ustawienie focusa na datagridzie
        /// </summary>
        public void FocusGrid()
        {
            dtg_lista.Select();
        }

        #endregion

        #region PrivateMethods

        /// <summary>
        /// Procedura wyboru zaznaczonego celu
        /// </summary>
        private void wybierz()
        {
            DataTable dt = (dtg_lista.DataSource as BindingSource).DataSource as DataTable;
            dt = dt.Clone();
            if (dtg_lista.SelectedRows.Count == 1)
            {
                // Requires the hidden cel_id cell to hold a long.
                _cel_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_cel_id.Index].Value;

                if (OkClick != null)
                {
                    CancelEventArgs ceArgs = new CancelEventArgs();
                    OkClick(this, ceArgs);
                    if (ceArgs.Cancel)
                        return;
                }

                // Reached only when no handler cancelled.
                DialogResult = DialogResult.OK;
                Close();
            }

        }

        #endregion

        #region PrivateEvent

        public frm_rodo_cel_select(long pracownik_id, long kontrahent_id, long kontakt_id, long rodo_id)
        {
            InitializeComponent();
            // Only the designer columns, matched by DataPropertyName, appear in the grid.
            dtg_lista.AutoGenerateColumns = false;

            _pracownik_id = pracownik_id;
            _kontrahent_id = kontrahent_id;
            _kontakt_id = kontakt_id;

            _rodo_id = rodo_id;
        }

        /// <summary>
        /// Pobranie listy celów z bazy danych
        /// </summary>
        private void dtg_lista_load()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Each owner id becomes a flag, true when positive and null otherwise, so the list
                // query gets the kinds of owner rather than the ids. For example, pracownik 15
                // with the other ids 0 gives (true, null, null).
                var l_pracownik_id = _pracownik_id > 0 ? (bool?) true : (bool?) null;
                var l_kontrahent_id = _kontrahent_id > 0 ? (bool?) true : (bool?) null;
                var l_kontakt_id = _kontakt_id > 0 ? (bool?) true : (bool?) null;
                var dt = SytaVo.SQL.Sys.SysRodoCel.pSysRodoCel_lst(App.SQLConnection, null, 0, l_pracownik_id,
                    l_kontrahent_id,
                    l_kontakt_id);
                // OnShown and wybierz read the DataTable back through this BindingSource, so the
                // DataSource must stay in this form.
                dtg_lista.DataSource = new BindingSource(dt, null);
                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                // On failure the error is reported and the grid stays unbound.
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", exc);
            }
        }

        private void dtg_lista_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow r in dtg_lista.Rows)
            {
                // Measures the wrapped cel text at the cell's width. If it is taller than the row
                // template, the row gets the text height plus 6, so a 40 px measure gives 46.
                Size s = TextRenderer.MeasureText(r.Cells[dtg_lista_cel.Index].Value.ToString(), r.Cells[dtg_lista_cel.Index].Style.Font, r.Cells[dtg_lista_cel.Index].Size, TextFormatFlags.WordBreak);
                if (s.Height > dtg_lista.RowTemplate.Height)
                    r.Height = s.Height + 6;

                // The podstawa measure is applied after the cel one, so when both exceed the
                // template, this height is the one kept.
                s = TextRenderer.MeasureText(r.Cells[dtg_lista_podstawa.Index].Value.ToString(), r.Cells[dtg_lista_podstawa.Index].Style.Font, r.Cells[dtg_lista_podstawa.Index].Size, TextFormatFlags.WordBreak);
                if (s.Height > dtg_lista.RowTemplate.Height)
                    r.Height = s.Height + 6;
            }
        }

        /// <summary>
        /// Procedura wykonywana po zmianie zaznaczenia w gridzie wyboru rekordu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            // Notifies the base form on each selection change, because whether SelectItemClick is
            // available depends on the selection.
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// Zaznaczenie niedostępnych rekordów przed wybraniem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        /// <summary>
        /// Pobranie danych z bazy danych
        /// </summary>
        private void data_load()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                var dt = SytaVo.SQL.Sys.SysRodo.pSysRodo_lst_cel(App.SQLConnection, null, _rodo_id, 0, 0, 0);
                // Exactly one row is expected. Any other count throws into the catch below and is
                // reported like any load error, leaving the fields unchanged.
                if (dt.Rows.Count == 1)
                {
                    DataRow r = dt.Rows[0];

                    dtp_data_od.Value = (DateTime)r["data_od"];
                    // data_od must be non-null for the cast, while a DBNull data_do becomes null
                    // through the as cast.
                    dtp_data_do.Value = r["data_do"] as DateTime?;
                    lbl_usr_info.Text = r["usr_zgoda"].ToString();
                    _cel_id = (long)r["cel_id"];

                    // Each owner id is replaced only when the column holds a long, so a DBNull
                    // keeps the value passed to the constructor.
                    if(r["pracownik_id"] is long)
                        _pracownik_id = (long) r["pracownik_id"];

                    if (r["kontrahent_id"] is long)
                        _kontrahent_id = (long)r["kontrahent_id"];

                    if (r["kontakt_id"] is long)
                        _kontakt_id = (long)r["kontakt_id"];
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Procedura pSysRodo_lst_cel zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", exc);
            }
        }



        /// <summary>
        /// Procedura buttonu Anuluj na Panelu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Follows the same path as Enter, so the button does nothing unless exactly one row is
            // selected.
            if (SelectItemClick != null)
                SelectItemClick(sender, e);
        }

        #endregion
        #region PublicEvents

        /// <summary>
        /// Procedura zapisu danych do bazy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ZapiszEventHandler(object sender, EventArgs e)
        {
            System.Data.SqlClient.SqlTransaction sqlTran = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Works on a local copy so _rodo_id changes only after a commit.
                long l_rodo_id = _rodo_id;
                DateTime? data_do = dtp_data_do.Value;

                #region SQL

                short err = 0;
                string msg = "";

                // If this throws, sqlTran stays null and the Rollback in the catch fails inside
                // its own try, so only the first error is reported.
                sqlTran = App.SQLConnection.BeginTransaction();

                SytaVo.SQL.Sys.SysRodo.pSysRodo(App.SQLConnection, sqlTran, ref l_rodo_id, _pracownik_id,
                    _kontrahent_id,
                    _kontakt_id, Cel_id, dtp_data_od.Value, data_do,
                    PS_Usr.Nazwa, ref err, ref msg);
                #endregion

                this.Cursor = Cursors.Default;

                // An err of -100 or below means failure: the transaction is rolled back and an
                // error box shows msg or a default text. For example, -99 still commits.
                if (err <= -100)
                {
                    sqlTran.Rollback();

                    if (String.IsNullOrEmpty(msg))
                        msg = "Wystąpił nieznany bład podczas zapisu danych !";

                    MessageBox.Show(this, msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    sqlTran.Commit();

                    // After a commit, a non-empty msg is shown as information.
                    if (!String.IsNullOrEmpty(msg))
                        MessageBox.Show(this, msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    _rodo_id = l_rodo_id;
                }
            }
            catch (Exception exc)
            {
                try
                {
                    sqlTran.Rollback();
                }
                catch
                {
                    // ignored
                }
                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", exc);
            }
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when disposing managed resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
