/*
 * Shows the positions of one or more source documents in a grid, lets the user tick some of them,
 * and on OK passes the ticked rows to a stored procedure that builds a new document inside one
 * transaction. The constructor only stores the document type and id list. OnShown then refreshes
 * the totals on the still empty grid and loads the rows. Every cell change recomputes the count
 * and gross sum of ticked and remaining rows. Only the DokZao type has a title and an OK branch;
 * for any other type OK does nothing.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SytaVo
{
    public partial class frm_dok_podziel_poz : Controls.FormList
    {
        /// <summary>
        /// Cast to long and passed as both type arguments of the list query; also picks the title
        /// and the OK branch.
        /// </summary>
        private SQL.Obiekt _doktyp;
        /// <summary>
        /// Ids of the source documents; when there are more than one, each row's position number is
        /// prefixed with its document's Opis.
        /// </summary>
        private SQL.Typy.DDane _dok_ids;

        /// <summary>
        /// Set only after a committed split, so the caller should read it only when the dialog
        /// returns DialogResult.OK.
        /// </summary>
        public long DokId { get; private set; }

        public frm_dok_podziel_poz(SQL.Obiekt doktyp, SQL.Typy.DDane dok_ids) : base()
        {
            InitializeComponent();

            // Columns come from the designer and bind by DataPropertyName; without this the helper
            // columns added in the load would show up as extra grid columns.
            dtg_lista.AutoGenerateColumns = false;

            _doktyp = doktyp; _dok_ids = dok_ids;

            switch (_doktyp)
            {
                case SQL.Obiekt.DokZao:
                    this.Text = "Wybierz pozycje do zamówienia";
                    break;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // With no rows yet this resets the labels to the bare captions and 0,00. DoEvents lets
            // the form paint before the blocking query.
            dtg_lista_CellValueChanged(this, new DataGridViewCellEventArgs(-1, -1));

            Application.DoEvents();

            dtg_lista_load();
        }

        private void dtg_lista_load()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dane = SQL.Dok.DokDok.pDok_Dok_lst_poz(App.SQLConnection, null, _dok_ids, (long)_doktyp, (long)_doktyp);

                // Helper columns added on the client: the tick state, the VAT text and a display
                // copy of the position number.
                dane.Columns.Add("wybrany", typeof(bool));
                dane.Columns.Add("VATSt", typeof(string));
                dane.Columns.Add(dtg_lista_nrpoz.DataPropertyName + "_", typeof(string));

                foreach (DataRow row in dane.Rows)
                {
                    row["wybrany"] = false;

                    // Finds the source document whose Dane_id equals the row's doknag_id, so Opis
                    // "A" and NrPoz 3 give "A.3".
                    if (_dok_ids.Count > 1)
                    {
                        foreach (var it in _dok_ids)
                        {
                            if (it.Dane_id.Equals(row["doknag_id"]))
                            {
                                row[dtg_lista_nrpoz.DataPropertyName + "_"] = it.Opis + "." + row[dtg_lista_nrpoz.DataPropertyName].ToString();
                            }
                        }
                    }

                    var st = SQL.Typy.StawkiVAT.Get((long)row["vat_id"]);
                    // Shows the rate code followed by its percent in square brackets.
                    row["VATSt"] = st.Kod + " [" + st.Procent + "%]";
                }

                // Widens the column and the form by 80 px for the prefix, and rebinds the column
                // to the prefixed copy before DataSource is set, so the grid reads the new column
                // from the start.
                if (_dok_ids.Count > 1)
                {
                    dtg_lista_nrpoz.Width += 80;
                    this.Width += 80;

                    dtg_lista_nrpoz.DataPropertyName = dtg_lista_nrpoz.DataPropertyName + "_";
                }

                dtg_lista.DataSource = new BindingSource(dane, null);
                // Recomputes the totals now that the rows exist.
                dtg_lista_CellValueChanged(this, new DataGridViewCellEventArgs(-1, -1));

                this.Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", err);
            }
        }

        /// <summary>
        /// Flips the tick on a click in the checkbox cell; a null or non-bool value counts as
        /// unticked. Setting Value raises CellValueChanged, which refreshes the totals.
        /// </summary>
        private void dtg_lista_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == dtg_lista_wybrany.Index)
                {
                    bool wybrany = false;

                    if (dtg_lista[e.ColumnIndex, e.RowIndex].Value is bool)
                        wybrany = (bool)dtg_lista[e.ColumnIndex, e.RowIndex].Value;

                    dtg_lista[e.ColumnIndex, e.RowIndex].Value = !wybrany;
                }
            }
        }

        /// <summary>
        /// Ignores e and rescans every row; each row's Brutto value is cast to decimal, so it must
        /// hold one.
        /// </summary>
        private void dtg_lista_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int ilosc_wybr = 0, ilosc_pozo = 0;
            decimal brutto_wybr = 0, brutto_pozo = 0;

            foreach (DataGridViewRow row in dtg_lista.Rows)
            {
                if (row.Cells[dtg_lista_wybrany.Index].Value is bool && (bool)row.Cells[dtg_lista_wybrany.Index].Value)
                {
                    ilosc_wybr++;
                    brutto_wybr += (decimal)row.Cells[dtg_lista_brutto.Index].Value;
                }
                else
                {
                    ilosc_pozo++;
                    brutto_pozo += (decimal)row.Cells[dtg_lista_brutto.Index].Value;
                }
            }

            // The count appears only when at least one row is in the group, e.g. "Wybrane [2]".
            lbl_wyb_ilosc.Text = "Wybrane" + (ilosc_wybr < 1 ? "" : (" [" + ilosc_wybr + "]"));
            lbl_wyb_brutto.Text = brutto_wybr.ToString("N2");

            lbl_poz_ilosc.Text = "Pozostałe" + (ilosc_pozo < 1 ? "" : (" [" + ilosc_pozo + "]"));
            lbl_poz_brutto.Text = brutto_pozo.ToString("N2");
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            switch (_doktyp)
            {
                case SQL.Obiekt.DokZao:
                    {
                        System.Data.SqlClient.SqlTransaction tran = null;
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;

                            tran = App.SQLConnection.BeginTransaction();

                            DataTable dt = (dtg_lista.DataSource as BindingSource).DataSource as DataTable;

                            // Clone copies only the schema; the ItemArray of each ticked row is
                            // then added, so the parser sees just the chosen rows with every
                            // column, helper ones included.
                            dt = dt.Clone();
                            foreach (DataGridViewRow row in dtg_lista.Rows)
                            {
                                if (row.Cells[dtg_lista_wybrany.Index].Value is bool && (bool)row.Cells[dtg_lista_wybrany.Index].Value)
                                {
                                    dt.Rows.Add((row.DataBoundItem as DataRowView).Row.ItemArray);
                                }
                            }

                            SQL.Typy.DDokPoz poz = new SQL.Typy.DDokPoz();
                            foreach (var it in SQL.Typy.DDokPoz.Poz.Parse(dt.CreateDataReader()))
                            {
                                poz.Add(it);
                            }

                            var id = 0L;

                            // Starts at -255; the procedure fills in the code and message. Codes
                            // of -100 or lower mean failure and roll back; anything higher
                            // commits, shows any message, stores the new id and closes with OK.
                            short result = -255; string result_msg = "";
                            SQL.DokZao.pDokZaoPodziel(App.SQLConnection, tran, ref id, poz, PS_Usr.Nazwa, ref result, ref result_msg);

                            if (result <= -100)
                            {
                                tran.Rollback();

                                this.Cursor = Cursors.Default;

                                if (string.IsNullOrEmpty(result_msg))
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas dzielenia dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else
                                    MessageBox.Show(this, result_msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                tran.Commit();
                                this.Cursor = Cursors.Default;

                                if (!string.IsNullOrEmpty(result_msg))
                                    MessageBox.Show(this, result_msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                DokId = id;

                                DialogResult = DialogResult.OK;

                                this.Close();
                            }
                        }
                        catch (Exception err)
                        {
                            // tran is still null if BeginTransaction threw, and Rollback fails
                            // once Commit has run, so any error from Rollback is swallowed to keep
                            // the original error for OnError.
                            try { tran.Rollback(); }
                            catch { }

                            this.Cursor = Cursors.Default;
                            App.OnError(this, "dzielenia dokumentu", err);
                        }

                        break;
                    }
            }
        }

        private void dtg_lista_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData.Equals(Keys.Space))
            {
                foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                {
                    // Space flips every selected row; the cast needs a bool in the cell, which the
                    // load sets to false for every row.
                    row.Cells[dtg_lista_wybrany.Index].Value = !(bool)row.Cells[dtg_lista_wybrany.Index].Value;
                }
            }
        }
    }
}
