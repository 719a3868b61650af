/*
 * Loads the product list into the dtg_lista grid by turning the filter controls into arguments for
 * Towar.pTowar_lst. With towar_id equal to 0 the whole grid source is replaced by the query
 * result. Any other id refreshes, appends or removes just that product's row in the DataTable
 * already bound to the grid, so a full load must come first. Both paths then run the grid's filter
 * handler, and the single-row path also runs its selection handler. Entering the grid raises
 * OnTopMenuItemsChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using IReports;
using System.Data.OleDb;
using ZenriBex;

namespace SytaVo.Towary
{
    public partial class frm_towar_lista : FormList, IKalkulatorCen, IRaportForm, SysRunInterface
    {
        /// <summary>
        /// towar_id = 0 - lista, inne id - ododswieżenie razki
        /// </summary>
        /// <param name="towar_id"></param>
        private void dtg_lista_load(long towar_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DDane filtr_rodzaj = new DDane();
                DDane filtr_grupa = new DDane();
                DDane filtr_magazyn = new DDane();
                long filtr_kasy_fis = 0;
                long filtr_dzial = 0;

                // GTU and ODP stay -1 when their checkbox is off. When it is on they are rebuilt
                // as a bitmask of the checked items.
                Nullable<Int64> towar_odp = -1;
                Nullable<Int64> towar_gtu = -1;
                foreach (object obj in cmb_filtr_rodzaj.SelectedValues) { filtr_rodzaj.Add((long)obj); }
                foreach (object obj in cmb_filtr_grupa.SelectedValues) { filtr_grupa.Add((long)obj); }
                foreach (object obj in cmb_filtr_magazyn.SelectedValues) { filtr_magazyn.Add((long)obj); }

                // Without a selected DataRowView both fiscal-register filters stay 0. The casts
                // need Int64 values in kasyfis_def_id and dzial_id, and any other type throws into
                // the catch below.
                if (cmb_filtr_kasyfis_def.SelectedItem != null && cmb_filtr_kasyfis_def.SelectedItem is DataRowView)
                {
                    DataRow dataRow = (cmb_filtr_kasyfis_def.SelectedItem as DataRowView).Row;
                    if (dataRow != null)
                    {
                        filtr_kasy_fis = (long)dataRow["kasyfis_def_id"];
                        filtr_dzial = (long)dataRow["dzial_id"];
                    }
                }

                // Each checked item with value v adds 2^(v-1). For example, checking values 1 and
                // 3 gives 1 + 4 = 5, and checking nothing gives 0 rather than -1.
                if (chb_filtr_gtu.Checked)
                {
                    towar_gtu = 0;
                    //oblicznie sumy
                    for (int i = 0; i < cmb_filtr_gtu.Items.Count; i++)
                        if (cmb_filtr_gtu.GetItemChecked(i))
                            towar_gtu += (long)Math.Pow(2, ((long)(cmb_filtr_gtu.Items[i] as DataRowView)[cmb_filtr_gtu.ValueMember] - 1));
                }

                if (chb_filtr_odp.Checked)
                {
                    towar_odp = 0;
                    //oblicznie sumy
                    for (int i = 0; i < cmb_filtr_odp.Items.Count; i++)
                        if (cmb_filtr_odp.GetItemChecked(i))
                            towar_odp += (long)Math.Pow(2, ((long)(cmb_filtr_odp.Items[i] as DataRowView)[cmb_filtr_odp.ValueMember] - 1));
                }

                Nullable<Int32> towarDostawca_stanMin_do = null;
                // An empty or non-integer text leaves the filter null. For example, "12" becomes
                // 12, while "abc" becomes null.
                if (!string.IsNullOrEmpty(txt_filtr_stan_min_do.Text))
                {
                    Int32 towarDostawca_stanMin_do_out;
                    if (Int32.TryParse(txt_filtr_stan_min_do.Text, out towarDostawca_stanMin_do_out))
                        towarDostawca_stanMin_do = towarDostawca_stanMin_do_out;
                }

                ZenriBex.RalberiaSQLConnection cn = App.SQLConnection;
                Int64 towar_id_ = towar_id;
                DDane filtr_rodzaj_ = filtr_rodzaj;
                bool? czy_towar = null;
                // The checkbox's third (indeterminate) state passes null, and the other two states
                // pass true or false.
                if (chb_filtr_czy_towar.CheckState != CheckState.Indeterminate)
                    czy_towar = chb_filtr_czy_towar.CheckState == CheckState.Checked ? true : false;
                DDane filtr_grupa_ = filtr_grupa;
                DDane filtr_magazyn_ = filtr_magazyn;

                Nullable<Int64> filtr_towar_gtu = towar_gtu;
                Nullable<Int64> filtr_towar_odp = towar_odp;

                Int64 kasyfis_def_id = filtr_kasy_fis;
                Int64 filtr_dzial_id = filtr_dzial;

                bool czy_mniej_stanu_minimalnego = chb_filtr_czy_stan_min.Checked;
                Nullable<Int32> wielkosc_zapotrzebowania_do = towarDostawca_stanMin_do;

                bool filtr_czy_rezerwacja = chb_filtr_czy_rezerwacja.Checked;

                DataTable dataTable = Towar.pTowar_lst
                    (
                    cn, null
                    , towar_id_
                    , filtr_rodzaj_
                    , czy_towar
                    , filtr_grupa_
                    , filtr_magazyn_

                    //gtu, odp 2014-01-27
                    , filtr_towar_gtu
                    , filtr_towar_odp

                    //kasy fiskalne 2016-09-06
                    , kasyfis_def_id
                    , filtr_dzial_id
                    //zapotrzebowanie 2018-08-17
                    , czy_mniej_stanu_minimalnego
                    , wielkosc_zapotrzebowania_do
                    //rezerwacje
                    , filtr_czy_rezerwacja
                    );
                //zaznaczanie
                DataColumn dataColumn = dataTable.Columns.Add("__selected__", typeof(bool));
                // Every row gets false here, because the added column would otherwise hold DBNull.
                foreach (DataRow dataRow in dataTable.Rows) { dataRow[dataColumn] = false; }

                // A full load binds a new BindingSource, so any row state in the previous table is
                // dropped.
                if (towar_id == 0)
                    dtg_lista.DataSource = new BindingSource(dataTable, null);
                else
                {
                    DataRow dataRow_ = null;//towar 2014-11-18
                    // This is the single-row path. It assumes the grid is already bound to a
                    // BindingSource over a DataTable, and if it is not, the resulting exception
                    // ends in the error box.
                    DataTable table = (dtg_lista.DataSource as BindingSource).DataSource as DataTable;
                    foreach (DataRow dataRow in table.Rows)
                    {
                        // The existing table is searched linearly, comparing the column bound to
                        // dtg_lista_towar_id with towar_id.
                        if (((long)dataRow.ItemArray[dataRow.Table.Columns[dtg_lista_towar_id.DataPropertyName].Ordinal]) == towar_id)
                        {
                            dataRow_ = dataRow;
                            break;
                        }
                    }
                    if (dataRow_ != null)
                    {
                        // When the query returns a row, its values overwrite the found row in
                        // place, including __selected__ reset to false. When it returns none, the
                        // row is dropped from the grid's table.
                        if (dataTable.Rows.Count > 0)
                            dataRow_.ItemArray = dataTable.Rows[0].ItemArray;
                        else
                            table.Rows.Remove(dataRow_);
                    }
                    else if (dataRow_ == null && dataTable.Rows.Count > 0)
                    {
                        // A product missing from the grid but returned by the query is appended.
                        // The appended row is then selected and scrolled to five rows below the
                        // top; for example, index 12 gives a first displayed row of 7.
                        dataRow_ = table.Rows.Add(dataTable.Rows[0].ItemArray);
                        //zaznaczenie w gridzie
                        foreach (DataGridViewRow row in dtg_lista.Rows)
                        {
                            row.Selected = (row.DataBoundItem as DataRowView).Row == dataRow_;
                            if (row.Selected)
                            {
                                if (row.Index > 5)
                                    dtg_lista.FirstDisplayedScrollingRowIndex = row.Index - 5;
                                else
                                    dtg_lista.FirstDisplayedScrollingRowIndex = 0;
                            }
                        }
                    }
                    // The selection handler is called directly with null event args after the row
                    // changes.
                    dtg_lista_SelectionChanged(dtg_lista, null);
                }
                // The filter handler runs after both a full load and a single-row refresh.
                dtg_lista_FilterChanged(null, null);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ee)
            {
                // The cursor is reset here as well, because the try has no finally block. The user
                // sees the exception message, and the grid keeps its previous data.
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + ee.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void dtg_lista_Enter(object sender, EventArgs e)
        {
            // The top menu items are refreshed each time the grid gains focus.
            OnTopMenuItemsChanged();
        }
    }
}
