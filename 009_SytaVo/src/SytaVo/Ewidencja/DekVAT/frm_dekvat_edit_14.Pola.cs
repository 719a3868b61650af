/*
 * Loads one stored record, selected by _dekvat_id, into the form's text boxes, check boxes, date
 * picker and period label, and keeps the paired check boxes acting like radio buttons. LadujDane
 * reads only the first row that SQL.DekVAT.VAT_14_lst returns. It shows each amount column as text
 * after cutting off the last five characters of its printed form. MouseClick handlers keep one box
 * of each pair checked and the other clear. The CheckedChanged handlers then copy the checked side
 * of each pair into the fields P07, P08 and P060 to P063, and a key filter limits typing to
 * digits.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_14 : SytaVo.Controls.FormList
    {
        #region Ladowanie danych

        /// <summary>
        /// Fills the controls from a single record. Every read goes against Rows[0]. An empty
        /// result, a DBNull in a column read as bool or Int16, or any other exception stops the
        /// fill at that point. Controls already set keep their new values, later ones keep their
        /// old ones, and the error is shown in a message box instead of reaching the caller.
        /// </summary>
        private void LadujDane()
        {
            // The wait cursor covers the database call. With no finally block, it is reset to
            // Default separately on the success path and in the catch.
            Cursor = Cursors.WaitCursor;
            try
            {
                // The query is keyed by _dekvat_id on the shared App.SQLConnection. Only row 0 of
                // the result is used, even if more rows come back.
                DataTable dtRekord = SQL.DekVAT.VAT_14_lst(App.SQLConnection, this._dekvat_id);

                // numer is kept in a field of the form rather than shown in a control.
                this.numer = dtRekord.Rows[0].Field<Int16>("numer");

                tb_rok.Text = dtRekord.Rows[0].Field<Int16>("rok").ToString();
                // okres goes into tb_miesiac whatever the period kind. Only label_okres, set near
                // the end, tells the user whether the number is a month or a quarter.
                tb_miesiac.Text = dtRekord.Rows[0].Field<Int16>("okres").ToString();

                tb_numer_id_pod.Text = dtRekord.Rows[0].Field<string>("P001").ToString();
                // This is assigned without ToString, so a DBNull P006 arrives as null and leaves
                // the text box empty.
                tb_urzad_skarbowy.Text = dtRekord.Rows[0].Field<string>("P006");
                // P007 drives both boxes as opposites, so exactly one of cb_7_1 and cb_7_2 starts
                // checked, which is the state the click handlers below keep.
                cb_7_1.Checked = dtRekord.Rows[0].Field<bool>("P007");
                cb_7_2.Checked = !dtRekord.Rows[0].Field<bool>("P007");
                // P008 is a number, not a bool. Only the value 1 checks cb_8_1. Any other value,
                // for example 0 or 2, leaves it clear.
                cb_8_1.Checked = (dtRekord.Rows[0].Field<Int16>("P008") == 1);
                // This is the negation of the test above written as a ternary, so cb_8_2 always
                // starts opposite to cb_8_1.
                cb_8_2.Checked = (dtRekord.Rows[0].Field<Int16>("P008") == 1) == true ? false : true;
                tb_9.Text = dtRekord.Rows[0].Field<string>("P009");

                // Amounts use a nullable read. For a NULL cell, decimal?.ToString() gives an empty
                // string, the test fails, and tb_10 keeps whatever text it had. Otherwise the last
                // five characters are cut from the printed value. For example, 1250.0000 prints
                // with length 9, so Substring(0, 4) gives "1250". 1250.5000 also gives "1250",
                // because the fraction is dropped, not rounded. The cut fits values printed with
                // exactly four fractional digits plus a separator.
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P010").ToString()))
                    tb_10.Text = (dtRekord.Rows[0].Field<decimal?>("P010").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P010").ToString().Length - 5));
                // P011 uses the same null test and five-character cut as P010, written into tb_11.
                // Each following pair of lines repeats this for the column and text box with the
                // same number.
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P011").ToString()))
                    tb_11.Text = (dtRekord.Rows[0].Field<decimal?>("P011").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P011").ToString().Length - 5));
                // The column is read three times per field. Each read goes through Field<decimal?>
                // again, and ToString uses the current culture's decimal separator.
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P012").ToString()))
                    tb_12.Text = (dtRekord.Rows[0].Field<decimal?>("P012").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P012").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P013").ToString()))
                    tb_13.Text = (dtRekord.Rows[0].Field<decimal?>("P013").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P013").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P014").ToString()))
                    tb_14.Text = (dtRekord.Rows[0].Field<decimal?>("P014").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P014").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P015").ToString()))
                    tb_15.Text = (dtRekord.Rows[0].Field<decimal?>("P015").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P015").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P016").ToString()))
                    tb_16.Text = (dtRekord.Rows[0].Field<decimal?>("P016").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P016").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P017").ToString()))
                    tb_17.Text = (dtRekord.Rows[0].Field<decimal?>("P017").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P017").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P018").ToString()))
                    tb_18.Text = (dtRekord.Rows[0].Field<decimal?>("P018").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P018").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P019").ToString()))
                    tb_19.Text = (dtRekord.Rows[0].Field<decimal?>("P019").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P019").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P020").ToString()))
                    tb_20.Text = (dtRekord.Rows[0].Field<decimal?>("P020").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P020").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P021").ToString()))
                    tb_21.Text = (dtRekord.Rows[0].Field<decimal?>("P021").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P021").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P022").ToString()))
                    tb_22.Text = (dtRekord.Rows[0].Field<decimal?>("P022").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P022").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P023").ToString()))
                    tb_23.Text = (dtRekord.Rows[0].Field<decimal?>("P023").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P023").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P024").ToString()))
                    tb_24.Text = (dtRekord.Rows[0].Field<decimal?>("P024").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P024").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P025").ToString()))
                    tb_25.Text = (dtRekord.Rows[0].Field<decimal?>("P025").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P025").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P026").ToString()))
                    tb_26.Text = (dtRekord.Rows[0].Field<decimal?>("P026").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P026").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P027").ToString()))
                    tb_27.Text = (dtRekord.Rows[0].Field<decimal?>("P027").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P027").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P028").ToString()))
                    tb_28.Text = (dtRekord.Rows[0].Field<decimal?>("P028").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P028").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P029").ToString()))
                    tb_29.Text = (dtRekord.Rows[0].Field<decimal?>("P029").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P029").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P030").ToString()))
                    tb_30.Text = (dtRekord.Rows[0].Field<decimal?>("P030").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P030").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P031").ToString()))
                    tb_31.Text = (dtRekord.Rows[0].Field<decimal?>("P031").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P031").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P032").ToString()))
                    tb_32.Text = (dtRekord.Rows[0].Field<decimal?>("P032").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P032").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P033").ToString()))
                    tb_33.Text = (dtRekord.Rows[0].Field<decimal?>("P033").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P033").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P034").ToString()))
                    tb_34.Text = (dtRekord.Rows[0].Field<decimal?>("P034").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P034").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P035").ToString()))
                    tb_35.Text = (dtRekord.Rows[0].Field<decimal?>("P035").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P035").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P036").ToString()))
                    tb_36.Text = (dtRekord.Rows[0].Field<decimal?>("P036").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P036").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P037").ToString()))
                    tb_37.Text = (dtRekord.Rows[0].Field<decimal?>("P037").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P037").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P038").ToString()))
                    tb_38.Text = (dtRekord.Rows[0].Field<decimal?>("P038").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P038").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P039").ToString()))
                    tb_39.Text = (dtRekord.Rows[0].Field<decimal?>("P039").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P039").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P040").ToString()))
                    tb_40.Text = (dtRekord.Rows[0].Field<decimal?>("P040").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P040").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P041").ToString()))
                    tb_41.Text = (dtRekord.Rows[0].Field<decimal?>("P041").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P041").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P042").ToString()))
                    tb_42.Text = (dtRekord.Rows[0].Field<decimal?>("P042").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P042").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P043").ToString()))
                    tb_43.Text = (dtRekord.Rows[0].Field<decimal?>("P043").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P043").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P044").ToString()))
                    tb_44.Text = (dtRekord.Rows[0].Field<decimal?>("P044").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P044").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P045").ToString()))
                    tb_45.Text = (dtRekord.Rows[0].Field<decimal?>("P045").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P045").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P046").ToString()))
                    tb_46.Text = (dtRekord.Rows[0].Field<decimal?>("P046").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P046").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P047").ToString()))
                    tb_47.Text = (dtRekord.Rows[0].Field<decimal?>("P047").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P047").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P048").ToString()))
                    tb_48.Text = (dtRekord.Rows[0].Field<decimal?>("P048").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P048").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P049").ToString()))
                    tb_49.Text = (dtRekord.Rows[0].Field<decimal?>("P049").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P049").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P050").ToString()))
                    tb_50.Text = (dtRekord.Rows[0].Field<decimal?>("P050").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P050").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P051").ToString()))
                    tb_51.Text = (dtRekord.Rows[0].Field<decimal?>("P051").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P051").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P052").ToString()))
                    tb_52.Text = (dtRekord.Rows[0].Field<decimal?>("P052").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P052").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P053").ToString()))
                    tb_53.Text = (dtRekord.Rows[0].Field<decimal?>("P053").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P053").ToString().Length - 5));
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P054").ToString()))
                    tb_54.Text = (dtRekord.Rows[0].Field<decimal?>("P054").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P054").ToString().Length - 5));
                // P055 is the last amount. Columns P010 to P055 map one-to-one onto tb_10 to
                // tb_55, which is 46 boxes in all.
                if (!string.IsNullOrEmpty(dtRekord.Rows[0].Field<decimal?>("P055").ToString()))
                    tb_55.Text = (dtRekord.Rows[0].Field<decimal?>("P055").ToString().Substring(0, dtRekord.Rows[0].Field<decimal?>("P055").ToString().Length - 5));


                // P056 to P059 each drive a single check box with no partner, so no click handler
                // below pairs them.
                cb_56.Checked = dtRekord.Rows[0].Field<bool>("P056");
                cb_57.Checked = dtRekord.Rows[0].Field<bool>("P057");
                cb_58.Checked = dtRekord.Rows[0].Field<bool>("P058");
                cb_59.Checked = dtRekord.Rows[0].Field<bool>("P059");

                // P060 to P063 follow the same tak/nie pattern as P007: the bool checks the tak
                // box and its negation checks the nie box, so exactly one of each pair starts
                // checked.
                cb_60_tak.Checked = dtRekord.Rows[0].Field<bool>("P060");
                cb_60_nie.Checked = !dtRekord.Rows[0].Field<bool>("P060");

                cb_61_tak.Checked = dtRekord.Rows[0].Field<bool>("P061");
                cb_61_nie.Checked = !dtRekord.Rows[0].Field<bool>("P061");

                cb_62_tak.Checked = dtRekord.Rows[0].Field<bool>("P062");
                cb_62_nie.Checked = !dtRekord.Rows[0].Field<bool>("P062");

                cb_63_tak.Checked = dtRekord.Rows[0].Field<bool>("P063");
                cb_63_nie.Checked = !dtRekord.Rows[0].Field<bool>("P063");

                tb_64.Text = dtRekord.Rows[0].Field<string>("P064").ToString();
                tb_65.Text = dtRekord.Rows[0].Field<string>("P065").ToString();
                tb_66.Text = dtRekord.Rows[0].Field<string>("P066").ToString();
                tb_68.Text = dtRekord.Rows[0].Field<string>("P068").ToString();
                // A DateTimePicker always holds a value, so a DBNull P069 is shown as today's date
                // rather than left blank.
                if (dtRekord.Rows[0].IsNull("P069")) dtp_69.Value = DateTime.Today;
                else dtp_69.Value = dtRekord.Rows[0].Field<DateTime>("P069");
                // czy_kwartal only selects the caption for field 4. True gives the quarter caption
                // and false the month caption. The number already put in tb_miesiac is not
                // changed.
                if (dtRekord.Rows[0].Field<bool>("czy_kwartal"))
                {
                    this.label_okres.Text = "4. Kwartał";
                }
                else
                {
                    this.label_okres.Text = "4. Miesiąc";
                }
                // This line is reached only after every control above has been filled without an
                // exception.
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset before the message box, so the user doesn't see a wait
                // cursor while the dialog is open.
                Cursor = Cursors.Default;
                // The message shows ex.Message after a fixed prefix. Passing this as the owner
                // ties the modal box to the form.
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas odczytu danych !\n" + ex.Message, "Odczyt danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Zdarzenia

        #region KEypress

        /// <summary>
        /// The filter accepts key codes 48 to 57 (digits 0 to 9), 8 (Backspace) and 13 (Enter).
        /// Every other character, including minus, comma, period and space, is swallowed by setting
        /// Handled. Hand-typed entries in a box using this handler can therefore only be whole
        /// non-negative numbers, the same fraction-free form LadujDane writes in.
        /// </summary>
        private void tb_10_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8 || e.KeyChar == 13)
                e.Handled = false;
            else
                e.Handled = true;
        }
        #endregion

        #region Clicki
        /// <summary>
        /// Makes cb_8_1 and cb_8_2 act as a radio pair, based on the state the click left cb_8_1
        /// in. If cb_8_1 is clear, cb_8_2 is checked so the pair is never left empty. If cb_8_1 is
        /// checked, cb_8_2 is cleared.
        /// </summary>
        private void cb_8_1_MouseClick(object sender, MouseEventArgs e)
        {
            if (!cb_8_1.Checked)
            {
                // Clicking the checked cb_8_1 clears it and lands here, which checks cb_8_2. A
                // click on either box therefore moves the check to the other box rather than
                // leaving both clear.
                cb_8_2.Checked = true;
                return;
            }
            else
            {
                // Setting cb_8_2.Checked from code also raises its CheckedChanged. Only a box that
                // becomes checked writes P08, so clearing cb_8_2 here leaves P08 to be set by
                // cb_8_1's own handler.
                if (cb_8_2.Checked)
                    cb_8_2.Checked = false;
            }
        }

        /// <summary>
        /// This is the mirror of cb_8_1_MouseClick with the roles swapped. If cb_8_2 ends up clear,
        /// cb_8_1 is checked. Otherwise cb_8_1 is cleared.
        /// </summary>
        private void cb_8_2_MouseClick(object sender, MouseEventArgs e)
        {
            if (!cb_8_2.Checked)
            {
                cb_8_1.Checked = true;
                return;
            }
            else
            {
                if (cb_8_1.Checked)
                    cb_8_1.Checked = false;
            }
        }

        /// <summary>
        /// Applies the same radio-pair rule to cb_7_1 and cb_7_2, the boxes that LadujDane fills
        /// from P007 and its negation.
        /// </summary>
        private void cb_7_1_MouseClick(object sender, MouseEventArgs e)
        {
            if (!cb_7_1.Checked)
            {
                cb_7_2.Checked = true;
                return;
            }
            else
            {
                if (cb_7_2.Checked)
                    cb_7_2.Checked = false;
            }
        }
        /// <summary>
        /// This is the counterpart for cb_7_2. If it ends up clear, cb_7_1 takes the check, so one
        /// of the two P007 boxes stays checked after every click.
        /// </summary>
        private void cb_7_2_MouseClick(object sender, MouseEventArgs e)
        {
            if (!cb_7_2.Checked)
            {
                cb_7_1.Checked = true;
                return;
            }
            else
            {
                if (cb_7_1.Checked)
                    cb_7_1.Checked = false;
            }
        }
        /// <summary>
        /// Acts on cb_60_tak and cb_60_nie. If tak ends up clear, nie is checked. If tak is
        /// checked, nie is cleared. Through the CheckedChanged handlers, each click ends with P060
        /// matching the checked box.
        /// </summary>
        private void cb_70_tak_MouseClick(object sender, MouseEventArgs e)
        {
            if (!cb_60_tak.Checked)
            {
                cb_60_nie.Checked = true;
                return;
            }
            else
            {
                if (cb_60_nie.Checked)
                    cb_60_nie.Checked = false;
            }
        }
        /// <summary>
        /// This is the counterpart for cb_60_nie. If it ends up clear, cb_60_tak is checked, which
        /// in turn sets P060 to true through cb_60_tak_CheckedChanged.
        /// </summary>
        private void cb_70_nie_MouseClick(object sender, MouseEventArgs e)
        {
            if (!cb_60_nie.Checked)
            {
                cb_60_tak.Checked = true;
                return;
            }
            else
            {
                if (cb_60_tak.Checked)
                    cb_60_tak.Checked = false;
            }
        }
        /// <summary>
        /// Acts on cb_61_tak and cb_61_nie with the same pairing rule, so the P061 pair always has
        /// one box checked after a click.
        /// </summary>
        private void cb_71_tak_MouseClick(object sender, MouseEventArgs e)
        {
            if (!cb_61_tak.Checked)
            {
                cb_61_nie.Checked = true;
                return;
            }
            else
            {
                if (cb_61_nie.Checked)
                    cb_61_nie.Checked = false;
            }
        }
        /// <summary>
        /// This is the counterpart for cb_61_nie. If it ends up clear, cb_61_tak takes the check.
        /// </summary>
        private void cb_71_nie_MouseClick(object sender, MouseEventArgs e)
        {
            if (!cb_61_nie.Checked)
            {
                cb_61_tak.Checked = true;
                return;
            }
            else
            {
                if (cb_61_tak.Checked)
                    cb_61_tak.Checked = false;
            }
        }

        /// <summary>
        /// Acts on cb_62_tak and cb_62_nie. If tak ends up clear, nie is checked. Otherwise nie is
        /// cleared.
        /// </summary>
        private void cb_72_tak_MouseClick(object sender, MouseEventArgs e)
        {
            if (!cb_62_tak.Checked)
            {
                cb_62_nie.Checked = true;
                return;
            }
            else
            {
                if (cb_62_nie.Checked)
                    cb_62_nie.Checked = false;
            }
        }
        /// <summary>
        /// This is the counterpart for cb_62_nie. If it ends up clear, cb_62_tak takes the check.
        /// </summary>
        private void cb_72_nie_MouseClick(object sender, MouseEventArgs e)
        {
            if (!cb_62_nie.Checked)
            {
                cb_62_tak.Checked = true;
                return;
            }
            else
            {
                if (cb_62_tak.Checked)
                    cb_62_tak.Checked = false;
            }
        }
        /// <summary>
        /// Acts on cb_63_tak and cb_63_nie with the same pairing rule as the other tak/nie
        /// handlers.
        /// </summary>
        private void cb_73_tak_MouseClick(object sender, MouseEventArgs e)
        {
            if (!cb_63_tak.Checked)
            {
                cb_63_nie.Checked = true;
                return;
            }
            else
            {
                if (cb_63_nie.Checked)
                    cb_63_nie.Checked = false;
            }
        }

        /// <summary>
        /// This is the counterpart for cb_63_nie. If it ends up clear, cb_63_tak takes the check,
        /// so the P063 pair keeps one box checked.
        /// </summary>
        private void cb_73_nie_MouseClick(object sender, MouseEventArgs e)
        {
            if (!cb_63_nie.Checked)
            {
                cb_63_tak.Checked = true;
                return;
            }
            else
            {
                if (cb_63_tak.Checked)
                    cb_63_tak.Checked = false;
            }
        }
        #endregion
        #region CheckedChange

        /// <summary>
        /// Only a tak box becoming checked writes P060, as true. Clearing tak writes nothing. P060
        /// turns false only when cb_60_nie becomes checked, and the click handlers make that happen
        /// in the same click. Assigning Checked in LadujDane raises CheckedChanged too, so loading
        /// a record sets P060 through this path when the handler is wired.
        /// </summary>
        private void cb_60_tak_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_60_tak.Checked)
            {
                this.P060 = true;
            }
        }

        /// <summary>
        /// This is the false side of the P060 pair. It writes P060 only when nie becomes checked,
        /// so clearing nie leaves P060 to cb_60_tak_CheckedChanged.
        /// </summary>
        private void cb_60_nie_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_60_nie.Checked)
            {
                this.P060 = false;
            }
        }

        /// <summary>
        /// P061 is set to true only when cb_61_tak becomes checked. Its false value comes from
        /// cb_61_nie_CheckedChanged.
        /// </summary>
        private void cb_61_tak_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_61_tak.Checked)
            {
                this.P061 = true;
            }
        }

        /// <summary>
        /// P061 is set to false only when cb_61_nie becomes checked. Clearing the box changes
        /// nothing.
        /// </summary>
        private void cb_61_nie_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_61_nie.Checked)
            {
                this.P061 = false;
            }
        }

        /// <summary>
        /// P07 is set to true when cb_7_1 becomes checked. Loading a record whose P007 is true
        /// therefore ends with P07 true once the check is applied.
        /// </summary>
        private void cb_7_1_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_7_1.Checked)
            {
                this.P07 = true;
            }
        }

        /// <summary>
        /// P062 is set to true only when cb_62_tak becomes checked.
        /// </summary>
        private void cb_62_tak_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_62_tak.Checked)
            {
                this.P062 = true;
            }
        }

        /// <summary>
        /// P062 is set to false only when cb_62_nie becomes checked.
        /// </summary>
        private void cb_62_nie_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_62_nie.Checked)
            {
                this.P062 = false;
            }
        }

        /// <summary>
        /// P063 is set to true only when cb_63_tak becomes checked.
        /// </summary>
        private void cb_63_tak_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_63_tak.Checked)
            {
                this.P063 = true;
            }
        }

        /// <summary>
        /// P063 is set to false only when cb_63_nie becomes checked. Together with the handler
        /// above, P063 always reflects the last box of the pair to be checked.
        /// </summary>
        private void cb_63_nie_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_63_nie.Checked)
            {
                this.P063 = false;
            }
        }

        /// <summary>
        /// P07 is set to false when cb_7_2 becomes checked. A load with P007 false checks this box
        /// and so sets P07 to false.
        /// </summary>
        private void cb_7_2_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_7_2.Checked)
            {
                this.P07 = false;
            }
        }

        /// <summary>
        /// Runs on every change, but only the box becoming checked writes P08, so P08 follows
        /// whichever box of the pair is now checked.
        /// </summary>
        private void cb_8_1_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_8_1.Checked)
            {
                this.P08 = true;
            }
        }

        /// <summary>
        /// This is the counterpart of cb_8_1_CheckedChanged. P08 becomes false when cb_8_2 becomes
        /// checked, which at load happens for any P008 value other than 1.
        /// </summary>
        private void cb_8_2_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_8_2.Checked)
            {
                this.P08 = false;
            }
        }
        #endregion

        #endregion

    }
}
