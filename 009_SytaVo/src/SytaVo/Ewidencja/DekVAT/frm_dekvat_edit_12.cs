/*
 * Shows a stored VAT-7 return read-only as a two-column list. When the form is first shown it
 * reads the return's data, and each column of the first row becomes a line with its name and its
 * value as text. A derived form can supply another query by overriding Pozycje.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Ewidencja.DekVAT
{
    /// <summary>
    /// A VAT-7 return of version 12 (VAT-7K 6): the stored positions of the return (rDekVat_7_12), one line
    /// each, for viewing.
    /// </summary>
    public class frm_dekvat_edit_12 : BaseForm
    {
        /// <summary>
        /// Protected so that derived forms can query their own version with the same id.
        /// </summary>
        protected readonly long _dekvat_id;
        private readonly DataGridView dtg_pozycje = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };

        public frm_dekvat_edit_12(long dekvat_id, bool czy_podglad)
        {
            _dekvat_id = dekvat_id;
            Rodzaj = FormListRodzaj.Podglad;
            Text = "Deklaracja VAT-7 - podgląd";
            ClientSize = new System.Drawing.Size(600, 600);
            dtg_pozycje.Columns.Add("pozycja", "Pozycja");
            dtg_pozycje.Columns.Add("wartosc", "Wartość");
            dtg_pozycje.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Controls.Add(dtg_pozycje);
        }

        /// <summary>
        /// Overridden per version; this one reads version 12.
        /// </summary>
        protected virtual DataTable Pozycje()
        {
            return SQL.DekVAT.rDekVat_7_12(App.SQLConnection, _dekvat_id);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                DataTable dt = Pozycje();
                // Only the first row is shown. An empty result leaves the grid empty.
                if (dt.Rows.Count > 0)
                    foreach (DataColumn c in dt.Columns)
                        dtg_pozycje.Rows.Add(c.ColumnName, Convert.ToString(dt.Rows[0][c]));
            }
            catch (Exception ex)
            {
                // A failed read is reported here and the form stays open with whatever rows were
                // added.
                App.OnError(this, "pobierania danych", ex);
            }
        }
    }
}
