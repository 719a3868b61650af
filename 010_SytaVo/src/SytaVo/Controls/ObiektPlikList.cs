/*
 * Shows the files stored for one record, chosen by Dane_id and Doktyp, as a wrapping row of 75x75
 * buttons, and lets the user add files by dropping them onto the panel. Each dropped file is saved
 * through the stored-procedure wrapper inside a transaction on the shared App.SQLConnection, then
 * handed to miroTra.Classes.ObiektPlik.Create, and the list is rebuilt with LoadData. Clicks on
 * buttons or on empty space go through SelectBase, which raises SelectionChanged only on a real
 * change, and button mouse events are re-raised in panel coordinates. Dane_id and Doktyp must be
 * set before LoadData runs or a drop happens.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ComponentModel;
using SytaVo.SQL;
using SytaVo.Pliki;
using miroTra.Classes;

namespace SytaVo.Controls
{
    public class ObiektPlikList : FlowLayoutPanel
    {
        #region [ Fields ]
        /// <summary>
        /// Record whose files are listed; with the default 0, queries and inserts use record id 0.
        /// </summary>
        private Int64 _dane_id = 0;
        private SytaVo.SQL.Obiekt _doktyp = SytaVo.SQL.Obiekt.BRAK;
        /// <summary>
        /// Currently selected button; null means nothing is selected.
        /// </summary>
        private ObiektPlikButton _selectedObiektPlik = null;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region [ Properties ]
        /// <summary>
        /// Id danych
        /// </summary>
        [Browsable(false)]
        public Int64 Dane_id
        {
            get { return _dane_id; }
            set { _dane_id = value; }
        }
        /// <summary>
        /// Typ obiektu
        /// </summary>
        public SytaVo.SQL.Obiekt Doktyp
        {
            get { return _doktyp; }
            set { _doktyp = value; }
        }
        #endregion

        #region [ Events ]
        public event EventHandler SelectionChanged;
        public event MouseEventHandler ButtonMouseClick;
        public event MouseEventHandler ButtonMouseUp;
        #endregion

        public ObiektPlikButton SelectedObiektPlik
        {
            get { return _selectedObiektPlik; }
            set
            {
                // Unlike SelectBase, this setter never raises SelectionChanged.
                if (_selectedObiektPlik != value)
                {
                    _selectedObiektPlik = value;
                }
            }
        }
        #region [ Constructors ]
        public ObiektPlikList()
        {
            InitializeComponent();

            // Needed so OnDragEnter and OnDragDrop act on dropped files.
            this.AllowDrop = true;
        }
        #endregion
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Clicks on child buttons are handled by the buttons themselves, so this runs for
            // clicks on empty panel space and clears the selection.
            SelectBase(null);
        }
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            // Only file-drop data is accepted; masking with Copy gives None when the source does
            // not allow copying.
            if (this.AllowDrop == true && drgevent.Data.GetDataPresent(DataFormats.FileDrop))
                drgevent.Effect = drgevent.AllowedEffect & DragDropEffects.Copy;
            else
                base.OnDragEnter(drgevent);
        }
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            if (this.AllowDrop == true && drgevent.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Files are handled one by one: a procedure error skips only that file (continue),
                // while an exception or a false result from Create stops the loop (break), leaving
                // earlier files saved.
                foreach (string plik in (string[])drgevent.Data.GetData(DataFormats.FileDrop))
                {
                    try
                    {
                        #region pPlik_ins

                        this.Cursor = Cursors.WaitCursor;

                        Int16 err_numer = 0;
                        string err_opis = "";
                        Int64 plik_id = 0;

                        string plik_nazwa = Path.GetFileName(plik);
                        // The name is normalized by CreateDefaultPlikName before insert, and the
                        // procedure may change it again through the ref argument.
                        plik_nazwa = miroTra.Classes.ObiektPlik.CreateDefaultPlikName(this.FindForm(), plik_nazwa);
                        string plik_rozsz = Path.GetExtension(plik);
                        // The hash argument receives the file name without its extension.
                        string plik_hash = Path.GetFileNameWithoutExtension(plik);
                        string plik_notatka = "";
                        // The whole file is read into memory and sent as the stored content.
                        byte[] plik_obraz = File.ReadAllBytes(plik);

                        SqlTransaction st = null;

                        try
                        {
                            st = App.SQLConnection.BeginTransaction();
                            // After this call plik_nazwa holds the name returned by the procedure,
                            // and that name is what Create uses below.
                            SytaVo.SQL.ObiektPlik.pObiektPlik(App.SQLConnection, st, ref plik_id, ref plik_nazwa, plik_rozsz, (int)_doktyp, _dane_id, plik_hash, plik_notatka, plik_obraz, PS_Usr.Nazwa, ref err_numer, ref err_opis);
                            // Numbers at or below -100 mean failure; above that, a non-empty
                            // err_opis is only shown as information after commit.
                            if (err_numer <= -100)
                            {
                                st.Rollback();
                                this.Cursor = Cursors.Default;
                                if (String.IsNullOrEmpty(err_opis))
                                    err_opis = "Wystąpił nieznany bład podczas zapisu danych !";
                                MessageBox.Show(this, err_opis, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                continue;
                            }
                            else
                            {
                                st.Commit();

                                this.Cursor = Cursors.Default;
                                if (String.IsNullOrEmpty(err_opis) == false)
                                    MessageBox.Show(this, err_opis, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        catch (Exception err)
                        {
                            // A failing rollback is ignored so the original exception is the one
                            // reported.
                            try { st.Rollback(); }
                            catch { }
                            this.Cursor = Cursors.Default;
                            App.OnError(this.FindForm(), "zapisu danych", err);
                            break;
                        }
                        #endregion
                        // Create runs after the commit, so when it returns false the database row
                        // remains and no further files are processed.
                        if (miroTra.Classes.ObiektPlik.Create(this.FindForm(), plik_nazwa, plik) == false)
                            break;
                    }
                    catch (Exception err)
                    {
                        this.Cursor = Cursors.Default;
                        App.OnError(this.FindForm(), "zapisu danych", err);
                        break;
                    }
                }

                // Reload runs even after a break, so the list shows every row already committed.
                LoadData();

                return;
            }

            base.OnDragDrop(drgevent);
        }
        public void LoadData()
        {
            SelectBase(null);

            // When files are kept in a folder rather than in the database, a folder path is
            // required; without it the method returns before the existing buttons are removed.
            if (App.Parametry.Sys.Plik_czy_baza == false && String.IsNullOrEmpty(App.Parametry.Sys.Plik_folder) == true)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Nie ustawiono ścieżki zapisu plików w parametrach systemu.", "Parametry systemowe", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;

                this.Controls.Clear();

                // File id 0 is passed with the current type and record id, and the returned rows
                // are parsed into file objects.
                foreach(SytaVo.SQL.ObiektPlik plik in SytaVo.SQL.ObiektPlik.Parse(SytaVo.SQL.ObiektPlik.pObiektPlik_get(App.SQLConnection, null, 0, (int)_doktyp, _dane_id).CreateDataReader()))
                {
                    // Stored paths are resolved against the configured folder, e.g. folder
                    // D:\Pliki and a.pdf give D:\Pliki\a.pdf.
                    plik.Plik = Path.Combine(App.Parametry.Sys.Plik_folder, plik.Plik);

                    ObiektPlikButton b = new ObiektPlikButton(75, 75, plik);
                    b.Margin = new Padding(0);
                    b.MouseClick += new MouseEventHandler(b_MouseClick);
                    b.MouseUp += new MouseEventHandler(b_MouseUp);
                    this.Controls.Add(b);
                }
                
                this.Cursor = Cursors.Default;
            }
            catch (Exception err) 
            {
                this.Cursor = Cursors.Default;
                App.OnError(this.FindForm(), "pobierania danych", err);
            }
        }
        /// <summary>
        /// Selects the button, then re-raises the event from the panel with the point moved into
        /// panel coordinates.
        /// </summary>
        void b_MouseUp(object sender, MouseEventArgs e)
        {
            SelectBase(sender as ObiektPlikButton);

            if (ButtonMouseUp != null)
            {
                Point p = new Point(e.X, e.Y);
                // A click at (10,5) inside a button located at (80,0) becomes (90,5) on the panel.
                p.Offset((sender as Control).Location); 
                ButtonMouseUp(this, new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta));
            }
        }
        /// <summary>
        /// Same flow as b_MouseUp but for ButtonMouseClick, so both handlers update the selection
        /// before listeners run.
        /// </summary>
        void b_MouseClick(object sender, MouseEventArgs e)
        {
            SelectBase(sender as ObiektPlikButton);

            if (ButtonMouseClick != null)
            {
                Point p = new Point(e.X, e.Y);
                p.Offset((sender as Control).Location);
                ButtonMouseClick(this, new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta));
            }
        }
        /// <summary>
        /// Removes the buttons without touching the selection, so SelectedObiektPlik may still
        /// return a removed button.
        /// </summary>
        public void Clear()
        {
            this.Controls.Clear();
        }
        /// <summary>
        /// Single place that raises SelectionChanged; selecting the same button again raises
        /// nothing.
        /// </summary>
        protected void SelectBase(ObiektPlikButton plik)
        {
            if (_selectedObiektPlik != plik)
            {
                _selectedObiektPlik = plik;
                OnSelectionChanged(EventArgs.Empty);
            }
        }
        protected void OnSelectionChanged(EventArgs e)
        {
            if (SelectionChanged != null)
                SelectionChanged(this, e);
        }
        public void EditPlik(Int64 plik_id)
        {
            // The close handler is attached before the owning form is disabled, and it re-enables
            // that form and reloads the list when the edit window closes.
            App.OknoGlowne.ShowMdiChildForm<frm_plik_edit>(new frm_plik_edit(plik_id, this.Doktyp, this.Dane_id), this.FindForm()).FormClosed += delegate(Object o, FormClosedEventArgs e)
            {
                this.FindForm().Enabled = true;
                LoadData();
            };
            this.FindForm().Enabled = false;
        }
        public void DellPlik(SytaVo.SQL.ObiektPlik plik)
        {
            // Only an explicit No cancels; Yes continues to deletion.
            if (MessageBox.Show(String.Format("Czy na pewno chcesz usunąć plik \"{0}\" ?", plik.Nazwa), "Usuniecie pliku", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            SqlTransaction st = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                st = App.SQLConnection.BeginTransaction();

                String err_opis = "";
                // Starts at -255 so the call counts as failed unless the procedure sets a higher
                // number.
                short err_numer = -255;

                SytaVo.SQL.ObiektPlik.pObiektPlik_del(App.SQLConnection, st, plik.Plik_id, plik.Nazwa, plik.Plik, PS_Usr.UsrId, PS_Usr.Nazwa, ref err_numer, ref err_opis);
                if (err_numer <= -100)
                {
                    st.Rollback();
                    this.Cursor = Cursors.Default;
                    if (String.IsNullOrEmpty(err_opis))
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usnięcia pliku !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(this, err_opis, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    // Delete runs before Commit, so an exception from it sends control to the
                    // catch, which rolls the database deletion back.
                    miroTra.Classes.ObiektPlik.Delete(this.FindForm(), plik.Plik);

                    st.Commit();

                    this.Cursor = Cursors.Default;

                    // Reload rebuilds the buttons so the deleted file disappears and the selection
                    // is cleared.
                    LoadData();
                }
            }
            catch (Exception err)
            {
                try { st.Rollback(); }
                catch { }
                this.Cursor = Cursors.Default;
                App.OnError(this.FindForm(), "usnięcia pliku", err);
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when disposing managed resources, then lets the
            // panel release its own.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
