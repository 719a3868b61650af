/*
 * Edits or creates one cost component of a product, chosen from a cost-definition combo together
 * with a quantity. A Towar_koszt_id above zero means edit: OnShown fills the combo and then loads
 * that row through load. Otherwise the fields start empty. The side button fetches quantities for
 * the chosen definition and offers them in a popup grid, and committing the popup copies the
 * picked quantity into num_ilosc. OK saves through TowarKoszt.pTowarKoszt inside a transaction on
 * the shared App.SQLConnection and exposes the resulting id in Towar_koszt_id.
 */
using SytaVo.Forms;
using SytaVo.Items;
using SytaVo.Properties;
using SytaVo.SQL;
using ZenriBex;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SytaVo.Towary
{
    public partial class frm_towar_koszt_edit : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Product id supplied by the caller. It is sent with every read and save and is set only
        /// in the constructor.
        /// </summary>
        long _towar_id;

        /// <summary>
        /// Konstruktor dla operacji edycji istniejącego składnika kosztu.
        /// </summary>
        /// <param name="towar_koszt_id">Id edytowanego wiersza.</param>
        /// <param name="towar_id">Id towaru / materiału wykorzystującego koszt.</param>
        public frm_towar_koszt_edit(long towar_koszt_id, long towar_id)
        {
            InitializeComponent();

            Towar_koszt_id = towar_koszt_id;
            _towar_id = towar_id;

            if (Towar_koszt_id > 0)
            {
                Text = "Składnik kosztu - edycja";
            }
            else
            {
                Text = "Składnik kosztu - nowy";
            }
        }

        /// <summary>
        /// Zero or less means a new row. After a successful save it holds the id passed back by the
        /// save call.
        /// </summary>
        public long Towar_koszt_id
        {
            get;
            private set;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus to the next control, wrapping at the end, except when a button has
            // focus, so that Enter still presses it. Escape closes the form. Returning true ends
            // further handling of the key.
            if (keyData == Keys.Return)
            {
                if (!(ActiveControl is Button))
                {
                    SelectNextControl(ActiveControl, true, true, true, true);
                    return true;
                }
            }
            else if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();

            // The combo has to be filled before load sets its SelectedValue, or the stored
            // definition could not be selected.
            App.ComboLoad(App.SQLConnection, null, cmb_towar_koszt_def);
            if (Towar_koszt_id > 0)
            {
                load();
            }
            // Cleared last, after loading has already filled the controls.
            DataChenged = false;
        }

        private void load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                var d = TowarKoszt.pTowarKoszt_lst(App.SQLConnection, null, Towar_koszt_id, _towar_id);
                // Exactly one row is expected. Zero rows or several rows throw here and end in the
                // catch below, which leaves the fields as they were.
                if (d.Rows.Count != 1)
                {
                    throw new ArgumentOutOfRangeException($"Procedura pTowarKoszt_lst zwróciła nieprawidłową liczbę wierszy ({d.Rows.Count})");
                }

                var dr = d.Rows[0];

                cmb_towar_koszt_def.SelectedValue = dr["towar_koszt_def_id"];
                // This is a direct unboxing, so a DBNull quantity throws InvalidCastException,
                // which is handled by the same catch.
                num_ilosc.Value = (decimal)dr["ilosc"];

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void btn_ilosc_reload_Click(object sender, EventArgs e)
        {
            // Does nothing unless a definition is selected and its value is boxed as a long.
            if (cmb_towar_koszt_def.SelectedValue is long spl)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;

                    DataTable t = TowarKoszt.pTowarKosztGet(App.SQLConnection, null, spl, _towar_id);

                    Cursor = Cursors.Default;

                    // An empty result shows no popup and no message.
                    if (t.Rows.Count > 0)
                    {
                        var selector = new frm_grid_select();
                        selector.Width = cmb_towar_koszt_def.Width;
                        selector.Grid.DataSource = new BindingSource(t, null);

                        foreach (DataGridViewColumn kol in selector.Grid.Columns)
                        {
                            switch (kol.DataPropertyName)
                            {
                                case "ilosc":
                                    kol.Width = 80;
                                    kol.DefaultCellStyle = new DataGridViewCellStyle();
                                    kol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                    break;
                                case "opis":
                                    kol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                                    break;
                            }
                        }

                        selector.ShowFilters = true;
                        // The commit is accepted only when exactly one row is selected and its
                        // ilosc is a decimal. In every other case Cancel is set and the quantity
                        // is left untouched.
                        selector.SelectionCommit += (sss, eee) =>
                        {
                            if (selector.Grid.SelectedRows.Count == 1)
                            {
                                if (selector.Grid.SelectedRows[0].DataBoundItem is DataRowView dr)
                                {
                                    if (dr["ilosc"] is decimal ilosc)
                                    {
                                        num_ilosc.Value = ilosc;
                                        return;
                                    }
                                }
                            }

                            eee.Cancel = true;
                        };

                        // The popup opens under the quantity box, 3 pixels below its bottom edge.
                        selector.Show(num_ilosc, new System.Drawing.Point(0, num_ilosc.Height + 3));
                    }
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    App.OnError(this, "pobierania danych", ex);
                }
            }
        }

        private void cmb_towar_koszt_def_SelectedValueChanged(object sender, EventArgs e)
        {
            
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            SqlTransaction t = null;

            try
            {
                Cursor = Cursors.WaitCursor;

                t = App.SQLConnection.BeginTransaction();

                // Works on a copy of the id so that the property changes only after a successful
                // commit.
                long t_koszt_id = Towar_koszt_id;
                string ret_msg = "";
                // A return code of -100 or lower means failure. If the call leaves ret unchanged,
                // the initial -255 also counts as failure. For example, -100 rolls back and -99
                // commits.
                short ret = -255;

                // A definition that is not a long is sent as 0. t_koszt_id, ret and ret_msg are
                // passed by ref and read back afterwards.
                TowarKoszt.pTowarKoszt
                (
                    App.SQLConnection,
                    t,
                    ref t_koszt_id,
                    _towar_id,
                    cmb_towar_koszt_def.SelectedValue is long def_spl ? def_spl : 0,
                    num_ilosc.Value,
                    PS_Usr.Nazwa,
                    ref ret,
                    ref ret_msg
                );

                if (ret <= -100)
                {
                    t.Rollback();
                    Cursor = Cursors.Default;
                    if (string.IsNullOrEmpty(ret_msg))
                    {
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(this, ret_msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    t.Commit();
                    Cursor = Cursors.Default;
                    // On success, ret_msg is still shown as information when it is not empty.
                    if (!string.IsNullOrEmpty(ret_msg))
                    {
                        MessageBox.Show(this, ret_msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    Towar_koszt_id = t_koszt_id;
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Rollback errors are swallowed, for example t still being null when
                // BeginTransaction failed, so that the original exception is the one reported.
                try { t.Rollback(); } catch { }
                Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
