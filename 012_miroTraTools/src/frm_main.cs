/*
 * A Windows Forms tool that reads the list of databases from the server entered in the text boxes
 * and lets the user back up, restore and upgrade them. `load_database` fills one shared
 * `BindingList` of `db` rows, which is bound to both grids. `reloadData` also scans the working
 * folder for updater executables and chains those matching the first database's version into a
 * queue. The upgrade button backs up the flagged databases, then applies each queued step to every
 * database marked for upgrade, and can roll all of them back from their last backup on failure.
 * Every SQL call opens its own connection from the current text-box values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SytaVo.SQL;
using Konfigurator.Objects;
using System.Data.SqlClient;
using ZenriBex;
using eu.miroTra.SQL;

using RalberiaSQLUpdater.Primitives;
using System.Drawing.Imaging;

namespace miroTra.Tools
{
    public partial class frm_main : Form
    {
        /// <summary>
        /// Ordered chain of upgrade steps, each step's start version equal to the previous step's
        /// target version; `btn_upgrade_Click` drains it, so a second click does nothing until
        /// `reloadData` rebuilds it.
        /// </summary>
        Queue<SQLUpdaterDataMiroTra> _qupdaters = null;
        /// <summary>
        /// Shared row list bound to both grids; `load_database` replaces it with a new instance on
        /// every successful read.
        /// </summary>
        BindingList<db> _bazy = null;

        /// <summary>
        /// Resolve handler that answers every module request with null.
        /// </summary>
        ModuleResolveEventHandler _moduleResolveHandler = (sender, e) => 
        {
            return null;
        };        

        public frm_main()
        {
            InitializeComponent();
            // With generation off, only the designer columns appear, each mapped to a row property
            // by its `DataPropertyName`.
            dtg_bazy.AutoGenerateColumns = false;
            dtg_bazyu.AutoGenerateColumns = false;
            _qupdaters = new Queue<SQLUpdaterDataMiroTra>();
            _bazy = new BindingList<db>();

            Text = "miroTra.Tools";
        }

        protected override void OnLoad(EventArgs e)
        {
            // The progress bar is anchored to the bottom and starts hidden, so the form is
            // shortened by its height plus vertical margin; that strip is never reserved while the
            // bar is not shown.
            this.Height -= (progressBar.Height + progressBar.Margin.Vertical);
            base.OnLoad(e);

            try
            {
                // Connection fields are pre-filled from the stored settings when they load; any
                // failure leaves the fields empty and the form still opens.
                oStandard konfig = oStandard.Load();
                if (konfig != null)
                {
                    txt_serwer.Text = konfig.Serwer;
                    txt_user.Text = konfig.Uzytkownik;
                    txt_password.Text = konfig.Haslo;
                    txt_baza.Text = konfig.Baza;
                }
            }
            catch
            {
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the form paint before `reloadData` blocks the UI thread with database and file
            // work.
            Application.DoEvents();
            reloadData();
        }

        /// <summary>
        /// Reloads the database list, then builds the upgrade queue from the first row's version
        /// only, and shows or hides the Upgrade tab depending on whether any step applies. Nothing
        /// happens past the reload when the list is empty.
        /// </summary>
        void reloadData()
        {
            load_database();
            if (_bazy.Count > 0)
            {
                db d = _bazy[0];
                List<SQLUpdaterDataMiroTra> aupdaters = new List<SQLUpdaterDataMiroTra>();

                // Scans the process working directory, not the executable's folder, for `*.exe`
                // files.
                foreach (string file in Directory.GetFiles(".", "*.exe"))
                {
                    string sfile = Path.GetFullPath(file);
                    try
                    {
                        var updaters = SQLUpdaterDataMiroTra.LoadFromAssembly(sfile);
                        // When the assembly yields no updater data, the file is tried as an
                        // old-style updater; a null result that is not an old-style updater
                        // reaches the `foreach`, and the empty catch then skips that file.
                        if (updaters == null || updaters.Length < 1)
                        {
                            if (SQLUpdaterOptions.IsUpdater(file))
                            {
                                updaters = new SQLUpdaterDataMiroTra[] { SQLUpdaterDataMiroTra.LoadFromOldVersion(file) };
                            }  
                        }

                        foreach (var updater in updaters)
                        {
                            // Entries without a start version cannot be placed in the chain and
                            // are dropped here.
                            if (!(String.IsNullOrEmpty(updater.VersjaFrom)))
                            {                                                                
                                aupdaters.Add(updater);                       
                            }
                        }
                    }
                    catch
                    {                        
                    }
                }

                _qupdaters = new Queue<SQLUpdaterDataMiroTra>();
                Version dbv = new Version(d.Wersja);
                dbv = new Version(dbv.Major, dbv.Minor, dbv.Build);

                // Builds the upgrade chain. An entry starting below the current version is
                // dropped. An entry starting exactly at it is queued, moves the current version to
                // its target and the list is searched again from its start. For example, 2.5.3 with
                // 2.5.3=>2.6.0 queued gives 2.6.0, and an entry starting at 2.6.0 is then matched
                // wherever it stands in the list. Entries starting above the current version stay.
                int i = 0;
                while (i < aupdaters.Count)
                {
                    Version v = new Version(aupdaters[i].VersjaFrom);
                    v = new Version(v.Major, v.Minor, v.Build);

                    if (v <= dbv)
                    {
                        if (dbv == v)
                        {
                            _qupdaters.Enqueue(aupdaters[i]);
                            dbv = new Version(aupdaters[i].VersjaTo);
                            dbv = new Version(dbv.Major, dbv.Minor, dbv.Build);
                            aupdaters.RemoveAt(i);
                            i = 0;
                            continue;
                        }

                        aupdaters.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }

                if (_qupdaters.Count > 0)
                {
                    if (!tabControl1.TabPages.Contains(tabPage2))
                    {
                        tabControl1.TabPages.Add(tabPage2);
                    }
                    // The button shows the version the whole chain ends at; for example, steps
                    // 2.5.3=>2.6.0 and 2.6.0=>2.7.1 give "Upgrade => 2.7.1".
                    btn_upgrade.Text = "Upgrade" + Environment.NewLine+" => "+dbv.ToString();                                        
                }
                else
                {
                    if (tabControl1.TabPages.Contains(tabPage2))
                    {
                        tabControl1.TabPages.Remove(tabPage2);
                    }
                }
            }
        }

        /// <summary>
        /// The button columns have no default text, so Backup and Restore labels appear only on
        /// rows whose database reports a backup folder. The form is then resized to the row count.
        /// </summary>
        private void dtg_bazy_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dtg_bazy.Rows)
            {
                if (row.DataBoundItem is db && !(String.IsNullOrEmpty((row.DataBoundItem as db).FolderBackup)))
                {
                    (row.Cells[dtg_bazy_backup.Index] as DataGridViewButtonCell).Value = "Backup";
                    (row.Cells[dtg_bazy_restore.Index] as DataGridViewButtonCell).Value = "Restore";
                }
            }

            setFormHeight();
        }

        /// <summary>
        /// A negative row index is a header click and is ignored. Restore from this grid passes
        /// false, so the user picks a backup from a list.
        /// </summary>
        private void dtg_bazy_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dtg_bazy_backup.Index)
            {
                if (e.RowIndex >= 0)
                {
                    backup(dtg_bazy.Rows[e.RowIndex].DataBoundItem as db);
                }
            }
            else if (e.ColumnIndex == dtg_bazy_restore.Index)
            {
                if (e.RowIndex >= 0)
                {
                    restore(dtg_bazy.Rows[e.RowIndex].DataBoundItem as db, false);
                }
            }
        }

        /// <summary>
        /// Active databases get a fresh checked checkbox in the upgrade column. Inactive ones have
        /// it locked and the row shown in red. The version description becomes the checkbox
        /// tooltip.
        /// </summary>
        private void dtg_bazyu_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dtg_bazyu.Rows)
            {
                if (row.DataBoundItem is db)
                {
                    db d = row.DataBoundItem as db;
                    if (d.CzyAktywna)
                    {
                        row.Cells[dtg_bazyu_czy_upgrade.Index] = new DataGridViewCheckBoxCell();
                        row.Cells[dtg_bazyu_czy_upgrade.Index].Value = true;
                    }
                    else
                    {
                        row.Cells[dtg_bazyu_czy_upgrade.Index].ReadOnly = true;

                        row.DefaultCellStyle.ForeColor = Color.Red;
                        row.DefaultCellStyle.SelectionForeColor = Color.Red;
                    }

                    if (!String.IsNullOrEmpty(d.WersjaInfo))
                    {
                        row.Cells[dtg_bazyu_czy_upgrade.Index].ToolTipText = d.WersjaInfo;
                    }
                }
            }

            setFormHeight();
        }

        /// <summary>
        /// Grows or shrinks the form so the grid fits its rows without scrolling, using the larger
        /// row count of the two grids and at least one row.
        /// </summary>
        void setFormHeight()
        {
            int count = 1;
            if (dtg_bazy.Rows.Count > count)
                count = dtg_bazy.Rows.Count;

            if (dtg_bazyu.Rows.Count > count)
                count = dtg_bazyu.Rows.Count;

            // For example, with 3 rows and a row template height of 22, the wanted grid height is
            // 25 + 3 × 23 = 94; with the grid at 29 the form grows by 65. The grid is anchored on
            // all sides, so it grows with the form, and a repeat call with the same count changes
            // nothing.
            this.Height += dtg_bazy.ColumnHeadersHeight + count * (dtg_bazy.RowTemplate.Height + 1) - dtg_bazy.Height;
        }

        /// <summary>
        /// Builds a new connection from whatever the text boxes hold right now, so edits apply to
        /// the next operation, with a 10-second connect timeout.
        /// </summary>
        ZenriBex.RalberiaSQLConnection CreateConnection(string db_name)
        {
            return new ZenriBex.RalberiaSQLConnection(new SqlConnectionStringBuilder
            {
                DataSource = txt_serwer.Text,
                InitialCatalog = db_name,
                UserID = txt_user.Text,
                Password = txt_password.Text,
                ConnectTimeout = 10,
                ApplicationName = "miroTra.Tools",
            }.ConnectionString);
        }

        private void btn_upgrade_Click(object sender, EventArgs e)
        {
            foreach(db d in _bazy)
            {
                // The modification note is shown as a warning only; the upgrade continues after
                // each message.
                if(d.CzyUpgrade && !String.IsNullOrEmpty(d.SysUsrMod))
                {
                    MessageBox.Show(this, d.SysUsrMod, d.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // `backup_all` returns false when it backed up nothing, so the upgrade stops only if
            // some database was flagged for backup and a backup failed or was not reached.
            bool czyBackup = _bazy.Any(x => x.CzyBackup);
            if (!backup_all(sender) && czyBackup)
            {
                return;
            }

            // The upgrade runs on the UI thread, so `DoEvents` is needed for the bar to repaint
            // between progress reports.
            ProgressChangedEventHandler prog = (ss, ee) =>
                {
                    progressBar.Value = ee.ProgressPercentage;
                    Application.DoEvents();
                };

            // Each step is applied to every selected database before the next step starts, keeping
            // all databases on the same version as the chain advances.
            while (_qupdaters.Count > 0)
            {
                SQLUpdaterDataMiroTra updater = _qupdaters.Dequeue();
                SQLUpdaterMain main = new SQLUpdaterMain(updater);
                main.File_log = "log.sql";
                foreach (db d in _bazy)
                {
                    if (d.CzyUpgrade)
                    {
                        RalberiaSQLConnection conn = CreateConnection(d.DbName);
                        try
                        {
                            progressBar.Visible = true;
                            progressBar.Value = 0;
                            SetLblBaza("UPGRADE    " + d.DbName + "    "+ updater.VersjaFrom+" => "+updater.VersjaTo);
                            conn.Connect();
                            // A non-empty message from the pre-check is raised as an exception, so
                            // it takes the same error and rollback path as a failed upgrade.
                            string msg = main.UpgradeCheck(conn.SQLConnection, d.DbName);
                            if(String.IsNullOrEmpty(msg))
                            {
                                main.Upgrade(conn.SQLConnection, d.DbName, prog);
                            }
                            else
                            {
                                conn.Close();
                                throw new Exception(msg);
                            }
                            conn.Close();
                            progressBar.Visible = false;
                            SetLblBaza("");
                        }
                        catch (Exception ex)
                        {
                            progressBar.Visible = false;
                            SetLblBaza("");
                            MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Rollback restores every listed database from the file recorded by
                            // its last backup in this session; databases without one are skipped
                            // inside `restore`. The whole upgrade is abandoned either way.
                            if (MessageBox.Show(this, "Czy przywrócić bazy do poprzedniego stanu ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                foreach (db d1 in this._bazy)
                                {
                                    restore(d1, true);
                                }
                            }

                            return;
                        }

                        // This replaces the `_bazy` field with a new list, but the enclosing
                        // `foreach` keeps enumerating the list it started with. The new rows take
                        // their flags from the grid's old list, so the selection is kept.
                        load_database();                        
                    }
                }                                
            }
        }

        /// <summary>
        /// Reads all database details through a connection to the database named in the Baza field.
        /// It rebuilds `_bazy`, carrying over each database's last backup file and both checkbox
        /// flags by matching `DbName`. On any error it shows a message and leaves the current list
        /// and bindings as they were.
        /// </summary>
        void load_database()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                ZenriBex.RalberiaSQLConnection conn = CreateConnection(txt_baza.Text);
                conn.Connect();

                DatabaseDetails[] details = DatabaseDetails.Parse(Scripts.ExecuteScript(conn, Scripts.GetDbInfoScript()).Tables[0]);
                conn.Close();

                if (this._bazy != null)
                {
                    foreach (DatabaseDetails d1 in details)
                    {
                        foreach (db d2 in this._bazy)
                        {
                            if (d1.DbName == d2.DbName)
                            {
                                // `LastBackup` is kept only in memory, so without this copy a
                                // rollback after a reload would find no file to restore.
                                d1.LastBackup = d2.LastBackup;
                            }
                        }
                    }
                }

                _bazy = new BindingList<db>();
                foreach (DatabaseDetails d in details)
                {
                    _bazy.Add(new db(d));
                }

                BindingList<db> list = dtg_bazyu.DataSource as BindingList<db>;
                if (list != null)
                {
                    foreach (db d in _bazy)
                    {
                        foreach (db d1 in list)
                        {
                            if (d.DbName == d1.DbName)
                            {
                                d.CzyBackup = d1.CzyBackup;
                                d.CzyUpgrade = d1.CzyUpgrade;                                
                            }
                        }
                    }
                }

                // Both grids are bound to the same instance, so a checkbox changed in the upgrade
                // grid is the flag read by `backup_all` and `btn_upgrade_Click`.
                dtg_bazy.DataSource = _bazy;
                dtg_bazyu.DataSource = _bazy;
                Cursor = Cursors.Default;
            }
            catch(Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show("Wystąpił błąd podczas pobierania połączonych baz !" + Environment.NewLine + "" + ex.Message, "Połaczone bazy", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Backs up one database and records the produced file as its `LastBackup` for later
        /// rollback. It returns false after showing a message on any failure, and on success clears
        /// the row's backup flag.
        /// </summary>
        bool backup(db db)
        {
            progressBar.Value = 0;
            progressBar.Visible = true;

            SetLblBaza("BACKUP   " + db.DbName);

            string error = "";
            // It starts at -255, which counts as failure under the `<= -100` test below unless the
            // call writes a higher value.
            short returnValue = -255;
            DataTable result = null;

            SqlInfoMessageEventHandler handler = (ss, ee) =>
                {
                    int prog = 0;                    
                    // The server's progress messages are expected to begin with a number and a
                    // space; for example, "37 percent processed." sets the bar to 37. Single-word
                    // or non-numeric messages are ignored.
                    string[] split = ee.Message.Split(new char[] { ' ' });
                    if (split.Length > 1)
                    {
                        if (int.TryParse(split[0], out prog))
                        {
                            // The info message may arrive off the UI thread, so the bar is updated
                            // through `Invoke` when needed.
                            if (InvokeRequired)
                                Invoke((MethodInvoker)delegate
                                {
                                    progressBar.Value = prog;
                                });
                            else
                                progressBar.Value = prog;
                        }
                    }
                };

            ZenriBex.RalberiaSQLConnection conn = CreateConnection(db.DbName);
            try
            {   
                conn.Connect();
                conn.InfoMessage += handler;
                Cursor = Cursors.WaitCursor;
                result = App.sBackup(conn, 0, ref returnValue, ref error);
                conn.InfoMessage -= handler;
                conn.Close();
                Cursor = Cursors.Default;

                progressBar.Visible = true;

                SetLblBaza("");

                if (returnValue <= -100)
                {
                    if (!String.IsNullOrEmpty(error))
                        MessageBox.Show(this, error, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(this, "Wystąpił błąd podczas tworzenia kopii zapasowej bazy danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (result.Rows.Count > 0 && result.Columns.Contains("plik"))
                {
                    // The first row's `plik` column is taken as the backup file path.
                    db.LastBackup = result.Rows[0]["plik"].ToString();
                }

                // Clearing the flag means a later upgrade run will not back up this database
                // again; after the Backup button has run, every flag is false.
                db.CzyBackup = false;
                return true;
            }
            catch (Exception ex)
            {
                try
                {
                    conn.Close();
                    Cursor = Cursors.Default;

                    progressBar.Visible = true;
                    SetLblBaza("");
                }
                catch { }

                MessageBox.Show(this, "Wystąpił błąd podczas tworzenia kopii zapasowej bazy danych !" + Environment.NewLine + "[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// When called from the upgrade button, only databases flagged for backup are processed;
        /// any other caller backs up all. It stops at the first failure, so with three databases
        /// and the second failing, the third is not tried. It returns the last attempt's result, or
        /// false when nothing was attempted.
        /// </summary>
        bool backup_all(object sender)
        {
            bool b = false;
            foreach (db d in this._bazy)
            {
                if (sender == this.btn_upgrade)
                {
                    if (!d.CzyBackup)
                    {
                        continue;
                    }
                }

                b = backup(d);
                if (!b)
                {
                    break;
                }
            }

            return b;
        }

        /// <summary>
        /// With `last_saved` true, restores the file from this session's last backup and does
        /// nothing when there is none. Otherwise it lists the server's backups and asks the user to
        /// pick one; cancelling or an empty list returns without reloading. A completed or failed
        /// restore ends with a reload of the list.
        /// </summary>
        void restore(db db, bool last_saved)
        {
            if (last_saved && String.IsNullOrEmpty(db.LastBackup))
            {
                return;
            }
            ZenriBex.RalberiaSQLConnection conn = CreateConnection(db.DbName);
            string file = "";
            try
            {
                Cursor = Cursors.WaitCursor;

                if (last_saved)
                {
                    file = db.LastBackup;
                    conn.Connect();
                }
                else
                {
                    conn.Connect();
                    DataSet data = Scripts.ExecuteScript(conn,
                        Scripts.GetDbBackupsListScript());
                    // The backup-list script must return more than one result table with rows in
                    // the first, or there is nothing to choose from.
                    if (data.Tables.Count > 1 && data.Tables[0].Rows.Count > 0)
                    {
                        using(frm_backup_select frm = new frm_backup_select(db.DbName, data))
                        {
                            if(frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                file = frm.BackupFileName;
                            }
                            else
                            {
                                conn.Close();
                                Cursor = Cursors.Default;
                                return;
                            }
                        }
                    }
                    else
                    {
                        conn.Close();
                        Cursor = Cursors.Default;
                        return;
                    }
                }

                // An empty file name from the dialog skips the restore but still reloads the list.
                if(!String.IsNullOrEmpty(file))
                {
                    progressBar.Value = 0;
                    progressBar.Visible = true;
                    SetLblBaza("RESTORE   " + db.DbName + "   "+file);


                    // Same progress parsing as in `backup`: a leading number in the server message
                    // sets the bar.
                    SqlInfoMessageEventHandler handler = (ss, ee) =>
                        {
                            int prog = 0;                            
                            string[] split = ee.Message.Split(new char[]{' '});
                            if(split.Length > 1)
                            {
                                if(int.TryParse(split[0], out prog))
                                {                         
                                    if (InvokeRequired)
                                        Invoke((MethodInvoker)delegate
                                        {                                            
                                            progressBar.Value = prog;
                                        });
                                    else                                        
                                        progressBar.Value = prog;
                                }
                            }
                        };
                    conn.InfoMessage += handler;

                    progressBar.Value = 0;
                    progressBar.Visible = true;

                    Scripts.ExecuteScript(conn,
                                                Scripts.GetDbRestoreScript(db.DbName, file));

                    conn.InfoMessage -= handler;
                    progressBar.Visible = false;
                    conn.Close();

                    progressBar.Visible = false;

                    SetLblBaza("");
                }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                try
                {
                    conn.Close();

                    progressBar.Visible = false;

                    Cursor = Cursors.Default;
                }
                catch { }

                MessageBox.Show(this, "Wystąpił błąd podczas przywracania kopii zapasowej !" + Environment.NewLine + "[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            load_database();
        }

        private void btn_backup_all_Click(object sender, EventArgs e)
        {
            backup_all(sender);
        }

        /// <summary>
        /// An empty text hides the label. Otherwise the label is centered over the progress bar:
        /// with the bar at left 4 and width 604 and the label 200 wide, its left becomes 4 + 202 =
        /// 206. `Refresh` repaints at once, since the UI thread stays busy during the SQL work that
        /// follows.
        /// </summary>
        void SetLblBaza(string text)
        {
            if (String.IsNullOrEmpty(text))
            {
                lbl_baza.Visible = false;
            }
            else
            {
                lbl_baza.Text = text;
                lbl_baza.Visible = true;
                lbl_baza.Left = progressBar.Left + (progressBar.Width - lbl_baza.Width) / 2;
            }

            lbl_baza.Refresh();
        }

        private void btn_refresh_Click(object sender, EventArgs e)
        {
            reloadData();
        }

        #region nested types

        /// <summary>
        /// A grid row: database details plus the two checkbox flags bound to the upgrade grid.
        /// </summary>
        private class db : DatabaseDetails
        {
            public bool CzyUpgrade { get; set; }
            public bool CzyBackup { get; set; }

            public db() : base()
            {}

            /// <summary>
            /// Copies the eight detail properties used by the grids and the backup logic; new rows
            /// start flagged for backup and not for upgrade.
            /// </summary>
            public db(DatabaseDetails databaseDetails)
            {
                CzyAktywna = databaseDetails.CzyAktywna;
                DbName = databaseDetails.DbName;
                FolderBackup = databaseDetails.FolderBackup;
                LastBackup = databaseDetails.LastBackup;
                Nazwa = databaseDetails.Nazwa;
                Wersja = databaseDetails.Wersja;
                WersjaInfo = databaseDetails.WersjaInfo;
                SysUsrMod = databaseDetails.SysUsrMod;
                CzyBackup = true;
            }
        }

        #endregion
    }
}
