/*
 * Recalculates the totals of a VAT declaration edit form whenever its numbered amount fields
 * change, and fills those fields from a stored JPK_V7 record. Change handlers call one another in
 * a chain: P038 and P048 feed P053_Calculate, which sets P053 and P051, and changes to P053 or
 * P054 recompute P062 and keep the options P540 to P058 in line with P054. Each handler reads
 * amounts back from the controls' text through NumericTextHelper and writes decimal strings, so
 * the controls themselves hold the shared state. The Leave handlers only show a warning and never
 * change values. load_data_jpk reads one row by _jpk_id, deserialises it and copies the header,
 * taxpayer and position values into the controls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.Controls;
using eDeklaracje;
using SytaVo.Items;

namespace SytaVo.Ewidencja.DekVAT
{
	public partial class frm_dekvat_edit_22 : FormList
	{
		/// <summary>
		/// P038 is the sum of the amount fields listed below, less P035 and P036. The helper
		/// returns decimal?, so if it yields null for any field the whole expression is null and
		/// Nullable ToString writes an empty string.
		/// </summary>
		private void Sum_P038_Calculate(object sender, EventArgs e)
		{
			P038.Text = (NumericTextHelper.StringToDecimalNullableWith0(P016.Text)
				+ NumericTextHelper.StringToDecimalNullableWith0(P018.Text)
				+ NumericTextHelper.StringToDecimalNullableWith0(P020.Text)
				+ NumericTextHelper.StringToDecimalNullableWith0(P024.Text)
				+ NumericTextHelper.StringToDecimalNullableWith0(P026.Text)
				+ NumericTextHelper.StringToDecimalNullableWith0(P028.Text)
				+ NumericTextHelper.StringToDecimalNullableWith0(P030.Text)
				+ NumericTextHelper.StringToDecimalNullableWith0(P032.Text)
				+ NumericTextHelper.StringToDecimalNullableWith0(P033.Text)
				+ NumericTextHelper.StringToDecimalNullableWith0(P034.Text)
				- NumericTextHelper.StringToDecimalNullableWith0(P035.Text)
				- NumericTextHelper.StringToDecimalNullableWith0(P036.Text)
			).ToString();

			// P053 and P051 both depend on P038, so they are refreshed right after it.
			P053_Calculate(sender, e);
		}

		private void P053_Calculate(object sender, EventArgs e)
		{
			// Positive when P038 exceeds P048. A null difference becomes 0, which sends P051 to
			// "0" below. Example: with P038 1000, P048 300, P049 100 and P050 50 this is 700, so
			// P053 becomes "0" and P051 becomes 550.
			decimal pozycja_44_nadwyzka = (NumericTextHelper.StringToDecimalNullableWith0(P038.Text) - NumericTextHelper.StringToDecimalNullableWith0(P048.Text)) ?? 0;

			// P053 gets P048 minus P038 plus P052 when P048 is at least P038, and "0" otherwise.
			// Example: P038 200, P048 500 and P052 40 give 340, and P051 then becomes "0". When
			// P038 equals P048, P053 is just P052.
			if (
					((
						NumericTextHelper.StringToDecimalNullableWith0(P048.Text)
						- NumericTextHelper.StringToDecimalNullableWith0(P038.Text)
					) ?? 0) >= 0
				)
				P053.Text = (
					(
						NumericTextHelper.StringToDecimalNullableWith0(P048.Text)
						- NumericTextHelper.StringToDecimalNullableWith0(P038.Text)
					)
					+ NumericTextHelper.StringToDecimalNullableWith0(P052.Text)
				).ToString();
			else
				P053.Text = "0";


			// kwota do przeniesienia do pozycji 51 jest
			// rowna roznicy pozycji 38 i sumy P048 + P049 + P050
			if (pozycja_44_nadwyzka > 0)
				P051.Text = (
					(
						NumericTextHelper.StringToDecimalNullableWith0(P038.Text)
						- NumericTextHelper.StringToDecimalNullableWith0(P048.Text)
						- NumericTextHelper.StringToDecimalNullableWith0(P049.Text)
					)
					- NumericTextHelper.StringToDecimalNullableWith0(P050.Text)
				).ToString();
			else
				P051.Text = "0";
		}

		/// <summary>
		/// P048 totals P039, P041 and P043 to P047. P040 and P042 are not added. Writing P048.Text
		/// raises TextChanged, which reruns P053_Calculate through P048_TextChanged if that handler
		/// is attached.
		/// </summary>
		private void P048_Calculate(object sender, EventArgs e)
		{
			P048.Text = (
				NumericTextHelper.StringToDecimalNullableWith0(P039.Text) +
				NumericTextHelper.StringToDecimalNullableWith0(P041.Text) +
				NumericTextHelper.StringToDecimalNullableWith0(P043.Text) +
				NumericTextHelper.StringToDecimalNullableWith0(P044.Text) +
				NumericTextHelper.StringToDecimalNullableWith0(P045.Text) +
				NumericTextHelper.StringToDecimalNullableWith0(P046.Text) +
				NumericTextHelper.StringToDecimalNullableWith0(P047.Text)
			).ToString();
		}

		/// <summary>
		/// Any change to P048, whether typed or computed, refreshes P053 and P051, because both
		/// depend on P038 minus P048.
		/// </summary>
		private void P048_TextChanged(object sender, EventArgs e)
		{
			P053_Calculate(sender, e);
		}

		/// <summary>
		/// Only warns, without changing anything, when the amount in P049 exceeds P038 minus P048.
		/// When the helper returns null for P049, no check is made. Example: P038 1000, P048 300
		/// and P049 800 show the message, because 800 is above 700.
		/// </summary>
		private void P052_Leave(object sender, EventArgs e)
		{
			decimal? P052a = NumericTextHelper.StringToDecimalNullable(P049.Text);

			if (P052a != null)
			{
				// This is the same excess as in P053_Calculate. A null difference counts as 0, so
				// any positive P049 then triggers the warning.
				decimal pozycja_44_nadwyzka = (
					NumericTextHelper.StringToDecimalNullableWith0(P038.Text)
					- NumericTextHelper.StringToDecimalNullableWith0(P048.Text)
				) ?? 0;

				if (P052a > pozycja_44_nadwyzka)
					MessageBox.Show(
						this,
						"Kwota w polu " + getPoleNumer(P049) + " nie powinna być wyższa od" +
						Environment.NewLine + "różnicy kwot z pozycji " + getPoleNumer(P038) + " i " +
						getPoleNumer(P048) + ".",
						null,
						MessageBoxButtons.OK
					);
			}
		}

		/// <summary>
		/// Warns when P050 exceeds what remains of P038 after P048 and P049. Example: P038 1000,
		/// P048 300 and P049 100 leave 600, so a P050 of 650 shows the message and a P050 of 600
		/// does not.
		/// </summary>
		private void P053_Leave(object sender, EventArgs e)
		{
			decimal? P053a = NumericTextHelper.StringToDecimalNullable(P050.Text);

			if (P053a != null)
			{
				decimal pozycja_44_nadwyzka = (
					NumericTextHelper.StringToDecimalNullableWith0(P038.Text)
					- (
						NumericTextHelper.StringToDecimalNullableWith0(P048.Text)
						+ NumericTextHelper.StringToDecimalNullableWith0(P049.Text)
					)
				) ?? 0;

				if (P053a > pozycja_44_nadwyzka)
					MessageBox.Show(
						this,
						"Kwota w polu " + getPoleNumer(P050) + " nie powinna być wyższa od" +
						Environment.NewLine + "różnicy kwot z pozycji " + getPoleNumer(P038) + " i (" +
						getPoleNumer(P048) + " + " + getPoleNumer(P049) + ").",
						null,
						MessageBoxButtons.OK
					);
			}
		}

		/// <summary>
		/// P062 and the option group both depend on P053 together with P054, so both are refreshed
		/// on each change.
		/// </summary>
		private void P053_TextChanged(object sender, EventArgs e)
		{
			P062_Calculate(sender, e);
			P540_P058_Calculate(sender, e);
		}

		/// <summary>
		/// P062 is P053 minus P054. For example, 500 and 200 give 300.
		/// </summary>
		private void P062_Calculate(object sender, EventArgs e)
		{
			// A P054 that the helper reads as 0 is blanked, so the field shows empty rather than
			// zero. Changing its text raises P054's TextChanged again.
			if (NumericTextHelper.StringToDecimalNullableWith0(P054.Text) == 0)
				P054.Text = "";

			P062.Text = (
			  NumericTextHelper.StringToDecimalNullableWith0(P053.Text)
			  - NumericTextHelper.StringToDecimalNullableWith0(P054.Text)
			).ToString();
		}

		/// <summary>
		/// Makes P540, P055, P056, P560, P057 and P058 act as a single choice: when the sender
		/// becomes checked, every other checked option is cleared. Each clearing raises that box's
		/// CheckedChanged again, but with an unchecked sender the handler only recalculates.
		/// </summary>
		private void P540_P058_CheckedChanged(object sender, EventArgs e)
		{
			// This runs before the exclusivity step. If P054 is not above 0, Calculate clears all
			// six options including the sender, so the box just ticked ends up unchecked and the
			// block below is skipped.
			P540_P058_Calculate(sender, e);

			CheckBox chb = sender as CheckBox;
			if (chb.Checked)
			{
				if (
					chb != P540 &&
					P540.Checked
				)
					P540.Checked = false;

				if (
					chb != P055 &&
					P055.Checked
				)
					P055.Checked = false;

				if (
					chb != P056 &&
					P056.Checked
				)
					P056.Checked = false;

				if (
					chb != P560 &&
					P560.Checked
				)
					P560.Checked = false;

				if (
					chb != P057 &&
					P057.Checked
				)
					P057.Checked = false;

				if (
					chb != P058 &&
					P058.Checked
				)
					P058.Checked = false;
			}
		}

		/// <summary>
		/// Ties the options to a positive P054. With P054 above 0 and no option checked, P540
		/// becomes the default. Otherwise all six are cleared, including when the helper returns
		/// null, because a comparison with null is false.
		/// </summary>
		private void P540_P058_Calculate(object sender, EventArgs e)
		{
			if (NumericTextHelper.StringToDecimalNullable(P054.Text) > 0)
			{
				if (
					!P540.Checked &&
					!P055.Checked &&
					!P056.Checked &&
					!P560.Checked &&
					!P057.Checked &&
					!P058.Checked
				)
					P540.Checked = true;
			}
			else {
				P540.Checked = false;
				P055.Checked = false;
				P056.Checked = false;
				P560.Checked = false;
				P057.Checked = false;
				P058.Checked = false;
			}
		}

		/// <summary>
		/// Performs the same steps as P062_Calculate: it blanks a zero P054 and sets P062 to P053
		/// minus P054.
		/// </summary>
		private void P054_Calculate(object sender, EventArgs e)
		{
			if (NumericTextHelper.StringToDecimalNullableWith0(P054.Text) == 0)
				P054.Text = "";

			P062.Text = (
			  NumericTextHelper.StringToDecimalNullableWith0(P053.Text)
			  - NumericTextHelper.StringToDecimalNullableWith0(P054.Text)
			).ToString();
		}

		/// <summary>
		/// Same refresh as P053_TextChanged, since P062 and the options depend on both fields.
		/// </summary>
		private void P054_TextChanged(object sender, EventArgs e)
		{
			P062_Calculate(sender, e);
			P540_P058_Calculate(sender, e);
		}

		private void P059_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// P059 follows P060: a value above 0 ticks it and exactly 0 unticks it. For a negative
		/// value, or when the helper returns null, P059 keeps its current state.
		/// </summary>
		private void P060_TextChanged(object sender, EventArgs e)
		{
			if (NumericTextHelper.StringToDecimalNullable(P060.Text) > 0 && !P059.Checked)
				P059.Checked = true;
			else if (NumericTextHelper.StringToDecimalNullable(P060.Text) == 0 && P059.Checked)
				P059.Checked = false;
		}

		/// <summary>
		/// Fills the form from the stored JPK record selected by _jpk_id and shows a wait cursor
		/// while it runs. Any exception is passed to App.OnError, and controls filled before the
		/// failure keep their new values.
		/// </summary>
		private void load_data_jpk()
		{
			this.Cursor = Cursors.WaitCursor;

			try
			{
				// Only the first row is used. With no rows, Rows[0] throws and the catch reports
				// it.
				DataRow row = SytaVo.SQL.JPK.pJPK_lst_dane(App.SQLConnection, null, _jpk_id).Rows[0];
				_jpk_rodzaj = row["rodzaj"].ToString();
				_jpk_wersja = (short)row["wersja"];
				_jpk_wersja_schemy = row["wersja_schemy"].ToString();
				_jpk_typ = (short)row["typ"];

				// Create picks the object for the stored kind, version and schema version.
				// DeSerialize then builds the declaration from the bytes in the dane column, and
				// its result replaces _jpk.
				_jpk = pl.gov.briletec.JPK.JPKBase.Create(_jpk_rodzaj, _jpk_wersja, _jpk_wersja_schemy);
				_jpk = _jpk.DeSerialize((byte[])row["dane"]);

				// Only JPK_V7x_v2 content is mapped. Any other type reaches the
				// NotSupportedException below and is reported through App.OnError.
				if (_jpk is pl.gov.briletec.JPK.JPK_V7x_v2)
				{
					pl.gov.briletec.JPK.JPK_V7x_v2 jpk = _jpk as pl.gov.briletec.JPK.JPK_V7x_v2;

					#region Naglowek
					if (jpk.Naglowek != null)
					{
						pl.gov.briletec.JPK.JPK_V7x_v2.JPKNaglowek naglowek = jpk.Naglowek;

						// A quarterly declaration is recognised by KwartalSpecified on the
						// declaration header. Otherwise the month from the JPK header is shown,
						// and label_okres is set to match.
						if (jpk.Deklaracja != null && jpk.Deklaracja.Naglowek != null && jpk.Deklaracja.Naglowek.KwartalSpecified)
						{
							label_okres.Text = "Kwartał";
							P004.Text = jpk.Deklaracja.Naglowek.Kwartal.ToString();
						}
						else
						{
							label_okres.Text = "Miesiąc";
							P004.Text = naglowek.Miesiac.ToString();
						}

						P005.Text = naglowek.Rok.ToString();
						// The text form of the office code has "Item" removed before the lookup,
						// and the name returned is shown in P006.
						P006.Text = SytaVo.SQL.USkarbowy.Get(App.SQLConnection, null, naglowek.KodUrzedu.ToString().Replace("Item", "")).Nazwa;
						// A value of 1 checks P007_1 and any higher value checks P007_2. For lower
						// values, both boxes are left unchecked.
						P007_1.Checked = (naglowek.CelZlozenia.Value == 1);
						P007_2.Checked = (naglowek.CelZlozenia.Value > 1);
					}
					#endregion

					#region Podmiot1-fizyczna
					if (jpk.Podmiot1 != null)
					{
						// At most one of the two taxpayer blocks applies, since Item is matched
						// against the natural-person type here and the other type below. The P008
						// box that gets checked records which one matched.
						if (jpk.Podmiot1.Item is pl.gov.briletec.JPK.JPK_V7x_v2.TPodmiotDowolnyBezAdresuOsobaFizyczna podmiot)
						{
							P001.Text = podmiot.NIP;
							P008_2.Checked = true;
							// Shown as surname, first name, then the birth date in dd-MM-yyyy.
							P009.Text = podmiot.Nazwisko + " " + podmiot.ImiePierwsze + ", " + podmiot.DataUrodzenia.ToString("dd-MM-yyyy");
							P_telefon.Text = podmiot.Telefon;
							P_email.Text = podmiot.Email;
						}
					}
					#endregion

					#region Podmiot1-niefizyczna
					if (jpk.Podmiot1 != null)
					{
						if (jpk.Podmiot1.Item is pl.gov.briletec.JPK.JPK_V7x_v2.TPodmiotDowolnyBezAdresuOsobaNiefizyczna podmiot)
						{
							P001.Text = podmiot.NIP;
							P008_1.Checked = true;
							P009.Text = podmiot.PelnaNazwa;
							P_telefon.Text = podmiot.Telefon;
							P_email.Text = podmiot.Email;
						}
					}
					#endregion

					#region Pozycje szczegolowe
					// Amounts are assigned in ascending order. If change handlers are attached,
					// any totals they compute from earlier fields are overwritten when the stored
					// P038, P048, P051, P053 and P062 are assigned later.
					if (jpk.Deklaracja != null && jpk.Deklaracja.PozycjeSzczegolowe != null)
					{
						pl.gov.briletec.JPK.JPK_V7x_v2.JPKDeklaracjaPozycjeSzczegolowe ps = jpk.Deklaracja.PozycjeSzczegolowe;

						P010.Text = NumericTextHelper.GetNullableNumericString(ps.P_10);
						P011.Text = NumericTextHelper.GetNullableNumericString(ps.P_11);
						P012.Text = NumericTextHelper.GetNullableNumericString(ps.P_12);
						P013.Text = NumericTextHelper.GetNullableNumericString(ps.P_13);
						P014.Text = NumericTextHelper.GetNullableNumericString(ps.P_14);
						P015.Text = NumericTextHelper.GetNullableNumericString(ps.P_15);
						P016.Text = NumericTextHelper.GetNullableNumericString(ps.P_16);
						P017.Text = NumericTextHelper.GetNullableNumericString(ps.P_17);
						P018.Text = NumericTextHelper.GetNullableNumericString(ps.P_18);
						P019.Text = NumericTextHelper.GetNullableNumericString(ps.P_19);
						P020.Text = NumericTextHelper.GetNullableNumericString(ps.P_20);
						P021.Text = NumericTextHelper.GetNullableNumericString(ps.P_21);
						P022.Text = NumericTextHelper.GetNullableNumericString(ps.P_22);
						P023.Text = NumericTextHelper.GetNullableNumericString(ps.P_23);
						P024.Text = NumericTextHelper.GetNullableNumericString(ps.P_24);
						P025.Text = NumericTextHelper.GetNullableNumericString(ps.P_25);
						P026.Text = NumericTextHelper.GetNullableNumericString(ps.P_26);
						P027.Text = NumericTextHelper.GetNullableNumericString(ps.P_27);
						P028.Text = NumericTextHelper.GetNullableNumericString(ps.P_28);
						P029.Text = NumericTextHelper.GetNullableNumericString(ps.P_29);
						P030.Text = NumericTextHelper.GetNullableNumericString(ps.P_30);
						P031.Text = NumericTextHelper.GetNullableNumericString(ps.P_31);
						P032.Text = NumericTextHelper.GetNullableNumericString(ps.P_32);
						P033.Text = NumericTextHelper.GetNullableNumericString(ps.P_33);
						P034.Text = NumericTextHelper.GetNullableNumericString(ps.P_34);
						P035.Text = NumericTextHelper.GetNullableNumericString(ps.P_35);
						P036.Text = NumericTextHelper.GetNullableNumericString(ps.P_36);
						P037.Text = NumericTextHelper.GetNullableNumericString(ps.P_37);
						P038.Text = NumericTextHelper.GetNullableNumericString(ps.P_38);
						P039.Text = NumericTextHelper.GetNullableNumericString(ps.P_39);
						P040.Text = NumericTextHelper.GetNullableNumericString(ps.P_40);
						P041.Text = NumericTextHelper.GetNullableNumericString(ps.P_41);
						P042.Text = NumericTextHelper.GetNullableNumericString(ps.P_42);
						P043.Text = NumericTextHelper.GetNullableNumericString(ps.P_43);
						P044.Text = NumericTextHelper.GetNullableNumericString(ps.P_44);
						P045.Text = NumericTextHelper.GetNullableNumericString(ps.P_45);
						P046.Text = NumericTextHelper.GetNullableNumericString(ps.P_46);
						P047.Text = NumericTextHelper.GetNullableNumericString(ps.P_47);
						P048.Text = NumericTextHelper.GetNullableNumericString(ps.P_48);
						P049.Text = NumericTextHelper.GetNullableNumericString(ps.P_49);
						P050.Text = NumericTextHelper.GetNullableNumericString(ps.P_50);
						P051.Text = NumericTextHelper.GetNullableNumericString(ps.P_51);
						P052.Text = NumericTextHelper.GetNullableNumericString(ps.P_52);
						P053.Text = NumericTextHelper.GetNullableNumericString(ps.P_53);
						// P062_Calculate is detached while P054 is loaded, so that handler does
						// not run for this assignment. The += re-attaches it afterwards, even if
						// it was not attached before.
						P054.TextChanged -= new EventHandler(P062_Calculate);
						P054.Text = NumericTextHelper.GetNullableNumericString(ps.P_54);
						P054.TextChanged += new EventHandler(P062_Calculate);
						// These option flags are stored as strings, and only "1" counts as
						// checked.
						P540.Checked = ps.P_540 == "1";
						P055.Checked = ps.P_55 == "1";
						P056.Checked = ps.P_56 == "1";
						P560.Checked = ps.P_560 == "1";
						P057.Checked = ps.P_57 == "1";
						P058.Checked = ps.P_58 == "1";
						// Numeric flags count only when their Specified flag is set and the value
						// is 1.
						P059.Checked = (ps.P_59Specified && ps.P_59 == 1);
						P060.Text = NumericTextHelper.GetNullableNumericString(ps.P_60);
						P061.Text = NumericTextHelper.GetNullableNumericString(ps.P_61);
						P062.Text = NumericTextHelper.GetNullableNumericString(ps.P_62);
						P063.Checked = (ps.P_63Specified && ps.P_63 == 1);
						P064.Checked = (ps.P_64Specified && ps.P_64 == 1);
						P065.Checked = (ps.P_65Specified && ps.P_65 == 1);
						P066.Checked = (ps.P_66Specified && ps.P_66 == 1);
						P660.Checked = (ps.P_660Specified && ps.P_660 == 1);
						P067.Checked = (ps.P_67Specified && ps.P_67 == 1);
						P068.Text = NumericTextHelper.GetNullableNumericString(ps.P_68);
						P069.Text = NumericTextHelper.GetNullableNumericString(ps.P_69);

						txt_przyczyna.Text = jpk.Deklaracja.PozycjeSzczegolowe.P_ORDZU;
					}
					#endregion
				}
				else
					throw new NotSupportedException();

				// The cursor is reset both here and in the catch, since there is no finally block.
				this.Cursor = Cursors.Default;
			}
			catch (Exception exc)
			{
				this.Cursor = Cursors.Default;
				App.OnError(this, "pobierania danych", exc);
			}
		}

	}
}
