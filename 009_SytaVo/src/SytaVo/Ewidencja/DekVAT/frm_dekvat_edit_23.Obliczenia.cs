/*
 * Keeps the numbered amount boxes and check boxes of the declaration form consistent with each
 * other, and fills them from a stored JPK record. Each calculation reads box texts through
 * NumericTextHelper and writes its result back as text. That write can fire further TextChanged
 * handlers, so one change cascades: P038 and P048 feed P053 and P051, and P053 and P054 feed P062
 * and the P540/P055/P056/P560/P058 check-box group. load_data_jpk deserializes one saved
 * JPK_V7x_v3 document and copies its header, taxpayer and detailed positions into the controls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.Controls;
using pl.gov.briletec;
using pl.gov.briletec.JPK;
using SytaVo.Ewidencja.DekVAT;
using eDeklaracje;

namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_23 : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Recomputes P038 from the form's own boxes rather than from stored data. It then
        /// refreshes the dependent P053 and P051 directly, without waiting for a TextChanged event.
        /// </summary>
        private void Sum_P038_Calculate(object sender, System.EventArgs e)
        {
            // The sum is P016+P018+P020+P024+P026+P028+P030+P032+P033+P034 minus P035, P036 and
            // P360. For example, P016=1000 and P018=200 with P035=50 gives 1150. The operands are
            // nullable decimals, so if any helper call returns null the lifted result is null and
            // ToString gives an empty string.
            this.P038.Text = (((((((((((((
                NumericTextHelper.StringToDecimalNullableWith0(this.P016.Text)
                + NumericTextHelper.StringToDecimalNullableWith0(this.P018.Text))
                + NumericTextHelper.StringToDecimalNullableWith0(this.P020.Text))
                + NumericTextHelper.StringToDecimalNullableWith0(this.P024.Text))
                + NumericTextHelper.StringToDecimalNullableWith0(this.P026.Text))
                + NumericTextHelper.StringToDecimalNullableWith0(this.P028.Text))
                + NumericTextHelper.StringToDecimalNullableWith0(this.P030.Text))
                + NumericTextHelper.StringToDecimalNullableWith0(this.P032.Text))
                + NumericTextHelper.StringToDecimalNullableWith0(this.P033.Text))
                + NumericTextHelper.StringToDecimalNullableWith0(this.P034.Text))
                - NumericTextHelper.StringToDecimalNullableWith0(this.P035.Text))
                - NumericTextHelper.StringToDecimalNullableWith0(this.P036.Text))
                - NumericTextHelper.StringToDecimalNullableWith0(this.P360.Text))).ToString();
            // Calling this directly means P053 and P051 reflect the new P038 even when no
            // TextChanged handler is attached to P038.
            this.P053_Calculate(sender, e);
        }
        /// <summary>
        /// Fills the two mutually exclusive result boxes from P048 and P038. When P048 is at least
        /// P038, P053 receives the surplus and P051 is "0". When P038 exceeds P048, P051 receives
        /// the excess less P049 and P050, and P053 is "0".
        /// </summary>
        private void P053_Calculate(object sender, System.EventArgs e)
        {
            // The `?? 0` makes a null difference count as zero, so P053 gets P048 - P038 + P052
            // rather than "0". When P048 equals P038, the result is just P052.
            if ((((NumericTextHelper.StringToDecimalNullableWith0(this.P048.Text))
                        - (NumericTextHelper.StringToDecimalNullableWith0(this.P038.Text))) ?? 0) >= 0)
            {
                // Example: P048=800, P038=500, P052=20 gives 320. If any operand is null, the text
                // becomes empty.
                this.P053.Text = (((NumericTextHelper.StringToDecimalNullableWith0(this.P048.Text))
                            - (NumericTextHelper.StringToDecimalNullableWith0(this.P038.Text)))
                            + (NumericTextHelper.StringToDecimalNullableWith0(this.P052.Text))).ToString();
            }
            else
            {
                this.P053.Text = "0";
            }
            // Strictly greater than zero, so equal amounts leave P051 at "0". That way only one of
            // P053 and P051 can carry a non-zero difference.
            if ((((NumericTextHelper.StringToDecimalNullableWith0(this.P038.Text))
                        - (NumericTextHelper.StringToDecimalNullableWith0(this.P048.Text))) ?? 0) > 0)
            {
                // Example: P038=1000, P048=300, P049=100, P050=50 gives 700-100-50 = 550. Nothing
                // here stops the result from going below zero; P052_Leave and P053_Leave only warn
                // about that case.
                this.P051.Text = ((((NumericTextHelper.StringToDecimalNullableWith0(this.P038.Text))
                    - (NumericTextHelper.StringToDecimalNullableWith0(this.P048.Text)))
                    - (NumericTextHelper.StringToDecimalNullableWith0(this.P049.Text)))
                    - (NumericTextHelper.StringToDecimalNullableWith0(this.P050.Text))).ToString();
            }
            else
            {
                this.P051.Text = "0";
            }
        }
        /// <summary>
        /// Sums P039, P041, P043, P044, P045, P046 and P047 into P048. P053 and P051 are refreshed
        /// only through P048_TextChanged, when that handler is attached to P048.
        /// </summary>
        private void P048_Calculate(object sender, System.EventArgs e)
        {
            this.P048.Text = (((((((
                NumericTextHelper.StringToDecimalNullableWith0(this.P039.Text)
                + NumericTextHelper.StringToDecimalNullableWith0(this.P041.Text))
                + NumericTextHelper.StringToDecimalNullableWith0(this.P043.Text))
                + NumericTextHelper.StringToDecimalNullableWith0(this.P044.Text))
                + NumericTextHelper.StringToDecimalNullableWith0(this.P045.Text))
                + NumericTextHelper.StringToDecimalNullableWith0(this.P046.Text))
                + NumericTextHelper.StringToDecimalNullableWith0(this.P047.Text))).ToString();
        }
        /// <summary>
        /// Recomputes P053 and P051 whenever P048's text changes, including when P048_Calculate or
        /// load_data_jpk writes it.
        /// </summary>
        private void P048_TextChanged(object sender, System.EventArgs e)
        {
            this.P053_Calculate(sender, e);
        }
        /// <summary>
        /// Despite the control in its name, this handler validates P049, checking it against P038 -
        /// P048.
        /// </summary>
        private void P052_Leave(object sender, System.EventArgs e)
        {
            // An empty or unparseable P049 gives no value, so the check is skipped.
            if ((NumericTextHelper.StringToDecimalNullable(this.P049.Text).HasValue))
            {
                // Example: P038=1000, P048=300 allows at most 700 in P049, so 750 triggers the
                // message. A null difference counts as zero.
                if (((NumericTextHelper.StringToDecimalNullable(this.P049.Text).Value) 
                            > (((NumericTextHelper.StringToDecimalNullableWith0(this.P038.Text))
                                - (NumericTextHelper.StringToDecimalNullableWith0(this.P048.Text))) ?? 0)))
                {
                    // Only warns, with a single OK button, and leaves the entered amount
                    // unchanged. The field labels in the text come from getPoleNumer for each
                    // control.
                    System.Windows.Forms.MessageBox.Show(this, (((((((("Kwota w polu " + this.getPoleNumer(this.P049)) 
                                        + " nie powinna być wyższa od") + System.Environment.NewLine) 
                                        + "różnicy kwot z pozycji " + this.getPoleNumer(this.P038)) 
                                        + " i " + this.getPoleNumer(this.P048)) + "."))), null, System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
        }
        /// <summary>
        /// Validates P050 against the room left after P049, that is P038 - (P048 + P049). The
        /// message is the same kind as in P052_Leave.
        /// </summary>
        private void P053_Leave(object sender, System.EventArgs e)
        {
            if ((NumericTextHelper.StringToDecimalNullable(this.P050.Text).HasValue))
            {
                // Example: P038=1000, P048=300, P049=100 allows at most 600 in P050. A null
                // bracketed sum makes the limit zero through `?? 0`.
                if (((NumericTextHelper.StringToDecimalNullable(this.P050.Text).Value) 
                            > (((NumericTextHelper.StringToDecimalNullableWith0(this.P038.Text))
                                - ((NumericTextHelper.StringToDecimalNullableWith0(this.P048.Text))
                                    + (NumericTextHelper.StringToDecimalNullableWith0(this.P049.Text)))) ?? 0)))
                {
                    System.Windows.Forms.MessageBox.Show(this, (((((((((("Kwota w polu " + this.getPoleNumer(this.P050)) 
                                        + " nie powinna być wyższa od") + System.Environment.NewLine) 
                                        + ("różnicy kwot z pozycji " + this.getPoleNumer(this.P038))) 
                                        + " i (" + this.getPoleNumer(this.P048)) + " + ") 
                                        + this.getPoleNumer(this.P049)) + ")."))), null, System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
        }
        /// <summary>
        /// Runs on any change to P053, including writes from P053_Calculate. It updates P062 and
        /// then the check-box group, which depends on P054.
        /// </summary>
        private void P053_TextChanged(object sender, System.EventArgs e)
        {
            this.P062_Calculate(sender, e);
            this.P540_P058_Calculate(sender, e);
        }
        /// <summary>
        /// Derives P062 as P053 minus P054, after normalising a zero P054 to an empty box.
        /// </summary>
        private void P062_Calculate(object sender, System.EventArgs e)
        {
            // A zero P054 is shown as an empty box. Setting the text may raise P054's TextChanged
            // again, but on that pass the text is already empty.
            if ((0 == (NumericTextHelper.StringToDecimalNullableWith0(this.P054.Text))))
            {
                this.P054.Text = "";
            }
            // Example: P053=500, P054=200 gives 300. An empty P054 counts as zero only if the
            // helper returns 0 for it; a null gives an empty P062.
            this.P062.Text = ((NumericTextHelper.StringToDecimalNullableWith0(this.P053.Text))
                        - (NumericTextHelper.StringToDecimalNullableWith0(this.P054.Text))).ToString();
        }
        /// <summary>
        /// Shared handler for the five check boxes P540, P055, P056, P560 and P058. It makes them
        /// behave like a radio group. The sender must be a CheckBox, because `_cb.Checked` is read
        /// without a null check.
        /// </summary>
        private void P540_P058_CheckedChanged(object sender, System.EventArgs e)
        {
            // The recalculation runs before the other boxes are unchecked. So when the user checks
            // a new box, the previously checked one is still set at this point, and the default
            // P540 is not forced on.
            this.P540_P058_Calculate(sender, e);
            CheckBox _cb = sender as CheckBox;
            // Only a box becoming checked clears the others; unchecking a box clears nothing. Each
            // cleared box raises its own CheckedChanged, which re-enters this handler with Checked
            // false and only recalculates.
            if (_cb.Checked)
            {
                // Odznacz pozostałe w P53_62_Grp
                if (((_cb != ((CheckBox)(this.P540))) 
                            && this.P540.Checked))
                {
                    this.P540.Checked = false;
                }
                if (((_cb != ((CheckBox)(this.P055))) 
                            && this.P055.Checked))
                {
                    this.P055.Checked = false;
                }
                if (((_cb != ((CheckBox)(this.P056))) 
                            && this.P056.Checked))
                {
                    this.P056.Checked = false;
                }
                if (((_cb != ((CheckBox)(this.P560))) 
                            && this.P560.Checked))
                {
                    this.P560.Checked = false;
                }
                if (((_cb != ((CheckBox)(this.P058))) 
                            && this.P058.Checked))
                {
                    this.P058.Checked = false;
                }
            }
		}
        /// <summary>
        /// Ties the check-box group to P054. While P054 is positive, at least one box stays
        /// checked; otherwise all five are cleared.
        /// </summary>
        private void P540_P058_Calculate(object sender, System.EventArgs e)
        {
            // The lifted comparison is false for an empty or unparseable P054 as well as for zero
            // or negative amounts, so all of those fall into the else branch.
            if ((0 < (NumericTextHelper.StringToDecimalNullable(this.P054.Text))))
            {
                if ((((((!(this.P540.Checked) 
                    && !(this.P055.Checked)) 
                    && !(this.P056.Checked)) 
                    && !(this.P560.Checked)) 
                    && !(this.P058.Checked))))
                {
                    // P540 is the default choice when P054 becomes positive and nothing is
                    // selected. It also re-checks P540 if the user unchecks the only checked box.
                    this.P540.Checked = true;
                }
            }
            else
            {
                // Clearing the boxes here can raise their CheckedChanged handlers, but with
                // Checked false those handlers only recalculate.
                this.P540.Checked = false;
                this.P055.Checked = false;
                this.P056.Checked = false;
                this.P560.Checked = false;
                this.P058.Checked = false;
            }
        }
        /// <summary>
        /// Performs the same steps as P062_Calculate: it clears a zero P054 and sets P062 = P053 -
        /// P054.
        /// </summary>
        private void P054_Calculate(object sender, System.EventArgs e)
        {
            if ((0 == (NumericTextHelper.StringToDecimalNullableWith0(this.P054.Text))))
            {
                this.P054.Text = "";
            }
            this.P062.Text = ((NumericTextHelper.StringToDecimalNullableWith0(this.P053.Text))
                        - (NumericTextHelper.StringToDecimalNullableWith0(this.P054.Text))).ToString();
        }
        /// <summary>
        /// Any edit to P054 refreshes P062 and selects or clears the check-box group.
        /// </summary>
        private void P054_TextChanged(object sender, System.EventArgs e)
        {
            this.P062_Calculate(sender, e);
            this.P540_P058_Calculate(sender, e);
        }
        private void P059_CheckedChanged(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Keeps P059 in step with P060: a positive amount checks it, and exactly zero unchecks it.
        /// Empty, unparseable or negative text leaves P059 as it is, because both lifted
        /// comparisons are false.
        /// </summary>
        private void P060_TextChanged(object sender, System.EventArgs e)
        {
            // The return skips the zero test, which cannot be true once the amount is positive.
            if (((NumericTextHelper.StringToDecimalNullable(this.P060.Text)) > 0) && (!this.P059.Checked))
            {
                this.P059.Checked = true;
                return;
            }
            if ( (0 == (NumericTextHelper.StringToDecimalNullable(this.P060.Text))) && this.P059.Checked )
            {
                this.P059.Checked = false;
            }
        }

        // wczytuje dane dla wybranej deklaracj 
        // interfjeju pl.gov.briletec.JPK
        private void load_data_jpk()
        {
            // The wait cursor is reset both at the end of the try block and in the catch, so it is
            // restored on success and on failure.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Reads the record for `_jpk_id`. If no row comes back, Rows[0] throws, and the
                // catch below reports the error.
                DataRow _row = SytaVo.SQL.JPK.pJPK_lst_dane(App.SQLConnection, null, this._jpk_id).Rows[0];
                this._jpk_rodzaj = _row["rodzaj"].ToString();
                // The direct casts to Int16 require the `wersja` and `typ` columns to hold 16-bit
                // integers. Any other type throws InvalidCastException, which is handled by the
                // catch.
                this._jpk_wersja = (Int16)_row["wersja"];
                this._jpk_wersja_schemy = _row["wersja_schemy"].ToString();
                this._jpk_typ = (Int16)_row["typ"];

                // The factory picks the JPK class from kind, version and schema version.
                // DeSerialize then turns the stored `dane` bytes into that object, replacing the
                // empty instance.
                this._jpk = JPKBase.Create(this._jpk_rodzaj, this._jpk_wersja, this._jpk_wersja_schemy);
                this._jpk = this._jpk.DeSerialize((byte[])_row["dane"]);


                // demonstrowanie odczyted danych

                // bez uwzglednienia polimorfiki 
                if (this._jpk is JPK_V7x_v3)
                {
                    // Only JPK_V7x_v3 is read. Any other kind produced by the factory ends in the
                    // NotSupportedException below.
                    JPK_V7x_v3 _jpk = (JPK_V7x_v3)this._jpk;
                    if (_jpk.Naglowek != null)
                    {
                        JPK_V7x_v3.JPKNaglowek _k = _jpk.Naglowek;
                        // A quarterly period is used only when the declaration header marks
                        // Kwartal as specified. Otherwise the month from the JPK header fills
                        // P004.
                        if (_jpk.Deklaracja != null && _jpk.Deklaracja.Naglowek != null && _jpk.Deklaracja.Naglowek.KwartalSpecified)
                        {
                            // pl.gov.briletec.JPK.JPK_V7x_v3.TKwartal
                            this.label_okres.Text = "Kwartał";
                            this.P004.Text = _jpk.Deklaracja.Naglowek.Kwartal.ToString();
                        }
                        else
                        {
                            // pl.gov.briletec.JPK.JPK_V7x_v3.TMiesiac
                            this.label_okres.Text = "Miesiąc";
                            this.P004.Text = _k.Miesiac.ToString();
                        }

                        this.P005.Text = _k.Rok.ToString();
                        
                        // pl.gov.briletec.JPK.JPK_V7x_v3.TKodUS
                        this.P006.Text = USkarbowy.Get(App.SQLConnection, null, _k.KodUrzedu.ToString().Replace("Item", "")).Nazwa;
                        // pl.gov.briletec.JPK.JPK_V7x_v3.TWybor1
                        this.P007_1.Checked = _k.CelZlozenia.Value == 1;
                        // A CelZlozenia of 1 checks P007_1, and any higher value checks P007_2.
                        this.P007_2.Checked = _k.CelZlozenia.Value > 1;
                    }
                    // Podmiot1.Item holds either a natural or a non-natural person. The two `as`
                    // casts below pick whichever type is present; the other cast yields null and
                    // its block is skipped.
                    if (_jpk.Podmiot1 != null)
                    {
                        // pl.gov.briletec.JPK.JPK_V7x_v3.TPodmiotDowolnyBezAdresuOsobaFizyczna
                        JPK_V7x_v3.TPodmiotDowolnyBezAdresuOsobaFizyczna _osf = _jpk.Podmiot1.Item as JPK_V7x_v3.TPodmiotDowolnyBezAdresuOsobaFizyczna;
                        // For a natural person, P009 is built as "surname first-name, dd-MM-yyyy"
                        // from the birth date.
                        if (_osf != null)
                        {
                            this.P001.Text = _osf.NIP;
                            this.P008_2.Checked = true;
                            // Nazwa i ident na podstawie nazwy
                            this.P009.Text = _osf.Nazwisko + " " + _osf.ImiePierwsze + ", " + _osf.DataUrodzenia.ToString("dd-MM-yyyy");
                            this.P_telefon.Text = _osf.Telefon;
                            this.P_email.Text = _osf.Email;
                        }
                    }
                    // For a non-natural person, P009 gets the full name, and P008_1 is checked
                    // instead of P008_2.
                    if (_jpk.Podmiot1 != null)
                    {
                        // pl.gov.briletec.JPK.JPK_V7x_v3.TPodmiotDowolnyBezAdresuOsobaNiefizyczna
                        JPK_V7x_v3.TPodmiotDowolnyBezAdresuOsobaNiefizyczna _oso = _jpk.Podmiot1.Item as JPK_V7x_v3.TPodmiotDowolnyBezAdresuOsobaNiefizyczna;
                        if (_oso != null)
                        {
                            this.P001.Text = _oso.NIP;
                            this.P008_1.Checked = true;
                            this.P009.Text = _oso.PelnaNazwa;
                            this.P_telefon.Text = _oso.Telefon;
                            this.P_email.Text = _oso.Email;
                        }
                    }
                    if (_jpk.Deklaracja != null && _jpk.Deklaracja.PozycjeSzczegolowe != null)
                    {
                        // pl.gov.briletec.JPK.JPK_V7x_v3.JPKDeklaracjaPozycjeSzczegolowe
                        JPK_V7x_v3.JPKDeklaracjaPozycjeSzczegolowe _pk = _jpk.Deklaracja.PozycjeSzczegolowe;
                        // Each position is formatted with "N0", so amounts are shown as whole
                        // numbers with group separators. The "0" argument is passed to the helper
                        // for its own handling of a missing value.
                        this.P010.Text = NumericTextHelper.GetNullableNumericString(_pk.P_10, "0", "N0");
                        this.P011.Text = NumericTextHelper.GetNullableNumericString(_pk.P_11, "0", "N0");
                        this.P012.Text = NumericTextHelper.GetNullableNumericString(_pk.P_12, "0", "N0");
                        this.P013.Text = NumericTextHelper.GetNullableNumericString(_pk.P_13, "0", "N0");
                        this.P014.Text = NumericTextHelper.GetNullableNumericString(_pk.P_14, "0", "N0");
                        this.P015.Text = NumericTextHelper.GetNullableNumericString(_pk.P_15, "0", "N0");
                        this.P016.Text = NumericTextHelper.GetNullableNumericString(_pk.P_16, "0", "N0");
                        this.P017.Text = NumericTextHelper.GetNullableNumericString(_pk.P_17, "0", "N0");
                        this.P018.Text = NumericTextHelper.GetNullableNumericString(_pk.P_18, "0", "N0");
                        this.P019.Text = NumericTextHelper.GetNullableNumericString(_pk.P_19, "0", "N0");
                        this.P020.Text = NumericTextHelper.GetNullableNumericString(_pk.P_20, "0", "N0");
                        this.P021.Text = NumericTextHelper.GetNullableNumericString(_pk.P_21, "0", "N0");
                        this.P022.Text = NumericTextHelper.GetNullableNumericString(_pk.P_22, "0", "N0");
                        this.P023.Text = NumericTextHelper.GetNullableNumericString(_pk.P_23, "0", "N0");
                        this.P024.Text = NumericTextHelper.GetNullableNumericString(_pk.P_24, "0", "N0");
                        this.P025.Text = NumericTextHelper.GetNullableNumericString(_pk.P_25, "0", "N0");
                        this.P026.Text = NumericTextHelper.GetNullableNumericString(_pk.P_26, "0", "N0");
                        this.P027.Text = NumericTextHelper.GetNullableNumericString(_pk.P_27, "0", "N0");
                        this.P028.Text = NumericTextHelper.GetNullableNumericString(_pk.P_28, "0", "N0");
                        this.P029.Text = NumericTextHelper.GetNullableNumericString(_pk.P_29, "0", "N0");
                        this.P030.Text = NumericTextHelper.GetNullableNumericString(_pk.P_30, "0", "N0");
                        this.P031.Text = NumericTextHelper.GetNullableNumericString(_pk.P_31, "0", "N0");
                        this.P032.Text = NumericTextHelper.GetNullableNumericString(_pk.P_32, "0", "N0");
                        this.P033.Text = NumericTextHelper.GetNullableNumericString(_pk.P_33, "0", "N0");
                        this.P034.Text = NumericTextHelper.GetNullableNumericString(_pk.P_34, "0", "N0");
                        this.P035.Text = NumericTextHelper.GetNullableNumericString(_pk.P_35, "0", "N0");
                        this.P036.Text = NumericTextHelper.GetNullableNumericString(_pk.P_36, "0", "N0");
                        this.P360.Text = NumericTextHelper.GetNullableNumericString(_pk.P_360, "0", "N0");
                        this.P037.Text = NumericTextHelper.GetNullableNumericString(_pk.P_37, "0", "N0");
                        // P038 is written with its stored value after P016 to P360. Stored derived
                        // totals are assigned after their inputs, so they take the last word over
                        // anything recalculated while the inputs were set.
                        this.P038.Text = NumericTextHelper.GetNullableNumericString(_pk.P_38, "0", "N0");
                        this.P039.Text = NumericTextHelper.GetNullableNumericString(_pk.P_39, "0", "N0");
                        this.P040.Text = NumericTextHelper.GetNullableNumericString(_pk.P_40, "0", "N0");
                        this.P041.Text = NumericTextHelper.GetNullableNumericString(_pk.P_41, "0", "N0");
                        this.P042.Text = NumericTextHelper.GetNullableNumericString(_pk.P_42, "0", "N0");
                        this.P043.Text = NumericTextHelper.GetNullableNumericString(_pk.P_43, "0", "N0");
                        this.P044.Text = NumericTextHelper.GetNullableNumericString(_pk.P_44, "0", "N0");
                        this.P045.Text = NumericTextHelper.GetNullableNumericString(_pk.P_45, "0", "N0");
                        this.P046.Text = NumericTextHelper.GetNullableNumericString(_pk.P_46, "0", "N0");
                        this.P047.Text = NumericTextHelper.GetNullableNumericString(_pk.P_47, "0", "N0");
                        // If P048_TextChanged is attached, this write recomputes P053 and P051.
                        // Both are overwritten with their stored values a few lines further down.
                        this.P048.Text = NumericTextHelper.GetNullableNumericString(_pk.P_48, "0", "N0");
                        this.P049.Text = NumericTextHelper.GetNullableNumericString(_pk.P_49, "0", "N0");
                        this.P050.Text = NumericTextHelper.GetNullableNumericString(_pk.P_50, "0", "N0");
                        this.P051.Text = NumericTextHelper.GetNullableNumericString(_pk.P_51, "0", "N0");
                        this.P052.Text = NumericTextHelper.GetNullableNumericString(_pk.P_52, "0", "N0");
                        this.P053.Text = NumericTextHelper.GetNullableNumericString(_pk.P_53, "0", "N0");
                        // P062_Calculate is detached only for this one assignment, so it does not
                        // run for it. It is re-attached right after, and P062 gets its stored
                        // value below.
                        this.P054.TextChanged -= new EventHandler(P062_Calculate);
                        this.P054.Text = NumericTextHelper.GetNullableNumericString(_pk.P_54, "0", "N0");
                        this.P054.TextChanged += new EventHandler(P062_Calculate);
                        // Each check box is set from its stored "1" flag after P054. This
                        // overrides any default P540 selection made while P054 was loaded.
                        this.P055.Checked = _pk.P_55 == "1";
                        this.P056.Checked = _pk.P_56 == "1";
                        this.P560.Checked = _pk.P_560 == "1";
                        this.P058.Checked = _pk.P_58 == "1";
                        this.P540.Checked = _pk.P_540 == "1";
                        // P059 is loaded before P060. If P060_TextChanged is attached, a positive
                        // P060 then checks P059 regardless of the stored flag.
                        this.P059.Checked = _pk.P_59Specified && _pk.P_59 == 1;
                        this.P060.Text = NumericTextHelper.GetNullableNumericString(_pk.P_60, "0", "N0");
                        this.P061.Text = NumericTextHelper.GetNullableNumericString(_pk.P_61, "0", "N0");
                        this.P062.Text = NumericTextHelper.GetNullableNumericString(_pk.P_62, "0", "N0");
                        this.P063.Checked = _pk.P_63Specified && _pk.P_63 == 1;
                        this.P064.Checked = _pk.P_64Specified && _pk.P_64 == 1;
                        this.P065.Checked = _pk.P_65Specified && _pk.P_65 == 1;
                        this.P066.Checked = _pk.P_66Specified && _pk.P_66 == 1;
                        this.P660.Checked = _pk.P_660Specified && _pk.P_660 == 1;
                        this.P067.Checked = _pk.P_67Specified && _pk.P_67 == 1;
                        this.P068.Text = NumericTextHelper.GetNullableNumericString(_pk.P_68, "0", "N0");
                        this.P069.Text = NumericTextHelper.GetNullableNumericString(_pk.P_69, "0", "N0");
                        // The correction reason is copied as stored. It is not formatted like the
                        // amount positions.
                        this.txt_przyczyna.Text = _jpk.Deklaracja.PozycjeSzczegolowe.P_ORDZU;
                    }
                }
                else
                {
                    // Any JPK kind other than JPK_V7x_v3 ends here, and the catch reports it like
                    // any other load error.
                    throw new NotSupportedException();
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception _ex)
            {
                // Errors from the query, the casts, deserialization or the unsupported kind all
                // end here. They are passed to App.OnError with the "pobierania danych" context.
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", _ex);
            }
        }
    }
} // koniec namespace
