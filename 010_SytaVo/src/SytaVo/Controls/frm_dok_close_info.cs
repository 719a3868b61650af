/*
 * Dialog that lists result rows, each with an error flag, a symbol and a description. Show builds
 * it, applies only the column widths and headers that were passed in, optionally hands it a task
 * to run for each row, and shows it modally before disposing it. DokCloseInfoTable and
 * DokCloseInfoRow make a typed table whose rows also carry the document id and can be used as
 * DokCloseInfoElement items.
 */
using SytaVo.Forms;
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace SytaVo.Controls
{
    /// <summary>
    /// The result list of the document lists (closing, deleting, e-mails...) over a DataTable with
    /// the columns czy_blad, symbol and opis; a DokCloseInfoTable also carries the document id.
    /// </summary>
    public class frm_dok_close_info : frm_dok_close_info_<frm_dok_close_info.DokCloseInfoRow>
    {
        public frm_dok_close_info(string text, DataTable dt, string info) : base(text, dt, info) { }

        public static void Show(
            Form parent,
            string text,
            DataTable dt,
            string info = "",
            int col_symbol_width = -1,
            string col_symbol_text = null,
            int col_opis_width = -1,
            string col_opis_text = null,
            ParameterizedThreadStart backgroundTask = null)
        {
            using (frm_dok_close_info frm = new frm_dok_close_info(text, dt, info))
            {
                // A width of -1 or a null header keeps the form's own default; only a positive
                // width or a non-null header is applied.
                if (col_symbol_width > 0)
                    frm.SymbolColumnWidth = col_symbol_width;
                if (col_opis_width > 0)
                    frm.OpisColumnWidth = col_opis_width;
                if (col_symbol_text != null)
                    frm.SymbolColumnText = col_symbol_text;
                if (col_opis_text != null)
                    frm.OpisColumnText = col_opis_text;
                // The task gets each row of the table (a DokCloseInfoRow) in turn.
                if (backgroundTask != null)
                    frm.BackgroundTask = row => backgroundTask(row);
                // The using block disposes the form once the modal dialog has closed.
                frm.ShowDialog(parent);
            }
        }

        public class DokCloseInfoTable : DataTable
        {
            public DokCloseInfoTable() : base("DokCloseInfoTable")
            {
                Columns.Add("id", typeof(long));
                Columns.Add("czy_blad", typeof(bool));
                Columns.Add("symbol", typeof(string));
                Columns.Add("opis", typeof(string));
            }

            public DokCloseInfoRow AddDokCloseInfoTableRow(long id, bool czy_blad, string symbol, string opis)
            {
                // GetRowType and NewRowFromBuilder below make NewRow build a DokCloseInfoRow,
                // which is why this cast holds.
                DokCloseInfoRow row = (DokCloseInfoRow)NewRow();
                // Values go in the column order set by the constructor: id, czy_blad, symbol,
                // opis.
                row.ItemArray = new object[] { id, czy_blad, symbol, opis };
                Rows.Add(row);
                return row;
            }

            protected override Type GetRowType() { return typeof(DokCloseInfoRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DokCloseInfoRow(builder); }
        }

        public class DokCloseInfoRow : DataRow, DokCloseInfoElement
        {
            internal DokCloseInfoRow(DataRowBuilder builder) : base(builder) { }

            public long Id { get { return (long)this["id"]; } set { this["id"] = value; } }
            /// <summary>
            /// Implemented explicitly, so the interface's ID reads and writes the same id column as
            /// Id.
            /// </summary>
            long Classes.IiD.ID { get { return Id; } set { Id = value; } }
            public bool CzyBlad { get { return (bool)this["czy_blad"]; } set { this["czy_blad"] = value; } }
            public string Symbol { get { return (string)this["symbol"]; } set { this["symbol"] = value; } }
            public string Opis { get { return (string)this["opis"]; } set { this["opis"] = value; } }
            /// <summary>
            /// Kept only on the row object; there is no table column for it.
            /// </summary>
            public Exception Exception { get; set; }
        }
    }
}
