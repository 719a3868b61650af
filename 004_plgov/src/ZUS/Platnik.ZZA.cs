using System;
using pl.gov.ZUS;
using pl.gov.briletec;
using System.Xml.Serialization;
using pl.gov.strukturydanych;
using System.Data;

namespace pl.gov.ZUS
{
    public partial class Platnik
    {
        /// <summary>
        /// Turns every row of data_table into a ZZA tagged with id_dok and hands each one to
        /// AddItem. The KEDU version is not a parameter; it comes from the _kedu field, so _kedu
        /// must be set before the call. data_table must be non-null and must contain every column
        /// named below. DataRow.IsNull with a name the table lacks throws ArgumentException. That
        /// stops the call part-way, after earlier rows have already been handed to AddItem. An
        /// empty table adds nothing.
        /// </summary>
        public void GenerateZZA(System.Data.DataTable data_table, String id_dok)
        {
            #region KEDU 4
            // First link of the version chain. Each later test sits behind an else, so a _kedu of
            // this type never reaches the v5 branches. When _kedu is none of the six types, the
            // method returns without reading data_table.
            if (_kedu is KEDUv4.t_KEDU)
            {
                // The is-test just above guarantees that this as-cast gives a non-null reference,
                // so k needs no null check.
                KEDUv4.t_KEDU k = _kedu as KEDUv4.t_KEDU;
                // Numbering starts one past the current item count and is read once, before the
                // loop, not per row. With 3 items already present and 2 rows, the new documents
                // get kolejnosc "4" and "5". k.Items must be a non-null array here, though it may
                // be empty.
                int i = k.Items.Length + 1;
                
                // Rows are visited in the order of the Rows collection, and that order fixes both
                // the kolejnosc values and the order of the AddItem calls.
                foreach (System.Data.DataRow dr in data_table.Rows)
	            {
                    // A fresh ZZA is created for each row. The only things shared between rows are
                    // the counter i and id_dok.
                    KEDUv4.t_ZZA ZZA = new KEDUv4.t_ZZA();

                    // Post-increment writes the current i as text and then raises it by one for
                    // the next row. Numbers are therefore consecutive with no gaps, even for a row
                    // whose columns are all empty.
                    ZZA.kolejnosc = (i++).ToString();
                    ZZA.I = new KEDUv4.t_DOZZA();

                    // This guard is used for every column. The field is skipped when the cell is
                    // DBNull and also when its ToString() is an empty string. An empty-text cell
                    // therefore leaves the field at its default instead of writing an empty value.
                    if (!dr.IsNull("I_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_01"].Ordinal].ToString()))
                    {
                        // The flag comes from a text comparison. Only the exact string "0" gives
                        // false; any other non-empty text, such as "1" or "00", gives true.
                        if (dr.ItemArray[dr.Table.Columns["I_01"].Ordinal].ToString() == "0")
                        {
                            ZZA.I.p1 = false;
                        }
                        else
                        {
                            ZZA.I.p1 = true;
                        }
                        // The flag is set only inside the guarded block. This follows the
                        // XmlSerializer pattern, in which a value field is paired with a Specified
                        // flag that marks it as present. A row with no I_01 leaves p1 unmarked
                        // rather than marking it false.
                        ZZA.I.p1Specified = true;
                    }

                    // Text fields are copied through ToString() as they are, with no trimming,
                    // padding or length check, so any length or format limits must already hold in
                    // the data.
                    if (!dr.IsNull("I_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_02"].Ordinal].ToString()))
                    {
                        ZZA.I.p2 = dr.ItemArray[dr.Table.Columns["I_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("I_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_03"].Ordinal].ToString()))
                    {
                        // Date columns are unboxed with a direct cast, so the column must hold
                        // System.DateTime values. A text value in the cell passes the guard and
                        // then fails here with InvalidCastException, which ends the whole call.
                        ZZA.I.p3 = (DateTime)dr.ItemArray[dr.Table.Columns["I_03"].Ordinal];
                        // This uses the same Specified pairing as I.p1. Without this line the cast
                        // date would stay unmarked as present.
                        ZZA.I.p3Specified = true;
                    }
                    if (!dr.IsNull("I_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_04"].Ordinal].ToString()))
                    {
                        ZZA.I.p4 = dr.ItemArray[dr.Table.Columns["I_04"].Ordinal].ToString();
                    }

                    // Section II has eight text columns, II_01 to II_08, followed by one date
                    // column, II_09, all handled with the same null-and-empty guard.
                    ZZA.II = new KEDUv4.t_DIPL();
                    if (!dr.IsNull("II_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_01"].Ordinal].ToString()))
                    {
                        ZZA.II.p1 = dr.ItemArray[dr.Table.Columns["II_01"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_02"].Ordinal].ToString()))
                    {
                        ZZA.II.p2 = dr.ItemArray[dr.Table.Columns["II_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_03"].Ordinal].ToString()))
                    {
                        ZZA.II.p3 = dr.ItemArray[dr.Table.Columns["II_03"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_04"].Ordinal].ToString()))
                    {
                        ZZA.II.p4 = dr.ItemArray[dr.Table.Columns["II_04"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_05"].Ordinal].ToString()))
                    {
                        ZZA.II.p5 = dr.ItemArray[dr.Table.Columns["II_05"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_06"].Ordinal].ToString()))
                    {
                        ZZA.II.p6 = dr.ItemArray[dr.Table.Columns["II_06"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_07"].Ordinal].ToString()))
                    {
                        ZZA.II.p7 = dr.ItemArray[dr.Table.Columns["II_07"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_08"].Ordinal].ToString()))
                    {
                        ZZA.II.p8 = dr.ItemArray[dr.Table.Columns["II_08"].Ordinal].ToString();
                    }

                    // The single date in section II, cast and flagged the same way as I_03.
                    if (!dr.IsNull("II_09") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_09"].Ordinal].ToString()))
                    {
                        ZZA.II.p9 = (DateTime)dr.ItemArray[dr.Table.Columns["II_09"].Ordinal];
                        ZZA.II.p9Specified = true;
                    }

                    // Section III follows the same pattern: six text columns, then a date in
                    // III_07.
                    ZZA.III = new KEDUv4.t_DAU();
                    if (!dr.IsNull("III_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_01"].Ordinal].ToString()))
                    {
                        ZZA.III.p1 = dr.ItemArray[dr.Table.Columns["III_01"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_02"].Ordinal].ToString()))
                    {
                        ZZA.III.p2 = dr.ItemArray[dr.Table.Columns["III_02"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_03"].Ordinal].ToString()))
                    {
                        ZZA.III.p3 = dr.ItemArray[dr.Table.Columns["III_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_04"].Ordinal].ToString()))
                    {
                        ZZA.III.p4 = dr.ItemArray[dr.Table.Columns["III_04"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_05"].Ordinal].ToString()))
                    {
                        ZZA.III.p5 = dr.ItemArray[dr.Table.Columns["III_05"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_06"].Ordinal].ToString()))
                    {
                        ZZA.III.p6 = dr.ItemArray[dr.Table.Columns["III_06"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_07"].Ordinal].ToString()))
                    {
                        // The cell must be a DateTime here as well. The date and the flag are set
                        // together so that the field is never left marked present without a value.
                        ZZA.III.p7 = (DateTime)dr.ItemArray[dr.Table.Columns["III_07"].Ordinal];
                        ZZA.III.p7Specified = true;
                    }

                    // Section IV holds only text columns, IV_01 to IV_04, so it needs no Specified
                    // flags.
                    ZZA.IV = new KEDUv4.t_DEOZ();

                    if (!dr.IsNull("IV_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_01"].Ordinal].ToString()))
                    {
                        ZZA.IV.p1 = dr.ItemArray[dr.Table.Columns["IV_01"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IV_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_02"].Ordinal].ToString()))
                    {
                        ZZA.IV.p2 = dr.ItemArray[dr.Table.Columns["IV_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IV_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_03"].Ordinal].ToString()))
                    {
                        ZZA.IV.p3 = dr.ItemArray[dr.Table.Columns["IV_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("IV_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_04"].Ordinal].ToString()))
                    {
                        ZZA.IV.p4 = dr.ItemArray[dr.Table.Columns["IV_04"].Ordinal].ToString();
                    }

                    // Section V is built in two steps. Its nested code object is filled from the
                    // three V_01_* columns first and then attached as p1.
                    ZZA.V = new KEDUv4.t_TYUBZ();
                    // tkutub takes the parts V_01_1, V_01_2 and V_01_3. Each part is copied only
                    // if its own cell passes the guard, so a row can fill some parts and leave the
                    // others null.
                    KEDUv4.t_KodTytuluUbezpieczenia_6 tkutub = new KEDUv4.t_KodTytuluUbezpieczenia_6();

                    if (!dr.IsNull("V_01_1") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["V_01_1"].Ordinal].ToString()))
                    {
                        tkutub.p1 = dr.ItemArray[dr.Table.Columns["V_01_1"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("V_01_2") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["V_01_2"].Ordinal].ToString()))
                    {
                        tkutub.p2 = dr.ItemArray[dr.Table.Columns["V_01_2"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("V_01_3") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["V_01_3"].Ordinal].ToString()))
                    {
                        tkutub.p3 = dr.ItemArray[dr.Table.Columns["V_01_3"].Ordinal].ToString();
                    }
                    
                    // This is attached even when none of the three parts was filled, so V.p1 is
                    // never null. In that case it is an object whose members are all unset.
                    ZZA.V.p1 = tkutub;

                    // Section VI holds a date in VI_01 with its Specified flag, followed by a text
                    // column, VI_02.
                    ZZA.VI = new KEDUv4.t_DOOU();

                    if (!dr.IsNull("VI_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VI_01"].Ordinal].ToString()))
                    {
                        ZZA.VI.p1 = (DateTime)dr.ItemArray[dr.Table.Columns["VI_01"].Ordinal];
                        ZZA.VI.p1Specified = true;
                    }

                    if (!dr.IsNull("VI_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VI_02"].Ordinal].ToString()))
                    {
                        ZZA.VI.p2 = dr.ItemArray[dr.Table.Columns["VI_02"].Ordinal].ToString();
                    }

                    // Section VII has the same shape as VI: a date in VII_01 and a text column,
                    // VII_02.
                    ZZA.VII = new KEDUv4.t_DODU();

                    if (!dr.IsNull("VII_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VII_01"].Ordinal].ToString()))
                    {
                        ZZA.VII.p1 = (DateTime)dr.ItemArray[dr.Table.Columns["VII_01"].Ordinal];
                        ZZA.VII.p1Specified = true;
                    }

                    if (!dr.IsNull("VII_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VII_02"].Ordinal].ToString()))
                    {
                        ZZA.VII.p2 = dr.ItemArray[dr.Table.Columns["VII_02"].Ordinal].ToString();
                    }

                    // Section VIII has eight text columns, and only the first of them goes through
                    // hyphen removal.
                    ZZA.VIII = new KEDUv4.t_ADZMAP();

                    if (!dr.IsNull("VIII_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_01"].Ordinal].ToString()))
                    {
                        // String.Replace removes every hyphen, not just the first. "12-345"
                        // becomes "12345" and "1-2-3" becomes "123". Spaces and other separators
                        // are kept. A cell holding only hyphens passes the guard and ends up as an
                        // empty string, which is still assigned.
                        ZZA.VIII.p1 = dr.ItemArray[dr.Table.Columns["VIII_01"].Ordinal].ToString().Replace("-","");
                    }

                    if (!dr.IsNull("VIII_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_02"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p2 = dr.ItemArray[dr.Table.Columns["VIII_02"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("VIII_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_03"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p3 = dr.ItemArray[dr.Table.Columns["VIII_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("VIII_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_04"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p4 = dr.ItemArray[dr.Table.Columns["VIII_04"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("VIII_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_05"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p5 = dr.ItemArray[dr.Table.Columns["VIII_05"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("VIII_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_06"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p6 = dr.ItemArray[dr.Table.Columns["VIII_06"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("VIII_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_07"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p7 = dr.ItemArray[dr.Table.Columns["VIII_07"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("VIII_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_08"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p8 = dr.ItemArray[dr.Table.Columns["VIII_08"].Ordinal].ToString();
                    }

                    // Section IX has the same eight-column shape as VIII, and again only the first
                    // column is stripped of hyphens.
                    ZZA.IX = new KEDUv4.t_ADKRAP();

                    if (!dr.IsNull("IX_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_01"].Ordinal].ToString()))
                    {
                        // Hyphens are removed here exactly as for VIII_01, and the guard is
                        // checked before the Replace runs.
                        ZZA.IX.p1 = dr.ItemArray[dr.Table.Columns["IX_01"].Ordinal].ToString().Replace("-","");
                    }

                    if (!dr.IsNull("IX_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_02"].Ordinal].ToString()))
                    {
                        ZZA.IX.p2 = dr.ItemArray[dr.Table.Columns["IX_02"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("IX_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_03"].Ordinal].ToString()))
                    {
                        ZZA.IX.p3 = dr.ItemArray[dr.Table.Columns["IX_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("IX_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_04"].Ordinal].ToString()))
                    {
                        ZZA.IX.p4 = dr.ItemArray[dr.Table.Columns["IX_04"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_05"].Ordinal].ToString()))
                    {
                        ZZA.IX.p5 = dr.ItemArray[dr.Table.Columns["IX_05"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_06"].Ordinal].ToString()))
                    {
                        ZZA.IX.p6 = dr.ItemArray[dr.Table.Columns["IX_06"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_07"].Ordinal].ToString()))
                    {
                        ZZA.IX.p7 = dr.ItemArray[dr.Table.Columns["IX_07"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_08"].Ordinal].ToString()))
                    {
                        ZZA.IX.p8 = dr.ItemArray[dr.Table.Columns["IX_08"].Ordinal].ToString();
                    }

                    // Section X has nine text columns. X_01 loses its hyphens, and X_02 to X_09
                    // are copied as they are.
                    ZZA.X = new KEDUv4.t_ADKB();

                    if (!dr.IsNull("X_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_01"].Ordinal].ToString()))
                    {
                        // The hyphen removal matches VIII_01 and IX_01, so "12-345" is stored as
                        // "12345".
                        ZZA.X.p1 = dr.ItemArray[dr.Table.Columns["X_01"].Ordinal].ToString().Replace("-", "");
                    }

                    if (!dr.IsNull("X_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_02"].Ordinal].ToString()))
                    {
                        ZZA.X.p2 = dr.ItemArray[dr.Table.Columns["X_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("X_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_03"].Ordinal].ToString()))
                    {
                        ZZA.X.p3 = dr.ItemArray[dr.Table.Columns["X_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_04"].Ordinal].ToString()))
                    {
                        ZZA.X.p4 = dr.ItemArray[dr.Table.Columns["X_04"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_05"].Ordinal].ToString()))
                    {
                        ZZA.X.p5 = dr.ItemArray[dr.Table.Columns["X_05"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_06"].Ordinal].ToString()))
                    {
                        ZZA.X.p6 = dr.ItemArray[dr.Table.Columns["X_06"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_07"].Ordinal].ToString()))
                    {
                        ZZA.X.p7 = dr.ItemArray[dr.Table.Columns["X_07"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_08"].Ordinal].ToString()))
                    {
                        ZZA.X.p8 = dr.ItemArray[dr.Table.Columns["X_08"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_09") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_09"].Ordinal].ToString()))
                    {
                        ZZA.X.p9 = dr.ItemArray[dr.Table.Columns["X_09"].Ordinal].ToString();
                    }

                    // Section XI is not read from the row at all; it is filled entirely from the
                    // clock and the method argument.
                    ZZA.XI = new KEDUv4.t_OPL1();

                    // DateTime.Today is the local date with a zero time part, read once per row.
                    // If a call runs across midnight, rows from the same call can carry different
                    // dates.
                    ZZA.XI.p1 = DateTime.Today;
                    ZZA.XI.p1Specified = true;
                    // Every ZZA from one call gets the same id_dok; no identifier is taken from
                    // data_table.
                    ZZA.id_dokumentu = id_dok;

                    // AddItem is called inside the loop, once per row. Objects from earlier rows
                    // have already been handed over if a later row throws.
                    AddItem(ZZA);
	            }
            }
            #endregion KEDU 4
            else 
            #region KEDU 5
            

            if (_kedu is KEDUv5.t_KEDU)
            {
                // This runs only when _kedu is not a v4 document. Apart from the KEDUv5 types, the
                // mapping below is the same as in the v4 branch, column for column. Each branch
                // has its own copy of the mapping, so changing one branch does not change the
                // others.
                KEDUv5.t_KEDU k = _kedu as KEDUv5.t_KEDU;
                // The counter starts at the existing item count plus one. With an empty Items
                // array, the first row becomes "1", the second "2", and so on. Items must not be
                // null.
                int i = k.Items.Length + 1;
                
                // One ZZA is produced per DataRow, in the order of the Rows collection. An empty
                // table leaves _kedu unchanged.
                foreach (System.Data.DataRow dr in data_table.Rows)
	            {
                    // Each row gets its own KEDUv5.t_ZZA, so fields never carry over between rows.
                    KEDUv5.t_ZZA ZZA = new KEDUv5.t_ZZA();

                    // The number is stored as text. i is raised after it is read, so the next row
                    // gets the following number even if this row fills no fields.
                    ZZA.kolejnosc = (i++).ToString();
                    ZZA.I = new KEDUv5.t_DOZZA();

                    // The field is copied only when the cell is non-null and its text is
                    // non-empty. A cell holding an empty string is treated the same as DBNull.
                    if (!dr.IsNull("I_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_01"].Ordinal].ToString()))
                    {
                        // Only the exact text "0" maps to false; any other text that got past the
                        // guard maps to true.
                        if (dr.ItemArray[dr.Table.Columns["I_01"].Ordinal].ToString() == "0")
                        {
                            ZZA.I.p1 = false;
                        }
                        else
                        {
                            ZZA.I.p1 = true;
                        }
                        // The Specified flag is raised only when I_01 had a usable value.
                        // Otherwise p1 stays unmarked and carries no value.
                        ZZA.I.p1Specified = true;
                    }

                    // I_02 is plain text and is copied through ToString() without any conversion.
                    if (!dr.IsNull("I_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_02"].Ordinal].ToString()))
                    {
                        ZZA.I.p2 = dr.ItemArray[dr.Table.Columns["I_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("I_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_03"].Ordinal].ToString()))
                    {
                        // The cell must already be a DateTime; there is no parsing, so text in
                        // this column throws InvalidCastException.
                        ZZA.I.p3 = (DateTime)dr.ItemArray[dr.Table.Columns["I_03"].Ordinal];
                        ZZA.I.p3Specified = true;
                    }
                    if (!dr.IsNull("I_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_04"].Ordinal].ToString()))
                    {
                        ZZA.I.p4 = dr.ItemArray[dr.Table.Columns["I_04"].Ordinal].ToString();
                    }

                    // Section II: text columns II_01 to II_08, then the date II_09.
                    ZZA.II = new KEDUv5.t_DIPL();
                    if (!dr.IsNull("II_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_01"].Ordinal].ToString()))
                    {
                        ZZA.II.p1 = dr.ItemArray[dr.Table.Columns["II_01"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_02"].Ordinal].ToString()))
                    {
                        ZZA.II.p2 = dr.ItemArray[dr.Table.Columns["II_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_03"].Ordinal].ToString()))
                    {
                        ZZA.II.p3 = dr.ItemArray[dr.Table.Columns["II_03"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_04"].Ordinal].ToString()))
                    {
                        ZZA.II.p4 = dr.ItemArray[dr.Table.Columns["II_04"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_05"].Ordinal].ToString()))
                    {
                        ZZA.II.p5 = dr.ItemArray[dr.Table.Columns["II_05"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_06"].Ordinal].ToString()))
                    {
                        ZZA.II.p6 = dr.ItemArray[dr.Table.Columns["II_06"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_07"].Ordinal].ToString()))
                    {
                        ZZA.II.p7 = dr.ItemArray[dr.Table.Columns["II_07"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_08"].Ordinal].ToString()))
                    {
                        ZZA.II.p8 = dr.ItemArray[dr.Table.Columns["II_08"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("II_09") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_09"].Ordinal].ToString()))
                    {
                        // The date is cast from the cell and its Specified flag is set in the same
                        // block, so the two always change together.
                        ZZA.II.p9 = (DateTime)dr.ItemArray[dr.Table.Columns["II_09"].Ordinal];
                        ZZA.II.p9Specified = true;
                    }

                    // Section III: text columns III_01 to III_06, then the date III_07.
                    ZZA.III = new KEDUv5.t_DAU();
                    if (!dr.IsNull("III_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_01"].Ordinal].ToString()))
                    {
                        ZZA.III.p1 = dr.ItemArray[dr.Table.Columns["III_01"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_02"].Ordinal].ToString()))
                    {
                        ZZA.III.p2 = dr.ItemArray[dr.Table.Columns["III_02"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_03"].Ordinal].ToString()))
                    {
                        ZZA.III.p3 = dr.ItemArray[dr.Table.Columns["III_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_04"].Ordinal].ToString()))
                    {
                        ZZA.III.p4 = dr.ItemArray[dr.Table.Columns["III_04"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_05"].Ordinal].ToString()))
                    {
                        ZZA.III.p5 = dr.ItemArray[dr.Table.Columns["III_05"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_06"].Ordinal].ToString()))
                    {
                        ZZA.III.p6 = dr.ItemArray[dr.Table.Columns["III_06"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_07"].Ordinal].ToString()))
                    {
                        // Same cast rule as the other date columns: the DataColumn type must be
                        // DateTime for this to succeed.
                        ZZA.III.p7 = (DateTime)dr.ItemArray[dr.Table.Columns["III_07"].Ordinal];
                        ZZA.III.p7Specified = true;
                    }

                    // Section IV copies four text columns and needs no Specified flags.
                    ZZA.IV = new KEDUv5.t_DEOZ();

                    if (!dr.IsNull("IV_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_01"].Ordinal].ToString()))
                    {
                        ZZA.IV.p1 = dr.ItemArray[dr.Table.Columns["IV_01"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IV_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_02"].Ordinal].ToString()))
                    {
                        ZZA.IV.p2 = dr.ItemArray[dr.Table.Columns["IV_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IV_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_03"].Ordinal].ToString()))
                    {
                        ZZA.IV.p3 = dr.ItemArray[dr.Table.Columns["IV_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("IV_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_04"].Ordinal].ToString()))
                    {
                        ZZA.IV.p4 = dr.ItemArray[dr.Table.Columns["IV_04"].Ordinal].ToString();
                    }

                    // Section V wraps the three V_01_* parts in a KEDUv5 code object. This branch
                    // reads no V_02 column.
                    ZZA.V = new KEDUv5.t_TYUBZ();
                    // tkutub collects up to three parts, and each part is filled independently of
                    // the others.
                    KEDUv5.t_KodTytuluUbezpieczenia_6 tkutub = new KEDUv5.t_KodTytuluUbezpieczenia_6();

                    if (!dr.IsNull("V_01_1") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["V_01_1"].Ordinal].ToString()))
                    {
                        tkutub.p1 = dr.ItemArray[dr.Table.Columns["V_01_1"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("V_01_2") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["V_01_2"].Ordinal].ToString()))
                    {
                        tkutub.p2 = dr.ItemArray[dr.Table.Columns["V_01_2"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("V_01_3") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["V_01_3"].Ordinal].ToString()))
                    {
                        tkutub.p3 = dr.ItemArray[dr.Table.Columns["V_01_3"].Ordinal].ToString();
                    }
                    
                    // tkutub is attached unconditionally, so V.p1 is never null even when all
                    // three parts are empty.
                    ZZA.V.p1 = tkutub;

                    // Section VI holds a date column, VI_01, and a text column, VI_02.
                    ZZA.VI = new KEDUv5.t_DOOU();

                    if (!dr.IsNull("VI_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VI_01"].Ordinal].ToString()))
                    {
                        ZZA.VI.p1 = (DateTime)dr.ItemArray[dr.Table.Columns["VI_01"].Ordinal];
                        ZZA.VI.p1Specified = true;
                    }

                    if (!dr.IsNull("VI_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VI_02"].Ordinal].ToString()))
                    {
                        ZZA.VI.p2 = dr.ItemArray[dr.Table.Columns["VI_02"].Ordinal].ToString();
                    }

                    ZZA.VII = new KEDUv5.t_DODU();

                    if (!dr.IsNull("VII_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VII_01"].Ordinal].ToString()))
                    {
                        // The date and its Specified flag are set together. Without the flag, the
                        // date would stay unmarked as present.
                        ZZA.VII.p1 = (DateTime)dr.ItemArray[dr.Table.Columns["VII_01"].Ordinal];
                        ZZA.VII.p1Specified = true;
                    }

                    if (!dr.IsNull("VII_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VII_02"].Ordinal].ToString()))
                    {
                        ZZA.VII.p2 = dr.ItemArray[dr.Table.Columns["VII_02"].Ordinal].ToString();
                    }

                    // Section VIII: eight text columns, with hyphens removed only from the first.
                    ZZA.VIII = new KEDUv5.t_ADZMAP();

                    if (!dr.IsNull("VIII_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_01"].Ordinal].ToString()))
                    {
                        // All hyphens are removed: "1-2-3" becomes "123". This happens after the
                        // guard, so a cell of "-" yields an empty string that is still assigned.
                        ZZA.VIII.p1 = dr.ItemArray[dr.Table.Columns["VIII_01"].Ordinal].ToString().Replace("-","");
                    }

                    if (!dr.IsNull("VIII_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_02"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p2 = dr.ItemArray[dr.Table.Columns["VIII_02"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("VIII_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_03"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p3 = dr.ItemArray[dr.Table.Columns["VIII_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("VIII_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_04"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p4 = dr.ItemArray[dr.Table.Columns["VIII_04"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("VIII_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_05"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p5 = dr.ItemArray[dr.Table.Columns["VIII_05"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("VIII_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_06"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p6 = dr.ItemArray[dr.Table.Columns["VIII_06"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("VIII_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_07"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p7 = dr.ItemArray[dr.Table.Columns["VIII_07"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("VIII_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_08"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p8 = dr.ItemArray[dr.Table.Columns["VIII_08"].Ordinal].ToString();
                    }

                    // Section IX has the same layout as VIII, and only IX_01 is de-hyphenated.
                    ZZA.IX = new KEDUv5.t_ADKRAP();

                    if (!dr.IsNull("IX_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_01"].Ordinal].ToString()))
                    {
                        // Every "-" is dropped, and other characters, including spaces, stay as
                        // they are.
                        ZZA.IX.p1 = dr.ItemArray[dr.Table.Columns["IX_01"].Ordinal].ToString().Replace("-","");
                    }

                    if (!dr.IsNull("IX_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_02"].Ordinal].ToString()))
                    {
                        ZZA.IX.p2 = dr.ItemArray[dr.Table.Columns["IX_02"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("IX_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_03"].Ordinal].ToString()))
                    {
                        ZZA.IX.p3 = dr.ItemArray[dr.Table.Columns["IX_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("IX_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_04"].Ordinal].ToString()))
                    {
                        ZZA.IX.p4 = dr.ItemArray[dr.Table.Columns["IX_04"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_05"].Ordinal].ToString()))
                    {
                        ZZA.IX.p5 = dr.ItemArray[dr.Table.Columns["IX_05"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_06"].Ordinal].ToString()))
                    {
                        ZZA.IX.p6 = dr.ItemArray[dr.Table.Columns["IX_06"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_07"].Ordinal].ToString()))
                    {
                        ZZA.IX.p7 = dr.ItemArray[dr.Table.Columns["IX_07"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_08"].Ordinal].ToString()))
                    {
                        ZZA.IX.p8 = dr.ItemArray[dr.Table.Columns["IX_08"].Ordinal].ToString();
                    }


                    // Section X: X_01 is de-hyphenated, and X_02 to X_09 are copied without
                    // change.
                    ZZA.X = new KEDUv5.t_ADKB();

                    if (!dr.IsNull("X_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_01"].Ordinal].ToString()))
                    {
                        // With Replace("-", "") a value like "12-345" is stored as "12345".
                        ZZA.X.p1 = dr.ItemArray[dr.Table.Columns["X_01"].Ordinal].ToString().Replace("-", "");
                    }

                    if (!dr.IsNull("X_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_02"].Ordinal].ToString()))
                    {
                        ZZA.X.p2 = dr.ItemArray[dr.Table.Columns["X_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("X_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_03"].Ordinal].ToString()))
                    {
                        ZZA.X.p3 = dr.ItemArray[dr.Table.Columns["X_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_04"].Ordinal].ToString()))
                    {
                        ZZA.X.p4 = dr.ItemArray[dr.Table.Columns["X_04"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_05"].Ordinal].ToString()))
                    {
                        ZZA.X.p5 = dr.ItemArray[dr.Table.Columns["X_05"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_06"].Ordinal].ToString()))
                    {
                        ZZA.X.p6 = dr.ItemArray[dr.Table.Columns["X_06"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_07"].Ordinal].ToString()))
                    {
                        ZZA.X.p7 = dr.ItemArray[dr.Table.Columns["X_07"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_08"].Ordinal].ToString()))
                    {
                        ZZA.X.p8 = dr.ItemArray[dr.Table.Columns["X_08"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_09") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_09"].Ordinal].ToString()))
                    {
                        ZZA.X.p9 = dr.ItemArray[dr.Table.Columns["X_09"].Ordinal].ToString();
                    }

                    // Section XI takes nothing from the row. It holds the generation date, and
                    // id_dok is set on the ZZA just after it.
                    ZZA.XI = new KEDUv5.t_OPL1();

                    // Today's local date with a zero time part; the Specified flag on the next
                    // line marks it as present.
                    ZZA.XI.p1 = DateTime.Today;
                    ZZA.XI.p1Specified = true;
                    // The same id_dok goes onto every object built in this call.
                    ZZA.id_dokumentu = id_dok;

                    // Each ZZA is handed over as soon as it is complete, so a failure on a later
                    // row leaves the earlier ones added.
                    AddItem(ZZA);
	            }
            }

            #endregion

            #region KEDU 5_2
            else if (_kedu is KEDUv5_2.t_KEDU)
            {
                // This is reached only after the v4 and v5 tests have failed. The column mapping
                // is identical to the v5 branch, with KEDUv5_2 types in place of KEDUv5.
                KEDUv5_2.t_KEDU k = _kedu as KEDUv5_2.t_KEDU;
                // Numbering continues after the items already present. For example, 10 existing
                // items and 3 rows give "11", "12" and "13".
                int i = k.Items.Length + 1;
                
                // The loop runs once per row. Zero rows means no AddItem call and no change to
                // numbering.
                foreach (System.Data.DataRow dr in data_table.Rows)
	            {
                    // A new KEDUv5_2.t_ZZA is made for every row.
                    KEDUv5_2.t_ZZA ZZA = new KEDUv5_2.t_ZZA();

                    // kolejnosc is text, and i is raised after use so the rows stay consecutive.
                    ZZA.kolejnosc = (i++).ToString();
                    ZZA.I = new KEDUv5_2.t_DOZZA();

                    // The same two-part guard as elsewhere. DBNull and empty text are both
                    // skipped, so p1 and p1Specified keep their defaults.
                    if (!dr.IsNull("I_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_01"].Ordinal].ToString()))
                    {
                        // A text comparison against "0". Any other non-empty value, such as "1",
                        // turns the flag on.
                        if (dr.ItemArray[dr.Table.Columns["I_01"].Ordinal].ToString() == "0")
                        {
                            ZZA.I.p1 = false;
                        }
                        else
                        {
                            ZZA.I.p1 = true;
                        }
                        // p1Specified is set only when I_01 supplied a value.
                        ZZA.I.p1Specified = true;
                    }

                    if (!dr.IsNull("I_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_02"].Ordinal].ToString()))
                    {
                        ZZA.I.p2 = dr.ItemArray[dr.Table.Columns["I_02"].Ordinal].ToString();
                    }
                    // I_03 is a date column and must hold DateTime values for the cast below.
                    if (!dr.IsNull("I_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_03"].Ordinal].ToString()))
                    {
                        ZZA.I.p3 = (DateTime)dr.ItemArray[dr.Table.Columns["I_03"].Ordinal];
                        // The flag is paired with the cast above, so a missing date leaves the
                        // field unmarked.
                        ZZA.I.p3Specified = true;
                    }
                    if (!dr.IsNull("I_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_04"].Ordinal].ToString()))
                    {
                        ZZA.I.p4 = dr.ItemArray[dr.Table.Columns["I_04"].Ordinal].ToString();
                    }

                    // Section II: eight text columns and the date II_09, created even if every one
                    // of them is empty.
                    ZZA.II = new KEDUv5_2.t_DIPL();
                    if (!dr.IsNull("II_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_01"].Ordinal].ToString()))
                    {
                        ZZA.II.p1 = dr.ItemArray[dr.Table.Columns["II_01"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_02"].Ordinal].ToString()))
                    {
                        ZZA.II.p2 = dr.ItemArray[dr.Table.Columns["II_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_03"].Ordinal].ToString()))
                    {
                        ZZA.II.p3 = dr.ItemArray[dr.Table.Columns["II_03"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_04"].Ordinal].ToString()))
                    {
                        ZZA.II.p4 = dr.ItemArray[dr.Table.Columns["II_04"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_05"].Ordinal].ToString()))
                    {
                        ZZA.II.p5 = dr.ItemArray[dr.Table.Columns["II_05"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_06"].Ordinal].ToString()))
                    {
                        ZZA.II.p6 = dr.ItemArray[dr.Table.Columns["II_06"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_07"].Ordinal].ToString()))
                    {
                        ZZA.II.p7 = dr.ItemArray[dr.Table.Columns["II_07"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_08"].Ordinal].ToString()))
                    {
                        ZZA.II.p8 = dr.ItemArray[dr.Table.Columns["II_08"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("II_09") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_09"].Ordinal].ToString()))
                    {
                        // A direct DateTime cast; a value stored as text in II_09 would throw
                        // here.
                        ZZA.II.p9 = (DateTime)dr.ItemArray[dr.Table.Columns["II_09"].Ordinal];
                        ZZA.II.p9Specified = true;
                    }

                    // Section III: six text columns and the date III_07.
                    ZZA.III = new KEDUv5_2.t_DAU();
                    if (!dr.IsNull("III_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_01"].Ordinal].ToString()))
                    {
                        ZZA.III.p1 = dr.ItemArray[dr.Table.Columns["III_01"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_02"].Ordinal].ToString()))
                    {
                        ZZA.III.p2 = dr.ItemArray[dr.Table.Columns["III_02"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_03"].Ordinal].ToString()))
                    {
                        ZZA.III.p3 = dr.ItemArray[dr.Table.Columns["III_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_04"].Ordinal].ToString()))
                    {
                        ZZA.III.p4 = dr.ItemArray[dr.Table.Columns["III_04"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_05"].Ordinal].ToString()))
                    {
                        ZZA.III.p5 = dr.ItemArray[dr.Table.Columns["III_05"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_06"].Ordinal].ToString()))
                    {
                        ZZA.III.p6 = dr.ItemArray[dr.Table.Columns["III_06"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_07"].Ordinal].ToString()))
                    {
                        // III_07 follows the same cast-and-flag rule as every other date column in
                        // this method.
                        ZZA.III.p7 = (DateTime)dr.ItemArray[dr.Table.Columns["III_07"].Ordinal];
                        ZZA.III.p7Specified = true;
                    }

                    // Section IV contains text columns only.
                    ZZA.IV = new KEDUv5_2.t_DEOZ();

                    if (!dr.IsNull("IV_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_01"].Ordinal].ToString()))
                    {
                        ZZA.IV.p1 = dr.ItemArray[dr.Table.Columns["IV_01"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IV_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_02"].Ordinal].ToString()))
                    {
                        ZZA.IV.p2 = dr.ItemArray[dr.Table.Columns["IV_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IV_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_03"].Ordinal].ToString()))
                    {
                        ZZA.IV.p3 = dr.ItemArray[dr.Table.Columns["IV_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("IV_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_04"].Ordinal].ToString()))
                    {
                        ZZA.IV.p4 = dr.ItemArray[dr.Table.Columns["IV_04"].Ordinal].ToString();
                    }

                    // Section V is assembled from V_01_1 to V_01_3. This branch reads no V_02
                    // column.
                    ZZA.V = new KEDUv5_2.t_TYUBZ();
                    // Each part of tkutub is set only if its own cell passes the guard. The others
                    // stay null.
                    KEDUv5_2.t_KodTytuluUbezpieczenia_6 tkutub = new KEDUv5_2.t_KodTytuluUbezpieczenia_6();

                    if (!dr.IsNull("V_01_1") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["V_01_1"].Ordinal].ToString()))
                    {
                        tkutub.p1 = dr.ItemArray[dr.Table.Columns["V_01_1"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("V_01_2") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["V_01_2"].Ordinal].ToString()))
                    {
                        tkutub.p2 = dr.ItemArray[dr.Table.Columns["V_01_2"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("V_01_3") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["V_01_3"].Ordinal].ToString()))
                    {
                        tkutub.p3 = dr.ItemArray[dr.Table.Columns["V_01_3"].Ordinal].ToString();
                    }
                    
                    // tkutub is always attached, so section V always has a p1 object, filled or
                    // not.
                    ZZA.V.p1 = tkutub;

                    // Section VI: the date in VI_01 with its flag, then VI_02 as text.
                    ZZA.VI = new KEDUv5_2.t_DOOU();

                    if (!dr.IsNull("VI_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VI_01"].Ordinal].ToString()))
                    {
                        ZZA.VI.p1 = (DateTime)dr.ItemArray[dr.Table.Columns["VI_01"].Ordinal];
                        ZZA.VI.p1Specified = true;
                    }

                    if (!dr.IsNull("VI_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VI_02"].Ordinal].ToString()))
                    {
                        ZZA.VI.p2 = dr.ItemArray[dr.Table.Columns["VI_02"].Ordinal].ToString();
                    }

                    // Section VII: the date in VII_01 with its flag, then VII_02 as text.
                    ZZA.VII = new KEDUv5_2.t_DODU();

                    if (!dr.IsNull("VII_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VII_01"].Ordinal].ToString()))
                    {
                        ZZA.VII.p1 = (DateTime)dr.ItemArray[dr.Table.Columns["VII_01"].Ordinal];
                        ZZA.VII.p1Specified = true;
                    }

                    if (!dr.IsNull("VII_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VII_02"].Ordinal].ToString()))
                    {
                        ZZA.VII.p2 = dr.ItemArray[dr.Table.Columns["VII_02"].Ordinal].ToString();
                    }

                    // Section VIII: eight text columns, and the first loses its hyphens.
                    ZZA.VIII = new KEDUv5_2.t_ADZMAP();

                    if (!dr.IsNull("VIII_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_01"].Ordinal].ToString()))
                    {
                        // Replace removes every hyphen in the value, for example "12-345" becomes
                        // "12345".
                        ZZA.VIII.p1 = dr.ItemArray[dr.Table.Columns["VIII_01"].Ordinal].ToString().Replace("-","");
                    }

                    if (!dr.IsNull("VIII_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_02"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p2 = dr.ItemArray[dr.Table.Columns["VIII_02"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("VIII_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_03"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p3 = dr.ItemArray[dr.Table.Columns["VIII_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("VIII_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_04"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p4 = dr.ItemArray[dr.Table.Columns["VIII_04"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("VIII_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_05"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p5 = dr.ItemArray[dr.Table.Columns["VIII_05"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("VIII_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_06"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p6 = dr.ItemArray[dr.Table.Columns["VIII_06"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("VIII_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_07"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p7 = dr.ItemArray[dr.Table.Columns["VIII_07"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("VIII_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_08"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p8 = dr.ItemArray[dr.Table.Columns["VIII_08"].Ordinal].ToString();
                    }

                    // Section IX copies eight text columns, and hyphen removal applies only to
                    // IX_01.
                    ZZA.IX = new KEDUv5_2.t_ADKRAP();

                    if (!dr.IsNull("IX_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_01"].Ordinal].ToString()))
                    {
                        // The same full hyphen removal as VIII_01. The empty-text check happens
                        // before removal, not after.
                        ZZA.IX.p1 = dr.ItemArray[dr.Table.Columns["IX_01"].Ordinal].ToString().Replace("-","");
                    }

                    if (!dr.IsNull("IX_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_02"].Ordinal].ToString()))
                    {
                        ZZA.IX.p2 = dr.ItemArray[dr.Table.Columns["IX_02"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("IX_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_03"].Ordinal].ToString()))
                    {
                        ZZA.IX.p3 = dr.ItemArray[dr.Table.Columns["IX_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("IX_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_04"].Ordinal].ToString()))
                    {
                        ZZA.IX.p4 = dr.ItemArray[dr.Table.Columns["IX_04"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_05"].Ordinal].ToString()))
                    {
                        ZZA.IX.p5 = dr.ItemArray[dr.Table.Columns["IX_05"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_06"].Ordinal].ToString()))
                    {
                        ZZA.IX.p6 = dr.ItemArray[dr.Table.Columns["IX_06"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_07"].Ordinal].ToString()))
                    {
                        ZZA.IX.p7 = dr.ItemArray[dr.Table.Columns["IX_07"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_08"].Ordinal].ToString()))
                    {
                        ZZA.IX.p8 = dr.ItemArray[dr.Table.Columns["IX_08"].Ordinal].ToString();
                    }

                    // Section X: nine text columns, with only X_01 de-hyphenated.
                    ZZA.X = new KEDUv5_2.t_ADKB();

                    if (!dr.IsNull("X_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_01"].Ordinal].ToString()))
                    {
                        // All "-" characters are dropped from X_01 before it is stored.
                        ZZA.X.p1 = dr.ItemArray[dr.Table.Columns["X_01"].Ordinal].ToString().Replace("-", "");
                    }

                    if (!dr.IsNull("X_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_02"].Ordinal].ToString()))
                    {
                        ZZA.X.p2 = dr.ItemArray[dr.Table.Columns["X_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("X_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_03"].Ordinal].ToString()))
                    {
                        ZZA.X.p3 = dr.ItemArray[dr.Table.Columns["X_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_04"].Ordinal].ToString()))
                    {
                        ZZA.X.p4 = dr.ItemArray[dr.Table.Columns["X_04"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_05"].Ordinal].ToString()))
                    {
                        ZZA.X.p5 = dr.ItemArray[dr.Table.Columns["X_05"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_06"].Ordinal].ToString()))
                    {
                        ZZA.X.p6 = dr.ItemArray[dr.Table.Columns["X_06"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_07"].Ordinal].ToString()))
                    {
                        ZZA.X.p7 = dr.ItemArray[dr.Table.Columns["X_07"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_08"].Ordinal].ToString()))
                    {
                        ZZA.X.p8 = dr.ItemArray[dr.Table.Columns["X_08"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_09") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_09"].Ordinal].ToString()))
                    {
                        ZZA.X.p9 = dr.ItemArray[dr.Table.Columns["X_09"].Ordinal].ToString();
                    }

                    // Section XI is filled only from the clock and id_dok, never from the row.
                    ZZA.XI = new KEDUv5_2.t_OPL1();

                    // DateTime.Today is read per row; within a call that crosses midnight, later
                    // rows get the next date.
                    ZZA.XI.p1 = DateTime.Today;
                    ZZA.XI.p1Specified = true;
                    // id_dok is shared by every ZZA created in this call.
                    ZZA.id_dokumentu = id_dok;

                    // The finished ZZA is passed on immediately, inside the loop.
                    AddItem(ZZA);
	            }
            }
	        #endregion KEDU 5_2
            else

            #region KEDU 5_3
            if (_kedu is KEDUv5_3.t_KEDU)
            {
                // This is reached after the v4, v5 and v5_2 tests fail. This branch adds a V_02
                // column in section V, which the earlier branches do not read. Because of that,
                // data_table must also contain a V_02 column when _kedu is a KEDUv5_3 document.
                KEDUv5_3.t_KEDU k = _kedu as KEDUv5_3.t_KEDU;
                // The counter is read once from the item count. For 0 existing items and 2 rows it
                // gives "1" and "2".
                int i = k.Items.Length + 1;

                // Each DataRow becomes exactly one KEDUv5_3 ZZA, in Rows order.
                foreach (System.Data.DataRow dr in data_table.Rows)
                {
                    // A new object per row, so values never leak from one row to the next.
                    KEDUv5_3.t_ZZA ZZA = new KEDUv5_3.t_ZZA();

                    // The current i is stored as text and then i is raised, giving consecutive
                    // numbers.
                    ZZA.kolejnosc = (i++).ToString();
                    ZZA.I = new KEDUv5_3.t_DOZZA();

                    // The guard skips both DBNull and cells whose text is empty.
                    if (!dr.IsNull("I_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_01"].Ordinal].ToString()))
                    {
                        // "0" is the only text that yields false; every other non-empty text
                        // yields true.
                        if (dr.ItemArray[dr.Table.Columns["I_01"].Ordinal].ToString() == "0")
                        {
                            ZZA.I.p1 = false;
                        }
                        else
                        {
                            ZZA.I.p1 = true;
                        }
                        // The Specified flag records that I_01 supplied a value; it stays false
                        // otherwise.
                        ZZA.I.p1Specified = true;
                    }

                    if (!dr.IsNull("I_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_02"].Ordinal].ToString()))
                    {
                        ZZA.I.p2 = dr.ItemArray[dr.Table.Columns["I_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("I_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_03"].Ordinal].ToString()))
                    {
                        // I_03 is unboxed straight to DateTime, so the column's data type must be
                        // DateTime.
                        ZZA.I.p3 = (DateTime)dr.ItemArray[dr.Table.Columns["I_03"].Ordinal];
                        ZZA.I.p3Specified = true;
                    }
                    if (!dr.IsNull("I_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_04"].Ordinal].ToString()))
                    {
                        ZZA.I.p4 = dr.ItemArray[dr.Table.Columns["I_04"].Ordinal].ToString();
                    }

                    // Section II: eight text columns, then the date II_09.
                    ZZA.II = new KEDUv5_3.t_DIPL();
                    if (!dr.IsNull("II_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_01"].Ordinal].ToString()))
                    {
                        ZZA.II.p1 = dr.ItemArray[dr.Table.Columns["II_01"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_02"].Ordinal].ToString()))
                    {
                        ZZA.II.p2 = dr.ItemArray[dr.Table.Columns["II_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_03"].Ordinal].ToString()))
                    {
                        ZZA.II.p3 = dr.ItemArray[dr.Table.Columns["II_03"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_04"].Ordinal].ToString()))
                    {
                        ZZA.II.p4 = dr.ItemArray[dr.Table.Columns["II_04"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_05"].Ordinal].ToString()))
                    {
                        ZZA.II.p5 = dr.ItemArray[dr.Table.Columns["II_05"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_06"].Ordinal].ToString()))
                    {
                        ZZA.II.p6 = dr.ItemArray[dr.Table.Columns["II_06"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_07"].Ordinal].ToString()))
                    {
                        ZZA.II.p7 = dr.ItemArray[dr.Table.Columns["II_07"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_08"].Ordinal].ToString()))
                    {
                        ZZA.II.p8 = dr.ItemArray[dr.Table.Columns["II_08"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("II_09") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_09"].Ordinal].ToString()))
                    {
                        // The date and its flag are set together here, as for every date in this
                        // method.
                        ZZA.II.p9 = (DateTime)dr.ItemArray[dr.Table.Columns["II_09"].Ordinal];
                        ZZA.II.p9Specified = true;
                    }

                    // Section III: six text columns, then the date III_07.
                    ZZA.III = new KEDUv5_3.t_DAU();
                    if (!dr.IsNull("III_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_01"].Ordinal].ToString()))
                    {
                        ZZA.III.p1 = dr.ItemArray[dr.Table.Columns["III_01"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_02"].Ordinal].ToString()))
                    {
                        ZZA.III.p2 = dr.ItemArray[dr.Table.Columns["III_02"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_03"].Ordinal].ToString()))
                    {
                        ZZA.III.p3 = dr.ItemArray[dr.Table.Columns["III_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_04"].Ordinal].ToString()))
                    {
                        ZZA.III.p4 = dr.ItemArray[dr.Table.Columns["III_04"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_05"].Ordinal].ToString()))
                    {
                        ZZA.III.p5 = dr.ItemArray[dr.Table.Columns["III_05"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_06"].Ordinal].ToString()))
                    {
                        ZZA.III.p6 = dr.ItemArray[dr.Table.Columns["III_06"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_07"].Ordinal].ToString()))
                    {
                        // III_07 must hold a DateTime, or this cast throws and ends the call.
                        ZZA.III.p7 = (DateTime)dr.ItemArray[dr.Table.Columns["III_07"].Ordinal];
                        ZZA.III.p7Specified = true;
                    }

                    // Section IV: four text columns, no flags.
                    ZZA.IV = new KEDUv5_3.t_DEOZ();

                    if (!dr.IsNull("IV_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_01"].Ordinal].ToString()))
                    {
                        ZZA.IV.p1 = dr.ItemArray[dr.Table.Columns["IV_01"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IV_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_02"].Ordinal].ToString()))
                    {
                        ZZA.IV.p2 = dr.ItemArray[dr.Table.Columns["IV_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IV_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_03"].Ordinal].ToString()))
                    {
                        ZZA.IV.p3 = dr.ItemArray[dr.Table.Columns["IV_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("IV_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_04"].Ordinal].ToString()))
                    {
                        ZZA.IV.p4 = dr.ItemArray[dr.Table.Columns["IV_04"].Ordinal].ToString();
                    }

                    // Section V here has two members: the nested code object in p1 and a text
                    // value in p2.
                    ZZA.V = new KEDUv5_3.t_TYUBZ();
                    // tkutub gathers the three V_01_* parts. Each assignment below is the single
                    // statement governed by the if before it.
                    KEDUv5_3.t_KodTytuluUbezpieczenia_6 tkutub = new KEDUv5_3.t_KodTytuluUbezpieczenia_6();

                    // Without braces, only the next line depends on the guard, so adding a second
                    // statement beneath it would run for every row.
                    if (!dr.IsNull("V_01_1") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["V_01_1"].Ordinal].ToString()))
                        tkutub.p1 = dr.ItemArray[dr.Table.Columns["V_01_1"].Ordinal].ToString();

                    if (!dr.IsNull("V_01_2") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["V_01_2"].Ordinal].ToString()))
                        tkutub.p2 = dr.ItemArray[dr.Table.Columns["V_01_2"].Ordinal].ToString();

                    if (!dr.IsNull("V_01_3") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["V_01_3"].Ordinal].ToString()))
                        tkutub.p3 = dr.ItemArray[dr.Table.Columns["V_01_3"].Ordinal].ToString();

                    // Attached unconditionally, so V.p1 is never null, even when V_01_1 to V_01_3
                    // are all empty.
                    ZZA.V.p1 = tkutub;

                    // This guard tests only for DBNull and does not check for empty text, unlike
                    // the others. A cell holding "" passes, so p2 becomes "" and not null. The
                    // value is read through the row indexer instead of ItemArray, with the same
                    // result.
                    if (!dr.IsNull("V_02"))
                        ZZA.V.p2 = dr["V_02"].ToString();

                    // Section VI: the date VI_01 with its flag, then VI_02 as text.
                    ZZA.VI = new KEDUv5_3.t_DOOU();

                    if (!dr.IsNull("VI_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VI_01"].Ordinal].ToString()))
                    {
                        ZZA.VI.p1 = (DateTime)dr.ItemArray[dr.Table.Columns["VI_01"].Ordinal];
                        ZZA.VI.p1Specified = true;
                    }

                    if (!dr.IsNull("VI_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VI_02"].Ordinal].ToString()))
                    {
                        ZZA.VI.p2 = dr.ItemArray[dr.Table.Columns["VI_02"].Ordinal].ToString();
                    }

                    // Section VII: the date VII_01 with its flag, then VII_02 as text.
                    ZZA.VII = new KEDUv5_3.t_DODU();

                    if (!dr.IsNull("VII_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VII_01"].Ordinal].ToString()))
                    {
                        ZZA.VII.p1 = (DateTime)dr.ItemArray[dr.Table.Columns["VII_01"].Ordinal];
                        ZZA.VII.p1Specified = true;
                    }

                    if (!dr.IsNull("VII_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VII_02"].Ordinal].ToString()))
                    {
                        ZZA.VII.p2 = dr.ItemArray[dr.Table.Columns["VII_02"].Ordinal].ToString();
                    }

                    // Section VIII: eight text columns, and hyphens are removed from the first
                    // only.
                    ZZA.VIII = new KEDUv5_3.t_ADZMAP();

                    if (!dr.IsNull("VIII_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_01"].Ordinal].ToString()))
                    {
                        // Every hyphen goes: "1-2-3" becomes "123". A cell of only hyphens becomes
                        // "".
                        ZZA.VIII.p1 = dr.ItemArray[dr.Table.Columns["VIII_01"].Ordinal].ToString().Replace("-", "");
                    }

                    if (!dr.IsNull("VIII_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_02"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p2 = dr.ItemArray[dr.Table.Columns["VIII_02"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("VIII_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_03"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p3 = dr.ItemArray[dr.Table.Columns["VIII_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("VIII_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_04"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p4 = dr.ItemArray[dr.Table.Columns["VIII_04"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("VIII_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_05"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p5 = dr.ItemArray[dr.Table.Columns["VIII_05"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("VIII_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_06"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p6 = dr.ItemArray[dr.Table.Columns["VIII_06"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("VIII_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_07"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p7 = dr.ItemArray[dr.Table.Columns["VIII_07"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("VIII_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_08"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p8 = dr.ItemArray[dr.Table.Columns["VIII_08"].Ordinal].ToString();
                    }

                    // Section IX matches VIII: eight text columns, with only the first
                    // de-hyphenated.
                    ZZA.IX = new KEDUv5_3.t_ADKRAP();

                    if (!dr.IsNull("IX_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_01"].Ordinal].ToString()))
                    {
                        // Hyphen removal is applied after the guard, so the emptiness test sees
                        // the original text.
                        ZZA.IX.p1 = dr.ItemArray[dr.Table.Columns["IX_01"].Ordinal].ToString().Replace("-", "");
                    }

                    if (!dr.IsNull("IX_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_02"].Ordinal].ToString()))
                    {
                        ZZA.IX.p2 = dr.ItemArray[dr.Table.Columns["IX_02"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("IX_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_03"].Ordinal].ToString()))
                    {
                        ZZA.IX.p3 = dr.ItemArray[dr.Table.Columns["IX_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("IX_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_04"].Ordinal].ToString()))
                    {
                        ZZA.IX.p4 = dr.ItemArray[dr.Table.Columns["IX_04"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_05"].Ordinal].ToString()))
                    {
                        ZZA.IX.p5 = dr.ItemArray[dr.Table.Columns["IX_05"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_06"].Ordinal].ToString()))
                    {
                        ZZA.IX.p6 = dr.ItemArray[dr.Table.Columns["IX_06"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_07"].Ordinal].ToString()))
                    {
                        ZZA.IX.p7 = dr.ItemArray[dr.Table.Columns["IX_07"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_08"].Ordinal].ToString()))
                    {
                        ZZA.IX.p8 = dr.ItemArray[dr.Table.Columns["IX_08"].Ordinal].ToString();
                    }

                    // Section X: nine text columns, and X_01 is stripped of hyphens.
                    ZZA.X = new KEDUv5_3.t_ADKB();

                    if (!dr.IsNull("X_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_01"].Ordinal].ToString()))
                    {
                        // "12-345" is stored as "12345"; other characters are kept.
                        ZZA.X.p1 = dr.ItemArray[dr.Table.Columns["X_01"].Ordinal].ToString().Replace("-", "");
                    }

                    if (!dr.IsNull("X_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_02"].Ordinal].ToString()))
                    {
                        ZZA.X.p2 = dr.ItemArray[dr.Table.Columns["X_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("X_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_03"].Ordinal].ToString()))
                    {
                        ZZA.X.p3 = dr.ItemArray[dr.Table.Columns["X_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_04"].Ordinal].ToString()))
                    {
                        ZZA.X.p4 = dr.ItemArray[dr.Table.Columns["X_04"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_05"].Ordinal].ToString()))
                    {
                        ZZA.X.p5 = dr.ItemArray[dr.Table.Columns["X_05"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_06"].Ordinal].ToString()))
                    {
                        ZZA.X.p6 = dr.ItemArray[dr.Table.Columns["X_06"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_07"].Ordinal].ToString()))
                    {
                        ZZA.X.p7 = dr.ItemArray[dr.Table.Columns["X_07"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_08"].Ordinal].ToString()))
                    {
                        ZZA.X.p8 = dr.ItemArray[dr.Table.Columns["X_08"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_09") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_09"].Ordinal].ToString()))
                    {
                        ZZA.X.p9 = dr.ItemArray[dr.Table.Columns["X_09"].Ordinal].ToString();
                    }

                    // Section XI is not filled from the row.
                    ZZA.XI = new KEDUv5_3.t_OPL1();

                    // The local date at the moment this row is built, with a zero time part.
                    ZZA.XI.p1 = DateTime.Today;
                    ZZA.XI.p1Specified = true;
                    // All objects from one call carry this same id_dok.
                    ZZA.id_dokumentu = id_dok;

                    // The object is handed over at once, so rows before a failing row are already
                    // added.
                    AddItem(ZZA);
                }
            }
            #endregion

            #region KEDU 5_4
            else if (_kedu is KEDUv5_4.t_KEDU)
            {
                // This branch is reached only if _kedu is none of the earlier four types. It maps
                // the same columns as the KEDUv5_3 branch, including V_02, using KEDUv5_4 types.
                KEDUv5_4.t_KEDU k = _kedu as KEDUv5_4.t_KEDU;
                // Numbering resumes after the items already present; with 5 items, the first new
                // row is "6".
                int i = k.Items.Length + 1;

                // One pass per row. An empty table means nothing is added and the count is
                // unchanged.
                foreach (System.Data.DataRow dr in data_table.Rows)
                {
                    // A new KEDUv5_4.t_ZZA is made for every row.
                    KEDUv5_4.t_ZZA ZZA = new KEDUv5_4.t_ZZA();

                    // The number is written as text and then i is raised for the next row.
                    ZZA.kolejnosc = (i++).ToString();
                    ZZA.I = new KEDUv5_4.t_DOZZA();

                    // DBNull and empty-text cells are both skipped, leaving p1 unset.
                    if (!dr.IsNull("I_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_01"].Ordinal].ToString()))
                    {
                        // Only "0" gives false; any other text gives true.
                        if (dr.ItemArray[dr.Table.Columns["I_01"].Ordinal].ToString() == "0")
                        {
                            ZZA.I.p1 = false;
                        }
                        else
                        {
                            ZZA.I.p1 = true;
                        }
                        // The flag is set only when I_01 had a value.
                        ZZA.I.p1Specified = true;
                    }

                    if (!dr.IsNull("I_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_02"].Ordinal].ToString()))
                    {
                        ZZA.I.p2 = dr.ItemArray[dr.Table.Columns["I_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("I_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_03"].Ordinal].ToString()))
                    {
                        // A direct cast, so I_03 must be a DateTime column.
                        ZZA.I.p3 = (DateTime)dr.ItemArray[dr.Table.Columns["I_03"].Ordinal];
                        ZZA.I.p3Specified = true;
                    }
                    if (!dr.IsNull("I_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_04"].Ordinal].ToString()))
                    {
                        ZZA.I.p4 = dr.ItemArray[dr.Table.Columns["I_04"].Ordinal].ToString();
                    }

                    // Section II: eight text columns, then the date II_09.
                    ZZA.II = new KEDUv5_4.t_DIPL();
                    if (!dr.IsNull("II_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_01"].Ordinal].ToString()))
                    {
                        ZZA.II.p1 = dr.ItemArray[dr.Table.Columns["II_01"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_02"].Ordinal].ToString()))
                    {
                        ZZA.II.p2 = dr.ItemArray[dr.Table.Columns["II_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_03"].Ordinal].ToString()))
                    {
                        ZZA.II.p3 = dr.ItemArray[dr.Table.Columns["II_03"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_04"].Ordinal].ToString()))
                    {
                        ZZA.II.p4 = dr.ItemArray[dr.Table.Columns["II_04"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_05"].Ordinal].ToString()))
                    {
                        ZZA.II.p5 = dr.ItemArray[dr.Table.Columns["II_05"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_06"].Ordinal].ToString()))
                    {
                        ZZA.II.p6 = dr.ItemArray[dr.Table.Columns["II_06"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_07"].Ordinal].ToString()))
                    {
                        ZZA.II.p7 = dr.ItemArray[dr.Table.Columns["II_07"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_08"].Ordinal].ToString()))
                    {
                        ZZA.II.p8 = dr.ItemArray[dr.Table.Columns["II_08"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("II_09") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_09"].Ordinal].ToString()))
                    {
                        // The II_09 date and its Specified flag are set as a pair.
                        ZZA.II.p9 = (DateTime)dr.ItemArray[dr.Table.Columns["II_09"].Ordinal];
                        ZZA.II.p9Specified = true;
                    }

                    // Section III: six text columns, then the date III_07.
                    ZZA.III = new KEDUv5_4.t_DAU();
                    if (!dr.IsNull("III_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_01"].Ordinal].ToString()))
                    {
                        ZZA.III.p1 = dr.ItemArray[dr.Table.Columns["III_01"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_02"].Ordinal].ToString()))
                    {
                        ZZA.III.p2 = dr.ItemArray[dr.Table.Columns["III_02"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_03"].Ordinal].ToString()))
                    {
                        ZZA.III.p3 = dr.ItemArray[dr.Table.Columns["III_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_04"].Ordinal].ToString()))
                    {
                        ZZA.III.p4 = dr.ItemArray[dr.Table.Columns["III_04"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_05"].Ordinal].ToString()))
                    {
                        ZZA.III.p5 = dr.ItemArray[dr.Table.Columns["III_05"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_06"].Ordinal].ToString()))
                    {
                        ZZA.III.p6 = dr.ItemArray[dr.Table.Columns["III_06"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_07"].Ordinal].ToString()))
                    {
                        // Same DateTime cast rule as the other dates.
                        ZZA.III.p7 = (DateTime)dr.ItemArray[dr.Table.Columns["III_07"].Ordinal];
                        ZZA.III.p7Specified = true;
                    }

                    // Section IV: text only.
                    ZZA.IV = new KEDUv5_4.t_DEOZ();

                    if (!dr.IsNull("IV_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_01"].Ordinal].ToString()))
                    {
                        ZZA.IV.p1 = dr.ItemArray[dr.Table.Columns["IV_01"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IV_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_02"].Ordinal].ToString()))
                    {
                        ZZA.IV.p2 = dr.ItemArray[dr.Table.Columns["IV_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IV_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_03"].Ordinal].ToString()))
                    {
                        ZZA.IV.p3 = dr.ItemArray[dr.Table.Columns["IV_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("IV_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_04"].Ordinal].ToString()))
                    {
                        ZZA.IV.p4 = dr.ItemArray[dr.Table.Columns["IV_04"].Ordinal].ToString();
                    }

                    // Section V holds the V_01_* code object in p1 and the V_02 text in p2.
                    ZZA.V = new KEDUv5_4.t_TYUBZ();
                    // Each part of tkutub is set only when its own cell passes the guard.
                    KEDUv5_4.t_KodTytuluUbezpieczenia_6 tkutub = new KEDUv5_4.t_KodTytuluUbezpieczenia_6();

                    // Without braces, only the assignment below is conditional.
                    if (!dr.IsNull("V_01_1") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["V_01_1"].Ordinal].ToString()))
                        tkutub.p1 = dr.ItemArray[dr.Table.Columns["V_01_1"].Ordinal].ToString();

                    if (!dr.IsNull("V_01_2") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["V_01_2"].Ordinal].ToString()))
                        tkutub.p2 = dr.ItemArray[dr.Table.Columns["V_01_2"].Ordinal].ToString();

                    if (!dr.IsNull("V_01_3") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["V_01_3"].Ordinal].ToString()))
                        tkutub.p3 = dr.ItemArray[dr.Table.Columns["V_01_3"].Ordinal].ToString();

                    // tkutub is always attached, whatever it holds.
                    ZZA.V.p1 = tkutub;

                    // Only DBNull is excluded here. Empty text is copied as "", unlike in the
                    // other columns.
                    if (!dr.IsNull("V_02"))
                        ZZA.V.p2 = dr["V_02"].ToString();

                    // Section VI: the date VI_01 with its flag, then VI_02.
                    ZZA.VI = new KEDUv5_4.t_DOOU();

                    if (!dr.IsNull("VI_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VI_01"].Ordinal].ToString()))
                    {
                        ZZA.VI.p1 = (DateTime)dr.ItemArray[dr.Table.Columns["VI_01"].Ordinal];
                        ZZA.VI.p1Specified = true;
                    }

                    if (!dr.IsNull("VI_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VI_02"].Ordinal].ToString()))
                    {
                        ZZA.VI.p2 = dr.ItemArray[dr.Table.Columns["VI_02"].Ordinal].ToString();
                    }

                    // Section VII: the date VII_01 with its flag, then VII_02.
                    ZZA.VII = new KEDUv5_4.t_DODU();

                    if (!dr.IsNull("VII_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VII_01"].Ordinal].ToString()))
                    {
                        ZZA.VII.p1 = (DateTime)dr.ItemArray[dr.Table.Columns["VII_01"].Ordinal];
                        ZZA.VII.p1Specified = true;
                    }

                    if (!dr.IsNull("VII_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VII_02"].Ordinal].ToString()))
                    {
                        ZZA.VII.p2 = dr.ItemArray[dr.Table.Columns["VII_02"].Ordinal].ToString();
                    }

                    // Section VIII: eight text columns, with hyphens removed from the first.
                    ZZA.VIII = new KEDUv5_4.t_ADZMAP();

                    if (!dr.IsNull("VIII_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_01"].Ordinal].ToString()))
                    {
                        // Replace drops every hyphen, for example "12-345" becomes "12345".
                        ZZA.VIII.p1 = dr.ItemArray[dr.Table.Columns["VIII_01"].Ordinal].ToString().Replace("-", "");
                    }

                    if (!dr.IsNull("VIII_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_02"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p2 = dr.ItemArray[dr.Table.Columns["VIII_02"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("VIII_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_03"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p3 = dr.ItemArray[dr.Table.Columns["VIII_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("VIII_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_04"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p4 = dr.ItemArray[dr.Table.Columns["VIII_04"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("VIII_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_05"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p5 = dr.ItemArray[dr.Table.Columns["VIII_05"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("VIII_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_06"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p6 = dr.ItemArray[dr.Table.Columns["VIII_06"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("VIII_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_07"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p7 = dr.ItemArray[dr.Table.Columns["VIII_07"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("VIII_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_08"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p8 = dr.ItemArray[dr.Table.Columns["VIII_08"].Ordinal].ToString();
                    }

                    // Section IX: eight text columns, with hyphens removed from IX_01.
                    ZZA.IX = new KEDUv5_4.t_ADKRAP();

                    if (!dr.IsNull("IX_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_01"].Ordinal].ToString()))
                    {
                        // The same removal as VIII_01; a hyphen-only value becomes "".
                        ZZA.IX.p1 = dr.ItemArray[dr.Table.Columns["IX_01"].Ordinal].ToString().Replace("-", "");
                    }

                    if (!dr.IsNull("IX_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_02"].Ordinal].ToString()))
                    {
                        ZZA.IX.p2 = dr.ItemArray[dr.Table.Columns["IX_02"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("IX_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_03"].Ordinal].ToString()))
                    {
                        ZZA.IX.p3 = dr.ItemArray[dr.Table.Columns["IX_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("IX_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_04"].Ordinal].ToString()))
                    {
                        ZZA.IX.p4 = dr.ItemArray[dr.Table.Columns["IX_04"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_05"].Ordinal].ToString()))
                    {
                        ZZA.IX.p5 = dr.ItemArray[dr.Table.Columns["IX_05"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_06"].Ordinal].ToString()))
                    {
                        ZZA.IX.p6 = dr.ItemArray[dr.Table.Columns["IX_06"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_07"].Ordinal].ToString()))
                    {
                        ZZA.IX.p7 = dr.ItemArray[dr.Table.Columns["IX_07"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_08"].Ordinal].ToString()))
                    {
                        ZZA.IX.p8 = dr.ItemArray[dr.Table.Columns["IX_08"].Ordinal].ToString();
                    }

                    // Section X: nine text columns, with only X_01 de-hyphenated.
                    ZZA.X = new KEDUv5_4.t_ADKB();

                    if (!dr.IsNull("X_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_01"].Ordinal].ToString()))
                    {
                        // Every "-" is removed before the value is stored.
                        ZZA.X.p1 = dr.ItemArray[dr.Table.Columns["X_01"].Ordinal].ToString().Replace("-", "");
                    }

                    if (!dr.IsNull("X_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_02"].Ordinal].ToString()))
                    {
                        ZZA.X.p2 = dr.ItemArray[dr.Table.Columns["X_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("X_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_03"].Ordinal].ToString()))
                    {
                        ZZA.X.p3 = dr.ItemArray[dr.Table.Columns["X_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_04"].Ordinal].ToString()))
                    {
                        ZZA.X.p4 = dr.ItemArray[dr.Table.Columns["X_04"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_05"].Ordinal].ToString()))
                    {
                        ZZA.X.p5 = dr.ItemArray[dr.Table.Columns["X_05"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_06"].Ordinal].ToString()))
                    {
                        ZZA.X.p6 = dr.ItemArray[dr.Table.Columns["X_06"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_07"].Ordinal].ToString()))
                    {
                        ZZA.X.p7 = dr.ItemArray[dr.Table.Columns["X_07"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_08"].Ordinal].ToString()))
                    {
                        ZZA.X.p8 = dr.ItemArray[dr.Table.Columns["X_08"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_09") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_09"].Ordinal].ToString()))
                    {
                        ZZA.X.p9 = dr.ItemArray[dr.Table.Columns["X_09"].Ordinal].ToString();
                    }

                    // Section XI: the generation date, with id_dok set on the ZZA just after it.
                    ZZA.XI = new KEDUv5_4.t_OPL1();

                    // Taken from the local clock as a date with a zero time part.
                    ZZA.XI.p1 = DateTime.Today;
                    ZZA.XI.p1Specified = true;
                    // The same id_dok applies to every row of this call.
                    ZZA.id_dokumentu = id_dok;

                    // Each ZZA is passed on as soon as it is built.
                    AddItem(ZZA);
                }
            }
            #endregion

            #region KEDU 5_5
            else if (_kedu is KEDUv5_5.t_KEDU)
            {
                // This is the last link of the chain. If _kedu is not a KEDUv5_5 document either,
                // the method ends without adding anything. The mapping matches the KEDUv5_3 and
                // KEDUv5_4 branches, including V_02.
                KEDUv5_5.t_KEDU k = _kedu as KEDUv5_5.t_KEDU;
                // Read once: with 2 existing items and 4 rows, the numbers are "3" to "6".
                int i = k.Items.Length + 1;

                // Rows are turned into ZZA objects one by one, in Rows order.
                foreach (System.Data.DataRow dr in data_table.Rows)
                {
                    // A new KEDUv5_5.t_ZZA per row; nothing is reused between rows.
                    KEDUv5_5.t_ZZA ZZA = new KEDUv5_5.t_ZZA();

                    // i is used and then raised, so numbering has no gaps.
                    ZZA.kolejnosc = (i++).ToString();
                    ZZA.I = new KEDUv5_5.t_DOZZA();

                    // The cell must be neither DBNull nor empty text before anything is read.
                    if (!dr.IsNull("I_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_01"].Ordinal].ToString()))
                    {
                        // A text comparison: "0" means false, and any other non-empty value means
                        // true.
                        if (dr.ItemArray[dr.Table.Columns["I_01"].Ordinal].ToString() == "0")
                        {
                            ZZA.I.p1 = false;
                        }
                        else
                        {
                            ZZA.I.p1 = true;
                        }
                        // The flag is set only inside the guard, so an absent I_01 stays unmarked.
                        ZZA.I.p1Specified = true;
                    }

                    if (!dr.IsNull("I_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_02"].Ordinal].ToString()))
                    {
                        ZZA.I.p2 = dr.ItemArray[dr.Table.Columns["I_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("I_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_03"].Ordinal].ToString()))
                    {
                        // I_03 must be stored as DateTime in the table; text would throw here.
                        ZZA.I.p3 = (DateTime)dr.ItemArray[dr.Table.Columns["I_03"].Ordinal];
                        ZZA.I.p3Specified = true;
                    }
                    if (!dr.IsNull("I_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["I_04"].Ordinal].ToString()))
                    {
                        ZZA.I.p4 = dr.ItemArray[dr.Table.Columns["I_04"].Ordinal].ToString();
                    }

                    // Section II: eight text columns, then the date II_09.
                    ZZA.II = new KEDUv5_5.t_DIPL();
                    if (!dr.IsNull("II_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_01"].Ordinal].ToString()))
                    {
                        ZZA.II.p1 = dr.ItemArray[dr.Table.Columns["II_01"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_02"].Ordinal].ToString()))
                    {
                        ZZA.II.p2 = dr.ItemArray[dr.Table.Columns["II_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_03"].Ordinal].ToString()))
                    {
                        ZZA.II.p3 = dr.ItemArray[dr.Table.Columns["II_03"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_04"].Ordinal].ToString()))
                    {
                        ZZA.II.p4 = dr.ItemArray[dr.Table.Columns["II_04"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_05"].Ordinal].ToString()))
                    {
                        ZZA.II.p5 = dr.ItemArray[dr.Table.Columns["II_05"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_06"].Ordinal].ToString()))
                    {
                        ZZA.II.p6 = dr.ItemArray[dr.Table.Columns["II_06"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_07"].Ordinal].ToString()))
                    {
                        ZZA.II.p7 = dr.ItemArray[dr.Table.Columns["II_07"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("II_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_08"].Ordinal].ToString()))
                    {
                        ZZA.II.p8 = dr.ItemArray[dr.Table.Columns["II_08"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("II_09") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["II_09"].Ordinal].ToString()))
                    {
                        // Cast and flag together, as with every date field.
                        ZZA.II.p9 = (DateTime)dr.ItemArray[dr.Table.Columns["II_09"].Ordinal];
                        ZZA.II.p9Specified = true;
                    }

                    // Section III: six text columns, then the date III_07.
                    ZZA.III = new KEDUv5_5.t_DAU();
                    if (!dr.IsNull("III_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_01"].Ordinal].ToString()))
                    {
                        ZZA.III.p1 = dr.ItemArray[dr.Table.Columns["III_01"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_02"].Ordinal].ToString()))
                    {
                        ZZA.III.p2 = dr.ItemArray[dr.Table.Columns["III_02"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_03"].Ordinal].ToString()))
                    {
                        ZZA.III.p3 = dr.ItemArray[dr.Table.Columns["III_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_04"].Ordinal].ToString()))
                    {
                        ZZA.III.p4 = dr.ItemArray[dr.Table.Columns["III_04"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_05"].Ordinal].ToString()))
                    {
                        ZZA.III.p5 = dr.ItemArray[dr.Table.Columns["III_05"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_06"].Ordinal].ToString()))
                    {
                        ZZA.III.p6 = dr.ItemArray[dr.Table.Columns["III_06"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("III_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["III_07"].Ordinal].ToString()))
                    {
                        // III_07 must hold a DateTime value.
                        ZZA.III.p7 = (DateTime)dr.ItemArray[dr.Table.Columns["III_07"].Ordinal];
                        ZZA.III.p7Specified = true;
                    }

                    // Section IV: four text columns.
                    ZZA.IV = new KEDUv5_5.t_DEOZ();

                    if (!dr.IsNull("IV_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_01"].Ordinal].ToString()))
                    {
                        ZZA.IV.p1 = dr.ItemArray[dr.Table.Columns["IV_01"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IV_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_02"].Ordinal].ToString()))
                    {
                        ZZA.IV.p2 = dr.ItemArray[dr.Table.Columns["IV_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IV_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_03"].Ordinal].ToString()))
                    {
                        ZZA.IV.p3 = dr.ItemArray[dr.Table.Columns["IV_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("IV_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IV_04"].Ordinal].ToString()))
                    {
                        ZZA.IV.p4 = dr.ItemArray[dr.Table.Columns["IV_04"].Ordinal].ToString();
                    }

                    // Section V: the code object in p1, then the V_02 text in p2.
                    ZZA.V = new KEDUv5_5.t_TYUBZ();
                    // tkutub's three parts are filled independently, each from its own V_01_*
                    // column.
                    KEDUv5_5.t_KodTytuluUbezpieczenia_6 tkutub = new KEDUv5_5.t_KodTytuluUbezpieczenia_6();

                    // Only the single statement below depends on this guard, since there are no
                    // braces.
                    if (!dr.IsNull("V_01_1") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["V_01_1"].Ordinal].ToString()))
                        tkutub.p1 = dr.ItemArray[dr.Table.Columns["V_01_1"].Ordinal].ToString();

                    if (!dr.IsNull("V_01_2") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["V_01_2"].Ordinal].ToString()))
                        tkutub.p2 = dr.ItemArray[dr.Table.Columns["V_01_2"].Ordinal].ToString();

                    if (!dr.IsNull("V_01_3") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["V_01_3"].Ordinal].ToString()))
                        tkutub.p3 = dr.ItemArray[dr.Table.Columns["V_01_3"].Ordinal].ToString();

                    // Attached whether or not any part was filled, so V.p1 is never null.
                    ZZA.V.p1 = tkutub;

                    // Only DBNull is excluded, so a cell with empty text still sets p2 to "".
                    if (!dr.IsNull("V_02"))
                        ZZA.V.p2 = dr["V_02"].ToString();

                    // Section VI: the date VI_01 with its flag, then VI_02 as text.
                    ZZA.VI = new KEDUv5_5.t_DOOU();

                    if (!dr.IsNull("VI_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VI_01"].Ordinal].ToString()))
                    {
                        ZZA.VI.p1 = (DateTime)dr.ItemArray[dr.Table.Columns["VI_01"].Ordinal];
                        ZZA.VI.p1Specified = true;
                    }

                    if (!dr.IsNull("VI_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VI_02"].Ordinal].ToString()))
                    {
                        ZZA.VI.p2 = dr.ItemArray[dr.Table.Columns["VI_02"].Ordinal].ToString();
                    }

                    // Section VII: the date VII_01 with its flag, then VII_02 as text.
                    ZZA.VII = new KEDUv5_5.t_DODU();

                    if (!dr.IsNull("VII_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VII_01"].Ordinal].ToString()))
                    {
                        ZZA.VII.p1 = (DateTime)dr.ItemArray[dr.Table.Columns["VII_01"].Ordinal];
                        ZZA.VII.p1Specified = true;
                    }

                    if (!dr.IsNull("VII_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VII_02"].Ordinal].ToString()))
                    {
                        ZZA.VII.p2 = dr.ItemArray[dr.Table.Columns["VII_02"].Ordinal].ToString();
                    }

                    // Section VIII: eight text columns, with hyphens stripped from the first.
                    ZZA.VIII = new KEDUv5_5.t_ADZMAP();

                    if (!dr.IsNull("VIII_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_01"].Ordinal].ToString()))
                    {
                        // All hyphens are removed, for example "1-2-3" becomes "123".
                        ZZA.VIII.p1 = dr.ItemArray[dr.Table.Columns["VIII_01"].Ordinal].ToString().Replace("-", "");
                    }

                    if (!dr.IsNull("VIII_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_02"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p2 = dr.ItemArray[dr.Table.Columns["VIII_02"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("VIII_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_03"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p3 = dr.ItemArray[dr.Table.Columns["VIII_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("VIII_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_04"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p4 = dr.ItemArray[dr.Table.Columns["VIII_04"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("VIII_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_05"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p5 = dr.ItemArray[dr.Table.Columns["VIII_05"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("VIII_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_06"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p6 = dr.ItemArray[dr.Table.Columns["VIII_06"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("VIII_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_07"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p7 = dr.ItemArray[dr.Table.Columns["VIII_07"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("VIII_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["VIII_08"].Ordinal].ToString()))
                    {
                        ZZA.VIII.p8 = dr.ItemArray[dr.Table.Columns["VIII_08"].Ordinal].ToString();
                    }

                    // Section IX: eight text columns, with IX_01 de-hyphenated.
                    ZZA.IX = new KEDUv5_5.t_ADKRAP();

                    if (!dr.IsNull("IX_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_01"].Ordinal].ToString()))
                    {
                        // The removal happens after the emptiness check, so a "-" cell ends up as
                        // "".
                        ZZA.IX.p1 = dr.ItemArray[dr.Table.Columns["IX_01"].Ordinal].ToString().Replace("-", "");
                    }

                    if (!dr.IsNull("IX_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_02"].Ordinal].ToString()))
                    {
                        ZZA.IX.p2 = dr.ItemArray[dr.Table.Columns["IX_02"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("IX_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_03"].Ordinal].ToString()))
                    {
                        ZZA.IX.p3 = dr.ItemArray[dr.Table.Columns["IX_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("IX_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_04"].Ordinal].ToString()))
                    {
                        ZZA.IX.p4 = dr.ItemArray[dr.Table.Columns["IX_04"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_05"].Ordinal].ToString()))
                    {
                        ZZA.IX.p5 = dr.ItemArray[dr.Table.Columns["IX_05"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_06"].Ordinal].ToString()))
                    {
                        ZZA.IX.p6 = dr.ItemArray[dr.Table.Columns["IX_06"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_07"].Ordinal].ToString()))
                    {
                        ZZA.IX.p7 = dr.ItemArray[dr.Table.Columns["IX_07"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("IX_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["IX_08"].Ordinal].ToString()))
                    {
                        ZZA.IX.p8 = dr.ItemArray[dr.Table.Columns["IX_08"].Ordinal].ToString();
                    }

                    // Section X: nine text columns, with only X_01 de-hyphenated.
                    ZZA.X = new KEDUv5_5.t_ADKB();

                    if (!dr.IsNull("X_01") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_01"].Ordinal].ToString()))
                    {
                        // Every "-" in X_01 is removed before it is stored.
                        ZZA.X.p1 = dr.ItemArray[dr.Table.Columns["X_01"].Ordinal].ToString().Replace("-", "");
                    }

                    if (!dr.IsNull("X_02") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_02"].Ordinal].ToString()))
                    {
                        ZZA.X.p2 = dr.ItemArray[dr.Table.Columns["X_02"].Ordinal].ToString();
                    }
                    if (!dr.IsNull("X_03") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_03"].Ordinal].ToString()))
                    {
                        ZZA.X.p3 = dr.ItemArray[dr.Table.Columns["X_03"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_04") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_04"].Ordinal].ToString()))
                    {
                        ZZA.X.p4 = dr.ItemArray[dr.Table.Columns["X_04"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_05") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_05"].Ordinal].ToString()))
                    {
                        ZZA.X.p5 = dr.ItemArray[dr.Table.Columns["X_05"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_06") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_06"].Ordinal].ToString()))
                    {
                        ZZA.X.p6 = dr.ItemArray[dr.Table.Columns["X_06"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_07") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_07"].Ordinal].ToString()))
                    {
                        ZZA.X.p7 = dr.ItemArray[dr.Table.Columns["X_07"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_08") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_08"].Ordinal].ToString()))
                    {
                        ZZA.X.p8 = dr.ItemArray[dr.Table.Columns["X_08"].Ordinal].ToString();
                    }

                    if (!dr.IsNull("X_09") && !String.IsNullOrEmpty(dr.ItemArray[dr.Table.Columns["X_09"].Ordinal].ToString()))
                    {
                        ZZA.X.p9 = dr.ItemArray[dr.Table.Columns["X_09"].Ordinal].ToString();
                    }

                    // Section XI is built from the clock and id_dok only.
                    ZZA.XI = new KEDUv5_5.t_OPL1();

                    // The local date with a zero time part, read afresh for each row.
                    ZZA.XI.p1 = DateTime.Today;
                    ZZA.XI.p1Specified = true;
                    // The same id_dok goes onto every ZZA in the call.
                    ZZA.id_dokumentu = id_dok;

                    // Each finished ZZA goes to AddItem inside the loop, so earlier rows are kept
                    // if a later one fails.
                    AddItem(ZZA);
                }
            }
            #endregion

        }
    }
}
