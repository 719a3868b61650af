/*
 * A dialog that links one object's row (obiekt, dane_id) to a position of an account index. When
 * shown, it reads the existing link to find its position, fills the indexes offered for the object
 * and selects the plan and index passed in, then loads that index's positions. Changing the index
 * reloads the positions. OK saves in its own transaction and, after the commit, keeps the returned
 * id and closes with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Links a document to a position of an account index (frm_fin_dekret_obi_skor_lista): the
    /// plan and index offered for the document's kind, then the index position; saved by
    /// pFinDekretObiSkor, whose status is read as in the list's delete.
    /// </summary>
    public class frm_finskorobi_edit : Controls.FormList
    {
        private readonly SQL.Obiekt _obiekt;
        private readonly long _dane_id;
        private readonly long _plan_id;
        private readonly long _skor_id;
        /// <summary>
        /// Not readonly, because a committed save replaces it with the id the procedure returns.
        /// </summary>
        private long _finskorobi_id;
        private readonly ComboBox cmb_skor, cmb_poz;

        public long FinSkorObi_id { get { return _finskorobi_id; } }

        public frm_finskorobi_edit(SQL.Obiekt obiekt, long plan_id, long skor_id, long finskorobi_id, long dane_id)
        {
            _obiekt = obiekt;
            _plan_id = plan_id;
            _skor_id = skor_id;
            _finskorobi_id = finskorobi_id;
            _dane_id = dane_id;
            Text = finskorobi_id > 0 ? "Skorowidz dokumentu - edycja" : "Skorowidz dokumentu - nowy";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(420, 120);
            cmb_skor = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 12), Width = 298 };
            cmb_poz = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 44), Width = 298 };
            var btn_ok = new Button { Text = "OK", Location = new Point(252, 84) };
            var btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(333, 84) };
            btn_ok.Click += btn_ok_Click;
            btn_anuluj.Click += delegate { Close(); };
            // Choosing another index reloads its positions with none preselected (0).
            cmb_skor.SelectedIndexChanged += delegate { cmb_poz_load(0); };
            Controls.AddRange(new Control[] { new Label { Text = "Skorowidz:", Location = new Point(12, 15), AutoSize = true }, cmb_skor,
                new Label { Text = "Pozycja:", Location = new Point(12, 47), AutoSize = true }, cmb_poz, btn_ok, btn_anuluj });
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets pending window messages run so the dialog is drawn before the queries.
            Application.DoEvents();
            try
            {
                long skor_poz_id = 0;
                // The link is read only for an existing id, to learn the position to preselect. No
                // row, no column or a value that is not a long leaves 0.
                if (_finskorobi_id > 0)
                {
                    DataTable dt = FinDekretObiSkor.pFinDekretObiSkor_lst(App.SQLConnection, null, _finskorobi_id, (long)_obiekt, _dane_id);
                    if (dt.Rows.Count > 0 && dt.Columns.Contains("skor_poz_id") && dt.Rows[0]["skor_poz_id"] is long) skor_poz_id = (long)dt.Rows[0]["skor_poz_id"];
                }
                DataTable skor = FinDekretObiSkor.pFinDekretObiSkor_get(App.SQLConnection, null, (long)_obiekt, _dane_id);
                // A computed column joins the plan and index names for display, so "A" and "B"
                // show as "A / B".
                skor.Columns.Add("opis", typeof(string), "fin_plan + ' / ' + fin_skor");
                cmb_skor.DisplayMember = "opis";
                cmb_skor.DataSource = skor;
                // Every item is checked, so if two rows match the last one stays selected.
                // Changing the selection can fire SelectedIndexChanged and load the positions with
                // 0, and the call below then reloads them with the stored position.
                foreach (DataRowView r in cmb_skor.Items)
                    if ((long)r["plan_id"] == _plan_id && (long)r["skor_id"] == _skor_id) cmb_skor.SelectedItem = r;
                cmb_poz_load(skor_poz_id);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania skorowidzów", ex);
            }
        }

        private void cmb_poz_load(long skor_poz_id)
        {
            var r = cmb_skor.SelectedItem as DataRowView;
            // An empty index list leaves the position list as it was.
            if (r == null) return;
            try
            {
                DataTable poz = FinDekretObiSkor.pFinDekretObiSkor_poz(App.SQLConnection, null, (long)r["skor_id"]);
                poz.Columns.Add("opis", typeof(string), "konto + ' ' + nazwa");
                cmb_poz.DisplayMember = "opis";
                cmb_poz.ValueMember = "skor_poz_id";
                cmb_poz.DataSource = poz;
                // SelectedValue is matched against skor_poz_id. A stored position that is not in
                // this index does not change the selection the binding made.
                if (skor_poz_id > 0) cmb_poz.SelectedValue = skor_poz_id;
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania pozycji skorowidza", ex);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            var skor = cmb_skor.SelectedItem as DataRowView;
            // A position whose value is not a long counts as not chosen, just like an empty list.
            if (skor == null || !(cmb_poz.SelectedValue is long))
            {
                MessageBox.Show(this, "Proszę wybrać skorowidz i jego pozycję !", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            System.Data.SqlClient.SqlTransaction tran = null;
            try
            {
                // The save works on a copy, so a failed save leaves _finskorobi_id unchanged.
                long finskorobi_id = _finskorobi_id;
                // Starts at -255, which the check below treats as a failure with the generic text.
                // A procedure that never sets the status is therefore rolled back.
                short blad = -255;
                string info = "";
                Cursor = Cursors.WaitCursor;
                tran = App.SQLConnection.BeginTransaction();
                FinDekretObiSkor.pFinDekretObiSkor(App.SQLConnection, tran, ref finskorobi_id, (long)_obiekt, _dane_id, (long)skor["plan_id"], (long)skor["skor_id"],
                    (long)cmb_poz.SelectedValue, PS_Usr.Nazwa, ref blad, ref info);
                Cursor = Cursors.Default;
                // A status of -100 or lower rolls back. The procedure's message is shown unless it
                // is empty or the status is -255 or lower: -150 with a message shows the message,
                // while -255 shows the generic text.
                if (blad <= -100)
                {
                    tran.Rollback();
                    MessageBox.Show(this, string.IsNullOrEmpty(info) || blad <= -255 ? "Wystąpił nieoczekiwany błąd podczas zapisu danych !" : info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                tran.Commit();
                // A message on success is shown only after the commit.
                if (!string.IsNullOrEmpty(info)) MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                _finskorobi_id = finskorobi_id;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // tran is null when BeginTransaction threw, and a failing rollback is ignored so
                // that the original error is still the one reported.
                try { tran?.Rollback(); }
                catch (Exception) { }
                App.OnError(this, "zapisu skorowidza", ex);
            }
        }
    }
}
