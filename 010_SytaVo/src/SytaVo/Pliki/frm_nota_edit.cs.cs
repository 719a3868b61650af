/*
 * Creates or edits one note attached to a record, identified by a document type and a data id. The
 * constructor stores the ids and picks the title. OnShown then fills the user combo and, for an
 * existing note (id above zero), loads the note's fields before clearing the changed flag. Saving
 * first requires non-empty text, then calls the save procedure inside a transaction. On success it
 * keeps the returned note id, readable through Nota_id, and closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Pliki
{
    public partial class frm_nota_edit : BaseForm
    {
        private SQL.Obiekt _doktyp;
        private long _dane_id;
        /// <summary>
        /// Zero means a new note; after a successful save it holds the id returned by the save
        /// procedure.
        /// </summary>
        private long _nota_id;

        public long Nota_id
        {
            get { return _nota_id; }
        }

        public frm_nota_edit(long nota_id, SQL.Obiekt doktyp, long dane_id)
        {
            InitializeComponent();

            _doktyp = doktyp;
            _dane_id = dane_id;
            _nota_id = nota_id;

            if (_nota_id == 0)
                this.Text = "Nowa notatka";
            else
                this.Text = "Edycja notatki";
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Processes pending window messages before the blocking database loads below run.
            Application.DoEvents();

            cmb_usr_data();

            if (_nota_id > 0)
                load_data();

            // Set only after both loads, so the flag ends false even if filling the controls
            // changed it.
            DataChenged = false;
        }

        private void cmb_usr_data()
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                App.ComboLoad(App.SQLConnection, (SqlTransaction)null, cmb_usr);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania użytkowników", ex);
            }
        }

        private void load_data()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dt = SQL.ObiektNota.pObiektNota_get(App.SQLConnection, (SqlTransaction)null, _nota_id, (long)_doktyp, _dane_id, PS_Usr.UsrId);
                // Exactly one row is expected; zero or several rows throw, and the catch below
                // reports this through App.OnError.
                if (dt.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pObiektNota_get zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");

                cmb_usr.SelectedValue = dt.Rows[0]["usr_id"];
                chb_czy_tajne.Checked = (bool)dt.Rows[0]["czy_tajne"];
                txt_nota.Text = dt.Rows[0]["nota"].ToString();

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txt_nota.Text))
            {
                MessageBox.Show(this, "Proszę podac treść !", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txt_nota.Select();
                return;
            }
            long usr_id = 0;
            // If nothing is selected, or the value is not a long, usr_id stays 0 and is passed as
            // 0.
            if (cmb_usr.SelectedValue is long)
                usr_id = (long)cmb_usr.SelectedValue;

            this.Cursor = Cursors.WaitCursor;
            SqlTransaction tran = null;
            try
            {
                short Result = 0;
                string Komunikat = "";

                long nota_id = _nota_id;

                tran = App.SQLConnection.BeginTransaction();

                SQL.ObiektNota.pObiektNota(App.SQLConnection, tran, ref nota_id, (long)_doktyp, _dane_id, txt_nota.Text,
                                            chb_czy_tajne.Checked, usr_id, PS_Usr.UsrId, PS_Usr.Nazwa,
                                            ref Result, ref Komunikat);

                // A result of -100 or lower counts as failure: roll back and show the returned
                // message, or a default text when none came back. Any higher value, for example 0
                // or -99, commits.
                if (Result <= -100)
                {
                    tran.Rollback();
                    this.Cursor = Cursors.Default;

                    if (string.IsNullOrEmpty(Komunikat))
                        Komunikat = "Wystąpił nieznany bład podczas zapisu danych !";
                    MessageBox.Show(this, Komunikat, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    return;
                }
                else
                {
                    tran.Commit();
                    // The procedure returns the id through ref nota_id; copying it only after
                    // commit leaves the field unchanged when saving fails.
                    _nota_id = nota_id;

                    this.Cursor = Cursors.Default;

                    if (!string.IsNullOrEmpty(Komunikat))
                        MessageBox.Show(this, Komunikat, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // tran is null if BeginTransaction itself threw; the empty catch swallows that
                // exception as well as a failed rollback.
                try { tran.Rollback(); }
                catch { }

                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }
    }
}
