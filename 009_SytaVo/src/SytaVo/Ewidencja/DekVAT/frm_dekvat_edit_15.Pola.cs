/*
 * Fills an edit form from the first row that SQL.DekVAT.VAT_15_lst returns for _dekvat_id, and
 * keeps the form's paired check boxes and their bool fields in step. LadujDane copies the columns
 * P001–P072, the period and the quarter flag into text boxes, check boxes, a date picker and a
 * label. The MouseClick handlers keep exactly one box of each pair checked after a mouse click.
 * The CheckedChanged handlers copy whichever box becomes checked into the fields P07, P08 and
 * P063–P066. Setting Checked from code also raises CheckedChanged, so loading refreshes those
 * fields too, as long as the handlers are attached.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;



namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_15 : Controls.FormList
    {
        /// <summary>
        /// Reads one row and writes its values into the controls in a fixed order. There is no
        /// rollback: if any read throws, the controls already written keep their new values, the
        /// rest keep their old ones, and the catch block reports the error.
        /// </summary>
        private void LadujDane()
        {
            // The wait cursor is set before the query and reset both at the end of the try block
            // and in the catch block, because there is no finally block.
            this.Cursor = Cursors.WaitCursor;
            try {
                DataTable dt = SQL.DekVAT.VAT_15_lst(App.SQLConnection, _dekvat_id);
                // Field<Int16> needs a non-null smallint. A DBNull here, or in any non-nullable
                // Field call below, throws and ends the load.
                numer = dt.Rows[0].Field<Int16>("numer");

                // The Int16 is widened to int and formatted with no padding, so a stored okres of
                // 3 shows as "3", not "03".
                tb_rok.Text = ((int)dt.Rows[0].Field<Int16>("rok")).ToString();
                tb_miesiac.Text = ((int)dt.Rows[0].Field<Int16>("okres")).ToString();
                // ToString is called on the string itself, so a null P001 throws and ends the
                // load. P006 on the next line is assigned without that call, so a null there just
                // leaves the box empty.
                tb_numer_id_pod.Text = dt.Rows[0].Field<String>("P001").ToString();
                tb_urzad_skarbowy.Text = dt.Rows[0].Field<String>("P006");

                // One bit column drives two boxes, one as the negation of the other, so exactly
                // one of cb_7_1 and cb_7_2 ends up checked.
                cb_7_1.Checked = dt.Rows[0].Field<Boolean>("P007");
                cb_7_2.Checked = !dt.Rows[0].Field<Boolean>("P007");

              
                // P008 is a number, not a bit. Only the value 1 checks cb_8_1; any other value,
                // such as 0 or 2, checks cb_8_2.
                cb_8_1.Checked = dt.Rows[0].Field<Int16>("P008") == 1;
                cb_8_2.Checked = !(dt.Rows[0].Field<Int16>("P008") == 1);

                tb_9.Text = dt.Rows[0].Field<String>("P009");

                // Each amount P010–P058 follows the same pattern. A null Decimal? formats as an
                // empty string, so the box is skipped and keeps whatever text it had. Otherwise
                // the text is formatted in the current culture and its last five characters are
                // cut off. For example, "250.0000" (8 characters) becomes "250", because only 3
                // characters are kept. A formatted value shorter than five characters makes
                // Substring throw, which ends the load in the catch block.
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P010").ToString()))
                    tb_10.Text = dt.Rows[0].Field<Decimal?>("P010").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P010").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P011").ToString()))
                    tb_11.Text = dt.Rows[0].Field<Decimal?>("P011").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P011").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P012").ToString()))
                    tb_12.Text = dt.Rows[0].Field<Decimal?>("P012").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P012").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P013").ToString()))
                    tb_13.Text = dt.Rows[0].Field<Decimal?>("P013").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P013").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P014").ToString()))
                    tb_14.Text = dt.Rows[0].Field<Decimal?>("P014").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P014").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P015").ToString()))
                    tb_15.Text = dt.Rows[0].Field<Decimal?>("P015").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P015").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P016").ToString()))
                    tb_16.Text = dt.Rows[0].Field<Decimal?>("P016").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P016").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P017").ToString()))
                    tb_17.Text = dt.Rows[0].Field<Decimal?>("P017").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P017").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P018").ToString()))
                    tb_18.Text = dt.Rows[0].Field<Decimal?>("P018").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P018").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P019").ToString()))
                    tb_19.Text = dt.Rows[0].Field<Decimal?>("P019").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P019").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P020").ToString()))
                    tb_20.Text = dt.Rows[0].Field<Decimal?>("P020").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P020").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P021").ToString()))
                    tb_21.Text = dt.Rows[0].Field<Decimal?>("P021").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P021").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P022").ToString()))
                    tb_22.Text = dt.Rows[0].Field<Decimal?>("P022").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P022").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P023").ToString()))
                    tb_23.Text = dt.Rows[0].Field<Decimal?>("P023").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P023").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P024").ToString()))
                    tb_24.Text = dt.Rows[0].Field<Decimal?>("P024").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P024").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P025").ToString()))
                    tb_25.Text = dt.Rows[0].Field<Decimal?>("P025").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P025").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P026").ToString()))
                    tb_26.Text = dt.Rows[0].Field<Decimal?>("P026").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P026").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P027").ToString()))
                    tb_27.Text = dt.Rows[0].Field<Decimal?>("P027").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P027").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P028").ToString()))
                    tb_28.Text = dt.Rows[0].Field<Decimal?>("P028").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P028").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P029").ToString()))
                    tb_29.Text = dt.Rows[0].Field<Decimal?>("P029").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P029").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P030").ToString()))
                    tb_30.Text = dt.Rows[0].Field<Decimal?>("P030").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P030").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P031").ToString()))
                    tb_31.Text = dt.Rows[0].Field<Decimal?>("P031").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P031").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P032").ToString()))
                    tb_32.Text = dt.Rows[0].Field<Decimal?>("P032").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P032").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P033").ToString()))
                    tb_33.Text = dt.Rows[0].Field<Decimal?>("P033").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P033").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P034").ToString()))
                    tb_34.Text = dt.Rows[0].Field<Decimal?>("P034").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P034").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P035").ToString()))
                    tb_35.Text = dt.Rows[0].Field<Decimal?>("P035").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P035").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P036").ToString()))
                    tb_36.Text = dt.Rows[0].Field<Decimal?>("P036").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P036").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P037").ToString()))
                    tb_37.Text = dt.Rows[0].Field<Decimal?>("P037").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P037").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P038").ToString()))
                    tb_38.Text = dt.Rows[0].Field<Decimal?>("P038").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P038").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P039").ToString()))
                    tb_39.Text = dt.Rows[0].Field<Decimal?>("P039").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P039").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P040").ToString()))
                    tb_40.Text = dt.Rows[0].Field<Decimal?>("P040").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P040").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P041").ToString()))
                    tb_41.Text = dt.Rows[0].Field<Decimal?>("P041").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P041").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P042").ToString()))
                    tb_42.Text = dt.Rows[0].Field<Decimal?>("P042").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P042").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P043").ToString()))
                    tb_43.Text = dt.Rows[0].Field<Decimal?>("P043").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P043").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P044").ToString()))
                    tb_44.Text = dt.Rows[0].Field<Decimal?>("P044").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P044").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P045").ToString()))
                    tb_45.Text = dt.Rows[0].Field<Decimal?>("P045").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P045").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P046").ToString()))
                    tb_46.Text = dt.Rows[0].Field<Decimal?>("P046").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P046").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P047").ToString()))
                    tb_47.Text = dt.Rows[0].Field<Decimal?>("P047").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P047").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P048").ToString()))
                    tb_48.Text = dt.Rows[0].Field<Decimal?>("P048").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P048").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P049").ToString()))
                    tb_49.Text = dt.Rows[0].Field<Decimal?>("P049").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P049").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P050").ToString()))
                    tb_50.Text = dt.Rows[0].Field<Decimal?>("P050").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P050").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P051").ToString()))
                    tb_51.Text = dt.Rows[0].Field<Decimal?>("P051").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P051").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P052").ToString()))
                    tb_52.Text = dt.Rows[0].Field<Decimal?>("P052").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P052").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P053").ToString()))
                    tb_53.Text = dt.Rows[0].Field<Decimal?>("P053").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P053").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P054").ToString()))
                {
                    tb_54.TextChanged -= new System.EventHandler(this.tb_54_TextChanged);
                    tb_54.Text = dt.Rows[0].Field<Decimal?>("P054").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P054").ToString().Length - 5);
                    // After this line the handler is attached once more. If the P054 value is
                    // null, this block is skipped and the handler's attachment is left unchanged.
                    tb_54.TextChanged += new System.EventHandler(this.tb_54_TextChanged);
                }
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P055").ToString()))
                    tb_55.Text = dt.Rows[0].Field<Decimal?>("P055").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P055").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P056").ToString()))
                    tb_56.Text = dt.Rows[0].Field<Decimal?>("P056").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P056").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P057").ToString()))
                    tb_57.Text = dt.Rows[0].Field<Decimal?>("P057").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P057").ToString().Length - 5);
                if (!string.IsNullOrEmpty(dt.Rows[0].Field<Decimal?>("P058").ToString()))
                    tb_58.Text = dt.Rows[0].Field<Decimal?>("P058").ToString().Substring(0, dt.Rows[0].Field<Decimal?>("P058").ToString().Length - 5);
                    


                // P059–P062 are independent boxes with no paired "no" box, so unchecking one only
                // clears that bit.
                cb_59.Checked = dt.Rows[0].Field<Boolean>("P059");
                cb_60.Checked = dt.Rows[0].Field<Boolean>("P060");
                cb_61.Checked = dt.Rows[0].Field<Boolean>("P061");
                cb_62.Checked = dt.Rows[0].Field<Boolean>("P062");

                // For each pair P063–P066, both boxes are set from one bit. If the CheckedChanged
                // handlers are attached, the box that becomes checked writes the matching
                // P063–P066 field during the load.
                cb_63_tak.Checked = dt.Rows[0].Field<Boolean>("P063");
                cb_63_nie.Checked = !dt.Rows[0].Field<Boolean>("P063");

                cb_64_tak.Checked = dt.Rows[0].Field<Boolean>("P064");
                cb_64_nie.Checked = !dt.Rows[0].Field<Boolean>("P064");

                cb_65_tak.Checked = dt.Rows[0].Field<Boolean>("P065");
                cb_65_nie.Checked = !dt.Rows[0].Field<Boolean>("P065");

                cb_66_tak.Checked = dt.Rows[0].Field<Boolean>("P066");
                cb_66_nie.Checked = !dt.Rows[0].Field<Boolean>("P066");

                // Like P001, these strings are read with ToString, so a null in P067, P068, P069
                // or P071 ends the load. P070 is not read here.
                tb_67.Text = dt.Rows[0].Field<String>("P067").ToString();
                tb_68.Text = dt.Rows[0].Field<String>("P068").ToString();
                tb_69.Text = dt.Rows[0].Field<String>("P069").ToString();

                tb_71.Text = dt.Rows[0].Field<String>("P071").ToString();


                // A null date is shown as today's date rather than left blank.
                if (dt.Rows[0].IsNull("P072"))
                {
                    dtp_72.Value = DateTime.Today; 
                 
                }
                else
                {
                    // A stored date outside the picker's MinDate and MaxDate makes the Value
                    // setter throw, which ends the load before the period label is set.
                    dtp_72.Value = dt.Rows[0].Field<DateTime>("P072");



                }

                // The czy_kwartal bit chooses only the caption of field 4. tb_miesiac still shows
                // the stored okres value either way.
                if (dt.Rows[0].Field<Boolean>("czy_kwartal"))
                {
                    label_okres.Text = "4. Kwartał";
                }
                else
                {
                    label_okres.Text = "4. Miesiąc";
                }
                // Resetting the cursor here is the success path. The catch block does the same,
                // because the cursor is not reset anywhere else.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // All failures above arrive here, including an empty result, nulls in non-nullable
                // reads and short amount strings. The exception message is appended to the dialog
                // text.
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas odczytu danych !\n" + ex.Message,
                                "Odczyt danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region CheckBox kontrolki

        /// <summary>
        /// Lets through only the digits 0–9, backspace (char 8) and Enter. Every other character,
        /// including minus, comma and period, is marked handled and never reaches the box, so only
        /// whole numbers can be typed. This matches the amounts that LadujDane shows with their
        /// last five characters removed.
        /// </summary>
        private void tb_10_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress event arg e has a property that provides you with the character pressed:

            // if backspace (char(8), or '0'-'9', or '\r' (enter))
            if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) || ((e.KeyChar == (char)8) || (e.KeyChar == '\r')))
            {
                // don't mark event as handled
                e.Handled = false;
            }
            else
            {
                // mark the event as handled, and break it off at the knees
                e.Handled = true;
            }
        }

        /// <summary>
        /// By the time MouseClick fires, the check box has already toggled itself, so Checked holds
        /// the new state. For example, if the user unchecks cb_8_1, cb_8_2 is checked; if the user
        /// checks cb_8_1, cb_8_2 is cleared. Toggling with the keyboard does not raise MouseClick,
        /// so this pairing only covers mouse clicks.
        /// </summary>
        private void cb_8_1_MouseClick(object sender, MouseEventArgs e)
        {
            if (cb_8_1.Checked == false)
            {
                cb_8_2.Checked = true;
            }
            else
            {
                // The extra test avoids setting Checked to the value it already has. Both paths
                // leave cb_8_1 and cb_8_2 opposite to each other.
                if (cb_8_2.Checked == true)
                {
                    cb_8_2.Checked = false;
                }
            }
        }

        /// <summary>
        /// Mirror of cb_8_1_MouseClick: the state of cb_8_2 after the click decides the opposite
        /// state of cb_8_1.
        /// </summary>
        private void cb_8_2_MouseClick(object sender, MouseEventArgs e)
        {
            if (cb_8_2.Checked == false)
            {
                cb_8_1.Checked = true;
            }
            else
            {
                if (cb_8_1.Checked == true)
                {
                    cb_8_1.Checked = false;
                }
            }
        }

        /// <summary>
        /// Same pairing rule for cb_7_1 and cb_7_2, matching how LadujDane sets them from one bit.
        /// </summary>
        private void cb_7_1_MouseClick(object sender, MouseEventArgs e)
        {
            if (cb_7_1.Checked == false)
            {
                cb_7_2.Checked = true;
            }
            else
            {
                if (cb_7_2.Checked == true)
                {
                    cb_7_2.Checked = false;
                }
            }
        }

        /// <summary>
        /// Mirror of cb_7_1_MouseClick, driven by the new state of cb_7_2.
        /// </summary>
        private void cb_7_2_MouseClick(object sender, MouseEventArgs e)
        {
            if (cb_7_2.Checked == false)
            {
                cb_7_1.Checked = true;
            }
            else
            {
                if (cb_7_1.Checked == true)
                {
                    cb_7_1.Checked = false;
                }
            }
        }

        /// <summary>
        /// This handler reads and sets cb_63_tak and cb_63_nie, not boxes with 70 in their names.
        /// Whatever control it is attached to, it makes cb_63_nie the opposite of cb_63_tak's
        /// current state.
        /// </summary>
        private void cb_70_tak_MouseClick(object sender, MouseEventArgs e)
        {
            if (cb_63_tak.Checked == false)
            {
                cb_63_nie.Checked = true;
            }
            else
            {
                if (cb_63_nie.Checked == true)
                {
                    cb_63_nie.Checked = false;
                }
            }
        }

        /// <summary>
        /// Makes cb_63_tak the opposite of cb_63_nie's current state, whichever box was clicked.
        /// </summary>
        private void cb_70_nie_MouseClick(object sender, MouseEventArgs e)
        {
            if (cb_63_nie.Checked == false)
            {
                cb_63_tak.Checked = true;
            }
            else
            {
                if (cb_63_tak.Checked == true)
                {
                    cb_63_tak.Checked = false;
                }
            }
        }

        /// <summary>
        /// Same rule for the cb_64 pair: cb_64_nie is set opposite to cb_64_tak.
        /// </summary>
        private void cb_71_tak_MouseClick(object sender, MouseEventArgs e)
        {
            if (cb_64_tak.Checked == false)
            {
                cb_64_nie.Checked = true;
            }
            else
            {
                if (cb_64_nie.Checked == true)
                {
                    cb_64_nie.Checked = false;
                }
            }
        }

        /// <summary>
        /// cb_64_tak is set opposite to cb_64_nie.
        /// </summary>
        private void cb_71_nie_MouseClick(object sender, MouseEventArgs e)
        {
            if (cb_64_nie.Checked == false)
            {
                cb_64_tak.Checked = true;
            }
            else
            {
                if (cb_64_tak.Checked == true)
                {
                    cb_64_tak.Checked = false;
                }
            }
        }

        /// <summary>
        /// Same rule for the cb_65 pair: cb_65_nie is set opposite to cb_65_tak.
        /// </summary>
        private void cb_72_tak_MouseClick(object sender, MouseEventArgs e)
        {
            if (cb_65_tak.Checked == false)
            {
                cb_65_nie.Checked = true;
            }
            else
            {
                if (cb_65_nie.Checked == true)
                {
                    cb_65_nie.Checked = false;
                }
            }
        }

        /// <summary>
        /// cb_65_tak is set opposite to cb_65_nie.
        /// </summary>
        private void cb_72_nie_MouseClick(object sender, MouseEventArgs e)
        {
            if (cb_65_nie.Checked == false)
            {
                cb_65_tak.Checked = true;
            }
            else
            {
                if (cb_65_tak.Checked == true)
                {
                    cb_65_tak.Checked = false;
                }
            }
        }

        /// <summary>
        /// Same rule for the cb_66 pair: cb_66_nie is set opposite to cb_66_tak.
        /// </summary>
        private void cb_73_tak_MouseClick(object sender, MouseEventArgs e)
        {
            if (cb_66_tak.Checked == false)
            {
                cb_66_nie.Checked = true;
            }
            else
            {
                if (cb_66_nie.Checked == true)
                {
                    cb_66_nie.Checked = false;
                }
            }
        }

        /// <summary>
        /// cb_66_tak is set opposite to cb_66_nie.
        /// </summary>
        private void cb_73_nie_MouseClick(object sender, MouseEventArgs e)
        {
            if (cb_66_nie.Checked == false)
            {
                cb_66_tak.Checked = true;
            }
            else
            {
                if (cb_66_tak.Checked == true)
                {
                    cb_66_tak.Checked = false;
                }
            }
        }

        /// <summary>
        /// Writes the field only when the box becomes checked; unchecking leaves P063 alone. Trace:
        /// clicking an unchecked cb_63_tak checks it, and this handler sets P063 to true. The
        /// paired MouseClick handler then unchecks cb_63_nie, whose handler does nothing, so P063
        /// stays true.
        /// </summary>
        private void cb_63_tak_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_63_tak.Checked == true)
            {
                P063 = true;
            }
        }

        /// <summary>
        /// The "no" box of the pair sets P063 to false, but only when it becomes checked.
        /// </summary>
        private void cb_63_nie_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_63_nie.Checked == true)
            {
                P063 = false;
            }
        }

        /// <summary>
        /// Same check-only rule for P064. If neither box were checked, P064 would keep its last
        /// value.
        /// </summary>
        private void cb_64_tak_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_64_tak.Checked == true)
            {
                P064 = true;
            }
        }

        /// <summary>
        /// Sets P064 to false when cb_64_nie becomes checked.
        /// </summary>
        private void cb_64_nie_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_64_nie.Checked == true)
            {
                P064 = false;
            }
        }

        /// <summary>
        /// Sets P07 from cb_7_1. P07 is only written here and in cb_7_2_CheckedChanged, and never
        /// when a box is unchecked.
        /// </summary>
        private void cb_7_1_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_7_1.Checked == true)
            {
                P07 = true;
            }
        }

        /// <summary>
        /// Same check-only rule for P065.
        /// </summary>
        private void cb_65_tak_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_65_tak.Checked == true)
            {
                P065 = true;
            }
        }

        /// <summary>
        /// Sets P065 to false when cb_65_nie becomes checked.
        /// </summary>
        private void cb_65_nie_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_65_nie.Checked == true)
            {
                P065 = false;
            }
        }

        /// <summary>
        /// Same check-only rule for P066.
        /// </summary>
        private void cb_66_tak_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_66_tak.Checked == true)
            {
                P066 = true;
            }
        }

        /// <summary>
        /// Sets P066 to false when cb_66_nie becomes checked.
        /// </summary>
        private void cb_66_nie_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_66_nie.Checked == true)
            {
                P066 = false;
            }
        }

        /// <summary>
        /// Sets P07 to false when cb_7_2 becomes checked, which LadujDane does whenever P007 is
        /// false.
        /// </summary>
        private void cb_7_2_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_7_2.Checked == true)
            {
                P07 = false;
            }
        }

        /// <summary>
        /// Sets P08 to true when cb_8_1 becomes checked. During a load that happens only when P008
        /// equals 1.
        /// </summary>
        private void cb_8_1_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_8_1.Checked == true)
            {
                P08 = true;
            }
        }

        /// <summary>
        /// Sets P08 to false when cb_8_2 becomes checked, for example when a loaded P008 is 0 or 2.
        /// </summary>
        private void cb_8_2_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_8_2.Checked == true)
            {
                P08 = false;
            }
        }

        #endregion CheckBox kontrolki

        }
    }
