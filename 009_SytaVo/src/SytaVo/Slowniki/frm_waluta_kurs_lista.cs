/*
 * Shows the exchange rates of one currency in a read-only grid and lets the user refresh, add,
 * edit, delete and download rates. The constructor stores the currency id and name, and OnShown
 * uses them to fill the grid through dtg_kurs_load, which every later action also calls to reload.
 * Editing opens an MDI child form and keeps this form disabled until that form closes; on OK the
 * grid reloads and reselects the saved rate. Deleting runs a stored procedure inside a transaction
 * that can be repeated at a forced level after a warning. Downloading goes through NbpApi or
 * through an XML file, depending on a system parameter.
 */
using System;
using System.Data;
using System.Windows.Forms;


using SytaVo.Controls;
using ZenriBex;

namespace SytaVo.Slowniki
{
    public partial class frm_waluta_kurs_lista : FormList
    {
        /// <summary>
        /// Passing 0 as kurs_id reloads the grid without reselecting any row.
        /// </summary>
        public override EventHandler RefreshItemClick { get { return delegate { dtg_kurs_load(_waluta_id, 0); }; } }
        /// <summary>
        /// A null row makes EdytujKurs send kurs_id 0 to the edit form, which means a new rate.
        /// </summary>
        public override EventHandler AddItemClick { get { return delegate { EdytujKurs(null); }; } }
        public override EventHandler EditItemClick
        {
            get
            {
                // Null means editing is unavailable; dtg_kurs_CellDoubleClick checks for it. The
                // delegate reads SelectedRows when it is invoked, not when this getter runs.
                if (dtg_kurs.SelectedRows.Count == 1)
                    return delegate { EdytujKurs(dtg_kurs.SelectedRows[0]); };
                else
                    return null;
            }
        }
        public override EventHandler DellItemClick
        {
            get
            {
                // Same rule as EditItemClick: deleting is offered only while exactly one row is
                // selected.
                if (dtg_kurs.SelectedRows.Count == 1)
                    return delegate { usunKurs(dtg_kurs.SelectedRows[0]); };
                else
                    return null;
            }
        }

        private bool _czy_podglad = false;

        /// <summary>
        /// Set only in the constructor. A value of 0 or less makes OnShown skip loading the grid.
        /// </summary>
        private long _waluta_id;

        public long Waluta_id
        {
            get { return _waluta_id; }            
        }
        private string _waluta = "";

        public string Waluta
        {            
            get { return _waluta; }
            set { _waluta = value; }
        }

        public frm_waluta_kurs_lista(long waluta_id,  string waluta)
        {
            InitializeComponent();

            // A "/" in a header marks a line break, so "Kurs/średni" shows on two lines. This
            // relies on the header style's wrap mode and the 43-pixel header height.
            foreach (DataGridViewColumn c in this.dtg_kurs.Columns)
                c.HeaderText = c.HeaderText.Replace("/", Environment.NewLine);
            
            // Only the designer columns appear, each filled through its DataPropertyName.
            dtg_kurs.AutoGenerateColumns = false;            
            
            _waluta_id = waluta_id;
            _waluta = waluta;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Handles pending messages so the form finishes drawing before the blocking query.
            Application.DoEvents();

            // MaxDate must be raised before Value is set. The designer's MaxDate is a fixed
            // earlier date, and assigning a Value above MaxDate throws
            // ArgumentOutOfRangeException.
            dtp_data.MaxDate = DateTime.Now.AddMinutes(5);
            dtp_data.Value = DateTime.Now;            

            // With no valid currency id, the title stays unchanged and the grid stays empty.
            if (_waluta_id > 0)
            {
                this.Text = "Kursy dla:  " + _waluta;

                dtg_kurs_load(_waluta_id, 0);
            }                        
        }

