/*
 * Builds one DRA declaration from the single row of a DataTable and passes it to AddItem. The
 * runtime type of _kedu selects which namespace's classes are used: KEDUv4, KEDUv5, KEDUv5_2,
 * KEDUv5_3, KEDUv5_4 or KEDUv5_5. Each branch numbers the new declaration from the count of items
 * _kedu already holds, fills the header and copies the payer block, then fills the numbered
 * sections from columns named after them. Amounts go through Rount2d, and optional ones are
 * written only when their column is not DBNull. The KEDUv4 branch and the KEDUv5 branches read the
 * same column names into differently shaped sections, so the caller's table must match the type
 * held in _kedu.
 */
using pl.gov.ZUS.KEDUv4;
using System;

namespace pl.gov.ZUS
{
    public partial class Platnik
    {
        /// <summary>
        /// Reads exactly one row from data_table and adds a DRA built for whichever namespace _kedu
        /// belongs to. platnik supplies section II. It is typed as the KEDUv4 class, so the KEDUv4
        /// branch takes it as it stands, while every other branch copies its fields into its own
        /// t_DIPL. The method throws when the row count is not one. The casts throw
        /// InvalidCastException when a column read without an IsNull test is DBNull, or holds a
        /// boxed type other than the one it is cast to.
        /// </summary>
        public void GenerateDRA(System.Data.DataTable data_table, pl.gov.ZUS.KEDUv4.t_DIPL platnik)
        {
            // Holds the finished declaration until the end of the method. It is typed object
            // because each branch builds a t_DRA from a different namespace, and the single
            // AddItem call at the end takes whichever one was built.
            object Obj = null;

            if (_kedu is pl.gov.ZUS.KEDUv4.t_KEDU)
            {
                // The as-cast cannot return null here, because the is-test above already matched,
                // so current_kedu needs no further check before Items is read.
                pl.gov.ZUS.KEDUv4.t_KEDU current_kedu = _kedu as t_KEDU;
                // The sequence number is one more than the number of items already in the
                // document. With no items the new DRA gets "1"; with three items it gets "4".
                // Items must be non-null, or reading Length throws NullReferenceException.
                int kolejnosc_dra = current_kedu.Items.Length + 1;
                // An empty table and a table with two or more rows are both rejected. The check
                // comes before anything is built or added, so a rejected table leaves no partial
                // declaration behind.
                if (data_table.Rows.Count != 1)
                    throw new Exception("Liczba zwróconych danych dla DRA jest nieprawidłowa !");

                // Every value below comes from this one row and is looked up by column name. A
                // name that is missing from the table makes the indexer or IsNull throw
                // ArgumentException, so the table must carry every column this branch reads, even
                // the optional ones.
                System.Data.DataRow dr_dokument = data_table.Rows[0];
                pl.gov.ZUS.KEDUv4.t_DRA dra = new t_DRA();
                // kolejnosc is stored as plain decimal text with no padding; 12 becomes "12",
                // unlike the two-digit identifier part in section I.
                dra.kolejnosc = kolejnosc_dra.ToString();
                dra.I = new t_DADRA();
                // ToString is called without an IsNull test, so a DBNull in I_01 converts to text
                // instead of throwing. The same holds for every text field in this method.
                dra.I.p1 = dr_dokument["I_01"].ToString();
                dra.I.p2 = new t_IdentyfikatorDeklRap_8();
                // The unboxing cast requires I_02_1 to hold a boxed Int32; a DBNull, long or
                // decimal value throws InvalidCastException. The "00" format pads to at least two
                // digits: 3 becomes "03", 11 stays "11", and 123 stays "123".
                dra.I.p2.p1 = ((int)dr_dokument["I_02_1"]).ToString("00");
                dra.I.p2.p2 = dr_dokument["I_02_2"].ToString();
                // I_03 is optional. When it is DBNull, p3 and p3Specified are both left untouched.
                // When it has a value, that value must be a boxed DateTime for the cast to
                // succeed.
                if (!dr_dokument.IsNull("I_03"))
                {
                    // The cast keeps any time part the column holds. This date comes from the row,
                    // unlike the date section at the end, which ignores the row.
                    dra.I.p3 = (DateTime)dr_dokument["I_03"];
                    dra.I.p3Specified = true;
                }
                dra.I.p5 = dr_dokument["I_05"].ToString();
                // Section II is the caller's payer block. In this branch its type already matches
                // the section, so the parameter is assigned directly, with none of the
                // field-by-field copying the other branches need.
                dra.II = platnik;
                dra.III = new t_INNI();
                // III_01 is taken as text without a null check; only p3 of this section is
                // optional.
                dra.III.p1 = dr_dokument["III_01"].ToString();
                // The IsNull test comes before the cast on purpose: unboxing a DBNull to decimal
                // throws, so the guard is what makes the column optional.
                if (!dr_dokument.IsNull("III_03"))
                {
                    // Every amount in this method passes through Rount2d before assignment, and
                    // its return value is what lands in the declaration. Changing Rount2d
                    // therefore changes every section in every branch at once.
                    dra.III.p3 = Rount2d((decimal)dr_dokument["III_03"]);
                    dra.III.p3Specified = true;
                }
                // Section IV opens with three amounts read without an IsNull test. In this branch
                // IV_01, IV_02 and IV_03 must therefore be non-null decimals, or the cast throws
                // InvalidCastException. p4 to p37 follow as optional amounts.
                dra.IV = new t_ZSDRAI();
                dra.IV.p1 = Rount2d((decimal)dr_dokument["IV_01"]);
                dra.IV.p2 = Rount2d((decimal)dr_dokument["IV_02"]);
                dra.IV.p3 = Rount2d((decimal)dr_dokument["IV_03"]);
                // Every field from IV_04 to IV_37 follows one pattern: test the column for DBNull,
                // and only if it has a value, convert it and set the paired Specified flag. A
                // DBNull column leaves both the field and its flag as the constructor left them,
                // so the flag shows whether the field was supplied.
                if (!dr_dokument.IsNull("IV_04"))
                {
                    dra.IV.p4 = Rount2d((decimal)dr_dokument["IV_04"]);
                    dra.IV.p4Specified = true;
                }
                if (!dr_dokument.IsNull("IV_05"))
                {
                    dra.IV.p5 = Rount2d((decimal)dr_dokument["IV_05"]);
                    dra.IV.p5Specified = true;
                }
                if (!dr_dokument.IsNull("IV_06"))
                {
                    dra.IV.p6 = Rount2d((decimal)dr_dokument["IV_06"]);
                    dra.IV.p6Specified = true;
                }
                if (!dr_dokument.IsNull("IV_07"))
                {
                    dra.IV.p7 = Rount2d((decimal)dr_dokument["IV_07"]);
                    dra.IV.p7Specified = true;
                }
                if (!dr_dokument.IsNull("IV_08"))
                {
                    dra.IV.p8 = Rount2d((decimal)dr_dokument["IV_08"]);
                    dra.IV.p8Specified = true;
                }
                if (!dr_dokument.IsNull("IV_09"))
                {
                    dra.IV.p9 = Rount2d((decimal)dr_dokument["IV_09"]);
                    dra.IV.p9Specified = true;
                }
                if (!dr_dokument.IsNull("IV_10"))
                {
                    dra.IV.p10 = Rount2d((decimal)dr_dokument["IV_10"]);
                    dra.IV.p10Specified = true;
                }
                if (!dr_dokument.IsNull("IV_11"))
                {
                    dra.IV.p11 = Rount2d((decimal)dr_dokument["IV_11"]);
                    dra.IV.p11Specified = true;
                }
                if (!dr_dokument.IsNull("IV_12"))
                {
                    dra.IV.p12 = Rount2d((decimal)dr_dokument["IV_12"]);
                    dra.IV.p12Specified = true;
                }
                if (!dr_dokument.IsNull("IV_13"))
                {
                    dra.IV.p13 = Rount2d((decimal)dr_dokument["IV_13"]);
                    dra.IV.p13Specified = true;
                }
                if (!dr_dokument.IsNull("IV_14"))
                {
                    dra.IV.p14 = Rount2d((decimal)dr_dokument["IV_14"]);
                    dra.IV.p14Specified = true;
                }
                // Column numbers map directly to field numbers, with the leading zero dropped:
                // IV_04 feeds p4, IV_15 feeds p15, and IV_37 feeds p37. Each pair is written out
                // separately, so renaming one side breaks only that field.
                if (!dr_dokument.IsNull("IV_15"))
                {
                    dra.IV.p15 = Rount2d((decimal)dr_dokument["IV_15"]);
                    dra.IV.p15Specified = true;
                }
                if (!dr_dokument.IsNull("IV_16"))
                {
                    dra.IV.p16 = Rount2d((decimal)dr_dokument["IV_16"]);
                    dra.IV.p16Specified = true;
                }
                if (!dr_dokument.IsNull("IV_17"))
                {
                    dra.IV.p17 = Rount2d((decimal)dr_dokument["IV_17"]);
                    dra.IV.p17Specified = true;
                }
                if (!dr_dokument.IsNull("IV_18"))
                {
                    dra.IV.p18 = Rount2d((decimal)dr_dokument["IV_18"]);
                    dra.IV.p18Specified = true;
                }
                if (!dr_dokument.IsNull("IV_19"))
                {
                    dra.IV.p19 = Rount2d((decimal)dr_dokument["IV_19"]);
                    dra.IV.p19Specified = true;
                }
                if (!dr_dokument.IsNull("IV_20"))
                {
                    dra.IV.p20 = Rount2d((decimal)dr_dokument["IV_20"]);
                    dra.IV.p20Specified = true;
                }
                if (!dr_dokument.IsNull("IV_21"))
                {
                    dra.IV.p21 = Rount2d((decimal)dr_dokument["IV_21"]);
                    dra.IV.p21Specified = true;
                }
                if (!dr_dokument.IsNull("IV_22"))
                {
                    dra.IV.p22 = Rount2d((decimal)dr_dokument["IV_22"]);
                    dra.IV.p22Specified = true;
                }
                if (!dr_dokument.IsNull("IV_23"))
                {
                    dra.IV.p23 = Rount2d((decimal)dr_dokument["IV_23"]);
                    dra.IV.p23Specified = true;
                }
                if (!dr_dokument.IsNull("IV_24"))
                {
                    dra.IV.p24 = Rount2d((decimal)dr_dokument["IV_24"]);
                    dra.IV.p24Specified = true;
                }
                if (!dr_dokument.IsNull("IV_25"))
                {
                    dra.IV.p25 = Rount2d((decimal)dr_dokument["IV_25"]);
                    dra.IV.p25Specified = true;
                }
                if (!dr_dokument.IsNull("IV_26"))
                {
                    dra.IV.p26 = Rount2d((decimal)dr_dokument["IV_26"]);
                    dra.IV.p26Specified = true;
                }
                // Example: if the row holds 120.50 in IV_27 and DBNull in IV_28, p27 receives
                // Rount2d(120.50) and p27Specified becomes true. p28 and p28Specified stay as they
                // were.
                if (!dr_dokument.IsNull("IV_27"))
                {
                    dra.IV.p27 = Rount2d((decimal)dr_dokument["IV_27"]);
                    dra.IV.p27Specified = true;
                }
                if (!dr_dokument.IsNull("IV_28"))
                {
                    dra.IV.p28 = Rount2d((decimal)dr_dokument["IV_28"]);
                    dra.IV.p28Specified = true;
                }
                if (!dr_dokument.IsNull("IV_29"))
                {
                    dra.IV.p29 = Rount2d((decimal)dr_dokument["IV_29"]);
                    dra.IV.p29Specified = true;
                }
                if (!dr_dokument.IsNull("IV_30"))
                {
                    dra.IV.p30 = Rount2d((decimal)dr_dokument["IV_30"]);
                    dra.IV.p30Specified = true;
                }
                if (!dr_dokument.IsNull("IV_31"))
                {
                    dra.IV.p31 = Rount2d((decimal)dr_dokument["IV_31"]);
                    dra.IV.p31Specified = true;
                }
                if (!dr_dokument.IsNull("IV_32"))
                {
                    dra.IV.p32 = Rount2d((decimal)dr_dokument["IV_32"]);
                    dra.IV.p32Specified = true;
                }
                if (!dr_dokument.IsNull("IV_33"))
                {
                    dra.IV.p33 = Rount2d((decimal)dr_dokument["IV_33"]);
                    dra.IV.p33Specified = true;
                }
                if (!dr_dokument.IsNull("IV_34"))
                {
                    dra.IV.p34 = Rount2d((decimal)dr_dokument["IV_34"]);
                    dra.IV.p34Specified = true;
                }
                if (!dr_dokument.IsNull("IV_35"))
                {
                    dra.IV.p35 = Rount2d((decimal)dr_dokument["IV_35"]);
                    dra.IV.p35Specified = true;
                }
                if (!dr_dokument.IsNull("IV_36"))
                {
                    dra.IV.p36 = Rount2d((decimal)dr_dokument["IV_36"]);
                    dra.IV.p36Specified = true;
                }
                // IV_37 is the last amount of section IV; every branch stops at IV_37.
                if (!dr_dokument.IsNull("IV_37"))
                {
                    dra.IV.p37 = Rount2d((decimal)dr_dokument["IV_37"]);
                    dra.IV.p37Specified = true;
                }
                // Section V holds five optional amounts, V_01 to V_05, mapped to p1 to p5. The
                // section object is created even when all five columns are DBNull, so section V is
                // always attached, even when empty.
                dra.V = new t_ZWDRA();
                if (!dr_dokument.IsNull("V_01"))
                {
                    dra.V.p1 = Rount2d((decimal)dr_dokument["V_01"]);
                    dra.V.p1Specified = true;
                }
                if (!dr_dokument.IsNull("V_02"))
                {
                    dra.V.p2 = Rount2d((decimal)dr_dokument["V_02"]);
                    dra.V.p2Specified = true;
                }
                if (!dr_dokument.IsNull("V_03"))
                {
                    dra.V.p3 = Rount2d((decimal)dr_dokument["V_03"]);
                    dra.V.p3Specified = true;
                }
                if (!dr_dokument.IsNull("V_04"))
                {
                    dra.V.p4 = Rount2d((decimal)dr_dokument["V_04"]);
                    dra.V.p4Specified = true;
                }
                if (!dr_dokument.IsNull("V_05"))
                {
                    dra.V.p5 = Rount2d((decimal)dr_dokument["V_05"]);
                    dra.V.p5Specified = true;
                }
                // In this KEDUv4 branch, section VI is a t_RIVDRA with two optional amounts, VI_01
                // and VI_02. The KEDUv5 branches use VI_01 to VI_07 for a seven-field t_ZSDRA, so
                // one table layout cannot serve both kinds of branch.
                dra.VI = new t_RIVDRA();
                if (!dr_dokument.IsNull("VI_01"))
                {
                    dra.VI.p1 = Rount2d((decimal)dr_dokument["VI_01"]);
                    dra.VI.p1Specified = true;
                }
                if (!dr_dokument.IsNull("VI_02"))
                {
                    dra.VI.p2 = Rount2d((decimal)dr_dokument["VI_02"]);
                    dra.VI.p2Specified = true;
                }
                // Section VII here is the seven-field t_ZSDRA read from VII_01 to VII_07. The
                // KEDUv5 branches put this type in section VI, read from the VI columns.
                dra.VII = new t_ZSDRA();
                if (!dr_dokument.IsNull("VII_01"))
                {
                    dra.VII.p1 = Rount2d((decimal)dr_dokument["VII_01"]);
                    dra.VII.p1Specified = true;
                }
                if (!dr_dokument.IsNull("VII_02"))
                {
                    dra.VII.p2 = Rount2d((decimal)dr_dokument["VII_02"]);
                    dra.VII.p2Specified = true;
                }
                if (!dr_dokument.IsNull("VII_03"))
                {
                    dra.VII.p3 = Rount2d((decimal)dr_dokument["VII_03"]);
                    dra.VII.p3Specified = true;
                }
                if (!dr_dokument.IsNull("VII_04"))
                {
                    dra.VII.p4 = Rount2d((decimal)dr_dokument["VII_04"]);
                    dra.VII.p4Specified = true;
                }
                if (!dr_dokument.IsNull("VII_05"))
                {
                    dra.VII.p5 = Rount2d((decimal)dr_dokument["VII_05"]);
                    dra.VII.p5Specified = true;
                }
                if (!dr_dokument.IsNull("VII_06"))
                {
                    dra.VII.p6 = Rount2d((decimal)dr_dokument["VII_06"]);
                    dra.VII.p6Specified = true;
                }
                if (!dr_dokument.IsNull("VII_07"))
                {
                    dra.VII.p7 = Rount2d((decimal)dr_dokument["VII_07"]);
                    dra.VII.p7Specified = true;
                }
                // Section VIII is the three-field t_ZDRAV, filled from VIII_01 to VIII_03. In the
                // KEDUv5 branches the same type is section VII.
                dra.VIII = new t_ZDRAV();
                if (!dr_dokument.IsNull("VIII_01"))
                {
                    dra.VIII.p1 = Rount2d((decimal)dr_dokument["VIII_01"]);
                    dra.VIII.p1Specified = true;
                }
                if (!dr_dokument.IsNull("VIII_02"))
                {
                    dra.VIII.p2 = Rount2d((decimal)dr_dokument["VIII_02"]);
                    dra.VIII.p2Specified = true;
                }
                if (!dr_dokument.IsNull("VIII_03"))
                {
                    dra.VIII.p3 = Rount2d((decimal)dr_dokument["VIII_03"]);
                    dra.VIII.p3Specified = true;
                }
                // Section IX here is the t_LSKD: two text fields taken with ToString, plus the
                // optional amount IX_03. The KEDUv5 branches build t_LSKD as section VIII and cast
                // the IX columns to decimal, so a text value in IX_01 would throw there.
                dra.IX = new t_LSKD();
                dra.IX.p1 = dr_dokument["IX_01"].ToString();
                dra.IX.p2 = dr_dokument["IX_02"].ToString();
                if (!dr_dokument.IsNull("IX_03"))
                {
                    dra.IX.p3 = Rount2d((decimal)dr_dokument["IX_03"]);
                    dra.IX.p3Specified = true;
                }
                // Section XI carries DateTime.Today, the local date at midnight when the method
                // runs, not a date from the row. Its flag is set unconditionally because the value
                // is always present.
                dra.XI = new t_OPLS();
                dra.XI.p1 = DateTime.Today;
                dra.XI.p1Specified = true;
                // The row's dra_id becomes the document id as text. Like the other text fields, it
                // is converted without a null check.
                dra.id_dokumentu = dr_dokument["dra_id"].ToString();

                // Storing the result in Obj lets every branch share the one AddItem call after the
                // chain.
                Obj = dra;
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5.t_KEDU)
            {
                // The KEDUv5 branch repeats the KEDUv4 header steps using KEDUv5 classes. The
                // differences start at section II, which is copied rather than assigned, and at
                // sections VI to IX, which are arranged differently.
                pl.gov.ZUS.KEDUv5.t_KEDU current_kedu = _kedu as KEDUv5.t_KEDU;
                // current_kedu is read only to count its items. The new declaration itself is
                // passed to AddItem at the end, not stored into current_kedu here.
                int kolejnosc_dra = current_kedu.Items.Length + 1;
                // Same rule as in every branch: exactly one row, or a generic Exception carrying
                // the message shown.
                if (data_table.Rows.Count != 1)
                    throw new Exception("Liczba zwróconych danych dla DRA jest nieprawidłowa !");

                // The DataRow is read in place; nothing in this method changes the table or the
                // row.
                System.Data.DataRow dr_dokument = data_table.Rows[0];
                pl.gov.ZUS.KEDUv5.t_DRA dra = new KEDUv5.t_DRA();
                dra.kolejnosc = kolejnosc_dra.ToString();
                dra.I = new KEDUv5.t_DADRA();
                dra.I.p1 = dr_dokument["I_01"].ToString();
                dra.I.p2 = new KEDUv5.t_IdentyfikatorDeklRap_8();
                // The same Int32 unboxing and two-digit padding apply here: a value of 5 becomes
                // "05", and a DBNull throws.
                dra.I.p2.p1 = ((int)dr_dokument["I_02_1"]).ToString("00");
                dra.I.p2.p2 = dr_dokument["I_02_2"].ToString();
                if (!dr_dokument.IsNull("I_03"))
                {
                    dra.I.p3 = (DateTime)dr_dokument["I_03"];
                    dra.I.p3Specified = true;
                }
                dra.I.p5 = dr_dokument["I_05"].ToString();
                // The parameter is a KEDUv4.t_DIPL, which this namespace's section II cannot hold.
                // A new KEDUv5.t_DIPL is therefore built, and p1 to p9 are copied one by one. A
                // field added to either t_DIPL class needs its own copy line here and in every
                // later branch.
                dra.II = new KEDUv5.t_DIPL();
                dra.II.p1 = platnik.p1;
                dra.II.p2 = platnik.p2;
                dra.II.p3 = platnik.p3;
                dra.II.p4 = platnik.p4;
                dra.II.p5 = platnik.p5;
                dra.II.p6 = platnik.p6;
                dra.II.p7 = platnik.p7;
                dra.II.p8 = platnik.p8;
                dra.II.p9 = platnik.p9;
                // p9Specified is copied along with p9, so a payer whose p9 was not marked as
                // present keeps it unmarked in the new block.
                dra.II.p9Specified = platnik.p9Specified;
                // Section III is read exactly as in the KEDUv4 branch: III_01 as text, III_03
                // optional.
                dra.III = new KEDUv5.t_INNI();
                dra.III.p1 = dr_dokument["III_01"].ToString();
                if (!dr_dokument.IsNull("III_03"))
                {
                    dra.III.p3 = Rount2d((decimal)dr_dokument["III_03"]);
                    dra.III.p3Specified = true;
                }
                // This branch still reads IV_01 to IV_03 without an IsNull test, so they must hold
                // non-null decimals. Only the KEDUv5_5 branch guards these three.
                dra.IV = new KEDUv5.t_ZSDRAI();
                dra.IV.p1 = Rount2d((decimal)dr_dokument["IV_01"]);
                dra.IV.p2 = Rount2d((decimal)dr_dokument["IV_02"]);
                dra.IV.p3 = Rount2d((decimal)dr_dokument["IV_03"]);
                // From IV_04 onward, each amount is guarded and flagged exactly as in the KEDUv4
                // branch, keeping the same column-to-field numbering.
                if (!dr_dokument.IsNull("IV_04"))
                {
                    dra.IV.p4 = Rount2d((decimal)dr_dokument["IV_04"]);
                    dra.IV.p4Specified = true;
                }
                if (!dr_dokument.IsNull("IV_05"))
                {
                    dra.IV.p5 = Rount2d((decimal)dr_dokument["IV_05"]);
                    dra.IV.p5Specified = true;
                }
                if (!dr_dokument.IsNull("IV_06"))
                {
                    dra.IV.p6 = Rount2d((decimal)dr_dokument["IV_06"]);
                    dra.IV.p6Specified = true;
                }
                if (!dr_dokument.IsNull("IV_07"))
                {
                    dra.IV.p7 = Rount2d((decimal)dr_dokument["IV_07"]);
                    dra.IV.p7Specified = true;
                }
                if (!dr_dokument.IsNull("IV_08"))
                {
                    dra.IV.p8 = Rount2d((decimal)dr_dokument["IV_08"]);
                    dra.IV.p8Specified = true;
                }
                if (!dr_dokument.IsNull("IV_09"))
                {
                    dra.IV.p9 = Rount2d((decimal)dr_dokument["IV_09"]);
                    dra.IV.p9Specified = true;
                }
                if (!dr_dokument.IsNull("IV_10"))
                {
                    dra.IV.p10 = Rount2d((decimal)dr_dokument["IV_10"]);
                    dra.IV.p10Specified = true;
                }
                if (!dr_dokument.IsNull("IV_11"))
                {
                    dra.IV.p11 = Rount2d((decimal)dr_dokument["IV_11"]);
                    dra.IV.p11Specified = true;
                }
                if (!dr_dokument.IsNull("IV_12"))
                {
                    dra.IV.p12 = Rount2d((decimal)dr_dokument["IV_12"]);
                    dra.IV.p12Specified = true;
                }
                if (!dr_dokument.IsNull("IV_13"))
                {
                    dra.IV.p13 = Rount2d((decimal)dr_dokument["IV_13"]);
                    dra.IV.p13Specified = true;
                }
                if (!dr_dokument.IsNull("IV_14"))
                {
                    dra.IV.p14 = Rount2d((decimal)dr_dokument["IV_14"]);
                    dra.IV.p14Specified = true;
                }
                if (!dr_dokument.IsNull("IV_15"))
                {
                    dra.IV.p15 = Rount2d((decimal)dr_dokument["IV_15"]);
                    dra.IV.p15Specified = true;
                }
                if (!dr_dokument.IsNull("IV_16"))
                {
                    dra.IV.p16 = Rount2d((decimal)dr_dokument["IV_16"]);
                    dra.IV.p16Specified = true;
                }
                if (!dr_dokument.IsNull("IV_17"))
                {
                    dra.IV.p17 = Rount2d((decimal)dr_dokument["IV_17"]);
                    dra.IV.p17Specified = true;
                }
                if (!dr_dokument.IsNull("IV_18"))
                {
                    dra.IV.p18 = Rount2d((decimal)dr_dokument["IV_18"]);
                    dra.IV.p18Specified = true;
                }
                if (!dr_dokument.IsNull("IV_19"))
                {
                    dra.IV.p19 = Rount2d((decimal)dr_dokument["IV_19"]);
                    dra.IV.p19Specified = true;
                }
                if (!dr_dokument.IsNull("IV_20"))
                {
                    dra.IV.p20 = Rount2d((decimal)dr_dokument["IV_20"]);
                    dra.IV.p20Specified = true;
                }
                if (!dr_dokument.IsNull("IV_21"))
                {
                    dra.IV.p21 = Rount2d((decimal)dr_dokument["IV_21"]);
                    dra.IV.p21Specified = true;
                }
                if (!dr_dokument.IsNull("IV_22"))
                {
                    dra.IV.p22 = Rount2d((decimal)dr_dokument["IV_22"]);
                    dra.IV.p22Specified = true;
                }
                if (!dr_dokument.IsNull("IV_23"))
                {
                    dra.IV.p23 = Rount2d((decimal)dr_dokument["IV_23"]);
                    dra.IV.p23Specified = true;
                }
                if (!dr_dokument.IsNull("IV_24"))
                {
                    dra.IV.p24 = Rount2d((decimal)dr_dokument["IV_24"]);
                    dra.IV.p24Specified = true;
                }
                if (!dr_dokument.IsNull("IV_25"))
                {
                    dra.IV.p25 = Rount2d((decimal)dr_dokument["IV_25"]);
                    dra.IV.p25Specified = true;
                }
                if (!dr_dokument.IsNull("IV_26"))
                {
                    dra.IV.p26 = Rount2d((decimal)dr_dokument["IV_26"]);
                    dra.IV.p26Specified = true;
                }
                if (!dr_dokument.IsNull("IV_27"))
                {
                    dra.IV.p27 = Rount2d((decimal)dr_dokument["IV_27"]);
                    dra.IV.p27Specified = true;
                }
                if (!dr_dokument.IsNull("IV_28"))
                {
                    dra.IV.p28 = Rount2d((decimal)dr_dokument["IV_28"]);
                    dra.IV.p28Specified = true;
                }
                if (!dr_dokument.IsNull("IV_29"))
                {
                    dra.IV.p29 = Rount2d((decimal)dr_dokument["IV_29"]);
                    dra.IV.p29Specified = true;
                }
                if (!dr_dokument.IsNull("IV_30"))
                {
                    dra.IV.p30 = Rount2d((decimal)dr_dokument["IV_30"]);
                    dra.IV.p30Specified = true;
                }
                if (!dr_dokument.IsNull("IV_31"))
                {
                    dra.IV.p31 = Rount2d((decimal)dr_dokument["IV_31"]);
                    dra.IV.p31Specified = true;
                }
                if (!dr_dokument.IsNull("IV_32"))
                {
                    dra.IV.p32 = Rount2d((decimal)dr_dokument["IV_32"]);
                    dra.IV.p32Specified = true;
                }
                if (!dr_dokument.IsNull("IV_33"))
                {
                    dra.IV.p33 = Rount2d((decimal)dr_dokument["IV_33"]);
                    dra.IV.p33Specified = true;
                }
                if (!dr_dokument.IsNull("IV_34"))
                {
                    dra.IV.p34 = Rount2d((decimal)dr_dokument["IV_34"]);
                    dra.IV.p34Specified = true;
                }
                if (!dr_dokument.IsNull("IV_35"))
                {
                    dra.IV.p35 = Rount2d((decimal)dr_dokument["IV_35"]);
                    dra.IV.p35Specified = true;
                }
                if (!dr_dokument.IsNull("IV_36"))
                {
                    dra.IV.p36 = Rount2d((decimal)dr_dokument["IV_36"]);
                    dra.IV.p36Specified = true;
                }
                if (!dr_dokument.IsNull("IV_37"))
                {
                    dra.IV.p37 = Rount2d((decimal)dr_dokument["IV_37"]);
                    dra.IV.p37Specified = true;
                }
                // Section V matches the KEDUv4 layout: five optional amounts, V_01 to V_05.
                dra.V = new KEDUv5.t_ZWDRA();
                if (!dr_dokument.IsNull("V_01"))
                {
                    dra.V.p1 = Rount2d((decimal)dr_dokument["V_01"]);
                    dra.V.p1Specified = true;
                }
                if (!dr_dokument.IsNull("V_02"))
                {
                    dra.V.p2 = Rount2d((decimal)dr_dokument["V_02"]);
                    dra.V.p2Specified = true;
                }
                if (!dr_dokument.IsNull("V_03"))
                {
                    dra.V.p3 = Rount2d((decimal)dr_dokument["V_03"]);
                    dra.V.p3Specified = true;
                }
                if (!dr_dokument.IsNull("V_04"))
                {
                    dra.V.p4 = Rount2d((decimal)dr_dokument["V_04"]);
                    dra.V.p4Specified = true;
                }
                if (!dr_dokument.IsNull("V_05"))
                {
                    dra.V.p5 = Rount2d((decimal)dr_dokument["V_05"]);
                    dra.V.p5Specified = true;
                }
                // From here the KEDUv5 layout differs. The seven-amount t_ZSDRA becomes section VI
                // and is read from VI_01 to VI_07, five more VI columns than the KEDUv4 branch
                // reads.
                dra.VI = new KEDUv5.t_ZSDRA();
                if (!dr_dokument.IsNull("VI_01"))
                {
                    dra.VI.p1 = Rount2d((decimal)dr_dokument["VI_01"]);
                    dra.VI.p1Specified = true;
                }
                if (!dr_dokument.IsNull("VI_02"))
                {
                    dra.VI.p2 = Rount2d((decimal)dr_dokument["VI_02"]);
                    dra.VI.p2Specified = true;
                }
                if (!dr_dokument.IsNull("VI_03"))
                {
                    dra.VI.p3 = Rount2d((decimal)dr_dokument["VI_03"]);
                    dra.VI.p3Specified = true;
                }
                if (!dr_dokument.IsNull("VI_04"))
                {
                    dra.VI.p4 = Rount2d((decimal)dr_dokument["VI_04"]);
                    dra.VI.p4Specified = true;
                }
                if (!dr_dokument.IsNull("VI_05"))
                {
                    dra.VI.p5 = Rount2d((decimal)dr_dokument["VI_05"]);
                    dra.VI.p5Specified = true;
                }
                if (!dr_dokument.IsNull("VI_06"))
                {
                    dra.VI.p6 = Rount2d((decimal)dr_dokument["VI_06"]);
                    dra.VI.p6Specified = true;
                }
                if (!dr_dokument.IsNull("VI_07"))
                {
                    dra.VI.p7 = Rount2d((decimal)dr_dokument["VI_07"]);
                    dra.VI.p7Specified = true;
                }
                // Section VII is the t_ZDRAV, fed by VII_01 to VII_03. The KEDUv4 branch reads
                // VII_01 to VII_07 into a different type, so these column names mean different
                // things in the two kinds of branch.
                dra.VII = new KEDUv5.t_ZDRAV();
                if (!dr_dokument.IsNull("VII_01"))
                {
                    dra.VII.p1 = Rount2d((decimal)dr_dokument["VII_01"]);
                    dra.VII.p1Specified = true;
                }
                if (!dr_dokument.IsNull("VII_02"))
                {
                    dra.VII.p2 = Rount2d((decimal)dr_dokument["VII_02"]);
                    dra.VII.p2Specified = true;
                }
                if (!dr_dokument.IsNull("VII_03"))
                {
                    dra.VII.p3 = Rount2d((decimal)dr_dokument["VII_03"]);
                    dra.VII.p3Specified = true;
                }
                // Section VIII is the t_LSKD, with VIII_01 and VIII_02 as text and VIII_03 as an
                // optional amount. In the KEDUv4 branch the VIII columns are all amounts.
                dra.VIII = new KEDUv5.t_LSKD();
                // These two go through ToString, so any column type is accepted and DBNull does
                // not throw, unlike the amount fields around them.
                dra.VIII.p1 = dr_dokument["VIII_01"].ToString();
                dra.VIII.p2 = dr_dokument["VIII_02"].ToString();
                if (!dr_dokument.IsNull("VIII_03"))
                {
                    dra.VIII.p3 = Rount2d((decimal)dr_dokument["VIII_03"]);
                    dra.VIII.p3Specified = true;
                }
                // Section IX is a t_RIXDRA with two optional amounts, IX_01 and IX_02, both cast
                // to decimal. The KEDUv4 branch reads the same two columns as text, so a
                // non-decimal value here throws InvalidCastException.
                dra.IX = new KEDUv5.t_RIXDRA();
                if (!dr_dokument.IsNull("IX_01"))
                {
                    dra.IX.p1 = Rount2d((decimal)dr_dokument["IX_01"]);
                    dra.IX.p1Specified = true;
                }
                if (!dr_dokument.IsNull("IX_02"))
                {
                    dra.IX.p2 = Rount2d((decimal)dr_dokument["IX_02"]);
                    dra.IX.p2Specified = true;
                }
                // In this namespace the date goes in XI, the same slot the KEDUv4 branch uses. The
                // KEDUv5_4 and KEDUv5_5 branches put it in XIII.
                dra.XI = new KEDUv5.t_OPLS();
                dra.XI.p1 = DateTime.Today;
                dra.XI.p1Specified = true;
                // As in every branch, dra_id must be present as a column even though it is
                // converted without a null check.
                dra.id_dokumentu = dr_dokument["dra_id"].ToString();

                // The KEDUv5 declaration is held in Obj until the shared AddItem call.
                Obj = dra;
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5_2.t_KEDU)
            {
                // The KEDUv5_2 branch reads the same columns and builds the same section shapes as
                // the KEDUv5 branch, using classes from its own namespace. A column change made in
                // one of these branches must be repeated in each of the others.
                pl.gov.ZUS.KEDUv5_2.t_KEDU current_kedu = _kedu as KEDUv5_2.t_KEDU;
                // Numbering is local to the document: two calls on the same document, with AddItem
                // run in between, yield different kolejnosc values only if Items grows between
                // them.
                int kolejnosc_dra = current_kedu.Items.Length + 1;
                // The row-count check still comes after current_kedu is read, so a null Items
                // throws NullReferenceException before a bad table is reported.
                if (data_table.Rows.Count != 1)
                    throw new Exception("Liczba zwróconych danych dla DRA jest nieprawidłowa !");

                System.Data.DataRow dr_dokument = data_table.Rows[0];
                pl.gov.ZUS.KEDUv5_2.t_DRA dra = new KEDUv5_2.t_DRA();
                dra.kolejnosc = kolejnosc_dra.ToString();
                dra.I = new KEDUv5_2.t_DADRA();
                dra.I.p1 = dr_dokument["I_01"].ToString();
                dra.I.p2 = new KEDUv5_2.t_IdentyfikatorDeklRap_8();
                // The KEDUv5_2 identifier takes the same two-digit text form: an I_02_1 value of 9
                // is stored as "09".
                dra.I.p2.p1 = ((int)dr_dokument["I_02_1"]).ToString("00");
                dra.I.p2.p2 = dr_dokument["I_02_2"].ToString();
                if (!dr_dokument.IsNull("I_03"))
                {
                    dra.I.p3 = (DateTime)dr_dokument["I_03"];
                    dra.I.p3Specified = true;
                }
                dra.I.p5 = dr_dokument["I_05"].ToString();
                // The payer block is rebuilt as a KEDUv5_2.t_DIPL from the same ten members, p1 to
                // p9 plus p9Specified, as in the KEDUv5 branch.
                dra.II = new KEDUv5_2.t_DIPL();
                dra.II.p1 = platnik.p1;
                dra.II.p2 = platnik.p2;
                dra.II.p3 = platnik.p3;
                dra.II.p4 = platnik.p4;
                dra.II.p5 = platnik.p5;
                dra.II.p6 = platnik.p6;
                dra.II.p7 = platnik.p7;
                dra.II.p8 = platnik.p8;
                dra.II.p9 = platnik.p9;
                // Copying the flag directly, rather than setting it to true, keeps this branch's
                // section II in step with whatever the caller marked.
                dra.II.p9Specified = platnik.p9Specified;
                dra.III = new KEDUv5_2.t_INNI();
                dra.III.p1 = dr_dokument["III_01"].ToString();
                if (!dr_dokument.IsNull("III_03"))
                {
                    dra.III.p3 = Rount2d((decimal)dr_dokument["III_03"]);
                    dra.III.p3Specified = true;
                }
                // In this branch IV_01 to IV_03 are also read unguarded, so a DBNull in any of
                // them throws before the rest of section IV is filled.
                dra.IV = new KEDUv5_2.t_ZSDRAI();
                dra.IV.p1 = Rount2d((decimal)dr_dokument["IV_01"]);
                dra.IV.p2 = Rount2d((decimal)dr_dokument["IV_02"]);
                dra.IV.p3 = Rount2d((decimal)dr_dokument["IV_03"]);
                if (!dr_dokument.IsNull("IV_04"))
                {
                    dra.IV.p4 = Rount2d((decimal)dr_dokument["IV_04"]);
                    dra.IV.p4Specified = true;
                }
                if (!dr_dokument.IsNull("IV_05"))
                {
                    dra.IV.p5 = Rount2d((decimal)dr_dokument["IV_05"]);
                    dra.IV.p5Specified = true;
                }
                if (!dr_dokument.IsNull("IV_06"))
                {
                    dra.IV.p6 = Rount2d((decimal)dr_dokument["IV_06"]);
                    dra.IV.p6Specified = true;
                }
                if (!dr_dokument.IsNull("IV_07"))
                {
                    dra.IV.p7 = Rount2d((decimal)dr_dokument["IV_07"]);
                    dra.IV.p7Specified = true;
                }
                if (!dr_dokument.IsNull("IV_08"))
                {
                    dra.IV.p8 = Rount2d((decimal)dr_dokument["IV_08"]);
                    dra.IV.p8Specified = true;
                }
                if (!dr_dokument.IsNull("IV_09"))
                {
                    dra.IV.p9 = Rount2d((decimal)dr_dokument["IV_09"]);
                    dra.IV.p9Specified = true;
                }
                if (!dr_dokument.IsNull("IV_10"))
                {
                    dra.IV.p10 = Rount2d((decimal)dr_dokument["IV_10"]);
                    dra.IV.p10Specified = true;
                }
                if (!dr_dokument.IsNull("IV_11"))
                {
                    dra.IV.p11 = Rount2d((decimal)dr_dokument["IV_11"]);
                    dra.IV.p11Specified = true;
                }
                if (!dr_dokument.IsNull("IV_12"))
                {
                    dra.IV.p12 = Rount2d((decimal)dr_dokument["IV_12"]);
                    dra.IV.p12Specified = true;
                }
                // Example: with IV_13 = 0.00, the column is not DBNull, so p13 receives
                // Rount2d(0.00) and p13Specified becomes true. A zero is therefore written, while
                // a DBNull leaves the field unset.
                if (!dr_dokument.IsNull("IV_13"))
                {
                    dra.IV.p13 = Rount2d((decimal)dr_dokument["IV_13"]);
                    dra.IV.p13Specified = true;
                }
                if (!dr_dokument.IsNull("IV_14"))
                {
                    dra.IV.p14 = Rount2d((decimal)dr_dokument["IV_14"]);
                    dra.IV.p14Specified = true;
                }
                if (!dr_dokument.IsNull("IV_15"))
                {
                    dra.IV.p15 = Rount2d((decimal)dr_dokument["IV_15"]);
                    dra.IV.p15Specified = true;
                }
                if (!dr_dokument.IsNull("IV_16"))
                {
                    dra.IV.p16 = Rount2d((decimal)dr_dokument["IV_16"]);
                    dra.IV.p16Specified = true;
                }
                if (!dr_dokument.IsNull("IV_17"))
                {
                    dra.IV.p17 = Rount2d((decimal)dr_dokument["IV_17"]);
                    dra.IV.p17Specified = true;
                }
                if (!dr_dokument.IsNull("IV_18"))
                {
                    dra.IV.p18 = Rount2d((decimal)dr_dokument["IV_18"]);
                    dra.IV.p18Specified = true;
                }
                if (!dr_dokument.IsNull("IV_19"))
                {
                    dra.IV.p19 = Rount2d((decimal)dr_dokument["IV_19"]);
                    dra.IV.p19Specified = true;
                }
                if (!dr_dokument.IsNull("IV_20"))
                {
                    dra.IV.p20 = Rount2d((decimal)dr_dokument["IV_20"]);
                    dra.IV.p20Specified = true;
                }
                if (!dr_dokument.IsNull("IV_21"))
                {
                    dra.IV.p21 = Rount2d((decimal)dr_dokument["IV_21"]);
                    dra.IV.p21Specified = true;
                }
                if (!dr_dokument.IsNull("IV_22"))
                {
                    dra.IV.p22 = Rount2d((decimal)dr_dokument["IV_22"]);
                    dra.IV.p22Specified = true;
                }
                if (!dr_dokument.IsNull("IV_23"))
                {
                    dra.IV.p23 = Rount2d((decimal)dr_dokument["IV_23"]);
                    dra.IV.p23Specified = true;
                }
                if (!dr_dokument.IsNull("IV_24"))
                {
                    dra.IV.p24 = Rount2d((decimal)dr_dokument["IV_24"]);
                    dra.IV.p24Specified = true;
                }
                if (!dr_dokument.IsNull("IV_25"))
                {
                    dra.IV.p25 = Rount2d((decimal)dr_dokument["IV_25"]);
                    dra.IV.p25Specified = true;
                }
                if (!dr_dokument.IsNull("IV_26"))
                {
                    dra.IV.p26 = Rount2d((decimal)dr_dokument["IV_26"]);
                    dra.IV.p26Specified = true;
                }
                if (!dr_dokument.IsNull("IV_27"))
                {
                    dra.IV.p27 = Rount2d((decimal)dr_dokument["IV_27"]);
                    dra.IV.p27Specified = true;
                }
                if (!dr_dokument.IsNull("IV_28"))
                {
                    dra.IV.p28 = Rount2d((decimal)dr_dokument["IV_28"]);
                    dra.IV.p28Specified = true;
                }
                if (!dr_dokument.IsNull("IV_29"))
                {
                    dra.IV.p29 = Rount2d((decimal)dr_dokument["IV_29"]);
                    dra.IV.p29Specified = true;
                }
                if (!dr_dokument.IsNull("IV_30"))
                {
                    dra.IV.p30 = Rount2d((decimal)dr_dokument["IV_30"]);
                    dra.IV.p30Specified = true;
                }
                if (!dr_dokument.IsNull("IV_31"))
                {
                    dra.IV.p31 = Rount2d((decimal)dr_dokument["IV_31"]);
                    dra.IV.p31Specified = true;
                }
                if (!dr_dokument.IsNull("IV_32"))
                {
                    dra.IV.p32 = Rount2d((decimal)dr_dokument["IV_32"]);
                    dra.IV.p32Specified = true;
                }
                if (!dr_dokument.IsNull("IV_33"))
                {
                    dra.IV.p33 = Rount2d((decimal)dr_dokument["IV_33"]);
                    dra.IV.p33Specified = true;
                }
                if (!dr_dokument.IsNull("IV_34"))
                {
                    dra.IV.p34 = Rount2d((decimal)dr_dokument["IV_34"]);
                    dra.IV.p34Specified = true;
                }
                if (!dr_dokument.IsNull("IV_35"))
                {
                    dra.IV.p35 = Rount2d((decimal)dr_dokument["IV_35"]);
                    dra.IV.p35Specified = true;
                }
                if (!dr_dokument.IsNull("IV_36"))
                {
                    dra.IV.p36 = Rount2d((decimal)dr_dokument["IV_36"]);
                    dra.IV.p36Specified = true;
                }
                if (!dr_dokument.IsNull("IV_37"))
                {
                    dra.IV.p37 = Rount2d((decimal)dr_dokument["IV_37"]);
                    dra.IV.p37Specified = true;
                }
                // Section V keeps the same five optional amounts in every branch.
                dra.V = new KEDUv5_2.t_ZWDRA();
                if (!dr_dokument.IsNull("V_01"))
                {
                    dra.V.p1 = Rount2d((decimal)dr_dokument["V_01"]);
                    dra.V.p1Specified = true;
                }
                if (!dr_dokument.IsNull("V_02"))
                {
                    dra.V.p2 = Rount2d((decimal)dr_dokument["V_02"]);
                    dra.V.p2Specified = true;
                }
                if (!dr_dokument.IsNull("V_03"))
                {
                    dra.V.p3 = Rount2d((decimal)dr_dokument["V_03"]);
                    dra.V.p3Specified = true;
                }
                if (!dr_dokument.IsNull("V_04"))
                {
                    dra.V.p4 = Rount2d((decimal)dr_dokument["V_04"]);
                    dra.V.p4Specified = true;
                }
                if (!dr_dokument.IsNull("V_05"))
                {
                    dra.V.p5 = Rount2d((decimal)dr_dokument["V_05"]);
                    dra.V.p5Specified = true;
                }
                // Seven-field t_ZSDRA as section VI, read from VI_01 to VI_07, the same
                // arrangement as the KEDUv5 branch.
                dra.VI = new KEDUv5_2.t_ZSDRA();
                if (!dr_dokument.IsNull("VI_01"))
                {
                    dra.VI.p1 = Rount2d((decimal)dr_dokument["VI_01"]);
                    dra.VI.p1Specified = true;
                }
                if (!dr_dokument.IsNull("VI_02"))
                {
                    dra.VI.p2 = Rount2d((decimal)dr_dokument["VI_02"]);
                    dra.VI.p2Specified = true;
                }
                if (!dr_dokument.IsNull("VI_03"))
                {
                    dra.VI.p3 = Rount2d((decimal)dr_dokument["VI_03"]);
                    dra.VI.p3Specified = true;
                }
                if (!dr_dokument.IsNull("VI_04"))
                {
                    dra.VI.p4 = Rount2d((decimal)dr_dokument["VI_04"]);
                    dra.VI.p4Specified = true;
                }
                if (!dr_dokument.IsNull("VI_05"))
                {
                    dra.VI.p5 = Rount2d((decimal)dr_dokument["VI_05"]);
                    dra.VI.p5Specified = true;
                }
                if (!dr_dokument.IsNull("VI_06"))
                {
                    dra.VI.p6 = Rount2d((decimal)dr_dokument["VI_06"]);
                    dra.VI.p6Specified = true;
                }
                if (!dr_dokument.IsNull("VI_07"))
                {
                    dra.VI.p7 = Rount2d((decimal)dr_dokument["VI_07"]);
                    dra.VI.p7Specified = true;
                }
                // t_ZDRAV from VII_01 to VII_03, matching the KEDUv5 branch.
                dra.VII = new KEDUv5_2.t_ZDRAV();
                if (!dr_dokument.IsNull("VII_01"))
                {
                    dra.VII.p1 = Rount2d((decimal)dr_dokument["VII_01"]);
                    dra.VII.p1Specified = true;
                }
                if (!dr_dokument.IsNull("VII_02"))
                {
                    dra.VII.p2 = Rount2d((decimal)dr_dokument["VII_02"]);
                    dra.VII.p2Specified = true;
                }
                if (!dr_dokument.IsNull("VII_03"))
                {
                    dra.VII.p3 = Rount2d((decimal)dr_dokument["VII_03"]);
                    dra.VII.p3Specified = true;
                }
                // t_LSKD as section VIII: VIII_01 and VIII_02 as text, VIII_03 optional.
                dra.VIII = new KEDUv5_2.t_LSKD();
                dra.VIII.p1 = dr_dokument["VIII_01"].ToString();
                dra.VIII.p2 = dr_dokument["VIII_02"].ToString();
                if (!dr_dokument.IsNull("VIII_03"))
                {
                    dra.VIII.p3 = Rount2d((decimal)dr_dokument["VIII_03"]);
                    dra.VIII.p3Specified = true;
                }
                // t_RIXDRA as section IX: IX_01 and IX_02 as optional decimals, each paired with
                // its flag.
                dra.IX = new KEDUv5_2.t_RIXDRA();
                if (!dr_dokument.IsNull("IX_01"))
                {
                    dra.IX.p1 = Rount2d((decimal)dr_dokument["IX_01"]);
                    dra.IX.p1Specified = true;
                }
                if (!dr_dokument.IsNull("IX_02"))
                {
                    dra.IX.p2 = Rount2d((decimal)dr_dokument["IX_02"]);
                    dra.IX.p2Specified = true;
                }
                // The date section stays at XI for KEDUv5_2.
                dra.XI = new KEDUv5_2.t_OPLS();
                dra.XI.p1 = DateTime.Today;
                dra.XI.p1Specified = true;
                // Document id from dra_id, taken as text.
                dra.id_dokumentu = dr_dokument["dra_id"].ToString();

                // The built KEDUv5_2 declaration is held in Obj until the shared AddItem call.
                Obj = dra;
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5_3.t_KEDU)
            {
                // The KEDUv5_3 branch matches the KEDUv5_2 branch column for column and section
                // for section; only the namespace of every class changes. A data table that works
                // for KEDUv5_2 therefore also supplies every column this branch reads.
                pl.gov.ZUS.KEDUv5_3.t_KEDU current_kedu = _kedu as KEDUv5_3.t_KEDU;
                // The sequence number is again the existing item count plus one, stored as text
                // without padding.
                int kolejnosc_dra = current_kedu.Items.Length + 1;
                // A table from a query that returned zero rows fails here, before any class from
                // this namespace is created.
                if (data_table.Rows.Count != 1)
                    throw new Exception("Liczba zwróconych danych dla DRA jest nieprawidłowa !");

                System.Data.DataRow dr_dokument = data_table.Rows[0];
                pl.gov.ZUS.KEDUv5_3.t_DRA dra = new KEDUv5_3.t_DRA();
                dra.kolejnosc = kolejnosc_dra.ToString();
                dra.I = new KEDUv5_3.t_DADRA();
                dra.I.p1 = dr_dokument["I_01"].ToString();
                dra.I.p2 = new KEDUv5_3.t_IdentyfikatorDeklRap_8();
                // The same Int32 requirement applies, so a query that returns I_02_1 as a decimal
                // or bigint fails this cast in every branch.
                dra.I.p2.p1 = ((int)dr_dokument["I_02_1"]).ToString("00");
                dra.I.p2.p2 = dr_dokument["I_02_2"].ToString();
                if (!dr_dokument.IsNull("I_03"))
                {
                    dra.I.p3 = (DateTime)dr_dokument["I_03"];
                    dra.I.p3Specified = true;
                }
                dra.I.p5 = dr_dokument["I_05"].ToString();
                // Section II is rebuilt as a KEDUv5_3.t_DIPL by copying p1 to p9 and p9Specified
                // from the KEDUv4 parameter.
                dra.II = new KEDUv5_3.t_DIPL();
                dra.II.p1 = platnik.p1;
                dra.II.p2 = platnik.p2;
                dra.II.p3 = platnik.p3;
                dra.II.p4 = platnik.p4;
                dra.II.p5 = platnik.p5;
                dra.II.p6 = platnik.p6;
                dra.II.p7 = platnik.p7;
                dra.II.p8 = platnik.p8;
                dra.II.p9 = platnik.p9;
                dra.II.p9Specified = platnik.p9Specified;
                dra.III = new KEDUv5_3.t_INNI();
                dra.III.p1 = dr_dokument["III_01"].ToString();
                if (!dr_dokument.IsNull("III_03"))
                {
                    dra.III.p3 = Rount2d((decimal)dr_dokument["III_03"]);
                    dra.III.p3Specified = true;
                }
                // IV_01 to IV_03 are read unguarded here as well; they must be non-null decimals.
                dra.IV = new KEDUv5_3.t_ZSDRAI();
                dra.IV.p1 = Rount2d((decimal)dr_dokument["IV_01"]);
                dra.IV.p2 = Rount2d((decimal)dr_dokument["IV_02"]);
                dra.IV.p3 = Rount2d((decimal)dr_dokument["IV_03"]);
                if (!dr_dokument.IsNull("IV_04"))
                {
                    dra.IV.p4 = Rount2d((decimal)dr_dokument["IV_04"]);
                    dra.IV.p4Specified = true;
                }
                if (!dr_dokument.IsNull("IV_05"))
                {
                    dra.IV.p5 = Rount2d((decimal)dr_dokument["IV_05"]);
                    dra.IV.p5Specified = true;
                }
                if (!dr_dokument.IsNull("IV_06"))
                {
                    dra.IV.p6 = Rount2d((decimal)dr_dokument["IV_06"]);
                    dra.IV.p6Specified = true;
                }
                if (!dr_dokument.IsNull("IV_07"))
                {
                    dra.IV.p7 = Rount2d((decimal)dr_dokument["IV_07"]);
                    dra.IV.p7Specified = true;
                }
                if (!dr_dokument.IsNull("IV_08"))
                {
                    dra.IV.p8 = Rount2d((decimal)dr_dokument["IV_08"]);
                    dra.IV.p8Specified = true;
                }
                if (!dr_dokument.IsNull("IV_09"))
                {
                    dra.IV.p9 = Rount2d((decimal)dr_dokument["IV_09"]);
                    dra.IV.p9Specified = true;
                }
                if (!dr_dokument.IsNull("IV_10"))
                {
                    dra.IV.p10 = Rount2d((decimal)dr_dokument["IV_10"]);
                    dra.IV.p10Specified = true;
                }
                if (!dr_dokument.IsNull("IV_11"))
                {
                    dra.IV.p11 = Rount2d((decimal)dr_dokument["IV_11"]);
                    dra.IV.p11Specified = true;
                }
                if (!dr_dokument.IsNull("IV_12"))
                {
                    dra.IV.p12 = Rount2d((decimal)dr_dokument["IV_12"]);
                    dra.IV.p12Specified = true;
                }
                if (!dr_dokument.IsNull("IV_13"))
                {
                    dra.IV.p13 = Rount2d((decimal)dr_dokument["IV_13"]);
                    dra.IV.p13Specified = true;
                }
                if (!dr_dokument.IsNull("IV_14"))
                {
                    dra.IV.p14 = Rount2d((decimal)dr_dokument["IV_14"]);
                    dra.IV.p14Specified = true;
                }
                if (!dr_dokument.IsNull("IV_15"))
                {
                    dra.IV.p15 = Rount2d((decimal)dr_dokument["IV_15"]);
                    dra.IV.p15Specified = true;
                }
                if (!dr_dokument.IsNull("IV_16"))
                {
                    dra.IV.p16 = Rount2d((decimal)dr_dokument["IV_16"]);
                    dra.IV.p16Specified = true;
                }
                if (!dr_dokument.IsNull("IV_17"))
                {
                    dra.IV.p17 = Rount2d((decimal)dr_dokument["IV_17"]);
                    dra.IV.p17Specified = true;
                }
                if (!dr_dokument.IsNull("IV_18"))
                {
                    dra.IV.p18 = Rount2d((decimal)dr_dokument["IV_18"]);
                    dra.IV.p18Specified = true;
                }
                if (!dr_dokument.IsNull("IV_19"))
                {
                    dra.IV.p19 = Rount2d((decimal)dr_dokument["IV_19"]);
                    dra.IV.p19Specified = true;
                }
                if (!dr_dokument.IsNull("IV_20"))
                {
                    dra.IV.p20 = Rount2d((decimal)dr_dokument["IV_20"]);
                    dra.IV.p20Specified = true;
                }
                if (!dr_dokument.IsNull("IV_21"))
                {
                    dra.IV.p21 = Rount2d((decimal)dr_dokument["IV_21"]);
                    dra.IV.p21Specified = true;
                }
                if (!dr_dokument.IsNull("IV_22"))
                {
                    dra.IV.p22 = Rount2d((decimal)dr_dokument["IV_22"]);
                    dra.IV.p22Specified = true;
                }
                if (!dr_dokument.IsNull("IV_23"))
                {
                    dra.IV.p23 = Rount2d((decimal)dr_dokument["IV_23"]);
                    dra.IV.p23Specified = true;
                }
                if (!dr_dokument.IsNull("IV_24"))
                {
                    dra.IV.p24 = Rount2d((decimal)dr_dokument["IV_24"]);
                    // Each Specified flag is set only after its value has been assigned. If the
                    // cast throws, the exception leaves the method before AddItem, so no partly
                    // flagged declaration is added.
                    dra.IV.p24Specified = true;
                }
                if (!dr_dokument.IsNull("IV_25"))
                {
                    dra.IV.p25 = Rount2d((decimal)dr_dokument["IV_25"]);
                    dra.IV.p25Specified = true;
                }
                if (!dr_dokument.IsNull("IV_26"))
                {
                    dra.IV.p26 = Rount2d((decimal)dr_dokument["IV_26"]);
                    dra.IV.p26Specified = true;
                }
                if (!dr_dokument.IsNull("IV_27"))
                {
                    dra.IV.p27 = Rount2d((decimal)dr_dokument["IV_27"]);
                    dra.IV.p27Specified = true;
                }
                if (!dr_dokument.IsNull("IV_28"))
                {
                    dra.IV.p28 = Rount2d((decimal)dr_dokument["IV_28"]);
                    dra.IV.p28Specified = true;
                }
                if (!dr_dokument.IsNull("IV_29"))
                {
                    dra.IV.p29 = Rount2d((decimal)dr_dokument["IV_29"]);
                    dra.IV.p29Specified = true;
                }
                if (!dr_dokument.IsNull("IV_30"))
                {
                    dra.IV.p30 = Rount2d((decimal)dr_dokument["IV_30"]);
                    dra.IV.p30Specified = true;
                }
                if (!dr_dokument.IsNull("IV_31"))
                {
                    dra.IV.p31 = Rount2d((decimal)dr_dokument["IV_31"]);
                    dra.IV.p31Specified = true;
                }
                if (!dr_dokument.IsNull("IV_32"))
                {
                    dra.IV.p32 = Rount2d((decimal)dr_dokument["IV_32"]);
                    dra.IV.p32Specified = true;
                }
                if (!dr_dokument.IsNull("IV_33"))
                {
                    dra.IV.p33 = Rount2d((decimal)dr_dokument["IV_33"]);
                    dra.IV.p33Specified = true;
                }
                if (!dr_dokument.IsNull("IV_34"))
                {
                    dra.IV.p34 = Rount2d((decimal)dr_dokument["IV_34"]);
                    dra.IV.p34Specified = true;
                }
                if (!dr_dokument.IsNull("IV_35"))
                {
                    dra.IV.p35 = Rount2d((decimal)dr_dokument["IV_35"]);
                    dra.IV.p35Specified = true;
                }
                if (!dr_dokument.IsNull("IV_36"))
                {
                    dra.IV.p36 = Rount2d((decimal)dr_dokument["IV_36"]);
                    dra.IV.p36Specified = true;
                }
                if (!dr_dokument.IsNull("IV_37"))
                {
                    dra.IV.p37 = Rount2d((decimal)dr_dokument["IV_37"]);
                    dra.IV.p37Specified = true;
                }
                // Five optional amounts, V_01 to V_05, as in every branch.
                dra.V = new KEDUv5_3.t_ZWDRA();
                if (!dr_dokument.IsNull("V_01"))
                {
                    dra.V.p1 = Rount2d((decimal)dr_dokument["V_01"]);
                    dra.V.p1Specified = true;
                }
                if (!dr_dokument.IsNull("V_02"))
                {
                    dra.V.p2 = Rount2d((decimal)dr_dokument["V_02"]);
                    dra.V.p2Specified = true;
                }
                if (!dr_dokument.IsNull("V_03"))
                {
                    dra.V.p3 = Rount2d((decimal)dr_dokument["V_03"]);
                    dra.V.p3Specified = true;
                }
                if (!dr_dokument.IsNull("V_04"))
                {
                    dra.V.p4 = Rount2d((decimal)dr_dokument["V_04"]);
                    dra.V.p4Specified = true;
                }
                if (!dr_dokument.IsNull("V_05"))
                {
                    dra.V.p5 = Rount2d((decimal)dr_dokument["V_05"]);
                    dra.V.p5Specified = true;
                }
                // Section VI is the seven-field t_ZSDRA, read from VI_01 to VI_07.
                dra.VI = new KEDUv5_3.t_ZSDRA();
                if (!dr_dokument.IsNull("VI_01"))
                {
                    dra.VI.p1 = Rount2d((decimal)dr_dokument["VI_01"]);
                    dra.VI.p1Specified = true;
                }
                if (!dr_dokument.IsNull("VI_02"))
                {
                    dra.VI.p2 = Rount2d((decimal)dr_dokument["VI_02"]);
                    dra.VI.p2Specified = true;
                }
                if (!dr_dokument.IsNull("VI_03"))
                {
                    dra.VI.p3 = Rount2d((decimal)dr_dokument["VI_03"]);
                    dra.VI.p3Specified = true;
                }
                if (!dr_dokument.IsNull("VI_04"))
                {
                    dra.VI.p4 = Rount2d((decimal)dr_dokument["VI_04"]);
                    dra.VI.p4Specified = true;
                }
                if (!dr_dokument.IsNull("VI_05"))
                {
                    dra.VI.p5 = Rount2d((decimal)dr_dokument["VI_05"]);
                    dra.VI.p5Specified = true;
                }
                if (!dr_dokument.IsNull("VI_06"))
                {
                    dra.VI.p6 = Rount2d((decimal)dr_dokument["VI_06"]);
                    dra.VI.p6Specified = true;
                }
                if (!dr_dokument.IsNull("VI_07"))
                {
                    dra.VI.p7 = Rount2d((decimal)dr_dokument["VI_07"]);
                    dra.VI.p7Specified = true;
                }
                // Section VII is the t_ZDRAV, read from VII_01 to VII_03.
                dra.VII = new KEDUv5_3.t_ZDRAV();
                if (!dr_dokument.IsNull("VII_01"))
                {
                    dra.VII.p1 = Rount2d((decimal)dr_dokument["VII_01"]);
                    dra.VII.p1Specified = true;
                }
                if (!dr_dokument.IsNull("VII_02"))
                {
                    dra.VII.p2 = Rount2d((decimal)dr_dokument["VII_02"]);
                    dra.VII.p2Specified = true;
                }
                if (!dr_dokument.IsNull("VII_03"))
                {
                    dra.VII.p3 = Rount2d((decimal)dr_dokument["VII_03"]);
                    dra.VII.p3Specified = true;
                }
                // Section VIII is the t_LSKD, with two text fields and one optional amount.
                dra.VIII = new KEDUv5_3.t_LSKD();
                dra.VIII.p1 = dr_dokument["VIII_01"].ToString();
                dra.VIII.p2 = dr_dokument["VIII_02"].ToString();
                if (!dr_dokument.IsNull("VIII_03"))
                {
                    dra.VIII.p3 = Rount2d((decimal)dr_dokument["VIII_03"]);
                    dra.VIII.p3Specified = true;
                }
                // Section IX is the t_RIXDRA, read from IX_01 and IX_02 as optional decimals.
                dra.IX = new KEDUv5_3.t_RIXDRA();
                if (!dr_dokument.IsNull("IX_01"))
                {
                    dra.IX.p1 = Rount2d((decimal)dr_dokument["IX_01"]);
                    dra.IX.p1Specified = true;
                }
                if (!dr_dokument.IsNull("IX_02"))
                {
                    dra.IX.p2 = Rount2d((decimal)dr_dokument["IX_02"]);
                    dra.IX.p2Specified = true;
                }
                // The date goes in XI for KEDUv5_3; it is the last namespace in this chain to use
                // that slot.
                dra.XI = new KEDUv5_3.t_OPLS();
                dra.XI.p1 = DateTime.Today;
                dra.XI.p1Specified = true;
                // dra_id becomes id_dokumentu as text.
                dra.id_dokumentu = dr_dokument["dra_id"].ToString();

                // The built KEDUv5_3 declaration is held in Obj until the shared AddItem call.
                Obj = dra;
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5_4.t_KEDU)
            {
                pl.gov.ZUS.KEDUv5_4.t_KEDU current_kedu = _kedu as KEDUv5_4.t_KEDU;
                // The count is taken from this namespace's t_KEDU, so only items already held by
                // this document affect the number.
                int kolejnosc_dra = current_kedu.Items.Length + 1;
                if (data_table.Rows.Count != 1)
                    throw new Exception("Liczba zwróconych danych dla DRA jest nieprawidłowa !");

                System.Data.DataRow dr_dokument = data_table.Rows[0];
                pl.gov.ZUS.KEDUv5_4.t_DRA dra = new KEDUv5_4.t_DRA();
                dra.kolejnosc = kolejnosc_dra.ToString();
                dra.I = new KEDUv5_4.t_DADRA();
                dra.I.p1 = dr_dokument["I_01"].ToString();
                dra.I.p2 = new KEDUv5_4.t_IdentyfikatorDeklRap_8();
                dra.I.p2.p1 = ((int)dr_dokument["I_02_1"]).ToString("00");
                dra.I.p2.p2 = dr_dokument["I_02_2"].ToString();
                if (!dr_dokument.IsNull("I_03"))
                {
                    dra.I.p3 = (DateTime)dr_dokument["I_03"];
                    dra.I.p3Specified = true;
                }
                dra.I.p5 = dr_dokument["I_05"].ToString();
                // A KEDUv5_4.t_DIPL is built and filled from the same ten payer members.
                dra.II = new KEDUv5_4.t_DIPL();
                dra.II.p1 = platnik.p1;
                dra.II.p2 = platnik.p2;
                dra.II.p3 = platnik.p3;
                dra.II.p4 = platnik.p4;
                dra.II.p5 = platnik.p5;
                dra.II.p6 = platnik.p6;
                dra.II.p7 = platnik.p7;
                dra.II.p8 = platnik.p8;
                dra.II.p9 = platnik.p9;
                dra.II.p9Specified = platnik.p9Specified;
                dra.III = new KEDUv5_4.t_INNI();
                dra.III.p1 = dr_dokument["III_01"].ToString();
                if (!dr_dokument.IsNull("III_03"))
                {
                    dra.III.p3 = Rount2d((decimal)dr_dokument["III_03"]);
                    dra.III.p3Specified = true;
                }
                // IV_01 to IV_03 are still read without an IsNull test in this branch.
                dra.IV = new KEDUv5_4.t_ZSDRAI();
                dra.IV.p1 = Rount2d((decimal)dr_dokument["IV_01"]);
                dra.IV.p2 = Rount2d((decimal)dr_dokument["IV_02"]);
                dra.IV.p3 = Rount2d((decimal)dr_dokument["IV_03"]);
                if (!dr_dokument.IsNull("IV_04"))
                {
                    dra.IV.p4 = Rount2d((decimal)dr_dokument["IV_04"]);
                    dra.IV.p4Specified = true;
                }
                if (!dr_dokument.IsNull("IV_05"))
                {
                    dra.IV.p5 = Rount2d((decimal)dr_dokument["IV_05"]);
                    dra.IV.p5Specified = true;
                }
                if (!dr_dokument.IsNull("IV_06"))
                {
                    dra.IV.p6 = Rount2d((decimal)dr_dokument["IV_06"]);
                    dra.IV.p6Specified = true;
                }
                if (!dr_dokument.IsNull("IV_07"))
                {
                    dra.IV.p7 = Rount2d((decimal)dr_dokument["IV_07"]);
                    dra.IV.p7Specified = true;
                }
                if (!dr_dokument.IsNull("IV_08"))
                {
                    dra.IV.p8 = Rount2d((decimal)dr_dokument["IV_08"]);
                    dra.IV.p8Specified = true;
                }
                if (!dr_dokument.IsNull("IV_09"))
                {
                    dra.IV.p9 = Rount2d((decimal)dr_dokument["IV_09"]);
                    dra.IV.p9Specified = true;
                }
                if (!dr_dokument.IsNull("IV_10"))
                {
                    dra.IV.p10 = Rount2d((decimal)dr_dokument["IV_10"]);
                    dra.IV.p10Specified = true;
                }
                if (!dr_dokument.IsNull("IV_11"))
                {
                    dra.IV.p11 = Rount2d((decimal)dr_dokument["IV_11"]);
                    dra.IV.p11Specified = true;
                }
                if (!dr_dokument.IsNull("IV_12"))
                {
                    dra.IV.p12 = Rount2d((decimal)dr_dokument["IV_12"]);
                    dra.IV.p12Specified = true;
                }
                if (!dr_dokument.IsNull("IV_13"))
                {
                    dra.IV.p13 = Rount2d((decimal)dr_dokument["IV_13"]);
                    dra.IV.p13Specified = true;
                }
                if (!dr_dokument.IsNull("IV_14"))
                {
                    dra.IV.p14 = Rount2d((decimal)dr_dokument["IV_14"]);
                    dra.IV.p14Specified = true;
                }
                if (!dr_dokument.IsNull("IV_15"))
                {
                    dra.IV.p15 = Rount2d((decimal)dr_dokument["IV_15"]);
                    dra.IV.p15Specified = true;
                }
                if (!dr_dokument.IsNull("IV_16"))
                {
                    dra.IV.p16 = Rount2d((decimal)dr_dokument["IV_16"]);
                    dra.IV.p16Specified = true;
                }
                if (!dr_dokument.IsNull("IV_17"))
                {
                    dra.IV.p17 = Rount2d((decimal)dr_dokument["IV_17"]);
                    dra.IV.p17Specified = true;
                }
                if (!dr_dokument.IsNull("IV_18"))
                {
                    dra.IV.p18 = Rount2d((decimal)dr_dokument["IV_18"]);
                    dra.IV.p18Specified = true;
                }
                if (!dr_dokument.IsNull("IV_19"))
                {
                    dra.IV.p19 = Rount2d((decimal)dr_dokument["IV_19"]);
                    dra.IV.p19Specified = true;
                }
                if (!dr_dokument.IsNull("IV_20"))
                {
                    dra.IV.p20 = Rount2d((decimal)dr_dokument["IV_20"]);
                    dra.IV.p20Specified = true;
                }
                if (!dr_dokument.IsNull("IV_21"))
                {
                    dra.IV.p21 = Rount2d((decimal)dr_dokument["IV_21"]);
                    dra.IV.p21Specified = true;
                }
                if (!dr_dokument.IsNull("IV_22"))
                {
                    dra.IV.p22 = Rount2d((decimal)dr_dokument["IV_22"]);
                    dra.IV.p22Specified = true;
                }
                if (!dr_dokument.IsNull("IV_23"))
                {
                    dra.IV.p23 = Rount2d((decimal)dr_dokument["IV_23"]);
                    dra.IV.p23Specified = true;
                }
                if (!dr_dokument.IsNull("IV_24"))
                {
                    dra.IV.p24 = Rount2d((decimal)dr_dokument["IV_24"]);
                    dra.IV.p24Specified = true;
                }
                if (!dr_dokument.IsNull("IV_25"))
                {
                    dra.IV.p25 = Rount2d((decimal)dr_dokument["IV_25"]);
                    dra.IV.p25Specified = true;
                }
                if (!dr_dokument.IsNull("IV_26"))
                {
                    dra.IV.p26 = Rount2d((decimal)dr_dokument["IV_26"]);
                    dra.IV.p26Specified = true;
                }
                if (!dr_dokument.IsNull("IV_27"))
                {
                    dra.IV.p27 = Rount2d((decimal)dr_dokument["IV_27"]);
                    dra.IV.p27Specified = true;
                }
                if (!dr_dokument.IsNull("IV_28"))
                {
                    dra.IV.p28 = Rount2d((decimal)dr_dokument["IV_28"]);
                    dra.IV.p28Specified = true;
                }
                if (!dr_dokument.IsNull("IV_29"))
                {
                    dra.IV.p29 = Rount2d((decimal)dr_dokument["IV_29"]);
                    dra.IV.p29Specified = true;
                }
                if (!dr_dokument.IsNull("IV_30"))
                {
                    dra.IV.p30 = Rount2d((decimal)dr_dokument["IV_30"]);
                    dra.IV.p30Specified = true;
                }
                if (!dr_dokument.IsNull("IV_31"))
                {
                    dra.IV.p31 = Rount2d((decimal)dr_dokument["IV_31"]);
                    dra.IV.p31Specified = true;
                }
                if (!dr_dokument.IsNull("IV_32"))
                {
                    dra.IV.p32 = Rount2d((decimal)dr_dokument["IV_32"]);
                    dra.IV.p32Specified = true;
                }
                if (!dr_dokument.IsNull("IV_33"))
                {
                    dra.IV.p33 = Rount2d((decimal)dr_dokument["IV_33"]);
                    dra.IV.p33Specified = true;
                }
                if (!dr_dokument.IsNull("IV_34"))
                {
                    dra.IV.p34 = Rount2d((decimal)dr_dokument["IV_34"]);
                    dra.IV.p34Specified = true;
                }
                if (!dr_dokument.IsNull("IV_35"))
                {
                    dra.IV.p35 = Rount2d((decimal)dr_dokument["IV_35"]);
                    dra.IV.p35Specified = true;
                }
                if (!dr_dokument.IsNull("IV_36"))
                {
                    dra.IV.p36 = Rount2d((decimal)dr_dokument["IV_36"]);
                    dra.IV.p36Specified = true;
                }
                if (!dr_dokument.IsNull("IV_37"))
                {
                    dra.IV.p37 = Rount2d((decimal)dr_dokument["IV_37"]);
                    dra.IV.p37Specified = true;
                }
                dra.V = new KEDUv5_4.t_ZWDRA();
                if (!dr_dokument.IsNull("V_01"))
                {
                    dra.V.p1 = Rount2d((decimal)dr_dokument["V_01"]);
                    dra.V.p1Specified = true;
                }
                if (!dr_dokument.IsNull("V_02"))
                {
                    dra.V.p2 = Rount2d((decimal)dr_dokument["V_02"]);
                    dra.V.p2Specified = true;
                }
                if (!dr_dokument.IsNull("V_03"))
                {
                    dra.V.p3 = Rount2d((decimal)dr_dokument["V_03"]);
                    dra.V.p3Specified = true;
                }
                if (!dr_dokument.IsNull("V_04"))
                {
                    dra.V.p4 = Rount2d((decimal)dr_dokument["V_04"]);
                    dra.V.p4Specified = true;
                }
                if (!dr_dokument.IsNull("V_05"))
                {
                    dra.V.p5 = Rount2d((decimal)dr_dokument["V_05"]);
                    dra.V.p5Specified = true;
                }
                // Section VI is the seven-field t_ZSDRA from the VI columns.
                dra.VI = new KEDUv5_4.t_ZSDRA();
                if (!dr_dokument.IsNull("VI_01"))
                {
                    dra.VI.p1 = Rount2d((decimal)dr_dokument["VI_01"]);
                    dra.VI.p1Specified = true;
                }
                if (!dr_dokument.IsNull("VI_02"))
                {
                    dra.VI.p2 = Rount2d((decimal)dr_dokument["VI_02"]);
                    dra.VI.p2Specified = true;
                }
                if (!dr_dokument.IsNull("VI_03"))
                {
                    dra.VI.p3 = Rount2d((decimal)dr_dokument["VI_03"]);
                    dra.VI.p3Specified = true;
                }
                if (!dr_dokument.IsNull("VI_04"))
                {
                    dra.VI.p4 = Rount2d((decimal)dr_dokument["VI_04"]);
                    dra.VI.p4Specified = true;
                }
                if (!dr_dokument.IsNull("VI_05"))
                {
                    dra.VI.p5 = Rount2d((decimal)dr_dokument["VI_05"]);
                    dra.VI.p5Specified = true;
                }
                if (!dr_dokument.IsNull("VI_06"))
                {
                    dra.VI.p6 = Rount2d((decimal)dr_dokument["VI_06"]);
                    dra.VI.p6Specified = true;
                }
                if (!dr_dokument.IsNull("VI_07"))
                {
                    dra.VI.p7 = Rount2d((decimal)dr_dokument["VI_07"]);
                    dra.VI.p7Specified = true;
                }
                dra.VII = new KEDUv5_4.t_ZDRAV();
                if (!dr_dokument.IsNull("VII_01"))
                {
                    dra.VII.p1 = Rount2d((decimal)dr_dokument["VII_01"]);
                    dra.VII.p1Specified = true;
                }
                if (!dr_dokument.IsNull("VII_02"))
                {
                    dra.VII.p2 = Rount2d((decimal)dr_dokument["VII_02"]);
                    dra.VII.p2Specified = true;
                }
                if (!dr_dokument.IsNull("VII_03"))
                {
                    dra.VII.p3 = Rount2d((decimal)dr_dokument["VII_03"]);
                    dra.VII.p3Specified = true;
                }
                // Section VIII is the t_LSKD: VIII_01 and VIII_02 as text, VIII_03 as an optional
                // amount.
                dra.VIII = new KEDUv5_4.t_LSKD();
                dra.VIII.p1 = dr_dokument["VIII_01"].ToString();
                dra.VIII.p2 = dr_dokument["VIII_02"].ToString();
                if (!dr_dokument.IsNull("VIII_03"))
                {
                    dra.VIII.p3 = Rount2d((decimal)dr_dokument["VIII_03"]);
                    dra.VIII.p3Specified = true;
                }
                // Section IX is the t_RIXDRA with two optional decimal amounts.
                dra.IX = new KEDUv5_4.t_RIXDRA();
                if (!dr_dokument.IsNull("IX_01"))
                {
                    dra.IX.p1 = Rount2d((decimal)dr_dokument["IX_01"]);
                    dra.IX.p1Specified = true;
                }
                if (!dr_dokument.IsNull("IX_02"))
                {
                    dra.IX.p2 = Rount2d((decimal)dr_dokument["IX_02"]);
                    dra.IX.p2Specified = true;
                }
                // From this namespace on, the date section is XIII, and XI is never assigned.
                // DateTime.Today supplies the local date at midnight, and the flag is set
                // unconditionally.
                dra.XIII = new KEDUv5_4.t_OPLS();
                dra.XIII.p1 = DateTime.Today;
                dra.XIII.p1Specified = true;
                // dra_id becomes the document id as text.
                dra.id_dokumentu = dr_dokument["dra_id"].ToString();

                // The built KEDUv5_4 declaration is held in Obj until the shared AddItem call.
                Obj = dra;
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5_5.t_KEDU)
            {
                // The KEDUv5_5 branch is the only one that guards IV_01 to IV_03 with IsNull, so
                // every amount in section IV is optional here. Everything else matches the
                // KEDUv5_4 branch, including the date in XIII.
                pl.gov.ZUS.KEDUv5_5.t_KEDU current_kedu = _kedu as KEDUv5_5.t_KEDU;
                // The sequence number is the item count of this namespace's document plus one.
                int kolejnosc_dra = current_kedu.Items.Length + 1;
                if (data_table.Rows.Count != 1)
                    throw new Exception("Liczba zwróconych danych dla DRA jest nieprawidłowa !");

                System.Data.DataRow dr_dokument = data_table.Rows[0];
                pl.gov.ZUS.KEDUv5_5.t_DRA dra = new KEDUv5_5.t_DRA();
                dra.kolejnosc = kolejnosc_dra.ToString();
                dra.I = new KEDUv5_5.t_DADRA();
                dra.I.p1 = dr_dokument["I_01"].ToString();
                dra.I.p2 = new KEDUv5_5.t_IdentyfikatorDeklRap_8();
                dra.I.p2.p1 = ((int)dr_dokument["I_02_1"]).ToString("00");
                dra.I.p2.p2 = dr_dokument["I_02_2"].ToString();
                if (!dr_dokument.IsNull("I_03"))
                {
                    dra.I.p3 = (DateTime)dr_dokument["I_03"];
                    dra.I.p3Specified = true;
                }
                dra.I.p5 = dr_dokument["I_05"].ToString();
                // The payer block is rebuilt as a KEDUv5_5.t_DIPL, copying p1 to p9 and
                // p9Specified.
                dra.II = new KEDUv5_5.t_DIPL();
                dra.II.p1 = platnik.p1;
                dra.II.p2 = platnik.p2;
                dra.II.p3 = platnik.p3;
                dra.II.p4 = platnik.p4;
                dra.II.p5 = platnik.p5;
                dra.II.p6 = platnik.p6;
                dra.II.p7 = platnik.p7;
                dra.II.p8 = platnik.p8;
                dra.II.p9 = platnik.p9;
                dra.II.p9Specified = platnik.p9Specified;
                dra.III = new KEDUv5_5.t_INNI();
                dra.III.p1 = dr_dokument["III_01"].ToString();
                if (!dr_dokument.IsNull("III_03"))
                {
                    dra.III.p3 = Rount2d((decimal)dr_dokument["III_03"]);
                    dra.III.p3Specified = true;
                }
                // Unlike every earlier branch, this one does not assign p1 to p3 unconditionally.
                // Each is tested for DBNull and paired with its own Specified flag.
                dra.IV = new KEDUv5_5.t_ZSDRAI();
                // A DBNull in IV_01 leaves p1 and p1Specified untouched instead of throwing
                // InvalidCastException. A table that fails in the other branches because of nulls
                // in IV_01 to IV_03 is therefore accepted here.
                if (!dr_dokument.IsNull("IV_01"))
                {
                    dra.IV.p1 = Rount2d((decimal)dr_dokument["IV_01"]);
                    dra.IV.p1Specified = true;
                }
                if (!dr_dokument.IsNull("IV_02"))
                {
                    dra.IV.p2 = Rount2d((decimal)dr_dokument["IV_02"]);
                    dra.IV.p2Specified = true;
                }
                // Example: with IV_03 = DBNull and IV_04 = 75.00, p3Specified stays as
                // constructed, while p4 receives Rount2d(75.00) and p4Specified becomes true.
                if (!dr_dokument.IsNull("IV_03"))
                {
                    dra.IV.p3 = Rount2d((decimal)dr_dokument["IV_03"]);
                    dra.IV.p3Specified = true;
                }
                if (!dr_dokument.IsNull("IV_04"))
                {
                    dra.IV.p4 = Rount2d((decimal)dr_dokument["IV_04"]);
                    dra.IV.p4Specified = true;
                }
                if (!dr_dokument.IsNull("IV_05"))
                {
                    dra.IV.p5 = Rount2d((decimal)dr_dokument["IV_05"]);
                    dra.IV.p5Specified = true;
                }
                if (!dr_dokument.IsNull("IV_06"))
                {
                    dra.IV.p6 = Rount2d((decimal)dr_dokument["IV_06"]);
                    dra.IV.p6Specified = true;
                }
                if (!dr_dokument.IsNull("IV_07"))
                {
                    dra.IV.p7 = Rount2d((decimal)dr_dokument["IV_07"]);
                    dra.IV.p7Specified = true;
                }
                if (!dr_dokument.IsNull("IV_08"))
                {
                    dra.IV.p8 = Rount2d((decimal)dr_dokument["IV_08"]);
                    dra.IV.p8Specified = true;
                }
                if (!dr_dokument.IsNull("IV_09"))
                {
                    dra.IV.p9 = Rount2d((decimal)dr_dokument["IV_09"]);
                    dra.IV.p9Specified = true;
                }
                if (!dr_dokument.IsNull("IV_10"))
                {
                    dra.IV.p10 = Rount2d((decimal)dr_dokument["IV_10"]);
                    dra.IV.p10Specified = true;
                }
                if (!dr_dokument.IsNull("IV_11"))
                {
                    dra.IV.p11 = Rount2d((decimal)dr_dokument["IV_11"]);
                    dra.IV.p11Specified = true;
                }
                if (!dr_dokument.IsNull("IV_12"))
                {
                    dra.IV.p12 = Rount2d((decimal)dr_dokument["IV_12"]);
                    dra.IV.p12Specified = true;
                }
                if (!dr_dokument.IsNull("IV_13"))
                {
                    dra.IV.p13 = Rount2d((decimal)dr_dokument["IV_13"]);
                    dra.IV.p13Specified = true;
                }
                if (!dr_dokument.IsNull("IV_14"))
                {
                    dra.IV.p14 = Rount2d((decimal)dr_dokument["IV_14"]);
                    dra.IV.p14Specified = true;
                }
                if (!dr_dokument.IsNull("IV_15"))
                {
                    dra.IV.p15 = Rount2d((decimal)dr_dokument["IV_15"]);
                    dra.IV.p15Specified = true;
                }
                if (!dr_dokument.IsNull("IV_16"))
                {
                    dra.IV.p16 = Rount2d((decimal)dr_dokument["IV_16"]);
                    dra.IV.p16Specified = true;
                }
                if (!dr_dokument.IsNull("IV_17"))
                {
                    dra.IV.p17 = Rount2d((decimal)dr_dokument["IV_17"]);
                    dra.IV.p17Specified = true;
                }
                if (!dr_dokument.IsNull("IV_18"))
                {
                    dra.IV.p18 = Rount2d((decimal)dr_dokument["IV_18"]);
                    dra.IV.p18Specified = true;
                }
                if (!dr_dokument.IsNull("IV_19"))
                {
                    dra.IV.p19 = Rount2d((decimal)dr_dokument["IV_19"]);
                    dra.IV.p19Specified = true;
                }
                if (!dr_dokument.IsNull("IV_20"))
                {
                    dra.IV.p20 = Rount2d((decimal)dr_dokument["IV_20"]);
                    dra.IV.p20Specified = true;
                }
                if (!dr_dokument.IsNull("IV_21"))
                {
                    dra.IV.p21 = Rount2d((decimal)dr_dokument["IV_21"]);
                    dra.IV.p21Specified = true;
                }
                if (!dr_dokument.IsNull("IV_22"))
                {
                    dra.IV.p22 = Rount2d((decimal)dr_dokument["IV_22"]);
                    dra.IV.p22Specified = true;
                }
                if (!dr_dokument.IsNull("IV_23"))
                {
                    dra.IV.p23 = Rount2d((decimal)dr_dokument["IV_23"]);
                    dra.IV.p23Specified = true;
                }
                if (!dr_dokument.IsNull("IV_24"))
                {
                    dra.IV.p24 = Rount2d((decimal)dr_dokument["IV_24"]);
                    dra.IV.p24Specified = true;
                }
                if (!dr_dokument.IsNull("IV_25"))
                {
                    dra.IV.p25 = Rount2d((decimal)dr_dokument["IV_25"]);
                    dra.IV.p25Specified = true;
                }
                if (!dr_dokument.IsNull("IV_26"))
                {
                    dra.IV.p26 = Rount2d((decimal)dr_dokument["IV_26"]);
                    dra.IV.p26Specified = true;
                }
                if (!dr_dokument.IsNull("IV_27"))
                {
                    dra.IV.p27 = Rount2d((decimal)dr_dokument["IV_27"]);
                    dra.IV.p27Specified = true;
                }
                if (!dr_dokument.IsNull("IV_28"))
                {
                    dra.IV.p28 = Rount2d((decimal)dr_dokument["IV_28"]);
                    dra.IV.p28Specified = true;
                }
                if (!dr_dokument.IsNull("IV_29"))
                {
                    dra.IV.p29 = Rount2d((decimal)dr_dokument["IV_29"]);
                    dra.IV.p29Specified = true;
                }
                if (!dr_dokument.IsNull("IV_30"))
                {
                    dra.IV.p30 = Rount2d((decimal)dr_dokument["IV_30"]);
                    dra.IV.p30Specified = true;
                }
                if (!dr_dokument.IsNull("IV_31"))
                {
                    dra.IV.p31 = Rount2d((decimal)dr_dokument["IV_31"]);
                    dra.IV.p31Specified = true;
                }
                if (!dr_dokument.IsNull("IV_32"))
                {
                    dra.IV.p32 = Rount2d((decimal)dr_dokument["IV_32"]);
                    dra.IV.p32Specified = true;
                }
                if (!dr_dokument.IsNull("IV_33"))
                {
                    dra.IV.p33 = Rount2d((decimal)dr_dokument["IV_33"]);
                    dra.IV.p33Specified = true;
                }
                if (!dr_dokument.IsNull("IV_34"))
                {
                    dra.IV.p34 = Rount2d((decimal)dr_dokument["IV_34"]);
                    dra.IV.p34Specified = true;
                }
                if (!dr_dokument.IsNull("IV_35"))
                {
                    dra.IV.p35 = Rount2d((decimal)dr_dokument["IV_35"]);
                    dra.IV.p35Specified = true;
                }
                if (!dr_dokument.IsNull("IV_36"))
                {
                    dra.IV.p36 = Rount2d((decimal)dr_dokument["IV_36"]);
                    dra.IV.p36Specified = true;
                }
                if (!dr_dokument.IsNull("IV_37"))
                {
                    dra.IV.p37 = Rount2d((decimal)dr_dokument["IV_37"]);
                    dra.IV.p37Specified = true;
                }
                // Section V has the same five optional amounts as in every other branch.
                dra.V = new KEDUv5_5.t_ZWDRA();
                if (!dr_dokument.IsNull("V_01"))
                {
                    dra.V.p1 = Rount2d((decimal)dr_dokument["V_01"]);
                    dra.V.p1Specified = true;
                }
                if (!dr_dokument.IsNull("V_02"))
                {
                    dra.V.p2 = Rount2d((decimal)dr_dokument["V_02"]);
                    dra.V.p2Specified = true;
                }
                if (!dr_dokument.IsNull("V_03"))
                {
                    dra.V.p3 = Rount2d((decimal)dr_dokument["V_03"]);
                    dra.V.p3Specified = true;
                }
                if (!dr_dokument.IsNull("V_04"))
                {
                    dra.V.p4 = Rount2d((decimal)dr_dokument["V_04"]);
                    dra.V.p4Specified = true;
                }
                if (!dr_dokument.IsNull("V_05"))
                {
                    dra.V.p5 = Rount2d((decimal)dr_dokument["V_05"]);
                    dra.V.p5Specified = true;
                }
                // Section VI is the seven-field t_ZSDRA from VI_01 to VI_07.
                dra.VI = new KEDUv5_5.t_ZSDRA();
                if (!dr_dokument.IsNull("VI_01"))
                {
                    dra.VI.p1 = Rount2d((decimal)dr_dokument["VI_01"]);
                    dra.VI.p1Specified = true;
                }
                if (!dr_dokument.IsNull("VI_02"))
                {
                    dra.VI.p2 = Rount2d((decimal)dr_dokument["VI_02"]);
                    dra.VI.p2Specified = true;
                }
                if (!dr_dokument.IsNull("VI_03"))
                {
                    dra.VI.p3 = Rount2d((decimal)dr_dokument["VI_03"]);
                    dra.VI.p3Specified = true;
                }
                if (!dr_dokument.IsNull("VI_04"))
                {
                    dra.VI.p4 = Rount2d((decimal)dr_dokument["VI_04"]);
                    dra.VI.p4Specified = true;
                }
                if (!dr_dokument.IsNull("VI_05"))
                {
                    dra.VI.p5 = Rount2d((decimal)dr_dokument["VI_05"]);
                    dra.VI.p5Specified = true;
                }
                if (!dr_dokument.IsNull("VI_06"))
                {
                    dra.VI.p6 = Rount2d((decimal)dr_dokument["VI_06"]);
                    dra.VI.p6Specified = true;
                }
                if (!dr_dokument.IsNull("VI_07"))
                {
                    dra.VI.p7 = Rount2d((decimal)dr_dokument["VI_07"]);
                    dra.VI.p7Specified = true;
                }
                // Section VII is the t_ZDRAV from VII_01 to VII_03.
                dra.VII = new KEDUv5_5.t_ZDRAV();
                if (!dr_dokument.IsNull("VII_01"))
                {
                    dra.VII.p1 = Rount2d((decimal)dr_dokument["VII_01"]);
                    dra.VII.p1Specified = true;
                }
                if (!dr_dokument.IsNull("VII_02"))
                {
                    dra.VII.p2 = Rount2d((decimal)dr_dokument["VII_02"]);
                    dra.VII.p2Specified = true;
                }
                if (!dr_dokument.IsNull("VII_03"))
                {
                    dra.VII.p3 = Rount2d((decimal)dr_dokument["VII_03"]);
                    dra.VII.p3Specified = true;
                }
                // Section VIII is the t_LSKD: two text fields and the optional VIII_03.
                dra.VIII = new KEDUv5_5.t_LSKD();
                dra.VIII.p1 = dr_dokument["VIII_01"].ToString();
                dra.VIII.p2 = dr_dokument["VIII_02"].ToString();
                if (!dr_dokument.IsNull("VIII_03"))
                {
                    dra.VIII.p3 = Rount2d((decimal)dr_dokument["VIII_03"]);
                    dra.VIII.p3Specified = true;
                }
                // Section IX is the t_RIXDRA with the optional decimals IX_01 and IX_02.
                dra.IX = new KEDUv5_5.t_RIXDRA();
                if (!dr_dokument.IsNull("IX_01"))
                {
                    dra.IX.p1 = Rount2d((decimal)dr_dokument["IX_01"]);
                    dra.IX.p1Specified = true;
                }
                if (!dr_dokument.IsNull("IX_02"))
                {
                    dra.IX.p2 = Rount2d((decimal)dr_dokument["IX_02"]);
                    dra.IX.p2Specified = true;
                }
                // The date goes in XIII, as in the KEDUv5_4 branch, with the flag always set.
                dra.XIII = new KEDUv5_5.t_OPLS();
                dra.XIII.p1 = DateTime.Today;
                dra.XIII.p1Specified = true;
                // dra_id becomes id_dokumentu as text, last of the row reads in this branch.
                dra.id_dokumentu = dr_dokument["dra_id"].ToString();

                // The built KEDUv5_5 declaration is held in Obj until the shared AddItem call.
                Obj = dra;
            }


            // The one exit point for the built declaration. If any row check or cast threw in a
            // branch, control never reaches this line, so a partly filled declaration is never
            // passed on. When a branch completes, Obj holds that branch's t_DRA.
            this.AddItem(Obj);
        }
    }
}
