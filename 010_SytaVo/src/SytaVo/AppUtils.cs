/*
 * Helpers for WinForms grids and for picking a signing certificate. AddDellDataRowToDataGridView
 * finds the DataTable behind a grid and updates, removes or inserts one row matched by id columns.
 * The grid can be bound directly, through a BindingSource or via a TreeGridView.
 * SelectDataGridViewRowById selects and scrolls to rows by id, and DataGridViewSetDataSource
 * disposes the old source before binding a new one. ShowSelectSignetureCertForm lets the user pick
 * a certificate from the current user's personal store and returns it only when its private key
 * can be read. The methods share no state and each works only on the control or store it is given.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ZenriBex;
using System.Security.Cryptography.X509Certificates;
using System.Linq;

namespace SytaVo
{
    public static class AppUtils
    {
        /// <summary>
        /// Dodanie wiersza do źródła danych TreeGridView
        /// </summary>
        /// <param name="dtg">Kontrolka tabelki</param>
        /// <param name="sourceIdColumn">Kolumna w tabelce - typu TreeViewColumn</param>
        /// <param name="id">Idntyfikator wiersza</param>
        /// <param name="newData">Dane, które mają zmienić wiersz lub je dopisać.</param>
        /// <param name="atTheEnd">jeżeli TRUE to dopisze na końcu, jeżeli FALSE to na początku. W przypadku zmiany wiersza nie ma to znaczenia.</param>
        public static void AddDellDataRowToDataGridView(DataGridView dtg, DataGridViewColumn sourceIdColumn, long id, DataTable newData, bool atTheEnd = true)
        {
            // Wraps the single key in one-element arrays so the composite-key overload does all
            // the work.
            AddDellDataRowToDataGridView(dtg, new DataGridViewColumn[] { sourceIdColumn }, new long[] { id }, newData, atTheEnd);
        }
        /// <summary>
        /// Dodanie wiersza do źródła danych TreeGridView
        /// </summary>
        /// <param name="dtg">Kontrolka tabelki</param>
        /// <param name="sourceIdColumn">Kolumna w tabelce - typu TreeViewColumn</param>
        /// <param name="id">Idntyfikator wiersza</param>
        /// <param name="newData">Dane, które mają zmienić wiersz lub je dopisać.</param>
        /// <param name="atTheEnd">jeżeli TRUE to dopisze na końcu, jeżeli FALSE to na początku. W przypadku zmiany wiersza nie ma to znaczenia.</param>
        public static void AddDellDataRowToDataGridView(DataGridView dtg, DataGridViewColumn[] sourceIdColumn, long[] id, DataTable newData, bool atTheEnd)
        {
            DataRow row = null;
            object dataSource = dtg.DataSource;
            // A TreeGridView keeps its own DataSource, and that one is read instead of the base
            // grid's property.
            if (dtg is TreeGridView)
            {
                dataSource = (dtg as TreeGridView).DataSource;
            }
            DataTable dts = null;
            if (dataSource is DataTable) 
                dts = dataSource as DataTable;
            // A BindingSource is unwrapped one level only; a BindingSource over anything other
            // than a DataTable, or a null source, falls through to the exception.
            if (dts == null && dataSource is BindingSource) 
                dts = (dataSource as BindingSource).DataSource as DataTable;
            if (dts == null)
                throw new Exception("Nioczekiwany typ źródła danych - " + (dataSource == null ? "NULL" : dataSource.ToString()));
            // dataIds[i] is the table column holding the key for sourceIdColumn[i]; a
            // TreeGridColumn names it in DataPropertyNameForId rather than DataPropertyName.
            // sourceIdColumn and id are read by the same index, so id needs at least as many
            // entries.
            string[] dataIds = new string[sourceIdColumn.Length];
            for (var i = 0; i < dataIds.Length; i++)
            {
                dataIds[i] = sourceIdColumn[i].DataPropertyName;
                if (sourceIdColumn[i] is TreeGridColumn)
                    dataIds[i] = (sourceIdColumn[i] as TreeGridColumn).DataPropertyNameForId;
            }

            // Linear search for the first row whose every key column matches. A key of 0 matches a
            // DBNull cell, and a non-null cell is cast to long, so key columns must hold Int64
            // values or the cast throws. Example: keys [5, 0] match a row with 5 in the first key
            // column and null in the second.
            foreach (DataRow row_loc in dts.Rows)
            {
                bool checkIds = true;
                for (var i = 0; i < dataIds.Length; i++)
                {
                    checkIds &= ((row_loc.IsNull(dataIds[i]) && id[i] == 0) ||
                             (!row_loc.IsNull(dataIds[i]) && (long)row_loc[dataIds[i]] == id[i]));
                }
                if (checkIds)
                {
                    row = row_loc;
                    break;
                }
            }
            // Only newData.Rows[0] is used. Found with data: the row's values are replaced in
            // place. Found with an empty newData: the row is removed. Not found and empty: nothing
            // happens.
            if (row != null)
            {
                //aktualizacja wiersza
                if (newData.Rows.Count > 0)
                    row.ItemArray = newData.Rows[0].ItemArray;
                else
                    dts.Rows.Remove(row);
            }
            else
            {
                if (row == null && newData.Rows.Count > 0)
                {
                    //tworzenie nowego wiersza
                    DataRow newRow = dts.NewRow();
                    // ItemArray is copied by position, so newData must have the same column order
                    // and compatible types as the grid's table.
                    newRow.ItemArray = newData.Rows[0].ItemArray;
                    if (atTheEnd)
                    {
                        dts.Rows.Add(newRow);
                        // After the add, the grid's last row is selected and scrolled into view;
                        // the count check avoids indexing an empty grid.
                        if (dtg.Rows.Count > 0)
                        {
                            dtg.Rows[dtg.Rows.Count - 1].Selected = true;
                            dtg.FirstDisplayedScrollingRowIndex = dtg.Rows.Count - 1;
                        }
                    }
                    else
                    {
                        // Inserting at index 0 puts the row first in the table; the selection is
                        // cleared and the grid's first row is selected and shown.
                        dts.Rows.InsertAt(newRow, 0);
                        if (dtg.Rows.Count > 0)
                        {
                            dtg.ClearSelection();
                            dtg.Rows[0].Selected = true;
                            dtg.FirstDisplayedScrollingRowIndex = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the table or BindingSource the grid currently holds before binding newData, so
        /// callers must not keep using the old source after this call. For a BindingSource, the
        /// inner DataTable is disposed first and then the BindingSource itself.
        /// </summary>
        public static void DataGridViewSetDataSource(DataGridView dtg, object newData)
        {
            if (dtg is TreeGridView)
            {
                if ((dtg as TreeGridView).DataSource != null)
                    (dtg as TreeGridView).DataSource.Dispose();
            }
            else if (dtg.DataSource is DataTable)
            {
                (dtg.DataSource as DataTable).Dispose();
            }
            else if (dtg.DataSource is BindingSource)
            {
                if ((dtg.DataSource as BindingSource).DataSource is DataTable)
                    ((dtg.DataSource as BindingSource).DataSource as DataTable).Dispose();
                (dtg.DataSource as BindingSource).Dispose();
            }
            dtg.DataSource = newData;
        }
      
        /// <summary>
        /// Zaznaczenie wiersza o wskazanym id (w danej kolumnie - TreeGridColumn)
        /// </summary>
        /// <param name="dtg">Kontrolka tabelki</param>
        /// <param name="sourceIdColumn"></param>
        /// <param name="id">wskazane ID elementu</param>
        public static void SelectDataGridViewRowById(DataGridView dtg, DataGridViewColumn sourceIdColumn, params long[] id)
        {
            // Every row visited has Selected overwritten with the comparison result, so earlier
            // selections are cleared as the loop passes. long.Equals(object) is true only for a
            // boxed long, so the cell value must be Int64 to match.
            foreach (DataGridViewRow row in dtg.Rows)
            {
                foreach (var item in id)
                {
                    row.Selected = item.Equals(row.Cells[sourceIdColumn.Index].Value);
                    if (row.Selected)
                    {
                        // Scrolls so the match sits about mid-view. With 10 rows visible and a
                        // match at index 23, the first displayed row becomes 23 - 5 = 18; matches
                        // in the top half scroll to 0.
                        var rowc = dtg.DisplayedRowCount(true);
                        if (row.Index > rowc / 2)
                            dtg.FirstDisplayedScrollingRowIndex = row.Index - rowc / 2; 
                        else
                            dtg.FirstDisplayedScrollingRowIndex = 0;
                        // In multi-select mode, break leaves the id loop and goes on to the next
                        // row, so several rows can end up selected. In single-select mode the
                        // method returns at the first match and leaves later rows untouched.
                        if (dtg.MultiSelect) // Jeżeli można wybrać tylko jeden wiersz to nie szukam dalej.
                            break;
                        else
                            return;
                    }
                }
            }            
        }

/// <summary>
/// Returns null when the user cancels, picks a certificate without a private key, or an error
/// occurs. Errors other than a cancelled key prompt are shown in a message box owned by okno.
/// </summary>
public static X509Certificate2 ShowSelectSignetureCertForm(System.Windows.Forms.IWin32Window okno, string title, string info, string podpis)
        {
            X509Certificate2 cert = null;
            try
            {
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                // OpenExistingOnly opens the store without creating it; a failure here lands in
                // the outer catch.
                store.Open(OpenFlags.OpenExistingOnly);
                X509Certificate2Collection collection = null;
                X509Certificate2Collection scollection;
                try
                {
                    // With a thumbprint in podpis, the list starts with the matching certificates,
                    // and every currently valid certificate not already present is inserted at
                    // index 0, so the thumbprint match ends up last. Any exception here drops back
                    // to the valid-only list below, as does an empty podpis.
                    if (!String.IsNullOrEmpty(podpis))
                    {
                        collection = (X509Certificate2Collection)store.Certificates.Find(X509FindType.FindByThumbprint, podpis, false);
                        var ics = store.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, false).GetEnumerator();
                        while (ics.MoveNext())
                        {
                            var cert_l = ics.Current;
                            if (!collection.Contains(cert_l))
                                collection.Insert(0, cert_l);
                        }
                    }
                }
                catch
                {
                    collection = null;
                }
                if (collection == null)
                    collection = (X509Certificate2Collection)store.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
                // okno may be null; IntPtr.Zero then shows the dialog without an owner window.
                scollection = X509Certificate2UI.SelectFromCollection(collection, title, info, X509SelectionFlag.SingleSelection, okno == null ? IntPtr.Zero : okno.Handle);
                if (scollection != null && scollection.Count == 1)
                {
                    cert = scollection[0];
                    // HasPrivateKey only tells whether a key is associated; whether it can
                    // actually be read is tested further down.
                    if (!cert.HasPrivateKey)
                    {
                        System.Windows.Forms.MessageBox.Show(okno, "Wybrany certyfikat nie posiada klucza prywatnego", "Ceryfikat", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return null;
                    }
                }
                store.Close();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(okno, "Wystąpił nieoczekiwany błąd podczas wyboru certyfikatu !"
                                + Environment.NewLine + e.Message, "Ceryfikat", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }
            if (cert == null)
                return null; 
            // Reading PrivateKey forces access to the key, which may prompt the user or fail when
            // the key set is missing; the value itself is discarded.
            try
            {
                //Sprawdzam czy da się pobrać klucz z certyfikatu
                var item = cert.PrivateKey;
            }
            catch (Exception e)
            {
                // Exceptions are told apart by their upper-cased, trimmed message text, so this
                // depends on the system's message language. A user-cancelled action returns null
                // silently, while a missing key set and any other error are shown before returning
                // null.
                if ("AKCJA ZOSTAŁA ANULOWANA PRZEZ UŻYTKOWNIKA." == e.Message.ToUpper().Trim())
                {
                    return null;
                }
                else if ("ZESTAW KLUCZY NIE ISTNIEJE." == e.Message.ToUpper().Trim())
                {
                    System.Windows.Forms.MessageBox.Show(okno, e.Message + "Akcja anulowana.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                    System.Windows.Forms.MessageBox.Show(okno, e.Message + Environment.NewLine + "Akcja anulowana.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }
            return cert;
        }
    }
}
