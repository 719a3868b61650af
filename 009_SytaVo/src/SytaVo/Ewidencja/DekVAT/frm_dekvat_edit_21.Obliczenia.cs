/*
 * Keeps the derived amounts of a JPK_V7 declaration form consistent while the user edits it, and
 * fills the form from a stored, serialized declaration. Sum handlers parse text-box amounts, add
 * or subtract them, and write the result into another box. P038 and P048 feed P053_Calculate,
 * which sets P053 and P051. Changes to P053 or P054 recompute P062 and the P055–P058 check boxes.
 * The Leave handlers only show a warning and change no values, and load_data_jpk copies header,
 * taxpayer and position data into the controls, reporting any failure through App.OnError.
 */
namespace SytaVo.Ewidencja.DekVAT
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using eDeklaracje;
    using SytaVo.Controls;
    using SytaVo.SQL;
    using App = SytaVo.App;

    /// <summary>
    /// Edit JPK_VAT v7 (3) VAT-7 version 21
    /// </summary>
    public partial class frm_dekvat_edit_21 : FormList
    {
        #region POLICZ

        /// <summary>
        /// Sets P038 to P016 + P018 + P020 + P024 + P026 + P028 + P030 + P032 + P033 + P034, minus
        /// P035 and P036, then recomputes P053 and P051. For example, 1000 and 500 in two added
        /// boxes, 200 in P035 and 0 everywhere else gives 1300. If any parse yields null, the
        /// lifted arithmetic makes the whole total null, and P038 becomes an empty string.
        /// </summary>
        private void Sum_P038_Calculate(object sender, EventArgs e)
        {
            TextBox P = P038;

            decimal? s1 = NumericTextHelper.StringToDecimalNullableWith0(P016.Text);
            decimal? s2 = NumericTextHelper.StringToDecimalNullableWith0(P018.Text);
            decimal? s3 = s1 + s2;

            decimal? s4 = NumericTextHelper.StringToDecimalNullableWith0(P020.Text);
            decimal? s5 = s3 + s4;

            decimal? s6 = NumericTextHelper.StringToDecimalNullableWith0(P024.Text);
            decimal? s7 = s5 + s6;

            decimal? s8 = NumericTextHelper.StringToDecimalNullableWith0(P026.Text);
            decimal? s9 = s7 + s8;

            decimal? s10 = NumericTextHelper.StringToDecimalNullableWith0(P028.Text);
            decimal? s11 = s9 + s10;

            decimal? s12 = NumericTextHelper.StringToDecimalNullableWith0(P030.Text);
            decimal? s13 = s11 + s12;

            decimal? s14 = NumericTextHelper.StringToDecimalNullableWith0(P032.Text);
            decimal? s15 = s13 + s14;

            decimal? s16 = NumericTextHelper.StringToDecimalNullableWith0(P033.Text);
            decimal? s17 = s15 + s16;

            decimal? s18 = NumericTextHelper.StringToDecimalNullableWith0(P034.Text);
            decimal? s19 = s17 + s18;

            decimal? s20 = NumericTextHelper.StringToDecimalNullableWith0(P035.Text);
            decimal? s21 = s19 - s20;

            decimal? s22 = NumericTextHelper.StringToDecimalNullableWith0(P036.Text);
            decimal? s23 = s21 - s22;

            P.Text = s23.ToString();

            // Runs after P038 is written, so P053_Calculate reads the new total and not the
            // previous one.
            P053_Calculate(sender, e); // LINK
        }

        /// <summary>
        /// Splits the difference between P038 and P048 across two boxes. When P048 is at least
        /// P038, P053 gets (P048 - P038) + P052, otherwise 0. When P038 exceeds P048, P051 gets
        /// P038 - P048 - P049 - P050, otherwise 0.
        /// </summary>
        private void P053_Calculate(object sender, EventArgs e)
        {
            decimal? s1 = NumericTextHelper.StringToDecimalNullableWith0(P038.Text);
            decimal? s2 = NumericTextHelper.StringToDecimalNullableWith0(P048.Text);
            decimal? s3 = s1 - s2;

            // A null difference counts as 0 here, so P051 takes the else branch and becomes 0.
            decimal s3_val = s3 ?? 0;

            s2 = NumericTextHelper.StringToDecimalNullableWith0(P048.Text);
            s1 = NumericTextHelper.StringToDecimalNullableWith0(P038.Text);
            decimal? s4 = s2 - s1;

            // Equal amounts take this branch, so P053 becomes just P052 while P051 is set to 0
            // below. A null s4 also lands here, and the lifted sum then writes an empty string.
            if ((s4 ?? 0) >= 0)
            {
                decimal? s10 = NumericTextHelper.StringToDecimalNullableWith0(P052.Text);
                P053.Text = (s4 + s10).ToString();
            }
            else
            {
                P053.Text = "0";
            }

            // Example: P038 = 1000, P048 = 300, P049 = 100 and P050 = 50 give P053 = 0 and P051 =
            // 550. P038 = 300, P048 = 1000 and P052 = 200 give P053 = 900 and P051 = 0.
            if (s3_val > 0)
            {
                decimal? s5 = NumericTextHelper.StringToDecimalNullableWith0(P038.Text);
                decimal? s6 = NumericTextHelper.StringToDecimalNullableWith0(P048.Text);
                decimal? s7 = s5 - s6;

                s5 = NumericTextHelper.StringToDecimalNullableWith0(P049.Text);
                decimal? s8 = s7 - s5;

                s6 = NumericTextHelper.StringToDecimalNullableWith0(P050.Text);
                decimal? s9 = s8 - s6;

                P051.Text = s9.ToString();
            }
            else
            {
                P051.Text = "0";
            }
        }

        /// <summary>
        /// Sets P048 to the sum of P039, P041, P043, P044, P045, P046 and P047, and a null parse of
        /// any box empties P048. P053 and P051 are refreshed only through P048_TextChanged, when
        /// that handler is attached to P048.
        /// </summary>
        private void P048_Calculate(object sender, EventArgs e)
        {
            decimal? s1 = NumericTextHelper.StringToDecimalNullableWith0(P039.Text);
            decimal? s2 = NumericTextHelper.StringToDecimalNullableWith0(P041.Text);
            decimal? s3 = s1 + s2;

            decimal? s4 = NumericTextHelper.StringToDecimalNullableWith0(P043.Text);
            decimal? s5 = s3 + s4;

            decimal? s6 = NumericTextHelper.StringToDecimalNullableWith0(P044.Text);
            decimal? s7 = s5 + s6;

            decimal? s8 = NumericTextHelper.StringToDecimalNullableWith0(P045.Text);
            decimal? s9 = s7 + s8;

            decimal? s10 = NumericTextHelper.StringToDecimalNullableWith0(P046.Text);
            decimal? s11 = s9 + s10;

            decimal? s12 = NumericTextHelper.StringToDecimalNullableWith0(P047.Text);
            decimal? s13 = s11 + s12;

            P048.Text = s13.ToString();
        }

        /// <summary>
        /// Keeps P053 and P051 in step whenever P048 changes, whether the user typed it or
        /// P048_Calculate wrote it.
        /// </summary>
        private void P048_TextChanged(object sender, EventArgs e)
        {
            P053_Calculate(sender, e); // LINK
        }

        /// <summary>
        /// Checks P049 against P038 - P048 and only warns; nothing is changed or blocked.
        /// StringToDecimalNullable is used, so an empty or unparseable P049 skips the check. With
        /// P038 = 1000 and P048 = 300, a P049 of 800 shows the warning and 700 does not.
        /// </summary>
        private void P052_Leave(object sender, EventArgs e)
        {
            decimal? s1 = NumericTextHelper.StringToDecimalNullable(P049.Text);
            if (s1 != null)
            {
                decimal? t1 = NumericTextHelper.StringToDecimalNullableWith0(P038.Text);
                decimal? t2 = NumericTextHelper.StringToDecimalNullableWith0(P048.Text);
                decimal? t3 = t1 - t2;
                decimal wartosc_odsprzedaz_towarow = t3 ?? 0;

                // When P048 is above P038 the ceiling is negative, so any P049 of 0 or more
                // triggers the warning.
                if (s1 > wartosc_odsprzedaz_towarow)
                {
                    MessageBox.Show(this, "Kwota w polu " + getPoleNumer(P049) + " nie powinna być wyższa od" + Environment.NewLine + "różnicy kwot z pozycji " + getPoleNumer(P038) + " i " + getPoleNumer(P048) + ".", null, MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Gives the same kind of warning for P050, whose ceiling is P038 - (P048 + P049). For
        /// example, 1000 - (300 + 100) = 600, so a P050 of 650 warns. An empty or unparseable P050
        /// skips the check.
        /// </summary>
        private void P053_Leave(object sender, EventArgs e)
        {
            decimal? s1 = NumericTextHelper.StringToDecimalNullable(P050.Text);
            if (s1 != null)
            {
                decimal? t1 = NumericTextHelper.StringToDecimalNullableWith0(P038.Text);
                decimal? t2 = NumericTextHelper.StringToDecimalNullableWith0(P048.Text);
                decimal? t3 = NumericTextHelper.StringToDecimalNullableWith0(P049.Text);
                decimal? t4 = t2 + t3;
                decimal? t5 = t1 - t4;
                decimal wartosc_odsprzedaz_towarow = t5 ?? 0;

                if (s1 > wartosc_odsprzedaz_towarow)
                {
                    MessageBox.Show(this, "Kwota w polu " + getPoleNumer(P050) + " nie powinna być wyższa od" + Environment.NewLine + "różnicy kwot z pozycji " + getPoleNumer(P038) + " i (" + getPoleNumer(P048) + " + " + getPoleNumer(P049) + ").", null, MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// P062 and the P055–P058 boxes both depend on P053 or P054, so a change to either one
        /// reruns both calculations.
        /// </summary>
        private void P053_TextChanged(object sender, EventArgs e)
        {
            P062_Calculate(sender, e);
            P055_P058_Calculate(sender, e);
        }

        #endregion POLICZ

        #region VAT

        /// <summary>
        /// Writes P062 = P053 - P054, for example 900 - 200 = 700. A P054 that parses to 0 is
        /// blanked first so the box shows empty, and P062 is computed from P054 after that
        /// blanking.
        /// </summary>
        private void P062_Calculate(object sender, EventArgs e)
        {
            decimal? s1 = NumericTextHelper.StringToDecimalNullableWith0(P054.Text);
            if (s1 == 0) P054.Text = "";

            TextBox P = P062;

            decimal? s2 = NumericTextHelper.StringToDecimalNullableWith0(P053.Text);
            decimal? s3 = NumericTextHelper.StringToDecimalNullableWith0(P054.Text);
            decimal? s4 = s2 - s3;

            P.Text = s4.ToString();
        }

        /// <summary>
        /// Makes P055–P058 act as a single choice: after the default is recomputed, a box that
        /// became checked clears the other three. The sender must be a CheckBox, because its
        /// Checked state is read directly. When this handler is wired to the boxes, clearing the
        /// others raises their own CheckedChanged, but with Checked false those calls only rerun
        /// the calculation.
        /// </summary>
        private void P055_P058_CheckedChanged(object sender, EventArgs e)
        {
            P055_P058_Calculate(sender, e);

            CheckBox P = sender as CheckBox;
            if (P.Checked)
            {
                if (   P != P055 && P055.Checked) P055.Checked = false;
                if (   P != P056 && P056.Checked) P056.Checked = false;
                if (   P != P057 && P057.Checked) P057.Checked = false;
                if (   P != P058 && P058.Checked) P058.Checked = false;
            }
        }

        /// <summary>
        /// Keeps the four boxes consistent with P054. A positive P054 with none checked selects
        /// P055, and an existing choice is left alone. An empty, unparseable, zero or negative P054
        /// clears all four, because a lifted comparison with null is false.
        /// </summary>
        private void P055_P058_Calculate(object sender, EventArgs e)
        {
            decimal? s1 = NumericTextHelper.StringToDecimalNullable(P054.Text);
            if (s1 > 0)
            {
                if (!P055.Checked && !P056.Checked && !P057.Checked && !P058.Checked)
                {
                    P055.Checked = true;
                }
            }
            else
            {
                P055.Checked = false;
                P056.Checked = false;
                P057.Checked = false;
                P058.Checked = false;
            }
        }

        /// <summary>
        /// Performs the same steps as P062_Calculate: blanks a zero P054 and writes P053 - P054
        /// into P062.
        /// </summary>
        private void P054_Calculate(object sender, EventArgs e)
        {
            decimal? s1 = NumericTextHelper.StringToDecimalNullableWith0(P054.Text);
            if (s1 == 0) P054.Text = "";

            TextBox P = P062;

            decimal? s2 = NumericTextHelper.StringToDecimalNullableWith0(P053.Text);
            decimal? s3 = NumericTextHelper.StringToDecimalNullableWith0(P054.Text);
            decimal? s4 = s2 - s3;

            P.Text = s4.ToString();
        }

        /// <summary>
        /// Any P054 edit refreshes P062 and then makes the P055–P058 selection match the new
        /// amount.
        /// </summary>
        private void P054_TextChanged(object sender, EventArgs e)
        {
            P062_Calculate(sender, e);
            P055_P058_Calculate(sender, e);
        }

        #endregion VAT

        #region ODRECZENIA

        private void P059_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ties P059 to P060. A positive amount checks P059, an amount of exactly 0 unchecks it,
        /// and an empty, unparseable or negative entry leaves P059 as it is.
        /// </summary>
        private void P060_TextChanged(object sender, EventArgs e)
        {
            decimal? s1 = NumericTextHelper.StringToDecimalNullable(P060.Text);
            if (s1 > 0)
            {
                if (!P059.Checked) P059.Checked = true;
            }
            else
            {
                decimal? s2 = NumericTextHelper.StringToDecimalNullable(P060.Text);
                if (s2 == 0)
                {
                    if (P059.Checked) P059.Checked = false;
                }
            }
        }

        #endregion ODRECZENIA

        #region JPK_BUTTONS

        /// <summary>
        /// Loads the stored declaration identified by _jpk_id into the form. The catch handles any
        /// failure, such as a missing row, a column of an unexpected type or an unsupported
        /// declaration class. It restores the cursor and reports through App.OnError, and controls
        /// already filled keep their values.
        /// </summary>
        private void load_data_jpk()
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                // Rows[0] needs the query to return at least one row; an empty result throws, and
                // the catch reports it.
                DataRow r = SQL.JPK.pJPK_lst_dane(App.SQLConnection, null, _jpk_id).Rows[0];
                _jpk_rodzaj = r["rodzaj"].ToString();
                // The casts to short unbox the column values, so the columns must hold exactly
                // that boxed type; any other numeric type throws InvalidCastException.
                _jpk_wersja = (short)r["wersja"];
                _jpk_wersja_schemy = r["wersja_schemy"].ToString();
                _jpk_typ = (short)r["typ"];

                // Create builds an object for the stored kind, version and schema version.
                // DeSerialize then turns the bytes from the dane column into the filled-in
                // declaration, which replaces that object.
                _jpk = pl.gov.briletec.JPK.JPKBase.Create(_jpk_rodzaj, _jpk_wersja, _jpk_wersja_schemy);
                _jpk = _jpk.DeSerialize((byte[])r["dane"]);

                // Only JPK_V7x_v1_2 content is mapped; any other type raises
                // NotSupportedException, which the catch handles.
                pl.gov.briletec.JPK.JPK_V7x_v1_2 xml = _jpk as pl.gov.briletec.JPK.JPK_V7x_v1_2;
                if (xml != null)
                {
                    // NAGLOWEK

                    if (xml.Naglowek != null)
                    {
                        pl.gov.briletec.JPK.JPK_V7x_v1_2.JPKNaglowek s = xml.Naglowek;

                        // A quarterly declaration is recognised only by KwartalSpecified on the
                        // declaration header. Only then is the label switched to quarter and P004
                        // given the quarter; otherwise P004 gets the month from the main header.
                        if (xml.Deklaracja != null && xml.Deklaracja.Naglowek != null && xml.Deklaracja.Naglowek.KwartalSpecified == true)
                        { label_okres.Text = "Kwartał"; P004.Text = xml.Deklaracja.Naglowek.Kwartal.ToString(); }
                        else
                        { label_okres.Text = "Miesiąc"; P004.Text = s.Miesiac.ToString(); }

                        P005.Text = s.Rok.ToString();
                        // The name of the tax office code, with "Item" removed, is the lookup key
                        // passed to SQL.USkarbowy.Get.
                        P006.Text = SQL.USkarbowy.Get(App.SQLConnection, null, s.KodUrzedu.ToString().Replace("Item", "")).Nazwa;
                        // A value of 1 checks P007_1, anything above 1 checks P007_2, and a value
                        // below 1 checks neither.
                        P007_1.Checked = s.CelZlozenia.Value == 1;
                        P007_2.Checked = s.CelZlozenia.Value > 1;
                    }

                    // PODMIOT

                    if (xml.Podmiot1 != null)
                    {
                        // Each of the two blocks tries one subject type with as, so only the block
                        // matching Podmiot1.Item fills P001, P008, P009 and the contact fields.
                        pl.gov.briletec.JPK.JPK_V7x_v1_2.TPodmiotDowolnyBezAdresuOsobaFizyczna s = xml.Podmiot1.Item as pl.gov.briletec.JPK.JPK_V7x_v1_2.TPodmiotDowolnyBezAdresuOsobaFizyczna;
                        if (s != null)
                        {
                            P001.Text = s.NIP;
                            
                            P008_2.Checked = true;
                            // For a natural person, P009 combines surname, first name and a birth
                            // date formatted dd-MM-yyyy.
                            P009.Text = s.Nazwisko + " " + s.ImiePierwsze + ", " + s.DataUrodzenia.ToString("dd-MM-yyyy");
                            P_telefon.Text = s.Telefon;
                            P_email.Text = s.Email;
                        }
                    }

                    if (xml.Podmiot1 != null)
                    {
                        pl.gov.briletec.JPK.JPK_V7x_v1_2.TPodmiotDowolnyBezAdresuOsobaNiefizyczna s = xml.Podmiot1.Item as pl.gov.briletec.JPK.JPK_V7x_v1_2.TPodmiotDowolnyBezAdresuOsobaNiefizyczna;
                        if (s != null)
                        {
                            P001.Text = s.NIP;
                            
                            P008_1.Checked = true;
                            P009.Text = s.PelnaNazwa;
                            P_telefon.Text = s.Telefon;
                            P_email.Text = s.Email;
                        }
                    }

                    // POZYCJE

                    if (xml.Deklaracja != null)
                    {
                        if (xml.Deklaracja.PozycjeSzczegolowe != null)
                        {
                            pl.gov.briletec.JPK.JPK_V7x_v1_2.JPKDeklaracjaPozycjeSzczegolowe s = xml.Deklaracja.PozycjeSzczegolowe;

                            // Values are written in ascending field order. Stored totals such as
                            // P038, P048 and P053 are therefore assigned after their inputs and
                            // replace anything that a recalculation handler on those inputs may
                            // have written.
                            P010.Text = NumericTextHelper.GetNullableNumericString(s.P_10, "0", "N0");
                            P011.Text = NumericTextHelper.GetNullableNumericString(s.P_11, "0", "N0");
                            P012.Text = NumericTextHelper.GetNullableNumericString(s.P_12, "0", "N0");
                            P013.Text = NumericTextHelper.GetNullableNumericString(s.P_13, "0", "N0");
                            P014.Text = NumericTextHelper.GetNullableNumericString(s.P_14, "0", "N0");
                            P015.Text = NumericTextHelper.GetNullableNumericString(s.P_15, "0", "N0");
                            P016.Text = NumericTextHelper.GetNullableNumericString(s.P_16, "0", "N0");
                            P017.Text = NumericTextHelper.GetNullableNumericString(s.P_17, "0", "N0");
                            P018.Text = NumericTextHelper.GetNullableNumericString(s.P_18, "0", "N0");
                            P019.Text = NumericTextHelper.GetNullableNumericString(s.P_19, "0", "N0");
                            P020.Text = NumericTextHelper.GetNullableNumericString(s.P_20, "0", "N0");
                            P021.Text = NumericTextHelper.GetNullableNumericString(s.P_21, "0", "N0");
                            P022.Text = NumericTextHelper.GetNullableNumericString(s.P_22, "0", "N0");
                            P023.Text = NumericTextHelper.GetNullableNumericString(s.P_23, "0", "N0");
                            P024.Text = NumericTextHelper.GetNullableNumericString(s.P_24, "0", "N0");
                            P025.Text = NumericTextHelper.GetNullableNumericString(s.P_25, "0", "N0");
                            P026.Text = NumericTextHelper.GetNullableNumericString(s.P_26, "0", "N0");
                            P027.Text = NumericTextHelper.GetNullableNumericString(s.P_27, "0", "N0");
                            P028.Text = NumericTextHelper.GetNullableNumericString(s.P_28, "0", "N0");
                            P029.Text = NumericTextHelper.GetNullableNumericString(s.P_29, "0", "N0");
                            P030.Text = NumericTextHelper.GetNullableNumericString(s.P_30, "0", "N0");
                            P031.Text = NumericTextHelper.GetNullableNumericString(s.P_31, "0", "N0");
                            P032.Text = NumericTextHelper.GetNullableNumericString(s.P_32, "0", "N0");
                            P033.Text = NumericTextHelper.GetNullableNumericString(s.P_33, "0", "N0");
                            P034.Text = NumericTextHelper.GetNullableNumericString(s.P_34, "0", "N0");
                            P035.Text = NumericTextHelper.GetNullableNumericString(s.P_35, "0", "N0");
                            P036.Text = NumericTextHelper.GetNullableNumericString(s.P_36, "0", "N0");
                            P037.Text = NumericTextHelper.GetNullableNumericString(s.P_37, "0", "N0");
                            P038.Text = NumericTextHelper.GetNullableNumericString(s.P_38, "0", "N0");

                            P039.Text = NumericTextHelper.GetNullableNumericString(s.P_39, "0", "N0");
                            P040.Text = NumericTextHelper.GetNullableNumericString(s.P_40, "0", "N0");
                            P041.Text = NumericTextHelper.GetNullableNumericString(s.P_41, "0", "N0");
                            P042.Text = NumericTextHelper.GetNullableNumericString(s.P_42, "0", "N0");
                            P043.Text = NumericTextHelper.GetNullableNumericString(s.P_43, "0", "N0");
                            P044.Text = NumericTextHelper.GetNullableNumericString(s.P_44, "0", "N0");
                            P045.Text = NumericTextHelper.GetNullableNumericString(s.P_45, "0", "N0");
                            P046.Text = NumericTextHelper.GetNullableNumericString(s.P_46, "0", "N0");
                            P047.Text = NumericTextHelper.GetNullableNumericString(s.P_47, "0", "N0");
                            P048.Text = NumericTextHelper.GetNullableNumericString(s.P_48, "0", "N0");
                            P049.Text = NumericTextHelper.GetNullableNumericString(s.P_49, "0", "N0");
                            P050.Text = NumericTextHelper.GetNullableNumericString(s.P_50, "0", "N0");
                            P051.Text = NumericTextHelper.GetNullableNumericString(s.P_51, "0", "N0");
                            P052.Text = NumericTextHelper.GetNullableNumericString(s.P_52, "0", "N0");
                            P053.Text = NumericTextHelper.GetNullableNumericString(s.P_53, "0", "N0");
                            // P062_Calculate is detached while P054 is filled, so during the load
                            // it cannot blank a zero P054 or rewrite P062. Removing a handler that
                            // is not attached does nothing, so the += leaves it attached
                            // afterwards in every case.
                            P054.TextChanged -= P062_Calculate;
                            P054.Text = NumericTextHelper.GetNullableNumericString(s.P_54, "0", "N0");
                            P054.TextChanged += P062_Calculate;
                            // The P055–P058 flags are strings compared with "1". They are set
                            // after P054, so the stored choice overrides any default that a P054
                            // handler may have picked.
                            P055.Checked = s.P_55 == "1";
                            P056.Checked = s.P_56 == "1";
                            P057.Checked = s.P_57 == "1";
                            P058.Checked = s.P_58 == "1";
                            // These optional integer flags count as checked only when their
                            // Specified flag is set and the value is 1.
                            P059.Checked = (s.P_59Specified == true && s.P_59 == 1);
                            P060.Text = NumericTextHelper.GetNullableNumericString(s.P_60, "0", "N0");
                            P061.Text = NumericTextHelper.GetNullableNumericString(s.P_61, "0", "N0");
                            P062.Text = NumericTextHelper.GetNullableNumericString(s.P_62, "0", "N0");
                            P063.Checked = (s.P_63Specified == true && s.P_63 == 1);
                            P064.Checked = (s.P_64Specified == true && s.P_64 == 1);
                            P065.Checked = (s.P_65Specified == true && s.P_65 == 1);
                            P066.Checked = (s.P_66Specified == true && s.P_66 == 1);
                            P067.Checked = (s.P_67Specified == true && s.P_67 == 1);
                            P068.Text = NumericTextHelper.GetNullableNumericString(s.P_68, "0", "N0");
                            P069.Text = NumericTextHelper.GetNullableNumericString(s.P_69, "0", "N0");

                            txt_przyczyna.Text = xml.Deklaracja.PozycjeSzczegolowe.P_ORDZU;
                        }
                    }
                }
                else
                {
                    throw new NotSupportedException();
                }

                // The cursor is reset both here on success and in the catch.
                Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", e);
            }
        }

        #endregion JPK_BUTTONS
    }
}
