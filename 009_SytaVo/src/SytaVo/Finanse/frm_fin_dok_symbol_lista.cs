/*
 * Looks up one ledger document by its id and, when a row comes back, shows its symbol in an
 * information box owned by the given window. A failed lookup is reported through App.OnError and
 * does not reach the caller.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Windows.Forms;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Tells the user the symbol that a newly saved ledger document was given (pFinDok_lst).
    /// </summary>
    public static class frm_fin_dok_symbol_lista
    {
        public static void Showw(IWin32Window owner, long findok_id)
        {
            try
            {
                // The two dates are SqlDateTime's minimum and maximum, the full range a SQL
                // datetime can hold.
                DataTable dt = FinDok.pFinDok_lst(App.SQLConnection, null, findok_id, 0, 0, SqlDateTime.MinValue.Value, SqlDateTime.MaxValue.Value, null);
                // With no matching row nothing is shown.
                if (dt.Rows.Count > 0)
                    MessageBox.Show(owner, "Dokument zapisano pod symbolem:" + Environment.NewLine + dt.Rows[0]["symbol"], "Symbol dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                App.OnError(owner as Form, "pobierania symbolu dokumentu", ex);
            }
        }
    }
}