        private void dtg_kurs_load(long waluta_id, long kurs_id)
        {
            System.Data.SqlClient.SqlTransaction sqlTran = null;
            try
            {
                Cursor = Cursors.WaitCursor;

                // No transaction is opened here, so sqlTran stays null for this read.
                DataTable dt = SytaVo.SQL.WalutaKurs.pWalutaKurs_lst(App.SQLConnection, sqlTran, waluta_id, 0);
                dtg_kurs.DataSource = new System.Windows.Forms.BindingSource(dt, null);

                // Selects the first row whose id matches. The selection handler is then called
                // directly so the label and menus follow, even when no row matched.
                if (kurs_id != 0)
                {
                    foreach (DataGridViewRow r in dtg_kurs.Rows)
                    {
                        // The cast needs the column to hold a long; any other type throws
                        // InvalidCastException, which the catch below reports.
                        if ((long)r.Cells[dtg_kurs_kurs_id.Index].Value == kurs_id)
                        {
                            r.Selected = true;
                            break;
                        }
                    }
                    dtg_kurs_SelectionChanged(dtg_kurs, null);
                }

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // If the query throws, the earlier DataSource stays bound and the grid keeps its
                // old rows.
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania kursów waluty !" + "\n[" + ex.Message  + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
                
        private void dtg_kurs_SelectionChanged(object sender, EventArgs e)
        {
            // Menus are refreshed first so the Edit and Delete items match the new selection
            // count.
            OnTopMenuItemsChanged();

            if (dtg_kurs.SelectedRows.Count == 1)
            {
                // Shows the inserting user followed by the first ten characters of the insert
                // time's text. With no single selection, the label keeps its previous text.
                lbl_usr_ins.Text =
                    dtg_kurs.SelectedRows[0].Cells[dtg_kurs_usr_ins.Index].Value.ToString() + " " +
                    dtg_kurs.SelectedRows[0].Cells[dtg_kurs_data_ins.Index].Value.ToString().Substring(0, 10);
            }
        }

        private void dtg_kurs_MouseClick(object sender, MouseEventArgs e)
        {
            OnTopMenuItemsChanged();
            // Selecting the row under the cursor first makes the menu's delegates act on that row.
            // A click outside any row keeps the current selection.
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                var info = dtg_kurs.HitTest(e.X, e.Y);
                if (info.RowIndex >= 0)
                    dtg_kurs.Rows[info.RowIndex].Selected = true;

                PrepareContextMenu().Show(dtg_kurs, e.Location);
            }
        }
        private void dtg_kurs_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            OnTopMenuItemsChanged();

            // EditItemClick is null unless exactly one row is selected, so double-clicking with no
            // selection does nothing.
            if (EditItemClick != null)
                EditItemClick(sender, e);
        }

        private void EdytujKurs(DataGridViewRow row)
        {
            long kurs_id = 0;

            if (row != null)
            {
                kurs_id = (long)row.Cells[dtg_kurs_kurs_id.Index].Value;
            }            

            // The FormClosed handler is removed before it is added so it is attached only once.
            // Disabling this form blocks further actions until the edit form closes.
            var frm = App.OknoGlowne.ShowMdiChildForm(new SytaVo.Forms.frm_waluta_kurs_edit(kurs_id, _waluta_id, _waluta));
            frm.FormClosed -= oknoEditKurs_FormClosed;
            frm.FormClosed += new FormClosedEventHandler(oknoEditKurs_FormClosed);
            this.Enabled = false;
        }
        private void oknoEditKurs_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The form is re-enabled whatever result the edit form returned.
            this.Enabled = true;

            var frm = sender as Forms.frm_waluta_kurs_edit;

            // Uses the ids from the edit form so that a newly added rate is reselected after the
            // reload.
            if (!this.IsDisposed && frm != null && frm.DialogResult == DialogResult.OK)
            {
                dtg_kurs_load(frm.Waluta_id, frm.Kurs_id);
            }
        }

