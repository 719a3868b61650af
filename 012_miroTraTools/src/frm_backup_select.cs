/*
 * Dialog that lists the backup files of a server folder and turns the chosen one into a full path.
 * The constructor reads the folder from the first row of the first table and fills the list from
 * the second table. OK or a double click joins the folder and the selected name into
 * BackupFileName; the caller reads it after DialogResult.OK.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace miroTra.Tools
{
    /// <summary>
    /// Picks the backup file to restore a database from. The data is the result of
    /// Scripts.GetDbBackupsListScript: the backup folder, then its listing (xp_dirtree).
    /// </summary>
    public class frm_backup_select : Form
    {
        private readonly string _folder;
        private readonly ListBox lst_pliki = new ListBox();

        public string BackupFileName { get; private set; }

        public frm_backup_select(string dbName, DataSet data)
        {
            // Requires at least one row in the first table; an empty first table throws here.
            _folder = data.Tables[0].Rows[0]["backup_dir"].ToString();
            Text = "Przywracanie bazy " + dbName;
            StartPosition = FormStartPosition.CenterParent;
            Width = 420;
            Height = 320;

            lst_pliki.Dock = DockStyle.Fill;
            lst_pliki.Items.AddRange(data.Tables[1].Rows.Cast<DataRow>()
                .Where(r => Convert.ToInt32(r["file"]) == 1)
                .Select(r => r["subdirectory"].ToString())
                .OrderByDescending(f => f)
                .ToArray());
            lst_pliki.DoubleClick += btn_ok_Click;

            Button btn_ok = new Button { Text = "OK", Dock = DockStyle.Right };
            btn_ok.Click += btn_ok_Click;
            Button btn_cancel = new Button { Text = "Anuluj", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            Panel pan_buttons = new Panel { Dock = DockStyle.Bottom, Height = 26 };
            pan_buttons.Controls.Add(btn_ok);
            pan_buttons.Controls.Add(btn_cancel);
            Controls.Add(lst_pliki);
            Controls.Add(pan_buttons);
            CancelButton = btn_cancel;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // With nothing selected, including a double click on empty space, the dialog stays
            // open.
            if (lst_pliki.SelectedItem == null)
                return;
            // The folder is on the server, which may use either separator.
            string separator = _folder.Contains("/") ? "/" : "\\";
            // Example: folder D:\Backup\ and file x.bak give D:\Backup\x.bak; trimming first
            // avoids a doubled separator.
            BackupFileName = _folder.TrimEnd('\\', '/') + separator + lst_pliki.SelectedItem;
            DialogResult = DialogResult.OK;
        }
    }
}
