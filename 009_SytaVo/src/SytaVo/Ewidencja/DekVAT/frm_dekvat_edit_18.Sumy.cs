/*
 * Keeps the computed boxes of the VAT declaration edit form in step with the boxes the user types
 * into: each handler parses the current texts with
 * eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0, does the arithmetic and writes the
 * result back as text. Nothing is cached, so totals written by one handler (P041, P051, P056) are
 * read back from their text boxes by the next. P041 and P051 together decide whether P054 or P056
 * carries an amount, and P052 and P053 are capped at what that difference leaves. P057 is copied
 * into one of P058 to P061 and subtracted from P056 into P062. Several handlers tick check boxes
 * from amounts, and the P069 pair shows or hides the tabp_VAT_ZZ page.
 */
namespace SytaVo.Ewidencja.DekVAT
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Data;


    using SytaVo.Controls;

    using System.Drawing;
    #endregion


    public partial class frm_dekvat_edit_18 : FormList
    {
        /// <summary>
        /// Sets P040 to the sum of fifteen boxes. If the helper returns null for any of them, the
        /// lifted decimal? sum is null and its ToString() gives an empty text, so P040 goes blank
        /// rather than showing a partial total.
        /// </summary>
        private void Sum_P040_TextChanged(object sender, EventArgs e)
        {
            this.P040.Text = (
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P010.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P011.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P013.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P015.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P017.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P019.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P021.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P022.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P023.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P025.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P027.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P029.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P031.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P032.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P034.Text)
                ).ToString();
        }

        /// <summary>
        /// Sets P041 to eleven boxes added minus P038 and P039, then recomputes P056 and P054 from
        /// the new P041 and the current P051.
        /// </summary>
        private void Sum_P041_TextChanged(object sender, EventArgs e)
        {
            this.P041.Text = (
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P016.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P018.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P020.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P024.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P026.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P028.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P030.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P033.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P035.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P036.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P037.Text) -
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P038.Text) -
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P039.Text)
                ).ToString();
            // diff falls back to 0 when either parse is null, which sends the P054 branch below to
            // "0".
            decimal diff = (eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P041.Text) - eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P051.Text)) ?? 0.0M;
            // Example: P041 300, P051 1000 and P055 20 give 700 >= 0, so P056 = 720. With P041
            // 1000 and P051 300 the test fails and P056 is "0". Equal amounts pass the test,
            // leaving P056 equal to P055.
            if (((eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P051.Text) - eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P041.Text)) ?? 0.0M) >= 0.0M)
            {
                this.P056.Text = (
                    eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P051.Text) -
                    eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P041.Text) +
                    eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P055.Text)
                    ).ToString();
            }
            else
                this.P056.Text = "0";
            // Only one of P054 and P056 can carry a non-zero result from the P041/P051 difference;
            // equal amounts leave P054 at "0".
            if (diff <= 0.0M)
            {
                this.P054.Text = "0";
            }
            else
            {
                // Example: P041 1000, P051 300, P052 100 and P053 50 give diff 700 and P054 = 550.
                // P052 and P053 are capped by their own handlers, so P054 stays at or above zero
                // while those caps hold.
                this.P054.Text = (
                    eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P041.Text) -
                    eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P051.Text) -
                    eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P052.Text) -
                    eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P053.Text)
                    ).ToString();
            }
        }

        /// <summary>
        /// Sets P051 to the sum of seven boxes, then applies the P056 rule before the P054 rule,
        /// the reverse of Sum_P041_TextChanged. This gives the same result because neither rule
        /// reads the other's output.
        /// </summary>
        private void Sum_P051_TextChanged(object sender, EventArgs e)
        {
            this.P051.Text = (
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P042.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P044.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P046.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P047.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P048.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P049.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P050.Text)
                ).ToString();
            // P051 is read back from its text, as P041 is in Sum_P041_TextChanged, so both
            // handlers work from the displayed values.
            // Same P056 and P054 rules as at the end of Sum_P041_TextChanged. Both copies have to
            // be changed together, or the result will depend on which box was edited last.
            if (((eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P051.Text) - eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P041.Text)) ?? 0.0M) >= 0.0M)
            {
                this.P056.Text = (
                    eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P051.Text) -
                    eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P041.Text) +
                    eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P055.Text)
                    ).ToString();
            }
            else
                this.P056.Text = "0";
            // Recomputed after P056 is written, with the same fallback to 0 on a null parse.
            decimal diff = (eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P041.Text) - eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P051.Text)) ?? 0.0M;
            if (diff <= 0.0M)
            {
                this.P054.Text = "0";
            }
            else
            {
                this.P054.Text = (
                    eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P041.Text) -
                    eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P051.Text) -
                    eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P052.Text) -
                    eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P053.Text)
                    ).ToString();
            }
        }

        /// <summary>
        /// Caps P052 at diff = P041 - P051. When nothing is left over (diff &lt;= 0), the box is
        /// forced to "0". Otherwise an amount above diff shows a message and the last character is
        /// removed.
        /// </summary>
        private void Sum_P052_TextChanged(object sender, EventArgs e)
        {
            decimal diff = (eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P041.Text) - eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P051.Text)) ?? 0.0M;
            if (diff <= 0.0M)
            {
                this.P052.Text = "0";
            }
            else
            {
                // A null parse compares false here, so text the helper cannot parse is left as
                // typed.
                if (!(eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P052.Text) > diff))
                    return;
                MessageBox.Show(this, "Kwota nie może być wyższa od różnicy kwot z pozycji 49 i 58.", null, MessageBoxButtons.OK);
                // Only one character is dropped per run. For example, with diff 700 the text
                // "7001" becomes "700", which passes. The caret is then moved to the end so typing
                // continues after the last character.
                this.P052.Text = this.P052.Text.Substring(0, this.P052.TextLength - 1);
                this.P052.SelectionStart = this.P052.TextLength;
            }
        }

        /// <summary>
        /// Same cap as Sum_P052_TextChanged, but on what P052 leaves: diff = P041 - (P051 + P052).
        /// For example, 1000 - (300 + 100) = 600, so P053 may be at most 600.
        /// </summary>
        private void Sum_P053_TextChanged(object sender, EventArgs e)
        {
            // If any of the three parses is null, diff becomes 0 and P053 is forced to "0".
            decimal diff = (eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P041.Text) - (eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P051.Text) + eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P052.Text))) ?? 0.0M;
            if (diff <= 0.0M)
            {
                this.P053.Text = "0";
            }
            else
            {
                if (!(eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P053.Text) > diff))
                    return;
                MessageBox.Show(this, "Kwota nie może być wyższa od różnicy kwot z pozycji 39 i (48 + 49).", null, MessageBoxButtons.OK);
                this.P053.Text = this.P053.Text.Substring(0, this.P053.TextLength - 1);
                this.P053.SelectionStart = this.P053.TextLength;
            }
        }

        private void P057_TextChanged(object sender, EventArgs e)
        {
            // P069_1 is ticked for a positive amount and P069_2 for exactly zero. When the parse
            // yields null, both are cleared, since HasValue is false.
            this.P069_1.Checked = eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P057.Text).GetValueOrDefault() > 0.0M && eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P057.Text).HasValue;
            this.P069_2.Checked = eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P057.Text).GetValueOrDefault() == 0.0M && eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P057.Text).HasValue;
            // A zero amount is then cleared from P057; the check boxes above have already been set
            // from the zero.
            if (eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P057.Text).GetValueOrDefault() == 0.0M && eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P057.Text).HasValue)
                this.P057.Text = "";
            // Trim('0') strips leading and trailing zeros, so "", "0" and "000" all count as empty
            // here while "100" does not. If P059, P060 and P061 are all empty in that sense,
            // P057's amount goes to P058. Otherwise it goes to the first of P059, P060 and P061
            // that holds a non-zero text. The other three are cleared in every branch, so exactly
            // one of the four ends up with P057's text.
            if (string.IsNullOrEmpty(this.P059.Text.Trim(new char[1] { '0' })) && string.IsNullOrEmpty(this.P060.Text.Trim(new char[1]
            {
        '0'
            })) && string.IsNullOrEmpty(this.P061.Text.Trim(new char[1]
            {
        '0'
            })))
            {
                this.P058.Text = this.P057.Text;
                this.P059.Text = "";
                this.P060.Text = "";
                this.P061.Text = "";
            }
            else if (!string.IsNullOrEmpty(this.P059.Text.Trim(new char[1] { '0' })))
            {
                this.P058.Text = "";
                this.P059.Text = this.P057.Text;
                this.P060.Text = "";
                this.P061.Text = "";
            }
            else if (!string.IsNullOrEmpty(this.P060.Text.Trim(new char[1] { '0' })))
            {
                this.P058.Text = "";
                this.P059.Text = "";
                this.P060.Text = this.P057.Text;
                this.P061.Text = "";
            }
            else if (!string.IsNullOrEmpty(this.P061.Text.Trim(new char[1] { '0' })))
            {
                this.P058.Text = "";
                this.P059.Text = "";
                this.P060.Text = "";
                this.P061.Text = this.P057.Text;
            }
            // P062 is P056 minus P057, read after P057 may have been cleared above. For example,
            // P056 720 and P057 200 give 520.
            this.P062.Text = (
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P056.Text) -
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P057.Text)
                ).ToString();
        }

        private void P058_TextChanged(object sender, EventArgs e)
        {
            // P068 is ticked only for a positive P058; zero or unparsable text leaves it clear.
            this.P068.Checked = eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P058.Text).GetValueOrDefault() > 0.0M && eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P058.Text).HasValue;
        }

        private void P059_TextChanged(object sender, EventArgs e)
        {
            // Same pair rule as P069 in P057_TextChanged: P070_1 is ticked for a positive amount,
            // P070_2 for exactly zero, and both are clear when the text is unparsable.
            this.P070_1.Checked = eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P059.Text).GetValueOrDefault() > 0.0M && eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P059.Text).HasValue;
            this.P070_2.Checked = eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P059.Text).GetValueOrDefault() == 0.0M && eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P059.Text).HasValue;
        }

        /// <summary>
        /// Fetches the rows from SQL.DekVAT.pDekVat_lst_wsp for this._dane_id and binds them to
        /// dtg_vatwsp. The wait cursor is reset on both the success and the error path. On error
        /// the grid keeps its previous DataSource, and the exception goes to App.OnError instead of
        /// propagating.
        /// </summary>
        private void dtg_vatwsp_load()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dataTable = SQL.DekVAT.pDekVat_lst_wsp(App.SQLConnection, this._dane_id);
                this.dtg_vatwsp.DataSource = dataTable;
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych współczynników VAT", ex);
            }
        }

        private void dtg_vatwsp_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // A negative RowIndex has no data row to read, so it is skipped.
            if (e.RowIndex < 0)
                return;
            // The value in the dtg_vatwsp_czy_bold column is cast to bool, so that cell must hold
            // a bool. True gives the row a bold copy of the grid font. False sets the grid font
            // back, so a row whose flag changes does not stay bold.
            if ((bool)(sender as DataGridView)[this.dtg_vatwsp_czy_bold.Index, e.RowIndex].Value)
                (sender as DataGridView).Rows[e.RowIndex].DefaultCellStyle.Font = new Font(this.dtg_vatwsp.Font, FontStyle.Bold);
            else
                (sender as DataGridView).Rows[e.RowIndex].DefaultCellStyle.Font = this.dtg_vatwsp.Font;
        }

        private void TC1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.OnTopMenuItemsChanged();
        }

        /// <summary>
        /// Handles both P069_1 and P069_2, and sender tells which one fired. Checking one clears
        /// the other. Unchecking one leaves the other alone, so both may end up clear.
        /// </summary>
        private void P069_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == this.P069_1)
            {
                if (this.P069_1.Checked)
                    this.P069_2.Checked = false;
            }
            else if (sender == this.P069_2 && this.P069_2.Checked)
                this.P069_1.Checked = false;
            // While P069_1 is ticked, the tabp_VAT_ZZ page is shown and reloaded; otherwise it is
            // removed.
            if (this.P069_1.Checked)
            {
                // The attachment object is created once, from VATZZ_typ, and kept when the box is
                // unticked. Ticking it again reloads the same object rather than a new one.
                if (this._zalacznik_VATZZ == null)
                    this._zalacznik_VATZZ = (pl.gov.briletec.ZAL.VAT_ZZ_v5_2_1)pl.gov.briletec.DeklaracjaBase.Create(this.VATZZ_typ);
                // The Contains check stops the page from being added twice.
                if (!this.TC1.TabPages.Contains(this.tabp_VAT_ZZ))
                    this.TC1.TabPages.Add(this.tabp_VAT_ZZ);
                // ReloadVATZZ runs on every event that finds P069_1 ticked, including when the
                // page was already shown.
                this.ReloadVATZZ();
            }
            else
            {
                if (!this.TC1.TabPages.Contains(this.tabp_VAT_ZZ))
                    return;
                this.TC1.TabPages.Remove(this.tabp_VAT_ZZ);
            }
        }
    }
}
