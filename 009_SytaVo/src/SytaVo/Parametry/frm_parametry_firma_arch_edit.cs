/*
 * Edits one dated company-data record in a modal dialog. The constructor stores the record id, and
 * OnShown fills the two combos before data_load copies a single data row into the controls. When
 * the id is 0, that row comes from SQL.NFirma.Firma.Load; otherwise it comes from pFirmaArch_lst.
 * btn_ok_Click sends every control value, the logo as PNG bytes and the validity period to
 * pFirmaArch inside one transaction, then commits or rolls back depending on the returned code.
 * The logo context menu only changes the picture box, which the save reads back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;


using ZenriBex;
using SytaVo.Controls;
using System.Drawing.Imaging;
using System.Drawing;

namespace SytaVo.Parametry
{
    public partial class frm_parametry_firma_arch_edit : FormList
    {
        #region Pola (prywatne)
        /// <summary>
        /// Zero marks a new record, both for the window title and for the data source chosen in
        /// data_load. It is overwritten with the id returned by pFirmaArch, but only after a
        /// successful commit.
        /// </summary>
        long _firma_id = 0;
        #endregion

        #region Pola (publiczne)
        /// <summary>
        /// ID firmy (jest aktualizowane po zapisaniu zmian)
        /// </summary>
        public long Firma_id { get { return _firma_id; } }
        #endregion

        #region Konstruktor

        /// <summary>
        /// Konstruktor formy Firma
        /// </summary>
        /// <param name="firma_id">Id firmy</param>
        public frm_parametry_firma_arch_edit(long firma_id)
        {
            InitializeComponent();

            _firma_id = firma_id;

            // A negative id also gets the "nowe" title, yet data_load still takes the archive
            // branch, because that branch tests for exactly 0.
            if (_firma_id > 0)
                this.Text = "Dane firmy - edycja";
            else
                this.Text = "Dane firmy - nowe";
        }
        #endregion

        #region onShown

        /// <summary>
        /// Zgłoszenie zakończania ładowania okna
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Processes pending window messages so the form is painted before the database calls
            // below hold the UI thread.
            Application.DoEvents();

            // Both combos must be filled before data_load, because data_load selects their entries
            // by SelectedValue.
            cmb_uskarbowy_load();
            cmb_dokument_typ_load();
            data_load();

            // Resets the base form's change flag once loading is done, so the values filled in by
            // code are not the starting point for an edit.
            DataChenged = false;
        }
        #endregion

        #region Metody (prywatne)

        #region cmb_uskarbowy_load
        /// <summary>
        /// Wypełnienie urzędów skarbowych
        /// </summary>
        void cmb_uskarbowy_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The null argument is passed in the transaction position used by the other SQL
                // calls in this class, so the load runs outside any transaction.
                App.ComboLoad(App.SQLConnection, null, cmb_uskarbowy);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is restored on both paths because an exception skips the reset at the
                // end of the try block.
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania urzędów skarbowych", ex);
            }
        }
        #endregion

        #region cmb_dokument_typ_load
        /// <summary>
        /// Wypełnienie typu dokumentu
        /// </summary>
        void cmb_dokument_typ_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_dokument_typ);
                // data_load selects a document type by its "kod" string, so ValueMember must be
                // "kod" for that lookup to match.
                cmb_dokument_typ.DisplayMember = "nazwa";
                cmb_dokument_typ.ValueMember = "kod";


                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania urzędów skarbowych", ex);
            }
        }
        #endregion

        #region data_load

        /// <summary>
        /// Pobranie danych i wypełnienie
        /// </summary>
        private void data_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DataTable dt = null;
                
                if (_firma_id == 0)
                    dt = SQL.NFirma.Firma.Load(App.SQLConnection);
                else
                    dt = SQL.NFirma.FirmaArch.pFirmaArch_lst(App.SQLConnection, null, _firma_id);

                // Anything other than exactly one row goes to this method's own catch and is
                // reported through App.OnError, and the controls keep whatever they held before.
                if (dt.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura 'pFirmaArch_lst' zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");

                DataRow dr = dt.Rows[0];

                // A null tax-office id becomes 0. Both branches of the conditional are long, so
                // the combo always receives a boxed long.
                cmb_uskarbowy.SelectedValue = (dt.Rows[0].ItemArray[dt.Columns["uskarbowy_id"].Ordinal] != DBNull.Value) ?
                    (long)dt.Rows[0].ItemArray[dt.Columns["uskarbowy_id"].Ordinal] : 0;

                // A DBNull here fails the bool cast and jumps to the catch, leaving the controls
                // after this point unfilled.
                firma_chb_czy_osobafizyczna.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_osfiz"].Ordinal];
                firma_info1.Text = dt.Rows[0].ItemArray[dt.Columns["info1"].Ordinal].ToString();
                firma_info2.Text = dt.Rows[0].ItemArray[dt.Columns["info2"].Ordinal].ToString();
                firma_info3.Text = dt.Rows[0].ItemArray[dt.Columns["info3"].Ordinal].ToString();
                firma_txt_ekd.Text = dt.Rows[0].ItemArray[dt.Columns["ekd"].Ordinal].ToString();
                firma_txt_gmina.Text = dt.Rows[0].ItemArray[dt.Columns["gmina"].Ordinal].ToString();
                firma_txt_kodpoczt.Text = dt.Rows[0].ItemArray[dt.Columns["kodpoczt"].Ordinal].ToString();
                firma_txt_kraj.Text = dt.Rows[0].ItemArray[dt.Columns["kraj"].Ordinal].ToString();
                firma_txt_krs.Text = dt.Rows[0].ItemArray[dt.Columns["krs"].Ordinal].ToString();

                //CUW
                firma_txt_konbanzus.Text = dr["konbanzus"].ToString();
                // These are MaskedTextBox fields with a 26-digit mask and
                // ExcludePromptAndLiterals. A stored "12345678901234567890123456" therefore shows
                // as grouped digits, and the save reads back the bare digits without spaces or
                // prompt characters.
                firma_txt_konbanvat.Text = dr["konbanvat"].ToString();
                firma_txt_konbanpit.Text = dr["konbanpit"].ToString();
                firma_txt_konbancit.Text = dr["konbancit"].ToString();

                firma_txt_miejscowosc.Text = dt.Rows[0].ItemArray[dt.Columns["miejscowosc"].Ordinal].ToString();
                firma_txt_nazwa.Text = dt.Rows[0].ItemArray[dt.Columns["nazwa"].Ordinal].ToString();
                firma_txt_nip.Text = dt.Rows[0].ItemArray[dt.Columns["nip"].Ordinal].ToString();
                firma_txt_pesel.Text = dt.Rows[0].ItemArray[dt.Columns["pesel"].Ordinal].ToString();
                firma_txt_poczta.Text = dt.Rows[0].ItemArray[dt.Columns["poczta"].Ordinal].ToString();
                firma_txt_powiat.Text = dt.Rows[0].ItemArray[dt.Columns["powiat"].Ordinal].ToString();
                firma_txt_regon.Text = dt.Rows[0].ItemArray[dt.Columns["regon"].Ordinal].ToString();
                firma_txt_symbol.Text = dt.Rows[0].ItemArray[dt.Columns["symbol"].Ordinal].ToString();
                firma_txt_ulica.Text = dt.Rows[0].ItemArray[dt.Columns["ulica"].Ordinal].ToString();
                firma_txt_wojewodztwo.Text = dt.Rows[0].ItemArray[dt.Columns["wojewodztwo"].Ordinal].ToString();
                firma_txt_konto.Text = dt.Rows[0].ItemArray[dt.Columns["konto"].Ordinal].ToString();
                firma_nrdomu.Text = dt.Rows[0].ItemArray[dt.Columns["nrdom"].Ordinal].ToString();
                firma_nrlokalu.Text = dt.Rows[0].ItemArray[dt.Columns["nrlokal"].Ordinal].ToString();
                firma_chb_czy_zpchr.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_zpchr"].Ordinal];

                // Name, birth date and document fields are filled only for a natural person. For
                // other records they are disabled, and btn_ok_Click sends a null birth date. These
                // controls sit in panel1, which the designer creates hidden, so their values pass
                // through to the save without being shown.
                if ((bool)dt.Rows[0].ItemArray[dt.Columns["czy_osfiz"].Ordinal] == true)
                {
                    firma_txt_nazwisko.Text = dt.Rows[0].ItemArray[dt.Columns["nazwisko"].Ordinal].ToString();
                    firma_txt_imie.Text = dt.Rows[0].ItemArray[dt.Columns["imie"].Ordinal].ToString();
                    
                    // Checked with "is" because a DBNull birth date is not a DateTime, and the
                    // picker is then given null.
                    if (dt.Rows[0].ItemArray[dt.Columns["data_urodz"].Ordinal] is DateTime)
                        firma_dtp_data_ur.Value = (DateTime)dt.Rows[0].ItemArray[dt.Columns["data_urodz"].Ordinal];
                    else
                        firma_dtp_data_ur.Value = null;

                    // A non-string value, including DBNull, falls back to the first combo entry
                    // instead of a lookup by code.
                    if (dt.Rows[0].ItemArray[dt.Columns["dokument_typ"].Ordinal] is string)
                        cmb_dokument_typ.SelectedValue = dt.Rows[0].ItemArray[dt.Columns["dokument_typ"].Ordinal].ToString();
                    else
                        cmb_dokument_typ.SelectedIndex = 0;
                    
                    txt_dokument.Text = dt.Rows[0].ItemArray[dt.Columns["dokument"].Ordinal].ToString();
                }
                else
                {
                    // The person fields are disabled but not cleared, so whatever text they hold
                    // is still passed to pFirmaArch.
                    firma_dtp_data_ur.Value = null;
                    firma_txt_nazwisko.Enabled = false;
                    firma_txt_imie.Enabled = false;
                    firma_dtp_data_ur.Enabled = false;
                }
                //logo
                firma_pcb_logo.Image = null;
                //logo
                if (dr["logo"] != DBNull.Value) //czy nie jest pusta
                {
                    byte[] logoBin = (byte[])dr["logo"];
                    // A zero-length array is treated like a missing logo. It matches what
                    // btn_ok_Click stores when the picture box is empty.
                    if (logoBin.Length > 0) //czy ma rozmiar powyżej 0
                    {
                        MemoryStream ms = new MemoryStream();
                        ms.Write(logoBin, 0, logoBin.Length);
                        ms.Position = 0;
                        Image img = Image.FromStream(ms);
                        // The decoded image is copied into a new Bitmap so the picture box holds
                        // its own copy of the pixels. An image created by Image.FromStream depends
                        // on its source stream.
                        Image bMap = new Bitmap(img, img.Size);
                        firma_pcb_logo.Image = bMap;
                    }
                }

                // The period is read only for an existing record, so a new one keeps whatever
                // dates the pickers already hold.
                if (_firma_id > 0)
                {
                    dtp_data_od.Value = (DateTime)dt.Rows[0].ItemArray[dt.Columns["data_od"].Ordinal];
                    dtp_data_do.Value = (DateTime)dt.Rows[0].ItemArray[dt.Columns["data_do"].Ordinal];
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }
        #endregion

        #endregion

        #region Metody (zdarzenia)

        #region btn_ok_Click

        /// <summary>
        /// Zatwierdzenie zmian w GUI
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            SqlTransaction transaction = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The procedure writes the id back through this local, and _firma_id is updated
                // only after the commit, so a failed save leaves Firma_id unchanged.
                long firmaId = _firma_id;

                short retVal = 0;
                string retMes = "";
                byte[] logoBin = null;

                // An empty picture box is saved as an empty array rather than null, which
                // data_load later reads as "no logo".
                if (firma_pcb_logo.Image != null)
                {
                    MemoryStream stream = new MemoryStream();
                    firma_pcb_logo.Image.Save(stream, ImageFormat.Png);
                    logoBin = stream.ToArray();
                }
                else
                    logoBin = new byte[0];

                // The transaction begins after the logo is encoded. If the encoding throws,
                // transaction is still null, and the Rollback in the catch throws and is swallowed
                // there.
                transaction = App.SQLConnection.BeginTransaction();

                // A tax-office selection that is null or not a long is sent as 1. A missing
                // document type is sent as "". The birth date is sent only when the natural-person
                // box is checked.
                SQL.NFirma.FirmaArch.pFirmaArch(
                    App.SQLConnection,
                    transaction,
                    ref firmaId,
                    firma_chb_czy_osobafizyczna.Checked,
                    firma_chb_czy_zpchr.Checked,
                    firma_txt_symbol.Text,
                    firma_txt_nazwa.Text,
                    firma_txt_nazwisko.Text,
                    firma_txt_imie.Text,
                    firma_chb_czy_osobafizyczna.Checked ? firma_dtp_data_ur.Value : null,
                    firma_txt_kraj.Text,
                    firma_txt_wojewodztwo.Text,
                    firma_txt_powiat.Text,
                    firma_txt_gmina.Text,
                    firma_txt_ulica.Text,
                    firma_nrdomu.Text,
                    firma_nrlokalu.Text,
                    firma_txt_miejscowosc.Text,
                    firma_txt_kodpoczt.Text,
                    firma_txt_poczta.Text,
                    firma_txt_nip.Text,
                    firma_txt_pesel.Text,
                    firma_txt_regon.Text,
                    firma_txt_ekd.Text,
                    firma_txt_krs.Text,
                    cmb_dokument_typ.SelectedValue as string ?? "",
                    txt_dokument.Text,
                    firma_txt_konbanzus.Text,
                    firma_txt_konbanvat.Text,
                    firma_txt_konbanpit.Text,
                    firma_txt_konbancit.Text,
                    (cmb_uskarbowy.SelectedValue is long) ? (long)cmb_uskarbowy.SelectedValue : 1,
                    firma_info1.Text,
                    firma_info2.Text,
                    firma_info3.Text,
                    firma_txt_konto.Text,
                    logoBin,
                    dtp_data_od.Value,
                    dtp_data_do.Value,
                    ref retVal, ref retMes);

                this.Cursor = Cursors.Default;

                // Codes of -100 or lower mean failure: the work is rolled back and the dialog
                // stays open. For example, -100 rolls back, while -1 or 0 commits, after first
                // showing retMes as information if the procedure returned one.
                if (retVal <= -100)
                {
                    transaction.Rollback();

                    if (string.IsNullOrEmpty(retMes))
                        retMes = "Wystąpił nieznany bład podczas zapisu danych !";

                    MessageBox.Show(this, retMes, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    if (!string.IsNullOrEmpty(retMes))
                        MessageBox.Show(this, retMes, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                transaction.Commit();

                _firma_id = firmaId;
                // Setting DialogResult to OK tells the caller to read Firma_id. Cancel and failed
                // saves never set it.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                try
                {
                    // Any rollback failure is ignored, so the original exception is still the one
                    // passed to App.OnError.
                    transaction.Rollback();
                }
                catch
                {
                }

                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }
        #endregion

        #region btn_anuluj_Click

        /// <summary>
        /// Obsługa przycisku 'Anuluj'
        /// </summary>
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so a modal caller does not get OK and nothing
            // is saved.
            this.Close();
        }
        #endregion

        #region firma_pcb_logo_MouseClick

        private void firma_pcb_logo_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a single right click opens the menu. Left clicks and double clicks do nothing.
            if ((e.Button == System.Windows.Forms.MouseButtons.Right) &&
                (e.Clicks == 1))
            {
                // A new menu is built on every click. Its first item loads an image file, and its
                // second clears the picture box, which the next save stores as an empty logo.
                ContextMenuStrip cms = new ContextMenuStrip()
                {
                    Items =
                    {
                        { "Wskaż plik", Images.Create, delegate(object ss, EventArgs ee) 
                            {
                                OpenFileDialog ofd = new OpenFileDialog();
                                ofd.Filter = "Pliki obrazów (*.bmp)|*.bmp" +
                                             "|Pliki obrazów (*.jpg)|*.jpg" +
                                             "|Pliki obrazów (*.png)|*.png" +
                                             "|Wszystkie pliki (*.*)|*.*";
                                if (ofd.ShowDialog() == DialogResult.OK)
                                {
                                    string fn = ofd.FileName;
                                    try
                                    {
                                        Image img = Image.FromFile(fn);
                                        // The file image is copied into a separate Bitmap before
                                        // display, as the loaded logo is in data_load.
                                        Image bMap = new Bitmap(img, img.Size);
                                        firma_pcb_logo.Image = bMap;
                                    }
                                    catch (Exception ex)
                                    {
                                        // On a read or decode error, the current logo stays in
                                        // place and the error is reported.
                                        App.OnError(this, "odczytu pliku obrazu", ex);
                                    }
                                }
                            } 
                        },
                        { "Usuń", Images.Del, delegate(object ss, EventArgs ee) { firma_pcb_logo.Image = null; } }
                    },
                };
                cms.Show(firma_pcb_logo, e.Location);
            }
        }

        #endregion

        #endregion

   

    }
}
