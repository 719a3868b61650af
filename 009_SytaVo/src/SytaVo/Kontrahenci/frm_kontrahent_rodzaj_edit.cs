/*
 * A dialog that creates or edits one kontrahent rodzaj record. The constructor stores the ids and
 * flag, and OnShown loads the existing row when the id is positive. OK validates the name and
 * calls the save procedure inside a transaction, then commits or rolls back depending on its
 * result code. After a commit, Rodzaj_id exposes the saved id and DialogResult is OK. The menu
 * items forward their clicks to the buttons, so both run the same path.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Kontrahenci
{
    public partial class frm_kontrahent_rodzaj_edit : FormList
    {
        private bool _podrzedny;
        private Int64 _rodzaj_id_tmp;
        private Int64 _rodzaj_id;
        /// <summary>
        /// Holds the constructor id until a save commits, then the id returned by the save
        /// procedure.
        /// </summary>
        public Int64 Rodzaj_id { get { return _rodzaj_id; } }

        #region Standardowe metody dla okna

        private void MenuItemsInitialize()
        {
            tsm_OK.Click += (sender, e) => btn_ok.PerformClick();
            tsm_CANCEL.Click += (sender, e) => btn_anuluj.PerformClick();
        }

        private ToolStripItem tsm_OK = new ToolStripMenuItem("Zapisz", Images.OK);
        private ToolStripItem tsm_CANCEL = new ToolStripMenuItem("Anuluj", Images.Cancel);

        #endregion

        public frm_kontrahent_rodzaj_edit(Int64 rodzaj_id, Int64 rodzaj_id_tmp, bool podrzedny)
        {
            InitializeComponent();

            _rodzaj_id = rodzaj_id;
            _rodzaj_id_tmp = rodzaj_id_tmp;
            _podrzedny = podrzedny;

            // A positive id means editing an existing row and zero or less means a new one.
            // OnShown uses the same test to decide whether to load.
            if (_rodzaj_id > 0)
            {
                Text = "Rodzaj kontrahenta - edycja";
            }
            else
            {
                Text = "Rodzaj kontrahenta - nowy";
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus to the next control and is consumed, unless a Button has focus, in
            // which case the base handling runs.
            if (keyData == Keys.Enter && !(ActiveControl is Button))
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            else if (keyData == (Keys.Escape))
            {
                Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            return true;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Processes pending messages so the form is painted before the synchronous query
            // blocks the UI thread.
            Application.DoEvents();


            if (_rodzaj_id > 0) //edycja dokladnie tego obiektu
            {
                kontrahent_load();
            }
        }

        private void kontrahent_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                DataTable dt_rodzaj = SQL.KontrahentRodzaj.pKontrahentRodzaj_lst(App.SQLConnection, _rodzaj_id);
                // Exactly one row is required; zero or several rows throw, the catch below reports
                // it, and the fields keep their designer defaults.
                if (dt_rodzaj.Rows.Count != 1)
                {
                    throw new ArgumentOutOfRangeException("Procedura pKontrahentRodzaj_lst zwróciła nieprawidłową liczbę wierszy (" + dt_rodzaj.Rows.Count + ")");
                }
                DataRow dr_rodzaj = dt_rodzaj.Rows[0];
                txt_nazwa.Text = dr_rodzaj["nazwa"].ToString();
                txt_konto.Text = dr_rodzaj["konto"].ToString();
                // The cast needs the column to hold a boxed int, so DBNull throws. A value above
                // 999999999 or below 0 is outside the control's range and throws too; both are
                // caught below.
                num_konto_anl_od.Value = (int)dr_rodzaj["konto_anl_od"];
                num_konto_anl_do.Value = (int)dr_rodzaj["konto_anl_do"];

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        #region Metody zdarzeń

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_nazwa.Select();
                return;
            }

            SqlTransaction t = null;
            try
            {
                Cursor = Cursors.WaitCursor;

                // A local copy is passed by ref so _rodzaj_id changes only after a successful
                // commit.
                var r_id = _rodzaj_id;
                Int16 result = 0;
                String result_message = "";
                //transaction
                t = App.SQLConnection.BeginTransaction();
                SytaVo.SQL.KontrahentRodzaj.pKontrahentRodzaj(
                    App.SQLConnection, t
                    , ref r_id
                    , _rodzaj_id_tmp
                    , _podrzedny
                    , txt_nazwa.Text
                    , txt_konto.Text
                    , (int)num_konto_anl_od.Value
                    , (int)num_konto_anl_do.Value
                    , ref result, ref result_message);

                Cursor = Cursors.Default;
                // A code of -100 or lower is a failure: the save is rolled back and the dialog
                // stays open. For example, -100 rolls back but -99 commits, and any message it
                // carries is shown only as information.
                if (result <= -100)
                {
                    t.Rollback();
                    if (String.IsNullOrEmpty(result_message))
                    {
                        result_message = "Wystąpił nieznany bład podczas zapisu danych !";
                    }

                    MessageBox.Show(this, result_message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!String.IsNullOrEmpty(result_message))
                {
                    MessageBox.Show(this, result_message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                t.Commit();

                _rodzaj_id = r_id;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                //transaction
                try
                {
                    // t is null if BeginTransaction itself threw. The empty catch swallows that or
                    // a failing rollback so that the original exception is the one reported.
                    t.Rollback();
                }
                catch
                {
                }

                Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
