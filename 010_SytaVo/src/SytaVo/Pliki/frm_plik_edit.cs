/*
 * Dialog that creates or edits one file attached to a record identified by a document type and a
 * record id. OnShown checks the storage setting first. In database mode it only caps the name box
 * at 30 characters; otherwise the configured folder must exist and accept writes, or the form
 * closes. For an existing id, load_plik reads the row and rebuilds a local path, and
 * btn_dodaj_Click swaps in a file picked from disk. btn_ok_Click saves through one transaction,
 * then removes the replaced local file, hands a newly picked file to ObiektPlik.Create, and
 * exposes the resulting id through Plik_id.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;
using System.IO;
using SytaVo.SQL;
using miroTra.Classes;

namespace SytaVo.Pliki
{
    public class frm_plik_edit : SytaVo.Controls.BaseForm
    {
        
        /// <summary>
        /// Id of the file; 0 for a new file until btn_ok_Click stores the id returned by the save
        /// procedure.
        /// </summary>
        public long Plik_id { get { return _plik_id; } }
        private Obiekt _doktyp;
        private long _dane_id;
        private long _plik_id;
        /// <summary>
        /// Local path of the file loaded for an existing record, empty for a new one; after saving
        /// it decides whether an old file is deleted.
        /// </summary>
        private string old_plik = "";
        /// <summary>
        /// Path of the file currently shown: the rebuilt local path after loading, or the picked
        /// file's path; OK refuses to save while it is empty.
        /// </summary>
        private string folder = "";
        /// <summary>
        /// Path chosen in the picker; stays null when the loaded file is kept, which skips both the
        /// delete and the Create step after saving.
        /// </summary>
        private string sciezka;
        /// <summary>
        /// Bytes sent to the save procedure; stays empty when editing in folder mode without
        /// picking a new file.
        /// </summary>
        private byte[] _dane = new byte[0];
        /// <summary>
        /// Only its extension is used, as the extension argument of the save procedure.
        /// </summary>
        private FileInfo file_info;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_dodaj;
        private System.Windows.Forms.TextBox txt_opis;
        private System.Windows.Forms.Label Opis;
        private System.Windows.Forms.TextBox txt_nazwa;
        private System.Windows.Forms.Label label1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;

        /// <summary>
        /// A plik_id of 0 means a new file, and the title is chosen from it.
        /// </summary>
        public frm_plik_edit(long plik_id, Obiekt doktyp,long dane_id)
        {
            InitializeComponent();
            _doktyp = doktyp;
            _dane_id = dane_id;
            _plik_id = plik_id;
            if (_plik_id == 0)
            {
                this.Text = "Nowy plik.";
            }
            else
            {
                this.Text = "Edycja pliku.";
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the form paint before the folder checks and the database read run.
            Application.DoEvents();

            // When this setting is on, file bytes come from the database row (see load_plik), so
            // no folder is checked.
            if (App.Parametry.Sys.Plik_czy_baza)
            {
                this.txt_nazwa.MaxLength = 30;
            }
            else
            {
                if (string.IsNullOrEmpty(App.Parametry.Sys.Plik_folder))
                {
                    MessageBox.Show(this,
                        "Nie ustawiono ścieżki zapisu plików w parametrach systemu !" + Environment.NewLine +
                        "Proszę ustawić parametr 'Folder zapisu plików do obiektu' i spróbować ponownie.", "Parametry systemowe", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    this.Close();
                    return;
                }

                // Returns an empty string on success, otherwise the message to show.
                var checkFolderError = CheckPlikPathWritable(App.Parametry.Sys.Plik_folder);
                if (!string.IsNullOrEmpty(checkFolderError))
                {
                    MessageBox.Show(this, 
                        checkFolderError + Environment.NewLine + "Proszę ustawić parametr 'Folder zapisu plików do obiektu' i spróbować ponownie.",
                        "Parametry systemowe", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }
            }

            // Only existing files are loaded; DataChenged is reset afterwards so values filled in
            // by loading are not counted as edits.
            if (_plik_id > 0)
            {
                load_plik();
            }
            DataChenged = false;
        }


        private void load_plik()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Exactly one row is expected for this id, type and record; any other count is
                // thrown and reported through App.OnError.
                var dt = SQL.ObiektPlik.pObiektPlik_get(App.SQLConnection, null, _plik_id, (int)_doktyp, _dane_id);
                if (dt.Rows.Count != 1)
                {
                    throw new ArgumentOutOfRangeException("Procedura pObiektPlik_get zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");
                }

                DataRow dr = dt.Rows[0];
                txt_nazwa.Text = dr["nazwa"].ToString();
                txt_opis.Text = dr["opis"].ToString();

                // Rebuilds a local path from the stored file name; in database mode the stored
                // bytes are written there, so the thumbnail and a later deletion have a real file.
                // If the column is not a byte array, _dane keeps its previous value.
                folder = miroTra.Classes.ObiektPlik.CreateFilePath(dr["plik"].ToString());

                if (App.Parametry.Sys.Plik_czy_baza)
                {
                    if (dr["dane"] is byte[])
                    {
                        _dane = (byte[])dr["dane"];
                    }
                    File.WriteAllBytes(folder, _dane);
                }

                // Remembered so btn_ok_Click can tell whether a different file was picked.
                old_plik = folder;
                file_info = new FileInfo(old_plik);
                btn_dodaj.Text = "";
                btn_dodaj.Image = PlikObraz.GetImage(75, 75, folder);
                this.Cursor = Cursors.Default;
            }
            catch (Exception Ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", Ex);
            }
        }

        private void btn_dodaj_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                sciezka = openFileDialog1.FileName;
                file_info = new FileInfo(sciezka);
                btn_dodaj.Text = "";
                this.txt_nazwa.Text = Path.GetFileNameWithoutExtension(sciezka);
                btn_dodaj.Image = PlikObraz.GetImage(75, 75, sciezka);
                // folder and _dane switch to the picked file; the whole file is read into memory
                // and uploaded on OK.
                folder = openFileDialog1.FileName;
                this._dane = File.ReadAllBytes(folder);

            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            
            if (string.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Błąd");
                return;
            }
            if (string.IsNullOrEmpty(folder))
            {
                MessageBox.Show(this, "Proszę wybrać plik.", "Błąd");
                return;
            }


            long plik_id = _plik_id;
            var fileName = Path.GetFileName(folder);
            // Longer names are cut to 30 characters while keeping the extension: a 40-character
            // name ending in .pdf keeps the first 26 characters of its stem plus .pdf.
            if (fileName.Length > 30)
            {
                var ex = Path.GetExtension(fileName);
                fileName = Path.GetFileNameWithoutExtension(fileName).Substring(0, 30 - ex.Length) + ex;
            }
            this.Cursor = Cursors.WaitCursor;
            System.Data.SqlClient.SqlTransaction sqlTran = null;

            try
            {
                short br = 0;
                string msg = "";
                // The procedure may replace plik_id and fileName through ref, and reports a status
                // in br and a message in msg; a br of -100 or below rolls back and shows msg.
                sqlTran = App.SQLConnection.BeginTransaction();
                SQL.ObiektPlik.pObiektPlik(App.SQLConnection, sqlTran, ref  plik_id, ref  fileName, file_info.Extension.ToString(), (int)_doktyp,_dane_id, txt_nazwa.Text, txt_opis.Text, _dane, PS_Usr.Nazwa, ref  br, ref  msg);
                
                if (br <= -100)
                {
                    sqlTran.Rollback();
                    this.Cursor = Cursors.Default;
                    if (string.IsNullOrEmpty(msg))
                    {
                        msg = "Wystąpił nieznany bład podczas zapisu danych !";
                    }
                    MessageBox.Show(this, msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                 // After commit, a non-empty msg is shown as information only.
                 sqlTran.Commit();
                 this.Cursor = Cursors.Default;
                 if (!string.IsNullOrEmpty(msg))
                 {
                     MessageBox.Show(this, msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                 }

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The rollback is wrapped so that its own failure does not hide the original
                // error.
                try
                {
                    sqlTran.Rollback();
                }
                catch { }
                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
                return;
            }
            // For an existing record, the old local file is deleted only when a different file was
            // picked; a deletion error is reported, but the committed save stands.
            if (_plik_id != 0 && !string.IsNullOrEmpty(old_plik))
            {
                try
                {
                    if (sciezka != old_plik)
                    {
                        if (sciezka != null)
                        {
                            File.Delete(old_plik);
                        }
                    }
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    App.OnError(this, "usnięcia pliku", ex);
                }
            }

            // A newly picked file goes to ObiektPlik.Create under the possibly shortened name; if
            // that returns false, the id is still stored but the dialog stays open without OK.
            if (sciezka != old_plik)
            {
                if (sciezka != null)
                {
                    if (!miroTra.Classes.ObiektPlik.Create(this, fileName, sciezka))
                    {
                        _plik_id = plik_id;
                        return;
                    }
                }
            }
            _plik_id = plik_id;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Checks that the folder exists, then creates test.txt in it (File.Create overwrites an
        /// existing one). Returns an empty string when that works; any exception yields the
        /// no-rights message.
        /// </summary>
        public static string CheckPlikPathWritable(string path)
        {
            if (string.IsNullOrEmpty(path))
                return "Nie podano folderu zapisu plików";

            if (!path.EndsWith("\\"))
                path += "\\";

            if (!new DirectoryInfo(path).Exists)
                return "Folder zapisu plików nie istnieje.";

            try
            {
                using (var fs = File.Create(Path.Combine(path, "test.txt")))
                {
                    using (var sw = new StreamWriter(fs))
                    {
                        sw.Write("test");
                        sw.Close();
                    }
                }
            }
            catch
            {
                return "Brak praw do zapisu plików w folderze.";
            }
            return "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout limits the name to 100 and the description to 250 characters; OnShown lowers the
        /// name limit to 30 in database mode, and btn_dodaj also serves as the thumbnail.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_plik_edit));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_dodaj = new System.Windows.Forms.Button();
            this.txt_opis = new System.Windows.Forms.TextBox();
            this.Opis = new System.Windows.Forms.Label();
            this.txt_nazwa = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1.SuspendLayout();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_dodaj);
            this.groupBox1.Controls.Add(this.txt_opis);
            this.groupBox1.Controls.Add(this.Opis);
            this.groupBox1.Controls.Add(this.txt_nazwa);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(4, -4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(367, 66);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btn_dodaj
            // 
            this.btn_dodaj.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btn_dodaj.Location = new System.Drawing.Point(313, 13);
            this.btn_dodaj.Name = "btn_dodaj";
            this.btn_dodaj.Size = new System.Drawing.Size(48, 48);
            this.btn_dodaj.TabIndex = 10;
            this.btn_dodaj.Text = "...";
            this.btn_dodaj.UseVisualStyleBackColor = true;
            this.btn_dodaj.Click += new System.EventHandler(this.btn_dodaj_Click);
            // 
            // txt_opis
            // 
            this.txt_opis.Location = new System.Drawing.Point(48, 39);
            this.txt_opis.MaxLength = 250;
            this.txt_opis.Name = "txt_opis";
            this.txt_opis.Size = new System.Drawing.Size(263, 21);
            this.txt_opis.TabIndex = 9;
            // 
            // Opis
            // 
            this.Opis.AutoSize = true;
            this.Opis.Location = new System.Drawing.Point(8, 42);
            this.Opis.Name = "Opis";
            this.Opis.Size = new System.Drawing.Size(28, 13);
            this.Opis.TabIndex = 8;
            this.Opis.Text = "Opis";
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new System.Drawing.Point(48, 15);
            this.txt_nazwa.MaxLength = 100;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(263, 21);
            this.txt_nazwa.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Nazwa";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 66);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(375, 40);
            this.glassPanel1.TabIndex = 2;
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackColor = System.Drawing.Color.White;
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.ForeColor = System.Drawing.Color.Black;
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_anuluj.Location = new System.Drawing.Point(4, 5);
            this.btn_anuluj.Name = "btn_anuluj";
            this.btn_anuluj.Size = new System.Drawing.Size(120, 30);
            this.btn_anuluj.TabIndex = 1;
            this.btn_anuluj.Text = "Anuluj";
            this.btn_anuluj.TextDescription = null;
            this.btn_anuluj.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Anuluj;
            this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.BackColor = System.Drawing.Color.White;
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.ForeColor = System.Drawing.Color.Black;
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_ok.Location = new System.Drawing.Point(250, 5);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frm_plik_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 106);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_plik_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.Text = "Plik";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
