/*
 * Event handlers and helpers behind the totals, attachment switches and rate grid of the VAT
 * declaration edit form. Summary fields are rebuilt from the text of other fields on each change:
 * P040 and P041 are plain sums, P051 is the sum of the deduction fields, and P054 and P056 are
 * derived from the gap between P041 and P051. P052 and P053 are capped by that gap. Three pairs of
 * check boxes (P066, P067, P068) each show or hide an attachment tab, and the attachment object
 * behind each tab is created on first use and kept afterwards. The ZD attachment's rows are edited
 * in a child form, and the result is merged back when that form closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SytaVo.Controls;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using ZenriBex;
using ZenriBex.TextBoxes;
using pl.gov.briletec;
using System.Xml.Serialization;
using pl.gov.briletec.ZAL;

namespace SytaVo.Ewidencja.DekVAT
{
  public partial class frm_dekvat_edit_17 : FormList
  {
    private void Sum_P040_TextChanged(object sender, EventArgs e)
    {
      // Arithmetic on nullable decimals is lifted, so if any term converts to null, the sum is
      // null and the field text becomes empty.
      P040.Text = (StringToDecimalNullableWith0(P010.Text) + StringToDecimalNullableWith0(P011.Text) + StringToDecimalNullableWith0(P013.Text) + StringToDecimalNullableWith0(P015.Text) + StringToDecimalNullableWith0(P017.Text) + StringToDecimalNullableWith0(P019.Text) + StringToDecimalNullableWith0(P021.Text) + StringToDecimalNullableWith0(P022.Text) + StringToDecimalNullableWith0(P023.Text) + StringToDecimalNullableWith0(P025.Text) + StringToDecimalNullableWith0(P027.Text) + StringToDecimalNullableWith0(P029.Text) + StringToDecimalNullableWith0(P031.Text) + StringToDecimalNullableWith0(P032.Text) + StringToDecimalNullableWith0(P034.Text)).ToString();
    }
    private void Sum_P041_TextChanged(object sender, EventArgs e)
    {
      // P038 and P039 are subtracted, not added. P054 and P056 are recomputed here and in
      // Sum_P051 because they depend on both totals.
      P041.Text = (StringToDecimalNullableWith0(P016.Text) + StringToDecimalNullableWith0(P018.Text) + StringToDecimalNullableWith0(P020.Text) + StringToDecimalNullableWith0(P024.Text) + StringToDecimalNullableWith0(P026.Text) + StringToDecimalNullableWith0(P028.Text) + StringToDecimalNullableWith0(P030.Text) + StringToDecimalNullableWith0(P033.Text) + StringToDecimalNullableWith0(P035.Text) + StringToDecimalNullableWith0(P036.Text) + StringToDecimalNullableWith0(P037.Text) - StringToDecimalNullableWith0(P038.Text) - StringToDecimalNullableWith0(P039.Text)).ToString();

      // The gap is computed after P041 has just been rewritten. Example: P041=100, P051=30,
      // P052=20, P053=0 gives P056 "0" (because 30-100<0), diff 70, and P054 = 100-30-20-0 = 50.
      decimal diff = (StringToDecimalNullableWith0(P041.Text) - StringToDecimalNullableWith0(P051.Text)) ?? 0;
      if (((StringToDecimalNullableWith0(P051.Text) - StringToDecimalNullableWith0(P041.Text)) ?? 0) >= 0)
        this.P056.Text = (StringToDecimalNullableWith0(P051.Text) - StringToDecimalNullableWith0(P041.Text) + StringToDecimalNullableWith0(P055.Text)).ToString();
      else
        this.P056.Text = "0";
      // These two conditions are complementary, so P054 is always rewritten.
      if  (diff <= 0)
        this.P054.Text = "0";
      if (diff > 0)
        this.P054.Text = (StringToDecimalNullableWith0(P041.Text) - StringToDecimalNullableWith0(P051.Text) - StringToDecimalNullableWith0(P052.Text) - StringToDecimalNullableWith0(P053.Text)).ToString();
    }
    private void Sum_P051_TextChanged(object sender, EventArgs e)
    {
      // P051 is rewritten first, so the P056 and P054 updates below use the new total.
      this.P051.Text = (StringToDecimalNullableWith0(P042.Text) + StringToDecimalNullableWith0(P044.Text) + StringToDecimalNullableWith0(P046.Text) + StringToDecimalNullableWith0(P047.Text) + StringToDecimalNullableWith0(P048.Text) + StringToDecimalNullableWith0(P049.Text) + StringToDecimalNullableWith0(P050.Text)).ToString();

      if (((StringToDecimalNullableWith0(P051.Text) - StringToDecimalNullableWith0(P041.Text)) ?? 0) >= 0)
        this.P056.Text = (StringToDecimalNullableWith0(P051.Text) - StringToDecimalNullableWith0(P041.Text) + StringToDecimalNullableWith0(P055.Text)).ToString();
      else
        this.P056.Text = "0";
      decimal diff = (StringToDecimalNullableWith0(P041.Text) - StringToDecimalNullableWith0(P051.Text) ?? 0);
      if (diff <= 0)
        this.P054.Text = "0";
      if (diff > 0)
        this.P054.Text = (StringToDecimalNullableWith0(P041.Text) - StringToDecimalNullableWith0(P051.Text) - StringToDecimalNullableWith0(P052.Text) - StringToDecimalNullableWith0(P053.Text)).ToString();
    }
    private void Sum_P052_TextChanged(object sender, EventArgs e)
    {
      // P052 may not exceed P041-P051. When there is no positive gap, the field is forced to "0"
      // and the check stops.
      decimal diff = (StringToDecimalNullableWith0(P041.Text) - StringToDecimalNullableWith0(P051.Text) ?? 0);
      if (diff <= 0)
      {
        this.P052.Text = "0";
        return;
      }
      decimal val_of_p52 = StringToDecimalNullableWith0(P052.Text) ?? 0;
      // An over-limit entry is undone by dropping the last character, which is the just-typed one
      // when typing at the end. Example: with a gap of 70, typing "7" then "5" gives 75, which is
      // reverted to "7". The caret is then moved back to the end.
      if (val_of_p52 > diff)
      {
        MessageBox.Show(this, "Kwota nie może być wyższa od różnicy kwot z pozycji 49 i 58.");
        this.P052.Text = this.P052.Text.Substring(0, this.P052.TextLength - 1);
        this.P052.SelectionStart = this.P052.TextLength;
      }
    }
    private void Sum_P053_TextChanged(object sender, EventArgs e)
    {
      // The cap for P053 is what is left of the gap after P052. Example: P041=100, P051=30,
      // P052=20 allows at most 50.
      decimal diff = (StringToDecimalNullableWith0(P041.Text) - (StringToDecimalNullableWith0(P051.Text) + StringToDecimalNullableWith0(P052.Text)) ?? 0);
      if (diff <= 0)
      {
        this.P053.Text = "0";
        return;
      }
      decimal val_of_p53 = StringToDecimalNullableWith0(P053.Text) ?? 0;
      if (val_of_p53 > diff)
      {
        MessageBox.Show(this, "Kwota nie może być wyższa od różnicy kwot z pozycji 39 i (48 + 49).");
        this.P053.Text = this.P053.Text.Substring(0, this.P053.TextLength - 1);
        this.P053.SelectionStart = P053.TextLength;
      }
    }
    private void Sum_P057_TextChanged(object sender, EventArgs e)
    {
      // Trim('0') strips zeros from both ends, so "0" and "000" count as empty, while "100" does
      // not. P057 goes to P058 only when both P059 and P060 are empty in this sense; otherwise it
      // goes to P059 if that field is non-empty, else to P060.
      if (string.IsNullOrEmpty(P059.Text.Trim(new char[] { '0' })) && string.IsNullOrEmpty(P060.Text.Trim(new char[] { '0' })))
        this.P058.Text = P057.Text;
      else
        if (!string.IsNullOrEmpty(P059.Text.Trim(new char[] { '0' })))
          this.P059.Text = P057.Text;
        else
          if (!string.IsNullOrEmpty(P060.Text.Trim(new char[] { '0' })))
            this.P060.Text = P057.Text;
      // Example: P056=50 and P057=20 give P061=30.
      this.P061.Text = (StringToDecimalNullableWith0(P056.Text) - StringToDecimalNullableWith0(P057.Text)).ToString();
    }
    /// <summary>
    /// Załaduj dane współczynników VAT
    /// </summary>
    private void dtg_vatwsp_load()
    {
      // The wait cursor is reset on both the success and the error path. If loading fails, the
      // grid keeps its previous data source and the error is passed to App.OnError.
      this.Cursor = Cursors.WaitCursor;
      try
      {
        DataTable dt = SytaVo.SQL.DekVAT.pDekVat_lst_wsp(App.SQLConnection, this._dane_id);
        dtg_vatwsp.DataSource = dt;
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
      // A RowIndex of -1 is skipped. The boolean in the dtg_vatwsp_czy_bold column picks a bold or
      // regular font for the whole row.
      if (e.RowIndex >= 0)
      {
        if ((bool)(sender as DataGridView)[this.dtg_vatwsp_czy_bold.Index, e.RowIndex].Value == true)
        {
          (sender as DataGridView).Rows[e.RowIndex].DefaultCellStyle.Font = new System.Drawing.Font(this.dtg_vatwsp.Font, System.Drawing.FontStyle.Bold);
        }
        else
        {
          (sender as DataGridView).Rows[e.RowIndex].DefaultCellStyle.Font = this.dtg_vatwsp.Font;
        }
      }
    }
    private void TC1_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The top menu is refreshed whenever the visible tab changes, because attachment tabs can
      // appear and disappear.
      OnTopMenuItemsChanged();
    }

    private void P066_CheckedChanged(object sender, EventArgs e)
    {
      // The two boxes act like a radio pair: checking one clears the other, but both can end up
      // unchecked.
      if (sender == P066_1)
      {
        if (P066_1.Checked)
          P066_2.Checked = false;
      }
      else if(sender == P066_2)
      {
        if (P066_2.Checked)
          P066_1.Checked = false;
      }

      if (P066_1.Checked)
      {
        // The attachment is created only once. Unchecking removes only the tab, so earlier entries
        // reappear when the box is checked again.
        if (_zalacznik_VATZZ == null)
          _zalacznik_VATZZ = (VAT_ZZ_v5_2_1)(pl.gov.briletec.DeklaracjaBase.Create(VATZZ_typ));

        // The Contains check keeps the tab from being added twice.
        if (!TC1.TabPages.Contains(tabp_VAT_ZZ))
          TC1.TabPages.Add(tabp_VAT_ZZ);

        ReloadVATZZ();
      }
      else
      {
        if (TC1.TabPages.Contains(tabp_VAT_ZZ))
          TC1.TabPages.Remove(tabp_VAT_ZZ);
      }

    }
    private void P067_CheckedChanged(object sender, EventArgs e)
    {
      if (sender == P067_1)
      {
        if (P067_1.Checked)
          P067_2.Checked = false;
      }
      else if (sender == P067_2)
      {
        if (P067_2.Checked)
          P067_1.Checked = false;
      }

      // Same pattern as P066, applied to the ZT attachment and its tab.
      if (P067_1.Checked)
      {
        if (_zalacznik_VATZT == null)
          _zalacznik_VATZT = (VAT_ZT_v5_2)(pl.gov.briletec.DeklaracjaBase.Create(VATZT_typ));

        if (!TC1.TabPages.Contains(tabp_VAT_ZT))
          TC1.TabPages.Add(tabp_VAT_ZT);

        ReloadVATZT();
      }
      else
      {
        if (TC1.TabPages.Contains(tabp_VAT_ZT))
          TC1.TabPages.Remove(tabp_VAT_ZT);
      }

    }

    private void P068_CheckedChanged(object sender, EventArgs e)
    {
      if (sender == P068_1)
      {
        if (P068_1.Checked)
          P068_2.Checked = false;
      }
      else if (sender == P068_2)
      {
        if (P068_2.Checked)
          P068_1.Checked = false;
      }

      // Same pattern as P066, applied to the ZD attachment and its tab.
      if (P068_1.Checked)
      {
        if (_zalacznik_VATZD == null)
          _zalacznik_VATZD = (VAT_ZD_1_v2)pl.gov.briletec.DeklaracjaBase.Create(VATZD_typ);

        if (!TC1.TabPages.Contains(tabp_VAT_ZD))
          TC1.TabPages.Add(tabp_VAT_ZD);

        ReloadVATZD();
      }
      else
      {
        if (TC1.TabPages.Contains(tabp_VAT_ZD))
          TC1.TabPages.Remove(tabp_VAT_ZD);
      }
    }

    private void ReloadVATZZ()
    {
      ZZ_P009.Text = _zalacznik_VATZZ.PozycjeSzczegolowe.P_9.ToString();
      // Each P_8 value from 1 to 4 checks exactly one box; any other value leaves all four
      // unchecked.
      ZZ_P008_1.Checked = (_zalacznik_VATZZ.PozycjeSzczegolowe.P_8 == 1);
      ZZ_P008_2.Checked = (_zalacznik_VATZZ.PozycjeSzczegolowe.P_8 == 2);
      ZZ_P008_3.Checked = (_zalacznik_VATZZ.PozycjeSzczegolowe.P_8 == 3);
      ZZ_P008_4.Checked = (_zalacznik_VATZZ.PozycjeSzczegolowe.P_8 == 4);
      if (_zalacznik_VATZZ.PozycjeSzczegolowe.P_10!=null)
        ZZ_P010.Text = _zalacznik_VATZZ.PozycjeSzczegolowe.P_10.Value;
      else
        ZZ_P010.Text = "";
    }
    private void ZZ_P008_CheckedChanged(object sender, EventArgs e)
    {
      // Only a check clears the other three boxes; unchecking leaves all four empty.
      if (sender is BiznesCheckBox)
        if (((BiznesCheckBox)sender).Checked)
          foreach (BiznesCheckBox c in new BiznesCheckBox[] { ZZ_P008_1, ZZ_P008_2, ZZ_P008_3, ZZ_P008_4 })
            if (c != sender)
              c.Checked = false;
    }
    private void ReloadVATZT()
    {
      ZT_P010.Text = _zalacznik_VATZT.PozycjeSzczegolowe.P_10.ToString();
      // A null P_11 is shown as an empty field.
      if (_zalacznik_VATZT.PozycjeSzczegolowe.P_11 != null)
        ZT_P011.Text = _zalacznik_VATZT.PozycjeSzczegolowe.P_11.Value;
      else
        ZT_P011.Text = "";
    }
    private void dtg_vatzd_edit(DataGridViewRow row)
    {
      VAT_ZD_1_v2.TPozycjeSzczegoloweP_B pozycja = null;
      // A null row means a new entry, so the edit form receives a null item.
      if (row != null)
        pozycja = ((VAT_ZD_1_v2.TPozycjeSzczegoloweP_B)row.Tag);
      // The child form is not modal, so its result is handled in FormClosed instead of right after
      // this call.
      var childForm = App.OknoGlowne.ShowMdiChildForm<frm_dekvat_zd_edit>(new frm_dekvat_zd_edit(pozycja), this);
      childForm.FormClosed += delegate (object sender, FormClosedEventArgs e)
      {
        if (childForm.DialogResult == System.Windows.Forms.DialogResult.OK)
        {
          // Rows are matched by reference between their Tag and the returned item. A match means
          // the item is already shown, so the row is refreshed instead of added.
          bool nowa_pozycja = true;
          foreach (DataGridViewRow r in dtg_vatzd.Rows)
          {
            if (r.Tag == childForm.Pozycja)
            {
              dtg_vatzd_reloadRowData(row);
              nowa_pozycja = false;
            }
          }
          if (nowa_pozycja)
          {
            var pozycje = _zalacznik_VATZD.PozycjeSzczegolowe.P_B;
            // P_B is an array, so a new entry needs either a one-element array or a copy that is
            // one element longer, with the item placed last. The array is then reassigned before
            // its grid row is added.
            if (pozycje == null) pozycje = new VAT_ZD_1_v2.TPozycjeSzczegoloweP_B[1];
            else Array.Resize(ref pozycje, pozycje.Length + 1);
            pozycje[pozycje.Length - 1] = childForm.Pozycja;
            _zalacznik_VATZD.PozycjeSzczegolowe.P_B = pozycje;

            dtg_vatzd_addPoz(childForm.Pozycja);
          }
        }
      };
    }
  }
}
