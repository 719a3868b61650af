/*
 * Adds or edits one fiscal register definition, where an id of 0 means a new record. When the
 * dialog is shown it fills the model and protocol combos, and for an existing id it then loads the
 * stored row into the fields. A button reads the device identifier over the COM port built from
 * the chosen protocol and port number. OK checks the two required text fields, then runs the save
 * procedure in a transaction on the shared application connection and closes with DialogResult.OK
 * unless the returned code signals failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;
using ZenriBex;

namespace SytaVo.Peryferia
{
    public partial class frm_kasyfis_edit : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Id of the definition being edited; 0 switches the Shown handler to add mode and is
        /// passed unchanged to the save procedure.
        /// </summary>
        private long _kasyfis_def_id;

        public frm_kasyfis_edit(long kasyfis_def_id)
        {
            InitializeComponent();
            _kasyfis_def_id = kasyfis_def_id;
        }
        /// <summary>
        /// Loading happens here rather than in the constructor, so the dialog is already visible,
        /// and DoEvents lets it paint before the queries block the UI thread. Both combos are
        /// filled before dane_load so its SelectedValue assignments have items to match.
        /// </summary>
        private void frm_kasyfis_edit_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            cmb_kasyfis_load();
            cmb_protokol_load();
            if (_kasyfis_def_id == 0)
            {
                this.Text = "Dodawanie nowego parametru fiskalnego.";   
            }
            else
            {
                this.Text = "Edycja parametru. ";
                dane_load();
            }
        }
        /// <summary>
        /// Errors are reported but not rethrown, so Shown still goes on to load the protocols and
        /// the record.
        /// </summary>
        private void cmb_kasyfis_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_kasyfis);
                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania modeli kas fiskalnych !" + "\n[" + e.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void cmb_protokol_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_protokol);
                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania protokołów kas fiskalnych !" + "\n[" + e.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Uses only the first returned row. An empty result throws on Rows[0] and is reported by
        /// the catch. A null kasyfis_id becomes 0, but the other columns are cast directly, so a
        /// DBNull in any of them also ends in the catch, with the fields set before it already
        /// filled.
        /// </summary>
        public void dane_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DataTable dt = ParametryFis.pKasyFisDef_lst(App.SQLConnection, null, _kasyfis_def_id);
                cmb_kasyfis.SelectedValue = dt.Rows[0].ItemArray[dt.Columns["kasyfis_id"].Ordinal] != DBNull.Value ? (long)dt.Rows[0].ItemArray[dt.Columns["kasyfis_id"].Ordinal] : 0;
                num_port.Value = (short)dt.Rows[0].ItemArray[dt.Columns["kf_com"].Ordinal];
                cmb_protokol.SelectedValue = (short)dt.Rows[0].ItemArray[dt.Columns["kf_protokol"].Ordinal];
                txt_nr_unikatowy.Text = (string)dt.Rows[0].ItemArray[dt.Columns["kf_unikat"].Ordinal];
                txt_opis.Text = (string)dt.Rows[0].ItemArray[dt.Columns["opis"].Ordinal];
                chb_blokada.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["blokada"].Ordinal];
                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nioeczekiwany błąd wczytywania danych. " + e.Message);
            }
        }

        /// <summary>
        /// The protocol is accepted only when SelectedValue is a boxed int. Otherwise the user is
        /// sent back to the combo and nothing is read.
        /// </summary>
        private void btn_nr_unikatowy_odczyt_Click(object sender, EventArgs e)
        {
            KFDriver.ProtokolEnum protokol = 0;
            
            if (cmb_protokol.SelectedValue is int)
            {
                protokol = (KFDriver.ProtokolEnum)cmb_protokol.SelectedValue;
            }
            else 
            {
                MessageBox.Show(this, "Proszę wybrać protokół kasy!", "Kasa fiskalna", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmb_protokol.Select();
                return;
            }

            // Port 0 is the control's minimum and is treated as "no port chosen".
            if (num_port.Value == 0)
            {
                MessageBox.Show(this, "Proszę wybrać port COM kasy!", "Kasa fiskalna", MessageBoxButtons.OK, MessageBoxIcon.Error);
                num_port.Select();
                return;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The port name is the number appended to "COM", so a value of 3 opens "COM3". The
                // identifier read from the device overwrites the unique number field.
                KasaFiskalna KF = new KasaFiskalna(protokol, "COM" + num_port.Value, null); 
                txt_nr_unikatowy.Text = KF.GetIdentifier();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas odczytu numeru unikatowego kasy fiskalnej !" + "\n" + ex.Message, "Kasa fiskalna", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closes without setting DialogResult and without saving.
        /// </summary>
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only the description and unique number are checked here. The model and protocol values
        /// go straight to the casts below, and a failed cast lands in the catch.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            //kontrola
            if (string.IsNullOrEmpty(txt_opis.Text))
            {
                MessageBox.Show(this, "Brak wymaganego pola !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_opis.Select();
                return;
            }

            if (string.IsNullOrEmpty(txt_nr_unikatowy.Text))
            {
                MessageBox.Show(this, "Brak wymaganego pola !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_nr_unikatowy.Select();
                return;
            }

            //zapis
            SqlTransaction Trans = null;
            // Res and ResTxt start at these values and are filled by the procedure through its ref
            // parameters.
            short Res = -255;
            string ResTxt = "";
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Trans = App.SQLConnection.BeginTransaction();
                ParametryFis.pKasyFisDef(App.SQLConnection, Trans,
                    _kasyfis_def_id,
                    (long)cmb_kasyfis.SelectedValue,
                    txt_nr_unikatowy.Text,
                    (short)num_port.Value,
                    Convert.ToInt16(cmb_protokol.SelectedValue),
                     chb_blokada.Checked,
                    txt_opis.Text,
                    ref Res,
                    ref ResTxt
                    );

                // Codes of -100 and lower mean failure: the transaction is rolled back, ResTxt or
                // a default text is shown, and the dialog stays open. Higher codes are committed,
                // and any non-empty ResTxt is then shown as information.
                if (Res <= -100)
                {
                    Trans.Rollback();
                    this.Cursor = Cursors.Default;
                    if (string.IsNullOrEmpty(ResTxt)) ResTxt = "Wystąpił nieznany bład podczas zapisu danych !";
                    MessageBox.Show(this, ResTxt, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Trans.Commit();
                this.Cursor = Cursors.Default;

                if (!string.IsNullOrEmpty(ResTxt))
                {
                    MessageBox.Show(this, ResTxt, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Rollback is attempted only while the transaction still has a connection, which
                // is not the case after a commit or rollback. It is wrapped so that a second
                // failure does not hide the original message.
                if (Trans != null && Trans.Connection != null)
                {
                    try { Trans.Rollback(); } catch { }
                }
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !" + "\n[" + ex.Message + "]", "",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } 
 
    }
}
