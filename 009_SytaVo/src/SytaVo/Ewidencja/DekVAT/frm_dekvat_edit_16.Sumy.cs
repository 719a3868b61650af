/*
 * Keeps the VAT declaration form's dependent amount boxes consistent, fills and styles the VAT
 * coefficient grid, refreshes the top menu on tab change and disposes components. The amount
 * handlers read text boxes as nullable decimals and write derived values back into other boxes.
 * The coefficient grid is loaded by a query keyed on _dane_id, and each row's font is set from a
 * flag column before painting.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_16 : SytaVo.Controls.FormList
    {
        private void Sum_P051_TextChanged(object sender, EventArgs e)
        {
            decimal? Kwota_39 = StringToDecimalNullableWith0(P040.Text);
            decimal? Kwota_48 = StringToDecimalNullableWith0(P049.Text);
            decimal? Kwota_49 = StringToDecimalNullableWith0(P050.Text);
            // A null operand makes the difference null, which the next line treats as 0, so P051
            // is then forced to "0".
            decimal? Roznica = Kwota_39 - (Kwota_48 + Kwota_49);
            decimal KwotaRoznica = Roznica ?? 0;
            if (KwotaRoznica <= 0)
            {
                P051.Text = "0";
                return;
            }
            decimal? KwotaP051 = StringToDecimalNullableWith0(P051.Text);
            // Example: P040=100, P049=30 and P050=20 give a limit of 50; typing 60 shows the
            // message and trims the text back to "6".
            if (KwotaP051 > KwotaRoznica)
            {
                MessageBox.Show(this, "Kwota nie może być wyższa od różnicy kwot z pozycji 39 i (48 + 49).", null, MessageBoxButtons.OK);
                P051.Text = P051.Text.Substring(0, P051.TextLength - 1);
                P051.SelectionStart = P051.TextLength;
            }
        }

        private void Sum_P059_TextChanged(object sender, EventArgs e)
        {
            // Trimming '0' strips leading and trailing zeros, so "000" counts as empty but "10"
            // does not.
            if (String.IsNullOrEmpty(P057.Text.Trim(new char[] { '0' })) && String.IsNullOrEmpty(P058.Text.Trim(new char[] { '0' })))
            {
                P056.Text = P055.Text;
            }
            else if (!String.IsNullOrEmpty(P057.Text.Trim(new char[] { '0' })))
            {
                P057.Text = P055.Text;
            }
            else if (!String.IsNullOrEmpty(P058.Text.Trim(new char[] { '0' })))
            {
                P058.Text = P055.Text;
            }
            P059.Text = (StringToDecimalNullableWith0(P054.Text) - StringToDecimalNullableWith0(P055.Text)).ToString();
        }

        private void dtg_vatwsp_load()
        {
            this.Cursor = Cursors.WaitCursor;
            // The wait cursor is reset on both the success and the error path.
            try
            {
                DataTable vatwsp = SQL.DekVAT.pDekVat_lst_wsp(App.SQLConnection, _dane_id);
                dtg_vatwsp.DataSource = vatwsp;
                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych współczynników VAT", exc);
            }
        }

        private void dtg_vatwsp_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Header rows have a negative index and are skipped.
            if (e.RowIndex >= 0)
            {
                if ((bool)(sender as DataGridView)[dtg_vatwsp_czy_bold.Index, e.RowIndex].Value == true)
                {
                    (sender as DataGridView).Rows[e.RowIndex].DefaultCellStyle.Font = new Font(dtg_vatwsp.Font, FontStyle.Bold);
                }
                else
                {
                    (sender as DataGridView).Rows[e.RowIndex].DefaultCellStyle.Font = dtg_vatwsp.Font;
                }
            }
        }

        private void TC1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Lets the top menu rebuild its items for the newly selected tab.
            this.OnTopMenuItemsChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