        private void usunKurs(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć kurs za okres " + row.Cells[dtg_kurs_okres.Index].Value + " ? ", "Usuwanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.Data.SqlClient.SqlTransaction sqlTran = null;

                try
                {
                    string info = "";
                    // Result codes: -255 or lower is an unexpected error, -254 to -200 is a
                    // warning the user may override, -199 to -100 is an error, and above -100 is
                    // success. Starting at -255 makes an unset result count as an error.
                    short wynik = -255;
                    short stan_usun = 0;  // 0-normalny 10-wymuszony

                    do
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Each pass of the loop opens a fresh transaction, because every outcome
                        // below commits or rolls back the previous one.
                        sqlTran = App.SQLConnection.BeginTransaction();

                        SQL.WalutaKurs.pWalutaKurs_del(App.SQLConnection, sqlTran, stan_usun, (long)row.Cells[dtg_kurs_kurs_id.Index].Value, PS_Usr.UsrId, PS_Usr.Nazwa, ref wynik, ref info);

                        this.Cursor = Cursors.Default;

                        if (wynik <= -255)
                        {
                            sqlTran.Rollback();

                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania kursu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            stan_usun = 0;
                            return;                            
                        }
                        else
                            if (wynik <= -200)
                            {
                                sqlTran.Rollback();

                                // On Yes the warning code is negated and used as the forced level;
                                // for example, -210 becomes 210 and the loop deletes again. On No
                                // the loop ends and the grid still reloads.
                                if (MessageBox.Show(this, info, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {
                                    stan_usun = (short)(-1 * wynik);
                                }
                                else
                                    stan_usun = 0;
                            }
                            else
                                if (wynik <= -100)
                                {
                                    sqlTran.Rollback();

                                    if (String.IsNullOrEmpty(info))
                                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania kursu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    else
                                        MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                    stan_usun = 0;
                                    return;
                                }
                                else
                                {
                                    // Only a success code commits; any info text is shown
                                    // afterwards as a notice.
                                    sqlTran.Commit();
                                    if (!String.IsNullOrEmpty(info))
                                        MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    stan_usun = 0;
                                }
                    } while (stan_usun != 0);
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    // Rollback gets its own try because sqlTran may be null or already finished;
                    // ignoring that failure keeps the original error for the message.
                    try { sqlTran.Rollback(); }
                    catch { }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania kursu !" + "\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Reloads using the currency id read from the deleted row's cells.
                dtg_kurs_load((long)row.Cells[dtg_kurs_waluta_id.Index].Value, 0);
            }
        }

        private void dtp_data_ValueChanged(object sender, EventArgs e)
        {

        }

        private void btn_pobierz_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // A system parameter chooses between NbpApi and fetching an XML file.
            if (App.Parametry.Sys.Kurs_walut_api)
            {
                miroTra.Classes.NbpApi.ExchangeRatesTable table = null;

                try
                {
                    table = miroTra.Classes.NbpApi.GetForDate(this.dtp_data.Value, true);
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    App.OnError(this, "odczytu danych", ex);
                    return;
                }

                // A null table is treated as no rates published on the chosen date.
                if (table == null)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show(this, "Tego dnia nie opublikowano kursu walut.", "Import kursu walut", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The grid reloads only when the import reports success.
                if (Classes.Waluta.ImportCurency(this, table, table.Table))
                {
                    dtg_kurs_load(_waluta_id, 0);
                }
            }
            else
            {
                string link_to_file = null;
                try
                {
                    link_to_file = Classes.Waluta.CreateLinkFromDate(this.dtp_data.Value);
                }
                catch (ArgumentNullException ex)
                {
                    Cursor = Cursors.Default;
                    // Only a missing "kurs_walut_path" argument gets the configuration message;
                    // any other null argument goes to App.OnError.
                    if (ex.ParamName == "kurs_walut_path")
                    {
                        MessageBox.Show(this,
                            "Nie ustawiono parametru \"Link do pobierania kursu walut\" !" + Environment.NewLine + Environment.NewLine +
                            "Proszę sprawdzić konfigurację i spróbować ponownie.", "Parametry", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                        App.OnError(this, "odczytu danych", ex);
                    return;
                }
                // An empty link means there is no file for the chosen date.
                if (String.IsNullOrEmpty(link_to_file))
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show(this, "Tego dnia nie opublikowano kursu walut.", "Link do kursu walut", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Classes.NBP_XML xmlNBP = null;
                try
                {
                    xmlNBP = Classes.Waluta.ParseFile(Classes.Waluta.GetFile(link_to_file));
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas odczytu danych !" + Environment.NewLine + ex.Message, "Import kursu walut", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The file name without its extension is passed on as the table name.
                if (Classes.Waluta.ImportCurency(this, xmlNBP, System.IO.Path.GetFileNameWithoutExtension(link_to_file)))
                {
                    dtg_kurs_load(_waluta_id, 0);
                }
            }

            // Reached only on the normal path; each early return above resets the cursor itself.
            Cursor = Cursors.Default;

        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }


    }
}
