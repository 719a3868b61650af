using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data;
using System.Data.OleDb;


namespace pl.gov.ZUS
{
    public partial class Platnik
    {
        /// <summary>
        /// Metoda dodaje kolejne sekcje ZUA zainicjowane danymi przekazanymi jako DataTable.
        /// Metoda nie sprawdza czy dane w wierszu są POPRAWNE W KONTEKŚCIE BIZNESOWYM!
        /// </summary>
        /// <param name="data_table">
        /// Tablica z danymi, w której kolejne wiersze zawierają dane ZUA w postaci kolumn
        /// { id, i_01, i_02, ..., xiii_09 }
        /// </param>
        /// <param name="id_dok">Identyfikator dokumentu DRA-lub-ZBiorczego</param>
        public void GenerateZUA(DataTable data_table, string id_dok)
        {
            // The type tests run in this order and the first match wins. If _kedu is null, or is
            // an instance of none of the six types, no branch runs and the method returns without
            // adding anything and without raising an error. Each branch is self-contained with its
            // own full copy of the row mapping, so a change to how one column is read has to be
            // made in all six branches to keep the generations alike.
            if (_kedu is pl.gov.ZUS.KEDUv4.t_KEDU)
            {
                // The is test has just succeeded, so this as conversion cannot give null here;
                // kedu is used only to read how many items the document already holds.
                pl.gov.ZUS.KEDUv4.t_KEDU kedu = _kedu as pl.gov.ZUS.KEDUv4.t_KEDU;
                // Sequence numbers start one past the number of items present when the call
                // begins. Example: with 3 items already in Items and a table of 2 rows, the new
                // sections get kolejnosc "4" and "5". Items must not be null, since Length is read
                // on it. The count is read once, before the loop, so later numbers come from n
                // alone while AddItem is being called inside the loop.
                int n = kedu.Items.Length + 1;
                // Rows are visited in the table's row order and each yields one section, so an
                // empty table leaves the document unchanged. Every read below is by column name,
                // so the table must contain each named column, from I_01 to XIII_09 including
                // V_01_1 to V_01_3 and X_03_1, X_03_2: DataRow.IsNull throws ArgumentException for
                // a name the table lacks, even when the row would leave that field empty.
                foreach (DataRow row in data_table.Rows)
                {
                    // A fresh section object per row; the only things carried from one row to the
                    // next are the counter n and the id_dok value.
                    pl.gov.ZUS.KEDUv4.t_ZUA a_zua = new pl.gov.ZUS.KEDUv4.t_ZUA();
                    // Post-increment: the current n becomes this section's number and n then grows
                    // by one for the next row. The number is written as plain decimal text with no
                    // padding, so the tenth new number is "10", not "010".
                    a_zua.kolejnosc = n++.ToString();
                    a_zua.I = new pl.gov.ZUS.KEDUv4.t_DOZUA();

                    // Every guard in this method has the same two tests: IsNull skips a DBNull
                    // value, and IsNullOrEmpty on the value's text skips a column holding an empty
                    // string. For DateTime and bool values ToString does not give empty text, so
                    // for those columns only the IsNull test decides. A skipped column leaves its
                    // field as the new object had it.
                    if (!row.IsNull("I_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString())))
                    {
                        // I_01 is judged by its text compared with "0": only that exact text gives
                        // false, and any other non-empty text, for example "1", "2" or " 0" with a
                        // leading space, gives true.
                        if (row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString() == "0")
                        {
                            a_zua.I.p1 = false;
                        }
                        else
                        {
                            a_zua.I.p1 = true;
                        }
                        // The flag is raised for both outcomes so the boolean counts as present.
                        // Under XmlSerializer's Specified-suffix convention a value-type member is
                        // written only when its flag is true, so an empty I_01 keeps p1 out of the
                        // output instead of writing false.
                        a_zua.I.p1Specified = true;
                    }
                    // I_02 and I_04 are copied as their ToString text with no trimming or
                    // reformatting, so a numeric column would be stored in its default text form.
                    if (!row.IsNull("I_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString()))) a_zua.I.p2 = row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString();
                    // I_03 is unboxed straight to DateTime, so the column must hold DateTime
                    // values; a date written as text in that column raises InvalidCastException at
                    // this cast instead of being parsed. p3Specified is raised only together with
                    // a value, so the two never disagree.
                    if (!row.IsNull("I_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_03"].Ordinal].ToString()))) { a_zua.I.p3 = (DateTime)row.ItemArray[row.Table.Columns["I_03"].Ordinal];a_zua.I.p3Specified = true; }
                    if (!row.IsNull("I_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString()))) a_zua.I.p4 = row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString();

                    // Part II takes nine columns: II_01 to II_08 as text and II_09 as a DateTime
                    // with its own Specified flag.
                    a_zua.II = new pl.gov.ZUS.KEDUv4.t_DIPL();
                    // String fields need no Specified flag: when the column is empty the field is
                    // simply left null, whereas the DateTime and bool fields need their flag to
                    // tell a real value from an untouched default.
                    if (!row.IsNull("II_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString()))) a_zua.II.p1 = row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString();
                    if (!row.IsNull("II_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString()))) a_zua.II.p2 = row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString();
                    if (!row.IsNull("II_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString()))) a_zua.II.p3 = row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString();
                    if (!row.IsNull("II_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString()))) a_zua.II.p4 = row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString();
                    if (!row.IsNull("II_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString()))) a_zua.II.p5 = row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString();
                    if (!row.IsNull("II_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString()))) a_zua.II.p6 = row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString();
                    if (!row.IsNull("II_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString()))) a_zua.II.p7 = row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString();
                    if (!row.IsNull("II_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString()))) a_zua.II.p8 = row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString();
                    // Same pattern as I_03: unbox, then raise the flag. A non-DateTime value in
                    // II_09 ends the whole call with an exception at this point, and the sections
                    // of earlier rows, already given to AddItem, stay in place.
                    if (!row.IsNull("II_09") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_09"].Ordinal].ToString()))) { a_zua.II.p9 = (DateTime)row.ItemArray[row.Table.Columns["II_09"].Ordinal];a_zua.II.p9Specified = true; }

                    // Part III: III_01 to III_06 as text and III_07 as a DateTime with its flag.
                    a_zua.III = new pl.gov.ZUS.KEDUv4.t_DAU();
                    if (!row.IsNull("III_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString()))) a_zua.III.p1 = row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString();
                    if (!row.IsNull("III_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString()))) a_zua.III.p2 = row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString();
                    if (!row.IsNull("III_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString()))) a_zua.III.p3 = row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString();
                    if (!row.IsNull("III_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString()))) a_zua.III.p4 = row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString();
                    if (!row.IsNull("III_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString()))) a_zua.III.p5 = row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString();
                    if (!row.IsNull("III_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString()))) a_zua.III.p6 = row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString();
                    if (!row.IsNull("III_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_07"].Ordinal].ToString()))) { a_zua.III.p7 = (DateTime)row.ItemArray[row.Table.Columns["III_07"].Ordinal];a_zua.III.p7Specified = true; }

                    // Part IV has text fields only, so none of its four assignments touches a
                    // Specified flag.
                    a_zua.IV = new pl.gov.ZUS.KEDUv4.t_DEOZ();
                    if (!row.IsNull("IV_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01"].Ordinal].ToString()))) a_zua.IV.p1 = row.ItemArray[row.Table.Columns["IV_01"].Ordinal].ToString();
                    if (!row.IsNull("IV_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_02"].Ordinal].ToString()))) a_zua.IV.p2 = row.ItemArray[row.Table.Columns["IV_02"].Ordinal].ToString();
                    if (!row.IsNull("IV_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_03"].Ordinal].ToString()))) a_zua.IV.p3 = row.ItemArray[row.Table.Columns["IV_03"].Ordinal].ToString();
                    if (!row.IsNull("IV_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_04"].Ordinal].ToString()))) a_zua.IV.p4 = row.ItemArray[row.Table.Columns["IV_04"].Ordinal].ToString();

                    // Part V holds one nested t_KodTytuluUbezpieczenia_6 object instead of flat
                    // fields; its three members come from V_01_1, V_01_2 and V_01_3.
                    a_zua.V = new pl.gov.ZUS.KEDUv4.t_TYUB();
                    // v1 is filled first and attached afterwards. The attachment does not depend
                    // on the columns, so V.p1 is a non-null object even when all three V_01
                    // columns are empty, with its members left as the new object had them.
                    pl.gov.ZUS.KEDUv4.t_KodTytuluUbezpieczenia_6 v1 = new pl.gov.ZUS.KEDUv4.t_KodTytuluUbezpieczenia_6();
                    if (!row.IsNull("V_01_1") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["V_01_1"].Ordinal].ToString()))) v1.p1 = row.ItemArray[row.Table.Columns["V_01_1"].Ordinal].ToString();
                    if (!row.IsNull("V_01_2") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["V_01_2"].Ordinal].ToString()))) v1.p2 = row.ItemArray[row.Table.Columns["V_01_2"].Ordinal].ToString();
                    if (!row.IsNull("V_01_3") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["V_01_3"].Ordinal].ToString()))) v1.p3 = row.ItemArray[row.Table.Columns["V_01_3"].Ordinal].ToString();
                    a_zua.V.p1 = v1;

                    // Part VI holds one date and four booleans. VI_02 to VI_05 are unboxed with
                    // (bool), so those columns must hold bool values; an integer 0 or 1 there
                    // raises InvalidCastException instead of being converted. I_01 is the only
                    // boolean in the section that is read through its text.
                    a_zua.VI = new pl.gov.ZUS.KEDUv4.t_DOWP();
                    if (!row.IsNull("VI_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_01"].Ordinal].ToString()))) { a_zua.VI.p1 = (DateTime)row.ItemArray[row.Table.Columns["VI_01"].Ordinal]; a_zua.VI.p1Specified = true;}
                    // A false value passes the empty test, since its text is "False", so it is
                    // written with p2Specified true; false and an empty column therefore stay
                    // distinct in the result.
                    if (!row.IsNull("VI_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_02"].Ordinal].ToString()))) { a_zua.VI.p2 = (bool)row.ItemArray[row.Table.Columns["VI_02"].Ordinal]; a_zua.VI.p2Specified = true;}
                    if (!row.IsNull("VI_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_03"].Ordinal].ToString()))) { a_zua.VI.p3 = (bool)row.ItemArray[row.Table.Columns["VI_03"].Ordinal]; a_zua.VI.p3Specified = true;}
                    if (!row.IsNull("VI_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_04"].Ordinal].ToString()))) { a_zua.VI.p4 = (bool)row.ItemArray[row.Table.Columns["VI_04"].Ordinal]; a_zua.VI.p4Specified = true;}
                    if (!row.IsNull("VI_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_05"].Ordinal].ToString()))) { a_zua.VI.p5 = (bool)row.ItemArray[row.Table.Columns["VI_05"].Ordinal]; a_zua.VI.p5Specified = true;}

                    // Part VII: VII_01 as a DateTime with its flag and VII_02 as text.
                    a_zua.VII = new pl.gov.ZUS.KEDUv4.t_DOOU();
                    if (!row.IsNull("VII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VII_01"].Ordinal].ToString()))) { a_zua.VII.p1 = (DateTime)row.ItemArray[row.Table.Columns["VII_01"].Ordinal]; a_zua.VII.p1Specified = true;}
                    if (!row.IsNull("VII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VII_02"].Ordinal].ToString()))) a_zua.VII.p2 = row.ItemArray[row.Table.Columns["VII_02"].Ordinal].ToString();

                    // Part VIII alternates booleans and dates: VIII_01, VIII_03 and VIII_05 must
                    // hold bool, VIII_02, VIII_04 and VIII_06 must hold DateTime, and each has its
                    // own Specified flag, so one empty column drops only its own member.
                    a_zua.VIII = new pl.gov.ZUS.KEDUv4.t_DOBU();
                    if (!row.IsNull("VIII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_01"].Ordinal].ToString()))) { a_zua.VIII.p1 = (bool)row.ItemArray[row.Table.Columns["VIII_01"].Ordinal]; a_zua.VIII.p1Specified = true;}
                    if (!row.IsNull("VIII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_02"].Ordinal].ToString()))) { a_zua.VIII.p2 = (DateTime)row.ItemArray[row.Table.Columns["VIII_02"].Ordinal]; a_zua.VIII.p2Specified = true;}
                    if (!row.IsNull("VIII_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_03"].Ordinal].ToString()))) { a_zua.VIII.p3 = (bool)row.ItemArray[row.Table.Columns["VIII_03"].Ordinal]; a_zua.VIII.p3Specified = true;}
                    if (!row.IsNull("VIII_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_04"].Ordinal].ToString()))) { a_zua.VIII.p4 = (DateTime)row.ItemArray[row.Table.Columns["VIII_04"].Ordinal]; a_zua.VIII.p4Specified = true;}
                    if (!row.IsNull("VIII_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_05"].Ordinal].ToString()))) { a_zua.VIII.p5 = (bool)row.ItemArray[row.Table.Columns["VIII_05"].Ordinal]; a_zua.VIII.p5Specified = true;}
                    if (!row.IsNull("VIII_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_06"].Ordinal].ToString()))) { a_zua.VIII.p6 = (DateTime)row.ItemArray[row.Table.Columns["VIII_06"].Ordinal]; a_zua.VIII.p6Specified = true;}

                    // Part IX: IX_01 as a DateTime with its flag and IX_02 as text.
                    a_zua.IX = new pl.gov.ZUS.KEDUv4.t_DODU();
                    if (!row.IsNull("IX_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IX_01"].Ordinal].ToString()))) { a_zua.IX.p1 = (DateTime)row.ItemArray[row.Table.Columns["IX_01"].Ordinal]; a_zua.IX.p1Specified = true;}
                    if (!row.IsNull("IX_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IX_02"].Ordinal].ToString()))) a_zua.IX.p2 = row.ItemArray[row.Table.Columns["IX_02"].Ordinal].ToString();

                    // Part X combines two text fields with a nested period object filled from
                    // X_03_1 and X_03_2.
                    a_zua.X = new pl.gov.ZUS.KEDUv4.t_IODZ();
                    if (!row.IsNull("X_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_01"].Ordinal].ToString()))) a_zua.X.p1 = row.ItemArray[row.Table.Columns["X_01"].Ordinal].ToString();
                    // X_02 is the only column trimmed of leading and trailing white space: "  AB12
                    // " becomes "AB12". A value made only of spaces passes the empty test, because
                    // its text is not empty, and is then stored as an empty string.
                    if (!row.IsNull("X_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_02"].Ordinal].ToString()))) a_zua.X.p2 = row.ItemArray[row.Table.Columns["X_02"].Ordinal].ToString().Trim();
                    // The period object is created and attached whatever the two columns hold, so
                    // X.p3 is never null after this step.
                    pl.gov.ZUS.KEDUv4.t_OkresOdDo_16 v2 = new pl.gov.ZUS.KEDUv4.t_OkresOdDo_16();
                    // The two period dates are unboxed like the other dates, but this code sets no
                    // Specified flag for either of them; X_03_1 goes to p1 and X_03_2 to p2
                    // independently, so one can be filled while the other is left as the new
                    // object had it.
                    if (!row.IsNull("X_03_1") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_03_1"].Ordinal].ToString()))) v2.p1 = (DateTime)row.ItemArray[row.Table.Columns["X_03_1"].Ordinal];
                    if (!row.IsNull("X_03_2") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_03_2"].Ordinal].ToString()))) v2.p2 = (DateTime)row.ItemArray[row.Table.Columns["X_03_2"].Ordinal];
                    a_zua.X.p3 = v2;

                    // Parts XI, XII and XIII are text-only, with eight, eight and nine columns,
                    // and in each of them the first column has its hyphens removed before it is
                    // stored.
                    a_zua.XI = new pl.gov.ZUS.KEDUv4.t_ADZMAP();
                    // Replace drops every "-" anywhere in the text: "12-34-56" becomes "123456".
                    // Other separators such as spaces or slashes are kept. A value made only of
                    // hyphens passes the empty test and is stored as an empty string.
                    if (!row.IsNull("XI_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_01"].Ordinal].ToString()))) a_zua.XI.p1 = row.ItemArray[row.Table.Columns["XI_01"].Ordinal].ToString().Replace("-", "");
                    if (!row.IsNull("XI_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_02"].Ordinal].ToString()))) a_zua.XI.p2 = row.ItemArray[row.Table.Columns["XI_02"].Ordinal].ToString();
                    if (!row.IsNull("XI_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_03"].Ordinal].ToString()))) a_zua.XI.p3 = row.ItemArray[row.Table.Columns["XI_03"].Ordinal].ToString();
                    if (!row.IsNull("XI_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_04"].Ordinal].ToString()))) a_zua.XI.p4 = row.ItemArray[row.Table.Columns["XI_04"].Ordinal].ToString();
                    if (!row.IsNull("XI_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_05"].Ordinal].ToString()))) a_zua.XI.p5 = row.ItemArray[row.Table.Columns["XI_05"].Ordinal].ToString();
                    if (!row.IsNull("XI_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_06"].Ordinal].ToString()))) a_zua.XI.p6 = row.ItemArray[row.Table.Columns["XI_06"].Ordinal].ToString();
                    if (!row.IsNull("XI_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_07"].Ordinal].ToString()))) a_zua.XI.p7 = row.ItemArray[row.Table.Columns["XI_07"].Ordinal].ToString();
                    if (!row.IsNull("XI_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_08"].Ordinal].ToString()))) a_zua.XI.p8 = row.ItemArray[row.Table.Columns["XI_08"].Ordinal].ToString();

                    // Part XII uses the same layout as part XI with the XII_ columns: hyphens
                    // stripped from the first, the other seven copied unchanged as text.
                    a_zua.XII = new pl.gov.ZUS.KEDUv4.t_ADKRAP();
                    if (!row.IsNull("XII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_01"].Ordinal].ToString()))) a_zua.XII.p1 = row.ItemArray[row.Table.Columns["XII_01"].Ordinal].ToString().Replace("-", "");
                    if (!row.IsNull("XII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_02"].Ordinal].ToString()))) a_zua.XII.p2 = row.ItemArray[row.Table.Columns["XII_02"].Ordinal].ToString();
                    if (!row.IsNull("XII_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_03"].Ordinal].ToString()))) a_zua.XII.p3 = row.ItemArray[row.Table.Columns["XII_03"].Ordinal].ToString();
                    if (!row.IsNull("XII_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_04"].Ordinal].ToString()))) a_zua.XII.p4 = row.ItemArray[row.Table.Columns["XII_04"].Ordinal].ToString();
                    if (!row.IsNull("XII_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_05"].Ordinal].ToString()))) a_zua.XII.p5 = row.ItemArray[row.Table.Columns["XII_05"].Ordinal].ToString();
                    if (!row.IsNull("XII_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_06"].Ordinal].ToString()))) a_zua.XII.p6 = row.ItemArray[row.Table.Columns["XII_06"].Ordinal].ToString();
                    if (!row.IsNull("XII_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_07"].Ordinal].ToString()))) a_zua.XII.p7 = row.ItemArray[row.Table.Columns["XII_07"].Ordinal].ToString();
                    if (!row.IsNull("XII_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_08"].Ordinal].ToString()))) a_zua.XII.p8 = row.ItemArray[row.Table.Columns["XII_08"].Ordinal].ToString();

                    // Part XIII has nine text columns; only XIII_01 is altered, by the same hyphen
                    // removal as in parts XI and XII.
                    a_zua.XIII = new pl.gov.ZUS.KEDUv4.t_ADKB();
                    if (!row.IsNull("XIII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_01"].Ordinal].ToString()))) a_zua.XIII.p1 = row.ItemArray[row.Table.Columns["XIII_01"].Ordinal].ToString().Replace("-", "");
                    if (!row.IsNull("XIII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_02"].Ordinal].ToString()))) a_zua.XIII.p2 = row.ItemArray[row.Table.Columns["XIII_02"].Ordinal].ToString();
                    if (!row.IsNull("XIII_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_03"].Ordinal].ToString()))) a_zua.XIII.p3 = row.ItemArray[row.Table.Columns["XIII_03"].Ordinal].ToString();
                    if (!row.IsNull("XIII_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_04"].Ordinal].ToString()))) a_zua.XIII.p4 = row.ItemArray[row.Table.Columns["XIII_04"].Ordinal].ToString();
                    if (!row.IsNull("XIII_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_05"].Ordinal].ToString()))) a_zua.XIII.p5 = row.ItemArray[row.Table.Columns["XIII_05"].Ordinal].ToString();
                    if (!row.IsNull("XIII_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_06"].Ordinal].ToString()))) a_zua.XIII.p6 = row.ItemArray[row.Table.Columns["XIII_06"].Ordinal].ToString();
                    if (!row.IsNull("XIII_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_07"].Ordinal].ToString()))) a_zua.XIII.p7 = row.ItemArray[row.Table.Columns["XIII_07"].Ordinal].ToString();
                    if (!row.IsNull("XIII_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_08"].Ordinal].ToString()))) a_zua.XIII.p8 = row.ItemArray[row.Table.Columns["XIII_08"].Ordinal].ToString();
                    if (!row.IsNull("XIII_09") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_09"].Ordinal].ToString()))) a_zua.XIII.p9 = row.ItemArray[row.Table.Columns["XIII_09"].Ordinal].ToString();

                    // Part XIV is not read from the row at all; its one field is set from the
                    // clock, so the table needs no XIV_ column.
                    a_zua.XIV = new pl.gov.ZUS.KEDUv4.t_OPL1();
                    // DateTime.Today gives the local date with the time at midnight. It is read
                    // again for every row, so all sections of one call get the same date unless
                    // the loop runs across midnight. The flag is raised so the date is always
                    // written.
                    a_zua.XIV.p1 = DateTime.Today; a_zua.XIV.p1Specified = true;

                    // Every section of one call gets the same id_dok, passed through unchanged; a
                    // null or empty id_dok is stored as it is, with no check.
                    a_zua.id_dokumentu = id_dok;

                    // Each section is handed to AddItem as soon as its row is done, not collected
                    // first, so a failure on a later row does not undo the rows before it.
                    this.AddItem(a_zua);
                }
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5.t_KEDU)
            {
                // Reached only when the KEDUv4 test failed and _kedu is a KEDUv5 t_KEDU; this body
                // repeats the KEDUv4 mapping column for column, using the KEDUv5 classes for the
                // section and for each of its parts.
                pl.gov.ZUS.KEDUv5.t_KEDU kedu = _kedu as pl.gov.ZUS.KEDUv5.t_KEDU;
                // Numbering again continues from the current item count: with an empty Items array
                // the first row becomes "1" and the second "2". A null Items array throws here
                // before any row is read.
                int n = kedu.Items.Length + 1;
                // The loop does not filter on RowState; a row in the Deleted state is still in
                // Rows, and reading its values throws on the first guard.
                foreach (DataRow row in data_table.Rows)
                {
                    pl.gov.ZUS.KEDUv5.t_ZUA a_zua = new pl.gov.ZUS.KEDUv5.t_ZUA();
                    // The counter is local to this branch, so numbers never carry over between
                    // calls: each call starts again from the item count it finds.
                    a_zua.kolejnosc = n++.ToString();
                    a_zua.I = new pl.gov.ZUS.KEDUv5.t_DOZUA();

                    // The value is fetched through ItemArray, which builds a fresh array of all
                    // the row's values on each read, and then indexed by the column's Ordinal; the
                    // result is the same value that reading the row by column name gives.
                    if (!row.IsNull("I_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString())))
                    {
                        if (row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString() == "0")
                        {
                            a_zua.I.p1 = false;
                        }
                        else
                        {
                            a_zua.I.p1 = true;
                        }
                        a_zua.I.p1Specified = true;
                    }
                    if (!row.IsNull("I_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString()))) a_zua.I.p2 = row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString();
                    // The I_03 value is stored with whatever time of day the table holds; nothing
                    // here cuts it down to the date alone.
                    if (!row.IsNull("I_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_03"].Ordinal].ToString()))) { a_zua.I.p3 = (DateTime)row.ItemArray[row.Table.Columns["I_03"].Ordinal]; a_zua.I.p3Specified = true;}
                    if (!row.IsNull("I_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString()))) a_zua.I.p4 = row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString();

                    a_zua.II = new pl.gov.ZUS.KEDUv5.t_DIPL();
                    if (!row.IsNull("II_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString()))) a_zua.II.p1 = row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString();
                    if (!row.IsNull("II_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString()))) a_zua.II.p2 = row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString();
                    if (!row.IsNull("II_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString()))) a_zua.II.p3 = row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString();
                    if (!row.IsNull("II_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString()))) a_zua.II.p4 = row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString();
                    if (!row.IsNull("II_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString()))) a_zua.II.p5 = row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString();
                    if (!row.IsNull("II_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString()))) a_zua.II.p6 = row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString();
                    if (!row.IsNull("II_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString()))) a_zua.II.p7 = row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString();
                    if (!row.IsNull("II_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString()))) a_zua.II.p8 = row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString();
                    // II_09 is the last field of part II and the only one there not taken as text,
                    // so it alone can make this part throw on a wrong column type.
                    if (!row.IsNull("II_09") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_09"].Ordinal].ToString()))) { a_zua.II.p9 = (DateTime)row.ItemArray[row.Table.Columns["II_09"].Ordinal]; a_zua.II.p9Specified = true;}

                    a_zua.III = new pl.gov.ZUS.KEDUv5.t_DAU();
                    if (!row.IsNull("III_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString()))) a_zua.III.p1 = row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString();
                    if (!row.IsNull("III_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString()))) a_zua.III.p2 = row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString();
                    if (!row.IsNull("III_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString()))) a_zua.III.p3 = row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString();
                    if (!row.IsNull("III_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString()))) a_zua.III.p4 = row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString();
                    if (!row.IsNull("III_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString()))) a_zua.III.p5 = row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString();
                    if (!row.IsNull("III_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString()))) a_zua.III.p6 = row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString();
                    if (!row.IsNull("III_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_07"].Ordinal].ToString()))) { a_zua.III.p7 = (DateTime)row.ItemArray[row.Table.Columns["III_07"].Ordinal]; a_zua.III.p7Specified = true;}

                    a_zua.IV = new pl.gov.ZUS.KEDUv5.t_DEOZ();
                    if (!row.IsNull("IV_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01"].Ordinal].ToString()))) a_zua.IV.p1 = row.ItemArray[row.Table.Columns["IV_01"].Ordinal].ToString();
                    if (!row.IsNull("IV_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_02"].Ordinal].ToString()))) a_zua.IV.p2 = row.ItemArray[row.Table.Columns["IV_02"].Ordinal].ToString();
                    if (!row.IsNull("IV_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_03"].Ordinal].ToString()))) a_zua.IV.p3 = row.ItemArray[row.Table.Columns["IV_03"].Ordinal].ToString();
                    if (!row.IsNull("IV_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_04"].Ordinal].ToString()))) a_zua.IV.p4 = row.ItemArray[row.Table.Columns["IV_04"].Ordinal].ToString();

                    a_zua.V = new pl.gov.ZUS.KEDUv5.t_TYUB();
                    // As for every other column name, a table without V_01_1, V_01_2 or V_01_3
                    // fails in the IsNull call with ArgumentException; no column read here is
                    // optional in the schema of the table.
                    pl.gov.ZUS.KEDUv5.t_KodTytuluUbezpieczenia_6 v1 = new pl.gov.ZUS.KEDUv5.t_KodTytuluUbezpieczenia_6();
                    if (!row.IsNull("V_01_1") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["V_01_1"].Ordinal].ToString()))) v1.p1 = row.ItemArray[row.Table.Columns["V_01_1"].Ordinal].ToString();
                    if (!row.IsNull("V_01_2") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["V_01_2"].Ordinal].ToString()))) v1.p2 = row.ItemArray[row.Table.Columns["V_01_2"].Ordinal].ToString();
                    if (!row.IsNull("V_01_3") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["V_01_3"].Ordinal].ToString()))) v1.p3 = row.ItemArray[row.Table.Columns["V_01_3"].Ordinal].ToString();
                    a_zua.V.p1 = v1;

                    a_zua.VI = new pl.gov.ZUS.KEDUv5.t_DOWP();
                    // A DataColumn created with type DateTime holds DateTime values, so this
                    // unboxing cast succeeds for it; a String column holding date text fails the
                    // cast even when the text is a valid date.
                    if (!row.IsNull("VI_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_01"].Ordinal].ToString()))) { a_zua.VI.p1 = (DateTime)row.ItemArray[row.Table.Columns["VI_01"].Ordinal]; a_zua.VI.p1Specified = true;}
                    if (!row.IsNull("VI_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_02"].Ordinal].ToString()))) { a_zua.VI.p2 = (bool)row.ItemArray[row.Table.Columns["VI_02"].Ordinal]; a_zua.VI.p2Specified = true;}
                    if (!row.IsNull("VI_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_03"].Ordinal].ToString()))) { a_zua.VI.p3 = (bool)row.ItemArray[row.Table.Columns["VI_03"].Ordinal]; a_zua.VI.p3Specified = true;}
                    if (!row.IsNull("VI_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_04"].Ordinal].ToString()))) { a_zua.VI.p4 = (bool)row.ItemArray[row.Table.Columns["VI_04"].Ordinal]; a_zua.VI.p4Specified = true;}
                    if (!row.IsNull("VI_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_05"].Ordinal].ToString()))) { a_zua.VI.p5 = (bool)row.ItemArray[row.Table.Columns["VI_05"].Ordinal]; a_zua.VI.p5Specified = true;}

                    a_zua.VII = new pl.gov.ZUS.KEDUv5.t_DOOU();
                    if (!row.IsNull("VII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VII_01"].Ordinal].ToString()))) { a_zua.VII.p1 = (DateTime)row.ItemArray[row.Table.Columns["VII_01"].Ordinal]; a_zua.VII.p1Specified = true;}
                    if (!row.IsNull("VII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VII_02"].Ordinal].ToString()))) a_zua.VII.p2 = row.ItemArray[row.Table.Columns["VII_02"].Ordinal].ToString();

                    a_zua.VIII = new pl.gov.ZUS.KEDUv5.t_DOBU();
                    // VIII_01 is a bool, so its text "True" or "False" always passes the empty
                    // test; only DBNull keeps p1Specified false.
                    if (!row.IsNull("VIII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_01"].Ordinal].ToString()))) { a_zua.VIII.p1 = (bool)row.ItemArray[row.Table.Columns["VIII_01"].Ordinal]; a_zua.VIII.p1Specified = true;}
                    if (!row.IsNull("VIII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_02"].Ordinal].ToString()))) { a_zua.VIII.p2 = (DateTime)row.ItemArray[row.Table.Columns["VIII_02"].Ordinal]; a_zua.VIII.p2Specified = true;}
                    if (!row.IsNull("VIII_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_03"].Ordinal].ToString()))) { a_zua.VIII.p3 = (bool)row.ItemArray[row.Table.Columns["VIII_03"].Ordinal]; a_zua.VIII.p3Specified = true;}
                    if (!row.IsNull("VIII_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_04"].Ordinal].ToString()))) { a_zua.VIII.p4 = (DateTime)row.ItemArray[row.Table.Columns["VIII_04"].Ordinal]; a_zua.VIII.p4Specified = true;}
                    if (!row.IsNull("VIII_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_05"].Ordinal].ToString()))) { a_zua.VIII.p5 = (bool)row.ItemArray[row.Table.Columns["VIII_05"].Ordinal]; a_zua.VIII.p5Specified = true;}
                    if (!row.IsNull("VIII_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_06"].Ordinal].ToString()))) { a_zua.VIII.p6 = (DateTime)row.ItemArray[row.Table.Columns["VIII_06"].Ordinal]; a_zua.VIII.p6Specified = true;}

                    a_zua.IX = new pl.gov.ZUS.KEDUv5.t_DODU();
                    if (!row.IsNull("IX_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IX_01"].Ordinal].ToString()))) { a_zua.IX.p1 = (DateTime)row.ItemArray[row.Table.Columns["IX_01"].Ordinal]; a_zua.IX.p1Specified = true;}
                    if (!row.IsNull("IX_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IX_02"].Ordinal].ToString()))) a_zua.IX.p2 = row.ItemArray[row.Table.Columns["IX_02"].Ordinal].ToString();

                    a_zua.X = new pl.gov.ZUS.KEDUv5.t_IODZ();
                    if (!row.IsNull("X_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_01"].Ordinal].ToString()))) a_zua.X.p1 = row.ItemArray[row.Table.Columns["X_01"].Ordinal].ToString();
                    // Trim removes tabs and line breaks as well as spaces at both ends: "\tXYZ\n"
                    // becomes "XYZ", while inner spaces, as in "A B", are kept.
                    if (!row.IsNull("X_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_02"].Ordinal].ToString()))) a_zua.X.p2 = row.ItemArray[row.Table.Columns["X_02"].Ordinal].ToString().Trim();
                    // A new period object per row, so two sections never share one.
                    pl.gov.ZUS.KEDUv5.t_OkresOdDo_16 v2 = new pl.gov.ZUS.KEDUv5.t_OkresOdDo_16();
                    if (!row.IsNull("X_03_1") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_03_1"].Ordinal].ToString()))) v2.p1 = (DateTime)row.ItemArray[row.Table.Columns["X_03_1"].Ordinal];
                    if (!row.IsNull("X_03_2") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_03_2"].Ordinal].ToString()))) v2.p2 = (DateTime)row.ItemArray[row.Table.Columns["X_03_2"].Ordinal];
                    a_zua.X.p3 = v2;

                    a_zua.XI = new pl.gov.ZUS.KEDUv5.t_ADZMAP();
                    // Hyphen removal example for this part: "1-2-3" is stored as "123", and a
                    // value with no hyphen is stored unchanged.
                    if (!row.IsNull("XI_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_01"].Ordinal].ToString()))) a_zua.XI.p1 = row.ItemArray[row.Table.Columns["XI_01"].Ordinal].ToString().Replace("-", "");
                    if (!row.IsNull("XI_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_02"].Ordinal].ToString()))) a_zua.XI.p2 = row.ItemArray[row.Table.Columns["XI_02"].Ordinal].ToString();
                    if (!row.IsNull("XI_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_03"].Ordinal].ToString()))) a_zua.XI.p3 = row.ItemArray[row.Table.Columns["XI_03"].Ordinal].ToString();
                    if (!row.IsNull("XI_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_04"].Ordinal].ToString()))) a_zua.XI.p4 = row.ItemArray[row.Table.Columns["XI_04"].Ordinal].ToString();
                    if (!row.IsNull("XI_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_05"].Ordinal].ToString()))) a_zua.XI.p5 = row.ItemArray[row.Table.Columns["XI_05"].Ordinal].ToString();
                    if (!row.IsNull("XI_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_06"].Ordinal].ToString()))) a_zua.XI.p6 = row.ItemArray[row.Table.Columns["XI_06"].Ordinal].ToString();
                    if (!row.IsNull("XI_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_07"].Ordinal].ToString()))) a_zua.XI.p7 = row.ItemArray[row.Table.Columns["XI_07"].Ordinal].ToString();
                    if (!row.IsNull("XI_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_08"].Ordinal].ToString()))) a_zua.XI.p8 = row.ItemArray[row.Table.Columns["XI_08"].Ordinal].ToString();

                    a_zua.XII = new pl.gov.ZUS.KEDUv5.t_ADKRAP();
                    if (!row.IsNull("XII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_01"].Ordinal].ToString()))) a_zua.XII.p1 = row.ItemArray[row.Table.Columns["XII_01"].Ordinal].ToString().Replace("-", "");
                    if (!row.IsNull("XII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_02"].Ordinal].ToString()))) a_zua.XII.p2 = row.ItemArray[row.Table.Columns["XII_02"].Ordinal].ToString();
                    if (!row.IsNull("XII_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_03"].Ordinal].ToString()))) a_zua.XII.p3 = row.ItemArray[row.Table.Columns["XII_03"].Ordinal].ToString();
                    if (!row.IsNull("XII_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_04"].Ordinal].ToString()))) a_zua.XII.p4 = row.ItemArray[row.Table.Columns["XII_04"].Ordinal].ToString();
                    if (!row.IsNull("XII_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_05"].Ordinal].ToString()))) a_zua.XII.p5 = row.ItemArray[row.Table.Columns["XII_05"].Ordinal].ToString();
                    if (!row.IsNull("XII_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_06"].Ordinal].ToString()))) a_zua.XII.p6 = row.ItemArray[row.Table.Columns["XII_06"].Ordinal].ToString();
                    if (!row.IsNull("XII_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_07"].Ordinal].ToString()))) a_zua.XII.p7 = row.ItemArray[row.Table.Columns["XII_07"].Ordinal].ToString();
                    if (!row.IsNull("XII_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_08"].Ordinal].ToString()))) a_zua.XII.p8 = row.ItemArray[row.Table.Columns["XII_08"].Ordinal].ToString();

                    a_zua.XIII = new pl.gov.ZUS.KEDUv5.t_ADKB();
                    if (!row.IsNull("XIII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_01"].Ordinal].ToString()))) a_zua.XIII.p1 = row.ItemArray[row.Table.Columns["XIII_01"].Ordinal].ToString().Replace("-", "");
                    if (!row.IsNull("XIII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_02"].Ordinal].ToString()))) a_zua.XIII.p2 = row.ItemArray[row.Table.Columns["XIII_02"].Ordinal].ToString();
                    if (!row.IsNull("XIII_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_03"].Ordinal].ToString()))) a_zua.XIII.p3 = row.ItemArray[row.Table.Columns["XIII_03"].Ordinal].ToString();
                    if (!row.IsNull("XIII_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_04"].Ordinal].ToString()))) a_zua.XIII.p4 = row.ItemArray[row.Table.Columns["XIII_04"].Ordinal].ToString();
                    if (!row.IsNull("XIII_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_05"].Ordinal].ToString()))) a_zua.XIII.p5 = row.ItemArray[row.Table.Columns["XIII_05"].Ordinal].ToString();
                    if (!row.IsNull("XIII_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_06"].Ordinal].ToString()))) a_zua.XIII.p6 = row.ItemArray[row.Table.Columns["XIII_06"].Ordinal].ToString();
                    if (!row.IsNull("XIII_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_07"].Ordinal].ToString()))) a_zua.XIII.p7 = row.ItemArray[row.Table.Columns["XIII_07"].Ordinal].ToString();
                    if (!row.IsNull("XIII_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_08"].Ordinal].ToString()))) a_zua.XIII.p8 = row.ItemArray[row.Table.Columns["XIII_08"].Ordinal].ToString();
                    if (!row.IsNull("XIII_09") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_09"].Ordinal].ToString()))) a_zua.XIII.p9 = row.ItemArray[row.Table.Columns["XIII_09"].Ordinal].ToString();

                    a_zua.XIV = new pl.gov.ZUS.KEDUv5.t_OPL1();
                    // Set after all the row-driven parts, so XIV is filled even for a row in which
                    // every column is empty; such a row still yields a section with only its
                    // number, this date and the document id.
                    a_zua.XIV.p1 = DateTime.Today; a_zua.XIV.p1Specified = true;

                    // The id is written on the section itself, not on any of its parts, and the
                    // same string goes to every row of this call.
                    a_zua.id_dokumentu = id_dok;

                    // Rows are passed on one by one in table order, which matches the rising
                    // kolejnosc numbers.
                    this.AddItem(a_zua);
                }
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5_2.t_KEDU)
            {
                // KEDUv5_2 branch: reached only when _kedu matched neither KEDUv4 nor KEDUv5; it
                // builds sections from the KEDUv5_2 classes with the same column names and the
                // same conversions.
                pl.gov.ZUS.KEDUv5_2.t_KEDU kedu = _kedu as pl.gov.ZUS.KEDUv5_2.t_KEDU;
                // Example: a KEDUv5_2 document already holding 5 items and a table of 3 rows
                // yields sections numbered "6", "7" and "8".
                int n = kedu.Items.Length + 1;
                foreach (DataRow row in data_table.Rows)
                {
                    pl.gov.ZUS.KEDUv5_2.t_ZUA a_zua = new pl.gov.ZUS.KEDUv5_2.t_ZUA();
                    // Two rows with the same content still get different numbers, since n rises
                    // once per row and no row is compared with another.
                    a_zua.kolejnosc = n++.ToString();
                    a_zua.I = new pl.gov.ZUS.KEDUv5_2.t_DOZUA();

                    // The I_01 text test works on any column type: an int 0 gives "0" and so
                    // false, an int 5 gives "5" and so true, and a string "0" gives false.
                    if (!row.IsNull("I_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString())))
                    {
                        if (row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString() == "0")
                        {
                            a_zua.I.p1 = false;
                        }
                        else
                        {
                            a_zua.I.p1 = true;
                        }
                        a_zua.I.p1Specified = true;
                    }
                    if (!row.IsNull("I_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString()))) a_zua.I.p2 = row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString();
                    // The I_03 cast unboxes without conversion, so the column must hold exactly a
                    // DateTime; a DateTimeOffset or a string in it raises InvalidCastException and
                    // ends the call.
                    if (!row.IsNull("I_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_03"].Ordinal].ToString()))) { a_zua.I.p3 = (DateTime)row.ItemArray[row.Table.Columns["I_03"].Ordinal]; a_zua.I.p3Specified = true;}
                    if (!row.IsNull("I_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString()))) a_zua.I.p4 = row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString();

                    a_zua.II = new pl.gov.ZUS.KEDUv5_2.t_DIPL();
                    if (!row.IsNull("II_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString()))) a_zua.II.p1 = row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString();
                    if (!row.IsNull("II_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString()))) a_zua.II.p2 = row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString();
                    if (!row.IsNull("II_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString()))) a_zua.II.p3 = row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString();
                    if (!row.IsNull("II_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString()))) a_zua.II.p4 = row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString();
                    if (!row.IsNull("II_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString()))) a_zua.II.p5 = row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString();
                    if (!row.IsNull("II_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString()))) a_zua.II.p6 = row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString();
                    if (!row.IsNull("II_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString()))) a_zua.II.p7 = row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString();
                    if (!row.IsNull("II_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString()))) a_zua.II.p8 = row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString();
                    // As with every date here, p9Specified is raised in the same block as the
                    // value, so the flag is true only when p9 was taken from the row.
                    if (!row.IsNull("II_09") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_09"].Ordinal].ToString()))) { a_zua.II.p9 = (DateTime)row.ItemArray[row.Table.Columns["II_09"].Ordinal]; a_zua.II.p9Specified = true;}

                    a_zua.III = new pl.gov.ZUS.KEDUv5_2.t_DAU();
                    if (!row.IsNull("III_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString()))) a_zua.III.p1 = row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString();
                    if (!row.IsNull("III_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString()))) a_zua.III.p2 = row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString();
                    if (!row.IsNull("III_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString()))) a_zua.III.p3 = row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString();
                    if (!row.IsNull("III_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString()))) a_zua.III.p4 = row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString();
                    if (!row.IsNull("III_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString()))) a_zua.III.p5 = row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString();
                    if (!row.IsNull("III_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString()))) a_zua.III.p6 = row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString();
                    if (!row.IsNull("III_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_07"].Ordinal].ToString()))) { a_zua.III.p7 = (DateTime)row.ItemArray[row.Table.Columns["III_07"].Ordinal]; a_zua.III.p7Specified = true;}

                    a_zua.IV = new pl.gov.ZUS.KEDUv5_2.t_DEOZ();
                    if (!row.IsNull("IV_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01"].Ordinal].ToString()))) a_zua.IV.p1 = row.ItemArray[row.Table.Columns["IV_01"].Ordinal].ToString();
                    if (!row.IsNull("IV_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_02"].Ordinal].ToString()))) a_zua.IV.p2 = row.ItemArray[row.Table.Columns["IV_02"].Ordinal].ToString();
                    if (!row.IsNull("IV_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_03"].Ordinal].ToString()))) a_zua.IV.p3 = row.ItemArray[row.Table.Columns["IV_03"].Ordinal].ToString();
                    if (!row.IsNull("IV_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_04"].Ordinal].ToString()))) a_zua.IV.p4 = row.ItemArray[row.Table.Columns["IV_04"].Ordinal].ToString();

                    a_zua.V = new pl.gov.ZUS.KEDUv5_2.t_TYUB();
                    // The nested code object is built before its members are known; if every V_01
                    // column is empty it is still attached, with no member set.
                    pl.gov.ZUS.KEDUv5_2.t_KodTytuluUbezpieczenia_6 v1 = new pl.gov.ZUS.KEDUv5_2.t_KodTytuluUbezpieczenia_6();
                    if (!row.IsNull("V_01_1") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["V_01_1"].Ordinal].ToString()))) v1.p1 = row.ItemArray[row.Table.Columns["V_01_1"].Ordinal].ToString();
                    if (!row.IsNull("V_01_2") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["V_01_2"].Ordinal].ToString()))) v1.p2 = row.ItemArray[row.Table.Columns["V_01_2"].Ordinal].ToString();
                    if (!row.IsNull("V_01_3") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["V_01_3"].Ordinal].ToString()))) v1.p3 = row.ItemArray[row.Table.Columns["V_01_3"].Ordinal].ToString();
                    a_zua.V.p1 = v1;

                    a_zua.VI = new pl.gov.ZUS.KEDUv5_2.t_DOWP();
                    if (!row.IsNull("VI_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_01"].Ordinal].ToString()))) { a_zua.VI.p1 = (DateTime)row.ItemArray[row.Table.Columns["VI_01"].Ordinal]; a_zua.VI.p1Specified = true;}
                    // VI_02 must hold a bool: a column of type Boolean gives values that unbox
                    // here, while an integer or "Y"/"N" text does not.
                    if (!row.IsNull("VI_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_02"].Ordinal].ToString()))) { a_zua.VI.p2 = (bool)row.ItemArray[row.Table.Columns["VI_02"].Ordinal]; a_zua.VI.p2Specified = true;}
                    if (!row.IsNull("VI_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_03"].Ordinal].ToString()))) { a_zua.VI.p3 = (bool)row.ItemArray[row.Table.Columns["VI_03"].Ordinal]; a_zua.VI.p3Specified = true;}
                    if (!row.IsNull("VI_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_04"].Ordinal].ToString()))) { a_zua.VI.p4 = (bool)row.ItemArray[row.Table.Columns["VI_04"].Ordinal]; a_zua.VI.p4Specified = true;}
                    if (!row.IsNull("VI_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_05"].Ordinal].ToString()))) { a_zua.VI.p5 = (bool)row.ItemArray[row.Table.Columns["VI_05"].Ordinal]; a_zua.VI.p5Specified = true;}

                    a_zua.VII = new pl.gov.ZUS.KEDUv5_2.t_DOOU();
                    if (!row.IsNull("VII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VII_01"].Ordinal].ToString()))) { a_zua.VII.p1 = (DateTime)row.ItemArray[row.Table.Columns["VII_01"].Ordinal]; a_zua.VII.p1Specified = true;}
                    if (!row.IsNull("VII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VII_02"].Ordinal].ToString()))) a_zua.VII.p2 = row.ItemArray[row.Table.Columns["VII_02"].Ordinal].ToString();

                    a_zua.VIII = new pl.gov.ZUS.KEDUv5_2.t_DOBU();
                    // In part VIII each boolean and each date is guarded on its own, so for
                    // example VIII_01 can be present while VIII_02 is empty; the flags record
                    // exactly which members came from the row.
                    if (!row.IsNull("VIII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_01"].Ordinal].ToString()))) { a_zua.VIII.p1 = (bool)row.ItemArray[row.Table.Columns["VIII_01"].Ordinal]; a_zua.VIII.p1Specified = true;}
                    if (!row.IsNull("VIII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_02"].Ordinal].ToString()))) { a_zua.VIII.p2 = (DateTime)row.ItemArray[row.Table.Columns["VIII_02"].Ordinal]; a_zua.VIII.p2Specified = true;}
                    if (!row.IsNull("VIII_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_03"].Ordinal].ToString()))) { a_zua.VIII.p3 = (bool)row.ItemArray[row.Table.Columns["VIII_03"].Ordinal]; a_zua.VIII.p3Specified = true;}
                    if (!row.IsNull("VIII_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_04"].Ordinal].ToString()))) { a_zua.VIII.p4 = (DateTime)row.ItemArray[row.Table.Columns["VIII_04"].Ordinal]; a_zua.VIII.p4Specified = true;}
                    if (!row.IsNull("VIII_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_05"].Ordinal].ToString()))) { a_zua.VIII.p5 = (bool)row.ItemArray[row.Table.Columns["VIII_05"].Ordinal]; a_zua.VIII.p5Specified = true;}
                    if (!row.IsNull("VIII_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_06"].Ordinal].ToString()))) { a_zua.VIII.p6 = (DateTime)row.ItemArray[row.Table.Columns["VIII_06"].Ordinal]; a_zua.VIII.p6Specified = true;}

                    a_zua.IX = new pl.gov.ZUS.KEDUv5_2.t_DODU();
                    if (!row.IsNull("IX_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IX_01"].Ordinal].ToString()))) { a_zua.IX.p1 = (DateTime)row.ItemArray[row.Table.Columns["IX_01"].Ordinal]; a_zua.IX.p1Specified = true;}
                    if (!row.IsNull("IX_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IX_02"].Ordinal].ToString()))) a_zua.IX.p2 = row.ItemArray[row.Table.Columns["IX_02"].Ordinal].ToString();

                    a_zua.X = new pl.gov.ZUS.KEDUv5_2.t_IODZ();
                    if (!row.IsNull("X_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_01"].Ordinal].ToString()))) a_zua.X.p1 = row.ItemArray[row.Table.Columns["X_01"].Ordinal].ToString();
                    // Trimming happens after the empty test, so "   " counts as present and is
                    // stored as "", while null or "" leaves X.p2 unset.
                    if (!row.IsNull("X_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_02"].Ordinal].ToString()))) a_zua.X.p2 = row.ItemArray[row.Table.Columns["X_02"].Ordinal].ToString().Trim();
                    // The period object is attached after both dates are read; if both columns are
                    // empty it is attached anyway with neither date taken from the row.
                    pl.gov.ZUS.KEDUv5_2.t_OkresOdDo_16 v2 = new pl.gov.ZUS.KEDUv5_2.t_OkresOdDo_16();
                    if (!row.IsNull("X_03_1") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_03_1"].Ordinal].ToString()))) v2.p1 = (DateTime)row.ItemArray[row.Table.Columns["X_03_1"].Ordinal];
                    if (!row.IsNull("X_03_2") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_03_2"].Ordinal].ToString()))) v2.p2 = (DateTime)row.ItemArray[row.Table.Columns["X_03_2"].Ordinal];
                    a_zua.X.p3 = v2;

                    a_zua.XI = new pl.gov.ZUS.KEDUv5_2.t_ADZMAP();
                    // Example: XI_01 holding "AB-12-34" is stored as "AB1234"; only hyphens are
                    // removed, letters and digits stay.
                    if (!row.IsNull("XI_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_01"].Ordinal].ToString()))) a_zua.XI.p1 = row.ItemArray[row.Table.Columns["XI_01"].Ordinal].ToString().Replace("-", "");
                    if (!row.IsNull("XI_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_02"].Ordinal].ToString()))) a_zua.XI.p2 = row.ItemArray[row.Table.Columns["XI_02"].Ordinal].ToString();
                    if (!row.IsNull("XI_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_03"].Ordinal].ToString()))) a_zua.XI.p3 = row.ItemArray[row.Table.Columns["XI_03"].Ordinal].ToString();
                    if (!row.IsNull("XI_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_04"].Ordinal].ToString()))) a_zua.XI.p4 = row.ItemArray[row.Table.Columns["XI_04"].Ordinal].ToString();
                    if (!row.IsNull("XI_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_05"].Ordinal].ToString()))) a_zua.XI.p5 = row.ItemArray[row.Table.Columns["XI_05"].Ordinal].ToString();
                    if (!row.IsNull("XI_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_06"].Ordinal].ToString()))) a_zua.XI.p6 = row.ItemArray[row.Table.Columns["XI_06"].Ordinal].ToString();
                    if (!row.IsNull("XI_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_07"].Ordinal].ToString()))) a_zua.XI.p7 = row.ItemArray[row.Table.Columns["XI_07"].Ordinal].ToString();
                    if (!row.IsNull("XI_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_08"].Ordinal].ToString()))) a_zua.XI.p8 = row.ItemArray[row.Table.Columns["XI_08"].Ordinal].ToString();

                    a_zua.XII = new pl.gov.ZUS.KEDUv5_2.t_ADKRAP();
                    // XII_01 gets the same hyphen removal as XI_01; XII_02 to XII_08 are copied as
                    // their plain text.
                    if (!row.IsNull("XII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_01"].Ordinal].ToString()))) a_zua.XII.p1 = row.ItemArray[row.Table.Columns["XII_01"].Ordinal].ToString().Replace("-", "");
                    if (!row.IsNull("XII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_02"].Ordinal].ToString()))) a_zua.XII.p2 = row.ItemArray[row.Table.Columns["XII_02"].Ordinal].ToString();
                    if (!row.IsNull("XII_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_03"].Ordinal].ToString()))) a_zua.XII.p3 = row.ItemArray[row.Table.Columns["XII_03"].Ordinal].ToString();
                    if (!row.IsNull("XII_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_04"].Ordinal].ToString()))) a_zua.XII.p4 = row.ItemArray[row.Table.Columns["XII_04"].Ordinal].ToString();
                    if (!row.IsNull("XII_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_05"].Ordinal].ToString()))) a_zua.XII.p5 = row.ItemArray[row.Table.Columns["XII_05"].Ordinal].ToString();
                    if (!row.IsNull("XII_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_06"].Ordinal].ToString()))) a_zua.XII.p6 = row.ItemArray[row.Table.Columns["XII_06"].Ordinal].ToString();
                    if (!row.IsNull("XII_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_07"].Ordinal].ToString()))) a_zua.XII.p7 = row.ItemArray[row.Table.Columns["XII_07"].Ordinal].ToString();
                    if (!row.IsNull("XII_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_08"].Ordinal].ToString()))) a_zua.XII.p8 = row.ItemArray[row.Table.Columns["XII_08"].Ordinal].ToString();

                    a_zua.XIII = new pl.gov.ZUS.KEDUv5_2.t_ADKB();
                    // XIII_01 is the last column with hyphens removed; XIII_02 to XIII_09 are
                    // copied as their plain text.
                    if (!row.IsNull("XIII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_01"].Ordinal].ToString()))) a_zua.XIII.p1 = row.ItemArray[row.Table.Columns["XIII_01"].Ordinal].ToString().Replace("-", "");
                    if (!row.IsNull("XIII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_02"].Ordinal].ToString()))) a_zua.XIII.p2 = row.ItemArray[row.Table.Columns["XIII_02"].Ordinal].ToString();
                    if (!row.IsNull("XIII_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_03"].Ordinal].ToString()))) a_zua.XIII.p3 = row.ItemArray[row.Table.Columns["XIII_03"].Ordinal].ToString();
                    if (!row.IsNull("XIII_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_04"].Ordinal].ToString()))) a_zua.XIII.p4 = row.ItemArray[row.Table.Columns["XIII_04"].Ordinal].ToString();
                    if (!row.IsNull("XIII_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_05"].Ordinal].ToString()))) a_zua.XIII.p5 = row.ItemArray[row.Table.Columns["XIII_05"].Ordinal].ToString();
                    if (!row.IsNull("XIII_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_06"].Ordinal].ToString()))) a_zua.XIII.p6 = row.ItemArray[row.Table.Columns["XIII_06"].Ordinal].ToString();
                    if (!row.IsNull("XIII_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_07"].Ordinal].ToString()))) a_zua.XIII.p7 = row.ItemArray[row.Table.Columns["XIII_07"].Ordinal].ToString();
                    if (!row.IsNull("XIII_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_08"].Ordinal].ToString()))) a_zua.XIII.p8 = row.ItemArray[row.Table.Columns["XIII_08"].Ordinal].ToString();
                    if (!row.IsNull("XIII_09") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_09"].Ordinal].ToString()))) a_zua.XIII.p9 = row.ItemArray[row.Table.Columns["XIII_09"].Ordinal].ToString();

                    a_zua.XIV = new pl.gov.ZUS.KEDUv5_2.t_OPL1();
                    // The date comes from the local clock at the time each row is processed, not
                    // from any value in the table or in the document.
                    a_zua.XIV.p1 = DateTime.Today; a_zua.XIV.p1Specified = true;

                    a_zua.id_dokumentu = id_dok;

                    // AddItem receives a KEDUv5_2 section here; the item count read before the
                    // loop is not read again, so the numbering depends only on n.
                    this.AddItem(a_zua);
                }
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5_3.t_KEDU)
            {
                // KEDUv5_3 branch: reached when the four earlier type tests failed and _kedu is a
                // KEDUv5_3 t_KEDU; the mapping below is the same as in the other branches, with
                // the KEDUv5_3 classes.
                pl.gov.ZUS.KEDUv5_3.t_KEDU kedu = _kedu as pl.gov.ZUS.KEDUv5_3.t_KEDU;
                // Items.Length counts every item already in the document, whatever kind it is, so
                // ZUA numbering continues after them: 2 existing items and 1 row give "3".
                int n = kedu.Items.Length + 1;
                foreach (DataRow row in data_table.Rows)
                {
                    pl.gov.ZUS.KEDUv5_3.t_ZUA a_zua = new pl.gov.ZUS.KEDUv5_3.t_ZUA();
                    // kolejnosc is text, so a number such as 100 is stored as "100"; n is an int,
                    // so its range is never a concern for realistic table sizes.
                    a_zua.kolejnosc = n++.ToString();
                    a_zua.I = new pl.gov.ZUS.KEDUv5_3.t_DOZUA();

                    // Only one ItemArray read is needed per guard test, but each test and each
                    // assignment builds its own copy; the value read is the same each time because
                    // the row does not change during the method.
                    if (!row.IsNull("I_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString())))
                    {
                        if (row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString() == "0")
                        {
                            a_zua.I.p1 = false;
                        }
                        else
                        {
                            a_zua.I.p1 = true;
                        }
                        a_zua.I.p1Specified = true;
                    }
                    if (!row.IsNull("I_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString()))) a_zua.I.p2 = row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString();
                    // I_03 is taken only when present; a DBNull leaves p3 unset and p3Specified
                    // false, so no date at all is written for it.
                    if (!row.IsNull("I_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_03"].Ordinal].ToString()))) { a_zua.I.p3 = (DateTime)row.ItemArray[row.Table.Columns["I_03"].Ordinal]; a_zua.I.p3Specified = true;}
                    if (!row.IsNull("I_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString()))) a_zua.I.p4 = row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString();

                    a_zua.II = new pl.gov.ZUS.KEDUv5_3.t_DIPL();
                    if (!row.IsNull("II_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString()))) a_zua.II.p1 = row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString();
                    if (!row.IsNull("II_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString()))) a_zua.II.p2 = row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString();
                    if (!row.IsNull("II_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString()))) a_zua.II.p3 = row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString();
                    if (!row.IsNull("II_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString()))) a_zua.II.p4 = row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString();
                    if (!row.IsNull("II_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString()))) a_zua.II.p5 = row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString();
                    if (!row.IsNull("II_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString()))) a_zua.II.p6 = row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString();
                    if (!row.IsNull("II_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString()))) a_zua.II.p7 = row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString();
                    if (!row.IsNull("II_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString()))) a_zua.II.p8 = row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString();
                    if (!row.IsNull("II_09") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_09"].Ordinal].ToString()))) { a_zua.II.p9 = (DateTime)row.ItemArray[row.Table.Columns["II_09"].Ordinal]; a_zua.II.p9Specified = true;}

                    a_zua.III = new pl.gov.ZUS.KEDUv5_3.t_DAU();
                    if (!row.IsNull("III_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString()))) a_zua.III.p1 = row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString();
                    if (!row.IsNull("III_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString()))) a_zua.III.p2 = row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString();
                    if (!row.IsNull("III_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString()))) a_zua.III.p3 = row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString();
                    if (!row.IsNull("III_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString()))) a_zua.III.p4 = row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString();
                    if (!row.IsNull("III_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString()))) a_zua.III.p5 = row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString();
                    if (!row.IsNull("III_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString()))) a_zua.III.p6 = row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString();
                    if (!row.IsNull("III_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_07"].Ordinal].ToString()))) { a_zua.III.p7 = (DateTime)row.ItemArray[row.Table.Columns["III_07"].Ordinal]; a_zua.III.p7Specified = true;}

                    a_zua.IV = new pl.gov.ZUS.KEDUv5_3.t_DEOZ();
                    if (!row.IsNull("IV_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01"].Ordinal].ToString()))) a_zua.IV.p1 = row.ItemArray[row.Table.Columns["IV_01"].Ordinal].ToString();
                    if (!row.IsNull("IV_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_02"].Ordinal].ToString()))) a_zua.IV.p2 = row.ItemArray[row.Table.Columns["IV_02"].Ordinal].ToString();
                    if (!row.IsNull("IV_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_03"].Ordinal].ToString()))) a_zua.IV.p3 = row.ItemArray[row.Table.Columns["IV_03"].Ordinal].ToString();
                    if (!row.IsNull("IV_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_04"].Ordinal].ToString()))) a_zua.IV.p4 = row.ItemArray[row.Table.Columns["IV_04"].Ordinal].ToString();

                    a_zua.V = new pl.gov.ZUS.KEDUv5_3.t_TYUB();
                    // v1 belongs to this row alone; a new one is created for every row before the
                    // V_01 columns are read.
                    pl.gov.ZUS.KEDUv5_3.t_KodTytuluUbezpieczenia_6 v1 = new pl.gov.ZUS.KEDUv5_3.t_KodTytuluUbezpieczenia_6();
                    if (!row.IsNull("V_01_1") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["V_01_1"].Ordinal].ToString()))) v1.p1 = row.ItemArray[row.Table.Columns["V_01_1"].Ordinal].ToString();
                    if (!row.IsNull("V_01_2") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["V_01_2"].Ordinal].ToString()))) v1.p2 = row.ItemArray[row.Table.Columns["V_01_2"].Ordinal].ToString();
                    if (!row.IsNull("V_01_3") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["V_01_3"].Ordinal].ToString()))) v1.p3 = row.ItemArray[row.Table.Columns["V_01_3"].Ordinal].ToString();
                    a_zua.V.p1 = v1;

                    a_zua.VI = new pl.gov.ZUS.KEDUv5_3.t_DOWP();
                    if (!row.IsNull("VI_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_01"].Ordinal].ToString()))) { a_zua.VI.p1 = (DateTime)row.ItemArray[row.Table.Columns["VI_01"].Ordinal]; a_zua.VI.p1Specified = true;}
                    // Like VI_02, VI_03 to VI_05 are unboxed straight to bool; each must be
                    // DBNull, an empty value, or a real bool.
                    if (!row.IsNull("VI_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_02"].Ordinal].ToString()))) { a_zua.VI.p2 = (bool)row.ItemArray[row.Table.Columns["VI_02"].Ordinal]; a_zua.VI.p2Specified = true;}
                    if (!row.IsNull("VI_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_03"].Ordinal].ToString()))) { a_zua.VI.p3 = (bool)row.ItemArray[row.Table.Columns["VI_03"].Ordinal]; a_zua.VI.p3Specified = true;}
                    if (!row.IsNull("VI_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_04"].Ordinal].ToString()))) { a_zua.VI.p4 = (bool)row.ItemArray[row.Table.Columns["VI_04"].Ordinal]; a_zua.VI.p4Specified = true;}
                    if (!row.IsNull("VI_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_05"].Ordinal].ToString()))) { a_zua.VI.p5 = (bool)row.ItemArray[row.Table.Columns["VI_05"].Ordinal]; a_zua.VI.p5Specified = true;}

                    a_zua.VII = new pl.gov.ZUS.KEDUv5_3.t_DOOU();
                    if (!row.IsNull("VII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VII_01"].Ordinal].ToString()))) { a_zua.VII.p1 = (DateTime)row.ItemArray[row.Table.Columns["VII_01"].Ordinal]; a_zua.VII.p1Specified = true;}
                    if (!row.IsNull("VII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VII_02"].Ordinal].ToString()))) a_zua.VII.p2 = row.ItemArray[row.Table.Columns["VII_02"].Ordinal].ToString();

                    a_zua.VIII = new pl.gov.ZUS.KEDUv5_3.t_DOBU();
                    // VIII_01 is unboxed to bool and VIII_02 to DateTime; swapping the column
                    // types in the table would make both casts throw.
                    if (!row.IsNull("VIII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_01"].Ordinal].ToString()))) { a_zua.VIII.p1 = (bool)row.ItemArray[row.Table.Columns["VIII_01"].Ordinal]; a_zua.VIII.p1Specified = true;}
                    if (!row.IsNull("VIII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_02"].Ordinal].ToString()))) { a_zua.VIII.p2 = (DateTime)row.ItemArray[row.Table.Columns["VIII_02"].Ordinal]; a_zua.VIII.p2Specified = true;}
                    if (!row.IsNull("VIII_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_03"].Ordinal].ToString()))) { a_zua.VIII.p3 = (bool)row.ItemArray[row.Table.Columns["VIII_03"].Ordinal]; a_zua.VIII.p3Specified = true;}
                    if (!row.IsNull("VIII_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_04"].Ordinal].ToString()))) { a_zua.VIII.p4 = (DateTime)row.ItemArray[row.Table.Columns["VIII_04"].Ordinal]; a_zua.VIII.p4Specified = true;}
                    if (!row.IsNull("VIII_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_05"].Ordinal].ToString()))) { a_zua.VIII.p5 = (bool)row.ItemArray[row.Table.Columns["VIII_05"].Ordinal]; a_zua.VIII.p5Specified = true;}
                    if (!row.IsNull("VIII_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_06"].Ordinal].ToString()))) { a_zua.VIII.p6 = (DateTime)row.ItemArray[row.Table.Columns["VIII_06"].Ordinal]; a_zua.VIII.p6Specified = true;}

                    a_zua.IX = new pl.gov.ZUS.KEDUv5_3.t_DODU();
                    if (!row.IsNull("IX_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IX_01"].Ordinal].ToString()))) { a_zua.IX.p1 = (DateTime)row.ItemArray[row.Table.Columns["IX_01"].Ordinal]; a_zua.IX.p1Specified = true;}
                    if (!row.IsNull("IX_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IX_02"].Ordinal].ToString()))) a_zua.IX.p2 = row.ItemArray[row.Table.Columns["IX_02"].Ordinal].ToString();

                    a_zua.X = new pl.gov.ZUS.KEDUv5_3.t_IODZ();
                    if (!row.IsNull("X_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_01"].Ordinal].ToString()))) a_zua.X.p1 = row.ItemArray[row.Table.Columns["X_01"].Ordinal].ToString();
                    // The trimmed X_02 is the only value in the section whose text is changed by
                    // trimming; every other text column keeps its surrounding spaces.
                    if (!row.IsNull("X_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_02"].Ordinal].ToString()))) a_zua.X.p2 = row.ItemArray[row.Table.Columns["X_02"].Ordinal].ToString().Trim();
                    // Part X's period is its own object; its two dates are read from X_03_1 and
                    // X_03_2 with no check that the first is not later than the second.
                    pl.gov.ZUS.KEDUv5_3.t_OkresOdDo_16 v2 = new pl.gov.ZUS.KEDUv5_3.t_OkresOdDo_16();
                    if (!row.IsNull("X_03_1") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_03_1"].Ordinal].ToString()))) v2.p1 = (DateTime)row.ItemArray[row.Table.Columns["X_03_1"].Ordinal];
                    if (!row.IsNull("X_03_2") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_03_2"].Ordinal].ToString()))) v2.p2 = (DateTime)row.ItemArray[row.Table.Columns["X_03_2"].Ordinal];
                    a_zua.X.p3 = v2;

                    a_zua.XI = new pl.gov.ZUS.KEDUv5_3.t_ADZMAP();
                    // Hyphens are removed from XI_01 only after it passed the empty test, so "-"
                    // alone is stored as an empty string rather than being skipped.
                    if (!row.IsNull("XI_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_01"].Ordinal].ToString()))) a_zua.XI.p1 = row.ItemArray[row.Table.Columns["XI_01"].Ordinal].ToString().Replace("-", "");
                    if (!row.IsNull("XI_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_02"].Ordinal].ToString()))) a_zua.XI.p2 = row.ItemArray[row.Table.Columns["XI_02"].Ordinal].ToString();
                    if (!row.IsNull("XI_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_03"].Ordinal].ToString()))) a_zua.XI.p3 = row.ItemArray[row.Table.Columns["XI_03"].Ordinal].ToString();
                    if (!row.IsNull("XI_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_04"].Ordinal].ToString()))) a_zua.XI.p4 = row.ItemArray[row.Table.Columns["XI_04"].Ordinal].ToString();
                    if (!row.IsNull("XI_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_05"].Ordinal].ToString()))) a_zua.XI.p5 = row.ItemArray[row.Table.Columns["XI_05"].Ordinal].ToString();
                    if (!row.IsNull("XI_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_06"].Ordinal].ToString()))) a_zua.XI.p6 = row.ItemArray[row.Table.Columns["XI_06"].Ordinal].ToString();
                    if (!row.IsNull("XI_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_07"].Ordinal].ToString()))) a_zua.XI.p7 = row.ItemArray[row.Table.Columns["XI_07"].Ordinal].ToString();
                    if (!row.IsNull("XI_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_08"].Ordinal].ToString()))) a_zua.XI.p8 = row.ItemArray[row.Table.Columns["XI_08"].Ordinal].ToString();

                    a_zua.XII = new pl.gov.ZUS.KEDUv5_3.t_ADKRAP();
                    // Example for XII_01: "00-11" is stored as "0011"; leading zeros survive
                    // because the value stays text throughout.
                    if (!row.IsNull("XII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_01"].Ordinal].ToString()))) a_zua.XII.p1 = row.ItemArray[row.Table.Columns["XII_01"].Ordinal].ToString().Replace("-", "");
                    if (!row.IsNull("XII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_02"].Ordinal].ToString()))) a_zua.XII.p2 = row.ItemArray[row.Table.Columns["XII_02"].Ordinal].ToString();
                    if (!row.IsNull("XII_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_03"].Ordinal].ToString()))) a_zua.XII.p3 = row.ItemArray[row.Table.Columns["XII_03"].Ordinal].ToString();
                    if (!row.IsNull("XII_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_04"].Ordinal].ToString()))) a_zua.XII.p4 = row.ItemArray[row.Table.Columns["XII_04"].Ordinal].ToString();
                    if (!row.IsNull("XII_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_05"].Ordinal].ToString()))) a_zua.XII.p5 = row.ItemArray[row.Table.Columns["XII_05"].Ordinal].ToString();
                    if (!row.IsNull("XII_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_06"].Ordinal].ToString()))) a_zua.XII.p6 = row.ItemArray[row.Table.Columns["XII_06"].Ordinal].ToString();
                    if (!row.IsNull("XII_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_07"].Ordinal].ToString()))) a_zua.XII.p7 = row.ItemArray[row.Table.Columns["XII_07"].Ordinal].ToString();
                    if (!row.IsNull("XII_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_08"].Ordinal].ToString()))) a_zua.XII.p8 = row.ItemArray[row.Table.Columns["XII_08"].Ordinal].ToString();

                    a_zua.XIII = new pl.gov.ZUS.KEDUv5_3.t_ADKB();
                    // Example for XIII_01: "9-8-7-6" becomes "9876".
                    if (!row.IsNull("XIII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_01"].Ordinal].ToString()))) a_zua.XIII.p1 = row.ItemArray[row.Table.Columns["XIII_01"].Ordinal].ToString().Replace("-", "");
                    if (!row.IsNull("XIII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_02"].Ordinal].ToString()))) a_zua.XIII.p2 = row.ItemArray[row.Table.Columns["XIII_02"].Ordinal].ToString();
                    if (!row.IsNull("XIII_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_03"].Ordinal].ToString()))) a_zua.XIII.p3 = row.ItemArray[row.Table.Columns["XIII_03"].Ordinal].ToString();
                    if (!row.IsNull("XIII_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_04"].Ordinal].ToString()))) a_zua.XIII.p4 = row.ItemArray[row.Table.Columns["XIII_04"].Ordinal].ToString();
                    if (!row.IsNull("XIII_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_05"].Ordinal].ToString()))) a_zua.XIII.p5 = row.ItemArray[row.Table.Columns["XIII_05"].Ordinal].ToString();
                    if (!row.IsNull("XIII_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_06"].Ordinal].ToString()))) a_zua.XIII.p6 = row.ItemArray[row.Table.Columns["XIII_06"].Ordinal].ToString();
                    if (!row.IsNull("XIII_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_07"].Ordinal].ToString()))) a_zua.XIII.p7 = row.ItemArray[row.Table.Columns["XIII_07"].Ordinal].ToString();
                    if (!row.IsNull("XIII_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_08"].Ordinal].ToString()))) a_zua.XIII.p8 = row.ItemArray[row.Table.Columns["XIII_08"].Ordinal].ToString();
                    if (!row.IsNull("XIII_09") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_09"].Ordinal].ToString()))) a_zua.XIII.p9 = row.ItemArray[row.Table.Columns["XIII_09"].Ordinal].ToString();

                    a_zua.XIV = new pl.gov.ZUS.KEDUv5_3.t_OPL1();
                    // The XIV flag is raised unconditionally, so part XIV always has a date,
                    // unlike the row-driven dates that depend on their columns.
                    a_zua.XIV.p1 = DateTime.Today; a_zua.XIV.p1Specified = true;

                    a_zua.id_dokumentu = id_dok;

                    // The KEDUv5_3 section is handed over complete; its parts and numbering are
                    // not changed after AddItem here.
                    this.AddItem(a_zua);
                }
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5_4.t_KEDU)
            {
                // KEDUv5_4 branch: reached only when _kedu is a KEDUv5_4 t_KEDU and none of the
                // four earlier tests matched; the types come from the KEDUv5_4 namespace, the
                // columns and conversions are unchanged.
                pl.gov.ZUS.KEDUv5_4.t_KEDU kedu = _kedu as pl.gov.ZUS.KEDUv5_4.t_KEDU;
                // With Items of length 0 the first ZUA gets "1"; with length 9 it gets "10". The
                // value is computed once, then only n moves.
                int n = kedu.Items.Length + 1;
                foreach (DataRow row in data_table.Rows)
                {
                    pl.gov.ZUS.KEDUv5_4.t_ZUA a_zua = new pl.gov.ZUS.KEDUv5_4.t_ZUA();
                    // Numbers rise by exactly one per row, with no gaps for rows whose columns
                    // were all empty, since every row yields a section.
                    a_zua.kolejnosc = n++.ToString();
                    a_zua.I = new pl.gov.ZUS.KEDUv5_4.t_DOZUA();

                    // The I_01 guard uses the same column lookup twice; both reads go through
                    // ItemArray by Ordinal, so they give the same value.
                    if (!row.IsNull("I_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString())))
                    {
                        if (row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString() == "0")
                        {
                            a_zua.I.p1 = false;
                        }
                        else
                        {
                            a_zua.I.p1 = true;
                        }
                        a_zua.I.p1Specified = true;
                    }
                    if (!row.IsNull("I_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString()))) a_zua.I.p2 = row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString();
                    // I_03 needs a DateTime value in the column; the surrounding braces keep the
                    // value and its flag together under the same guard.
                    if (!row.IsNull("I_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_03"].Ordinal].ToString()))) { a_zua.I.p3 = (DateTime)row.ItemArray[row.Table.Columns["I_03"].Ordinal]; a_zua.I.p3Specified = true;}
                    if (!row.IsNull("I_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString()))) a_zua.I.p4 = row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString();

                    a_zua.II = new pl.gov.ZUS.KEDUv5_4.t_DIPL();
                    if (!row.IsNull("II_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString()))) a_zua.II.p1 = row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString();
                    if (!row.IsNull("II_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString()))) a_zua.II.p2 = row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString();
                    if (!row.IsNull("II_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString()))) a_zua.II.p3 = row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString();
                    if (!row.IsNull("II_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString()))) a_zua.II.p4 = row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString();
                    if (!row.IsNull("II_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString()))) a_zua.II.p5 = row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString();
                    if (!row.IsNull("II_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString()))) a_zua.II.p6 = row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString();
                    if (!row.IsNull("II_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString()))) a_zua.II.p7 = row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString();
                    if (!row.IsNull("II_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString()))) a_zua.II.p8 = row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString();
                    // II_09 follows the date pattern: value and flag set together, nothing set
                    // when the column is empty.
                    if (!row.IsNull("II_09") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_09"].Ordinal].ToString()))) { a_zua.II.p9 = (DateTime)row.ItemArray[row.Table.Columns["II_09"].Ordinal]; a_zua.II.p9Specified = true;}

                    a_zua.III = new pl.gov.ZUS.KEDUv5_4.t_DAU();
                    if (!row.IsNull("III_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString()))) a_zua.III.p1 = row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString();
                    if (!row.IsNull("III_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString()))) a_zua.III.p2 = row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString();
                    if (!row.IsNull("III_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString()))) a_zua.III.p3 = row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString();
                    if (!row.IsNull("III_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString()))) a_zua.III.p4 = row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString();
                    if (!row.IsNull("III_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString()))) a_zua.III.p5 = row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString();
                    if (!row.IsNull("III_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString()))) a_zua.III.p6 = row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString();
                    if (!row.IsNull("III_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_07"].Ordinal].ToString()))) { a_zua.III.p7 = (DateTime)row.ItemArray[row.Table.Columns["III_07"].Ordinal]; a_zua.III.p7Specified = true;}

                    a_zua.IV = new pl.gov.ZUS.KEDUv5_4.t_DEOZ();
                    if (!row.IsNull("IV_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01"].Ordinal].ToString()))) a_zua.IV.p1 = row.ItemArray[row.Table.Columns["IV_01"].Ordinal].ToString();
                    if (!row.IsNull("IV_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_02"].Ordinal].ToString()))) a_zua.IV.p2 = row.ItemArray[row.Table.Columns["IV_02"].Ordinal].ToString();
                    if (!row.IsNull("IV_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_03"].Ordinal].ToString()))) a_zua.IV.p3 = row.ItemArray[row.Table.Columns["IV_03"].Ordinal].ToString();
                    if (!row.IsNull("IV_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_04"].Ordinal].ToString()))) a_zua.IV.p4 = row.ItemArray[row.Table.Columns["IV_04"].Ordinal].ToString();

                    a_zua.V = new pl.gov.ZUS.KEDUv5_4.t_TYUB();
                    // The V_01 members are all text, so no Specified flags appear in this nested
                    // object.
                    pl.gov.ZUS.KEDUv5_4.t_KodTytuluUbezpieczenia_6 v1 = new pl.gov.ZUS.KEDUv5_4.t_KodTytuluUbezpieczenia_6();
                    if (!row.IsNull("V_01_1") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["V_01_1"].Ordinal].ToString()))) v1.p1 = row.ItemArray[row.Table.Columns["V_01_1"].Ordinal].ToString();
                    if (!row.IsNull("V_01_2") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["V_01_2"].Ordinal].ToString()))) v1.p2 = row.ItemArray[row.Table.Columns["V_01_2"].Ordinal].ToString();
                    if (!row.IsNull("V_01_3") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["V_01_3"].Ordinal].ToString()))) v1.p3 = row.ItemArray[row.Table.Columns["V_01_3"].Ordinal].ToString();
                    a_zua.V.p1 = v1;

                    a_zua.VI = new pl.gov.ZUS.KEDUv5_4.t_DOWP();
                    if (!row.IsNull("VI_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_01"].Ordinal].ToString()))) { a_zua.VI.p1 = (DateTime)row.ItemArray[row.Table.Columns["VI_01"].Ordinal]; a_zua.VI.p1Specified = true;}
                    // VI_02 to VI_05 must each hold a bool or be empty; a DBNull leaves both the
                    // member and its flag as the new object had them.
                    if (!row.IsNull("VI_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_02"].Ordinal].ToString()))) { a_zua.VI.p2 = (bool)row.ItemArray[row.Table.Columns["VI_02"].Ordinal]; a_zua.VI.p2Specified = true;}
                    if (!row.IsNull("VI_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_03"].Ordinal].ToString()))) { a_zua.VI.p3 = (bool)row.ItemArray[row.Table.Columns["VI_03"].Ordinal]; a_zua.VI.p3Specified = true;}
                    if (!row.IsNull("VI_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_04"].Ordinal].ToString()))) { a_zua.VI.p4 = (bool)row.ItemArray[row.Table.Columns["VI_04"].Ordinal]; a_zua.VI.p4Specified = true;}
                    if (!row.IsNull("VI_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_05"].Ordinal].ToString()))) { a_zua.VI.p5 = (bool)row.ItemArray[row.Table.Columns["VI_05"].Ordinal]; a_zua.VI.p5Specified = true;}

                    a_zua.VII = new pl.gov.ZUS.KEDUv5_4.t_DOOU();
                    if (!row.IsNull("VII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VII_01"].Ordinal].ToString()))) { a_zua.VII.p1 = (DateTime)row.ItemArray[row.Table.Columns["VII_01"].Ordinal]; a_zua.VII.p1Specified = true;}
                    if (!row.IsNull("VII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VII_02"].Ordinal].ToString()))) a_zua.VII.p2 = row.ItemArray[row.Table.Columns["VII_02"].Ordinal].ToString();

                    a_zua.VIII = new pl.gov.ZUS.KEDUv5_4.t_DOBU();
                    // Each VIII member is tested separately, so the combination of present and
                    // absent members follows the row exactly.
                    if (!row.IsNull("VIII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_01"].Ordinal].ToString()))) { a_zua.VIII.p1 = (bool)row.ItemArray[row.Table.Columns["VIII_01"].Ordinal]; a_zua.VIII.p1Specified = true;}
                    if (!row.IsNull("VIII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_02"].Ordinal].ToString()))) { a_zua.VIII.p2 = (DateTime)row.ItemArray[row.Table.Columns["VIII_02"].Ordinal]; a_zua.VIII.p2Specified = true;}
                    if (!row.IsNull("VIII_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_03"].Ordinal].ToString()))) { a_zua.VIII.p3 = (bool)row.ItemArray[row.Table.Columns["VIII_03"].Ordinal]; a_zua.VIII.p3Specified = true;}
                    if (!row.IsNull("VIII_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_04"].Ordinal].ToString()))) { a_zua.VIII.p4 = (DateTime)row.ItemArray[row.Table.Columns["VIII_04"].Ordinal]; a_zua.VIII.p4Specified = true;}
                    if (!row.IsNull("VIII_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_05"].Ordinal].ToString()))) { a_zua.VIII.p5 = (bool)row.ItemArray[row.Table.Columns["VIII_05"].Ordinal]; a_zua.VIII.p5Specified = true;}
                    if (!row.IsNull("VIII_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_06"].Ordinal].ToString()))) { a_zua.VIII.p6 = (DateTime)row.ItemArray[row.Table.Columns["VIII_06"].Ordinal]; a_zua.VIII.p6Specified = true;}

                    a_zua.IX = new pl.gov.ZUS.KEDUv5_4.t_DODU();
                    if (!row.IsNull("IX_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IX_01"].Ordinal].ToString()))) { a_zua.IX.p1 = (DateTime)row.ItemArray[row.Table.Columns["IX_01"].Ordinal]; a_zua.IX.p1Specified = true;}
                    if (!row.IsNull("IX_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IX_02"].Ordinal].ToString()))) a_zua.IX.p2 = row.ItemArray[row.Table.Columns["IX_02"].Ordinal].ToString();

                    a_zua.X = new pl.gov.ZUS.KEDUv5_4.t_IODZ();
                    if (!row.IsNull("X_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_01"].Ordinal].ToString()))) a_zua.X.p1 = row.ItemArray[row.Table.Columns["X_01"].Ordinal].ToString();
                    // Example: X_02 holding " 123 " is stored as "123"; X_01 on the line above
                    // keeps its spaces as it was read.
                    if (!row.IsNull("X_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_02"].Ordinal].ToString()))) a_zua.X.p2 = row.ItemArray[row.Table.Columns["X_02"].Ordinal].ToString().Trim();
                    // The period object is attached even when neither X_03 column has a value.
                    pl.gov.ZUS.KEDUv5_4.t_OkresOdDo_16 v2 = new pl.gov.ZUS.KEDUv5_4.t_OkresOdDo_16();
                    if (!row.IsNull("X_03_1") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_03_1"].Ordinal].ToString()))) v2.p1 = (DateTime)row.ItemArray[row.Table.Columns["X_03_1"].Ordinal];
                    if (!row.IsNull("X_03_2") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_03_2"].Ordinal].ToString()))) v2.p2 = (DateTime)row.ItemArray[row.Table.Columns["X_03_2"].Ordinal];
                    a_zua.X.p3 = v2;

                    a_zua.XI = new pl.gov.ZUS.KEDUv5_4.t_ADZMAP();
                    // XI_01 loses every hyphen; XI_02 to XI_08 are copied as text unchanged.
                    if (!row.IsNull("XI_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_01"].Ordinal].ToString()))) a_zua.XI.p1 = row.ItemArray[row.Table.Columns["XI_01"].Ordinal].ToString().Replace("-", "");
                    if (!row.IsNull("XI_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_02"].Ordinal].ToString()))) a_zua.XI.p2 = row.ItemArray[row.Table.Columns["XI_02"].Ordinal].ToString();
                    if (!row.IsNull("XI_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_03"].Ordinal].ToString()))) a_zua.XI.p3 = row.ItemArray[row.Table.Columns["XI_03"].Ordinal].ToString();
                    if (!row.IsNull("XI_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_04"].Ordinal].ToString()))) a_zua.XI.p4 = row.ItemArray[row.Table.Columns["XI_04"].Ordinal].ToString();
                    if (!row.IsNull("XI_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_05"].Ordinal].ToString()))) a_zua.XI.p5 = row.ItemArray[row.Table.Columns["XI_05"].Ordinal].ToString();
                    if (!row.IsNull("XI_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_06"].Ordinal].ToString()))) a_zua.XI.p6 = row.ItemArray[row.Table.Columns["XI_06"].Ordinal].ToString();
                    if (!row.IsNull("XI_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_07"].Ordinal].ToString()))) a_zua.XI.p7 = row.ItemArray[row.Table.Columns["XI_07"].Ordinal].ToString();
                    if (!row.IsNull("XI_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_08"].Ordinal].ToString()))) a_zua.XI.p8 = row.ItemArray[row.Table.Columns["XI_08"].Ordinal].ToString();

                    a_zua.XII = new pl.gov.ZUS.KEDUv5_4.t_ADKRAP();
                    // XII_01 is cleaned the same way; its other seven columns are copied as they
                    // are.
                    if (!row.IsNull("XII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_01"].Ordinal].ToString()))) a_zua.XII.p1 = row.ItemArray[row.Table.Columns["XII_01"].Ordinal].ToString().Replace("-", "");
                    if (!row.IsNull("XII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_02"].Ordinal].ToString()))) a_zua.XII.p2 = row.ItemArray[row.Table.Columns["XII_02"].Ordinal].ToString();
                    if (!row.IsNull("XII_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_03"].Ordinal].ToString()))) a_zua.XII.p3 = row.ItemArray[row.Table.Columns["XII_03"].Ordinal].ToString();
                    if (!row.IsNull("XII_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_04"].Ordinal].ToString()))) a_zua.XII.p4 = row.ItemArray[row.Table.Columns["XII_04"].Ordinal].ToString();
                    if (!row.IsNull("XII_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_05"].Ordinal].ToString()))) a_zua.XII.p5 = row.ItemArray[row.Table.Columns["XII_05"].Ordinal].ToString();
                    if (!row.IsNull("XII_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_06"].Ordinal].ToString()))) a_zua.XII.p6 = row.ItemArray[row.Table.Columns["XII_06"].Ordinal].ToString();
                    if (!row.IsNull("XII_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_07"].Ordinal].ToString()))) a_zua.XII.p7 = row.ItemArray[row.Table.Columns["XII_07"].Ordinal].ToString();
                    if (!row.IsNull("XII_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_08"].Ordinal].ToString()))) a_zua.XII.p8 = row.ItemArray[row.Table.Columns["XII_08"].Ordinal].ToString();

                    a_zua.XIII = new pl.gov.ZUS.KEDUv5_4.t_ADKB();
                    // XIII_01 is cleaned the same way; XIII_02 to XIII_09 follow unchanged.
                    if (!row.IsNull("XIII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_01"].Ordinal].ToString()))) a_zua.XIII.p1 = row.ItemArray[row.Table.Columns["XIII_01"].Ordinal].ToString().Replace("-", "");
                    if (!row.IsNull("XIII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_02"].Ordinal].ToString()))) a_zua.XIII.p2 = row.ItemArray[row.Table.Columns["XIII_02"].Ordinal].ToString();
                    if (!row.IsNull("XIII_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_03"].Ordinal].ToString()))) a_zua.XIII.p3 = row.ItemArray[row.Table.Columns["XIII_03"].Ordinal].ToString();
                    if (!row.IsNull("XIII_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_04"].Ordinal].ToString()))) a_zua.XIII.p4 = row.ItemArray[row.Table.Columns["XIII_04"].Ordinal].ToString();
                    if (!row.IsNull("XIII_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_05"].Ordinal].ToString()))) a_zua.XIII.p5 = row.ItemArray[row.Table.Columns["XIII_05"].Ordinal].ToString();
                    if (!row.IsNull("XIII_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_06"].Ordinal].ToString()))) a_zua.XIII.p6 = row.ItemArray[row.Table.Columns["XIII_06"].Ordinal].ToString();
                    if (!row.IsNull("XIII_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_07"].Ordinal].ToString()))) a_zua.XIII.p7 = row.ItemArray[row.Table.Columns["XIII_07"].Ordinal].ToString();
                    if (!row.IsNull("XIII_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_08"].Ordinal].ToString()))) a_zua.XIII.p8 = row.ItemArray[row.Table.Columns["XIII_08"].Ordinal].ToString();
                    if (!row.IsNull("XIII_09") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_09"].Ordinal].ToString()))) a_zua.XIII.p9 = row.ItemArray[row.Table.Columns["XIII_09"].Ordinal].ToString();

                    a_zua.XIV = new pl.gov.ZUS.KEDUv5_4.t_OPL1();
                    // Today is read per row; each KEDUv5_4 section gets the local date of the
                    // moment its row was processed.
                    a_zua.XIV.p1 = DateTime.Today; a_zua.XIV.p1Specified = true;

                    // The caller's id is attached unchanged to each section of this call.
                    a_zua.id_dokumentu = id_dok;

                    // AddItem is called once per row, in table order.
                    this.AddItem(a_zua);
                }
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5_5.t_KEDU)
            {
                // KEDUv5_5 branch: the last type tested; if _kedu is not a KEDUv5_5 t_KEDU either,
                // the method ends without adding anything. The mapping is the same as in the five
                // earlier branches.
                pl.gov.ZUS.KEDUv5_5.t_KEDU kedu = _kedu as pl.gov.ZUS.KEDUv5_5.t_KEDU;
                // The starting number again is the current item count plus one; with 4 items
                // present and 2 rows, the sections get "5" and "6".
                int n = kedu.Items.Length + 1;
                foreach (DataRow row in data_table.Rows)
                {
                    pl.gov.ZUS.KEDUv5_5.t_ZUA a_zua = new pl.gov.ZUS.KEDUv5_5.t_ZUA();
                    // kolejnosc is assigned before any column is read, so even a row whose reads
                    // later fail has already used up its number in n.
                    a_zua.kolejnosc = n++.ToString();
                    a_zua.I = new pl.gov.ZUS.KEDUv5_5.t_DOZUA();

                    // The guard keeps DBNull and empty text away from the comparison; a row with
                    // I_01 empty leaves p1 and p1Specified untouched.
                    if (!row.IsNull("I_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString())))
                    {
                        if (row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString() == "0")
                        {
                            a_zua.I.p1 = false;
                        }
                        else
                        {
                            a_zua.I.p1 = true;
                        }
                        a_zua.I.p1Specified = true;
                    }
                    if (!row.IsNull("I_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString()))) a_zua.I.p2 = row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString();
                    // I_03 must hold a DateTime; a wrong type stops the whole call here, after
                    // earlier rows were already added.
                    if (!row.IsNull("I_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_03"].Ordinal].ToString()))) { a_zua.I.p3 = (DateTime)row.ItemArray[row.Table.Columns["I_03"].Ordinal];a_zua.I.p3Specified = true;}
                    if (!row.IsNull("I_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString()))) a_zua.I.p4 = row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString();

                    a_zua.II = new pl.gov.ZUS.KEDUv5_5.t_DIPL();
                    if (!row.IsNull("II_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString()))) a_zua.II.p1 = row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString();
                    if (!row.IsNull("II_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString()))) a_zua.II.p2 = row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString();
                    if (!row.IsNull("II_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString()))) a_zua.II.p3 = row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString();
                    if (!row.IsNull("II_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString()))) a_zua.II.p4 = row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString();
                    if (!row.IsNull("II_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString()))) a_zua.II.p5 = row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString();
                    if (!row.IsNull("II_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString()))) a_zua.II.p6 = row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString();
                    if (!row.IsNull("II_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString()))) a_zua.II.p7 = row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString();
                    if (!row.IsNull("II_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString()))) a_zua.II.p8 = row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString();
                    // The II_09 date is stored with its time of day as held in the table.
                    if (!row.IsNull("II_09") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_09"].Ordinal].ToString()))) { a_zua.II.p9 = (DateTime)row.ItemArray[row.Table.Columns["II_09"].Ordinal];a_zua.II.p9Specified = true;}

                    a_zua.III = new pl.gov.ZUS.KEDUv5_5.t_DAU();
                    if (!row.IsNull("III_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString()))) a_zua.III.p1 = row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString();
                    if (!row.IsNull("III_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString()))) a_zua.III.p2 = row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString();
                    if (!row.IsNull("III_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString()))) a_zua.III.p3 = row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString();
                    if (!row.IsNull("III_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString()))) a_zua.III.p4 = row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString();
                    if (!row.IsNull("III_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString()))) a_zua.III.p5 = row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString();
                    if (!row.IsNull("III_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString()))) a_zua.III.p6 = row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString();
                    if (!row.IsNull("III_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_07"].Ordinal].ToString()))) { a_zua.III.p7 = (DateTime)row.ItemArray[row.Table.Columns["III_07"].Ordinal];a_zua.III.p7Specified = true;}

                    a_zua.IV = new pl.gov.ZUS.KEDUv5_5.t_DEOZ();
                    if (!row.IsNull("IV_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01"].Ordinal].ToString()))) a_zua.IV.p1 = row.ItemArray[row.Table.Columns["IV_01"].Ordinal].ToString();
                    if (!row.IsNull("IV_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_02"].Ordinal].ToString()))) a_zua.IV.p2 = row.ItemArray[row.Table.Columns["IV_02"].Ordinal].ToString();
                    if (!row.IsNull("IV_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_03"].Ordinal].ToString()))) a_zua.IV.p3 = row.ItemArray[row.Table.Columns["IV_03"].Ordinal].ToString();
                    if (!row.IsNull("IV_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_04"].Ordinal].ToString()))) a_zua.IV.p4 = row.ItemArray[row.Table.Columns["IV_04"].Ordinal].ToString();

                    a_zua.V = new pl.gov.ZUS.KEDUv5_5.t_TYUB();
                    // v1 is attached to part V after its three members are read, so part V always
                    // carries a code object.
                    pl.gov.ZUS.KEDUv5_5.t_KodTytuluUbezpieczenia_6 v1 = new pl.gov.ZUS.KEDUv5_5.t_KodTytuluUbezpieczenia_6();
                    if (!row.IsNull("V_01_1") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["V_01_1"].Ordinal].ToString()))) v1.p1 = row.ItemArray[row.Table.Columns["V_01_1"].Ordinal].ToString();
                    if (!row.IsNull("V_01_2") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["V_01_2"].Ordinal].ToString()))) v1.p2 = row.ItemArray[row.Table.Columns["V_01_2"].Ordinal].ToString();
                    if (!row.IsNull("V_01_3") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["V_01_3"].Ordinal].ToString()))) v1.p3 = row.ItemArray[row.Table.Columns["V_01_3"].Ordinal].ToString();
                    a_zua.V.p1 = v1;

                    a_zua.VI = new pl.gov.ZUS.KEDUv5_5.t_DOWP();
                    if (!row.IsNull("VI_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_01"].Ordinal].ToString()))) { a_zua.VI.p1 = (DateTime)row.ItemArray[row.Table.Columns["VI_01"].Ordinal];a_zua.VI.p1Specified = true;}
                    // VI_02 must be a bool value; its false value is still taken and flagged,
                    // since "False" is not empty text.
                    if (!row.IsNull("VI_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_02"].Ordinal].ToString()))) { a_zua.VI.p2 = (bool)row.ItemArray[row.Table.Columns["VI_02"].Ordinal];a_zua.VI.p2Specified = true;}
                    if (!row.IsNull("VI_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_03"].Ordinal].ToString()))) { a_zua.VI.p3 = (bool)row.ItemArray[row.Table.Columns["VI_03"].Ordinal];a_zua.VI.p3Specified = true;}
                    if (!row.IsNull("VI_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_04"].Ordinal].ToString()))) { a_zua.VI.p4 = (bool)row.ItemArray[row.Table.Columns["VI_04"].Ordinal];a_zua.VI.p4Specified = true;}
                    if (!row.IsNull("VI_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VI_05"].Ordinal].ToString()))) { a_zua.VI.p5 = (bool)row.ItemArray[row.Table.Columns["VI_05"].Ordinal];a_zua.VI.p5Specified = true;}

                    a_zua.VII = new pl.gov.ZUS.KEDUv5_5.t_DOOU();
                    if (!row.IsNull("VII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VII_01"].Ordinal].ToString()))) { a_zua.VII.p1 = (DateTime)row.ItemArray[row.Table.Columns["VII_01"].Ordinal];a_zua.VII.p1Specified = true;}
                    if (!row.IsNull("VII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VII_02"].Ordinal].ToString()))) a_zua.VII.p2 = row.ItemArray[row.Table.Columns["VII_02"].Ordinal].ToString();

                    a_zua.VIII = new pl.gov.ZUS.KEDUv5_5.t_DOBU();
                    // VIII_01, VIII_03 and VIII_05 are bools and VIII_02, VIII_04 and VIII_06 are
                    // dates, each guarded and flagged on its own.
                    if (!row.IsNull("VIII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_01"].Ordinal].ToString()))) { a_zua.VIII.p1 = (bool)row.ItemArray[row.Table.Columns["VIII_01"].Ordinal];a_zua.VIII.p1Specified = true;}
                    if (!row.IsNull("VIII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_02"].Ordinal].ToString()))) { a_zua.VIII.p2 = (DateTime)row.ItemArray[row.Table.Columns["VIII_02"].Ordinal];a_zua.VIII.p2Specified = true;}
                    if (!row.IsNull("VIII_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_03"].Ordinal].ToString()))) { a_zua.VIII.p3 = (bool)row.ItemArray[row.Table.Columns["VIII_03"].Ordinal];a_zua.VIII.p3Specified = true;}
                    if (!row.IsNull("VIII_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_04"].Ordinal].ToString()))) { a_zua.VIII.p4 = (DateTime)row.ItemArray[row.Table.Columns["VIII_04"].Ordinal];a_zua.VIII.p4Specified = true;}
                    if (!row.IsNull("VIII_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_05"].Ordinal].ToString()))) { a_zua.VIII.p5 = (bool)row.ItemArray[row.Table.Columns["VIII_05"].Ordinal];a_zua.VIII.p5Specified = true;}
                    if (!row.IsNull("VIII_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["VIII_06"].Ordinal].ToString()))) { a_zua.VIII.p6 = (DateTime)row.ItemArray[row.Table.Columns["VIII_06"].Ordinal];a_zua.VIII.p6Specified = true;}

                    a_zua.IX = new pl.gov.ZUS.KEDUv5_5.t_DODU();
                    if (!row.IsNull("IX_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IX_01"].Ordinal].ToString()))) { a_zua.IX.p1 = (DateTime)row.ItemArray[row.Table.Columns["IX_01"].Ordinal];a_zua.IX.p1Specified = true;}
                    if (!row.IsNull("IX_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IX_02"].Ordinal].ToString()))) a_zua.IX.p2 = row.ItemArray[row.Table.Columns["IX_02"].Ordinal].ToString();

                    a_zua.X = new pl.gov.ZUS.KEDUv5_5.t_IODZ();
                    if (!row.IsNull("X_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_01"].Ordinal].ToString()))) a_zua.X.p1 = row.ItemArray[row.Table.Columns["X_01"].Ordinal].ToString();
                    // Trim works on the text form of X_02, so a numeric column would be converted
                    // to text first and then trimmed.
                    if (!row.IsNull("X_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_02"].Ordinal].ToString()))) a_zua.X.p2 = row.ItemArray[row.Table.Columns["X_02"].Ordinal].ToString().Trim();
                    // The period object for this row is created before its dates are read and
                    // attached after them.
                    pl.gov.ZUS.KEDUv5_5.t_OkresOdDo_16 v2 = new pl.gov.ZUS.KEDUv5_5.t_OkresOdDo_16();
                    if (!row.IsNull("X_03_1") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_03_1"].Ordinal].ToString()))) v2.p1 = (DateTime)row.ItemArray[row.Table.Columns["X_03_1"].Ordinal];
                    if (!row.IsNull("X_03_2") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["X_03_2"].Ordinal].ToString()))) v2.p2 = (DateTime)row.ItemArray[row.Table.Columns["X_03_2"].Ordinal];
                    a_zua.X.p3 = v2;

                    a_zua.XI = new pl.gov.ZUS.KEDUv5_5.t_ADZMAP();
                    // XI_01 loses all hyphens; for example "1-1" becomes "11".
                    if (!row.IsNull("XI_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_01"].Ordinal].ToString()))) a_zua.XI.p1 = row.ItemArray[row.Table.Columns["XI_01"].Ordinal].ToString().Replace("-", "");
                    if (!row.IsNull("XI_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_02"].Ordinal].ToString()))) a_zua.XI.p2 = row.ItemArray[row.Table.Columns["XI_02"].Ordinal].ToString();
                    if (!row.IsNull("XI_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_03"].Ordinal].ToString()))) a_zua.XI.p3 = row.ItemArray[row.Table.Columns["XI_03"].Ordinal].ToString();
                    if (!row.IsNull("XI_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_04"].Ordinal].ToString()))) a_zua.XI.p4 = row.ItemArray[row.Table.Columns["XI_04"].Ordinal].ToString();
                    if (!row.IsNull("XI_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_05"].Ordinal].ToString()))) a_zua.XI.p5 = row.ItemArray[row.Table.Columns["XI_05"].Ordinal].ToString();
                    if (!row.IsNull("XI_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_06"].Ordinal].ToString()))) a_zua.XI.p6 = row.ItemArray[row.Table.Columns["XI_06"].Ordinal].ToString();
                    if (!row.IsNull("XI_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_07"].Ordinal].ToString()))) a_zua.XI.p7 = row.ItemArray[row.Table.Columns["XI_07"].Ordinal].ToString();
                    if (!row.IsNull("XI_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XI_08"].Ordinal].ToString()))) a_zua.XI.p8 = row.ItemArray[row.Table.Columns["XI_08"].Ordinal].ToString();

                    a_zua.XII = new pl.gov.ZUS.KEDUv5_5.t_ADKRAP();
                    // XII_01 loses all hyphens in the same way.
                    if (!row.IsNull("XII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_01"].Ordinal].ToString()))) a_zua.XII.p1 = row.ItemArray[row.Table.Columns["XII_01"].Ordinal].ToString().Replace("-", "");
                    if (!row.IsNull("XII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_02"].Ordinal].ToString()))) a_zua.XII.p2 = row.ItemArray[row.Table.Columns["XII_02"].Ordinal].ToString();
                    if (!row.IsNull("XII_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_03"].Ordinal].ToString()))) a_zua.XII.p3 = row.ItemArray[row.Table.Columns["XII_03"].Ordinal].ToString();
                    if (!row.IsNull("XII_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_04"].Ordinal].ToString()))) a_zua.XII.p4 = row.ItemArray[row.Table.Columns["XII_04"].Ordinal].ToString();
                    if (!row.IsNull("XII_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_05"].Ordinal].ToString()))) a_zua.XII.p5 = row.ItemArray[row.Table.Columns["XII_05"].Ordinal].ToString();
                    if (!row.IsNull("XII_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_06"].Ordinal].ToString()))) a_zua.XII.p6 = row.ItemArray[row.Table.Columns["XII_06"].Ordinal].ToString();
                    if (!row.IsNull("XII_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_07"].Ordinal].ToString()))) a_zua.XII.p7 = row.ItemArray[row.Table.Columns["XII_07"].Ordinal].ToString();
                    if (!row.IsNull("XII_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XII_08"].Ordinal].ToString()))) a_zua.XII.p8 = row.ItemArray[row.Table.Columns["XII_08"].Ordinal].ToString();

                    a_zua.XIII = new pl.gov.ZUS.KEDUv5_5.t_ADKB();
                    // XIII_01 loses all hyphens in the same way; the eight columns after it are
                    // copied as text.
                    if (!row.IsNull("XIII_01") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_01"].Ordinal].ToString()))) a_zua.XIII.p1 = row.ItemArray[row.Table.Columns["XIII_01"].Ordinal].ToString().Replace("-", "");
                    if (!row.IsNull("XIII_02") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_02"].Ordinal].ToString()))) a_zua.XIII.p2 = row.ItemArray[row.Table.Columns["XIII_02"].Ordinal].ToString();
                    if (!row.IsNull("XIII_03") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_03"].Ordinal].ToString()))) a_zua.XIII.p3 = row.ItemArray[row.Table.Columns["XIII_03"].Ordinal].ToString();
                    if (!row.IsNull("XIII_04") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_04"].Ordinal].ToString()))) a_zua.XIII.p4 = row.ItemArray[row.Table.Columns["XIII_04"].Ordinal].ToString();
                    if (!row.IsNull("XIII_05") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_05"].Ordinal].ToString()))) a_zua.XIII.p5 = row.ItemArray[row.Table.Columns["XIII_05"].Ordinal].ToString();
                    if (!row.IsNull("XIII_06") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_06"].Ordinal].ToString()))) a_zua.XIII.p6 = row.ItemArray[row.Table.Columns["XIII_06"].Ordinal].ToString();
                    if (!row.IsNull("XIII_07") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_07"].Ordinal].ToString()))) a_zua.XIII.p7 = row.ItemArray[row.Table.Columns["XIII_07"].Ordinal].ToString();
                    if (!row.IsNull("XIII_08") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_08"].Ordinal].ToString()))) a_zua.XIII.p8 = row.ItemArray[row.Table.Columns["XIII_08"].Ordinal].ToString();
                    if (!row.IsNull("XIII_09") && (!string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["XIII_09"].Ordinal].ToString()))) a_zua.XIII.p9 = row.ItemArray[row.Table.Columns["XIII_09"].Ordinal].ToString();

                    a_zua.XIV = new pl.gov.ZUS.KEDUv5_5.t_OPL1();
                    // The date is the local date at midnight, taken from the clock for each row,
                    // with its flag always raised.
                    a_zua.XIV.p1 = DateTime.Today; a_zua.XIV.p1Specified = true;

                    // The same id_dok string goes to every section of this call.
                    a_zua.id_dokumentu = id_dok;

                    // The section is passed to AddItem at once; after the last row the method
                    // ends, having run only this branch.
                    this.AddItem(a_zua);
                }
            }

        }
    }

}
