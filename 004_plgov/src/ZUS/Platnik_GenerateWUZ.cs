/*
 * Turns each row of a DataTable into one ZWUA object and passes it to AddItem. The generated
 * classes used are the ones that match the runtime type of the _kedu field. The type test picks
 * one of six branches: v4, v5, v5_2, v5_3, v5_4 and v5_5. The five v5-family branches run the same
 * steps and differ only in namespace, while v4 fills part V with today's date instead of reading
 * V_01 to V_05. Within a branch, sequence numbers continue from the current Items count, and each
 * form column is copied only when it is non-null and non-empty. Every row gets the same document
 * id.
 */
using System;
using System.Data;

namespace pl.gov.ZUS
{
    public partial class    Platnik
    {
        /// <summary>
        /// Generowanie jednego pliku ZWUA. Zostanie on dodany do KEDU.
        /// </summary>
        /// <param name="data_table">Tablica z danymi. Pola tablicy (indeksowane wg numerów pozycji formularza) to:<br/>
        /// I_01 (b) I_02 (b) I_03 (d) I_04 (1)<br/>
        /// II_01 (1) II_02 (1) II_03 (1) II_04 (5) II_05 (3) II_06 (1) II_07 (1) II_08 (1) II_09 (d)<br/>
        /// III_01 (4) III_02 (5) III_03 (3) III_04 (1) III_05 (1) III_06 (1) III_07 (d)<br/>
        /// IV_01_1 (2) IV_01_2 (3) IV_01_3 (2) IV_01 (1) IV_02 (d) IV_03 (1)</param>
        public void GenerateZWUA(DataTable data_table, string id_dok)
        {
            // The branches are tried top to bottom and only the first whose t_KEDU type matches
            // runs. A null _kedu makes every `is` test false, as does an object of some other
            // type, so the call then returns without adding anything and without raising an error.
            if (_kedu is pl.gov.ZUS.KEDUv4.t_KEDU)
            {
                // inicjacja pliku

                KEDUv4.t_KEDU kedu = _kedu as KEDUv4.t_KEDU;

                // Sequence numbers start right after the entries already in Items. For example,
                // with 3 items and a 2-row table the new objects get kolejnosc "4" and "5". The
                // count is read once, before the loop, so the numbering does not depend on whether
                // AddItem changes Items while the loop runs. Items must be non-null here, or
                // reading Length throws.
                int tmp = kedu.Items.Length + 1;


                // Rows are handled in table order, so kolejnosc follows row order, and an empty
                // table adds nothing. Every column below is looked up by name, and
                // DataRow.IsNull(string) throws ArgumentException for a column that does not
                // exist, so the table must carry all of them even when their values are empty.
                foreach (System.Data.DataRow row in data_table.Rows)
                {
                    KEDUv4.t_ZWUA ZWUA = new KEDUv4.t_ZWUA();


                    // Post-increment: this row uses the current value of tmp, then tmp moves on by
                    // one for the next row.
                    ZWUA.kolejnosc = (tmp++).ToString();


                    // część I

                    ZWUA.I = new KEDUv4.t_DOZWUA();
                    // I_01 (b)
                    if (!row.IsNull("I_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString()))
                    {
                        // The guard above lets through only cells that are not DBNull and whose
                        // text is not empty. The comparison is on text: only the exact string "0"
                        // gives false, and any other non-empty text, such as "1" or "2", gives
                        // true.
                        if (row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString() == "0")
                        {
                            // The bool and its Specified flag are always written as a pair. When
                            // the guard fails, neither is touched and both keep whatever the new
                            // t_DOZWUA instance holds.
                            ZWUA.I.p1 = false;
                            ZWUA.I.p1Specified = true;
                        }
                        else
                        {
                            ZWUA.I.p1 = true;
                            ZWUA.I.p1Specified = true;
                        }
                        ZWUA.I.p1Specified = true;
                    }
                    // I_02 (b)
                    if (!row.IsNull("I_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString()))
                    {
                        // Same text rule as I_01: "0" maps to false and every other non-empty
                        // value maps to true, with p2Specified set in both branches.
                        if (row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString() == "0")
                        {
                            ZWUA.I.p2 = false;
                            ZWUA.I.p2Specified = true;
                        }
                        else
                        {
                            ZWUA.I.p2 = true;
                            ZWUA.I.p2Specified = true;
                        }
                    }
                    // I_03 (d)
                    if (!row.IsNull("I_03") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_03"].Ordinal].ToString()))
                    {
                        // This is an unboxing cast, not a parse: the cell must already hold a
                        // DateTime. A date stored as text passes the guard above but throws
                        // InvalidCastException here.
                        ZWUA.I.p3 = (DateTime)row.ItemArray[row.Table.Columns["I_03"].Ordinal];
                        // The flag is set only after the cast succeeds, so a failed cast never
                        // leaves p3Specified true without a date behind it.
                        ZWUA.I.p3Specified = true;
                    }
                    // I_04 (1)
                    if (!row.IsNull("I_04") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString()))
                    {
                        // Text fields take the cell's ToString() form as is, with no trimming or
                        // padding. Leading zeros or spaces in a string column are therefore kept,
                        // while a numeric column is turned into its default string form.
                        ZWUA.I.p4 = row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString();
                    }


                    // część II

                    ZWUA.II = new KEDUv4.t_DIPL();
                    // II_01 (1)
                    if (!row.IsNull("II_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString()))
                    {
                        // Part II copies II_01 to II_08 as text under the same non-null, non-empty
                        // guard. A skipped column leaves the matching p field unassigned rather
                        // than setting it to an empty string.
                        ZWUA.II.p1 = row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString();
                    }
                    // II_02 (1)
                    if (!row.IsNull("II_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString()))
                    {
                        ZWUA.II.p2 = row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString();
                    }
                    // II_03 (1)
                    if (!row.IsNull("II_03") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString()))
                    {
                        ZWUA.II.p3 = row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString();
                    }
                    // II_04 (5)
                    if (!row.IsNull("II_04") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString()))
                    {
                        // II_04 follows the same rule as its neighbours; the number in the marker
                        // comment above is not enforced here, so text of any length is copied
                        // unchanged.
                        ZWUA.II.p4 = row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString();
                    }
                    // II_05 (3)
                    if (!row.IsNull("II_05") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString()))
                    {
                        ZWUA.II.p5 = row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString();
                    }
                    // II_06 (1)
                    if (!row.IsNull("II_06") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString()))
                    {
                        ZWUA.II.p6 = row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString();
                    }
                    // II_07 (1)
                    if (!row.IsNull("II_07") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString()))
                    {
                        ZWUA.II.p7 = row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString();
                    }
                    // II_08 (1)
                    if (!row.IsNull("II_08") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString()))
                    {
                        ZWUA.II.p8 = row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString();
                    }
                    // II_09 (d)
                    if (!row.IsNull("II_09") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_09"].Ordinal].ToString()))
                    {
                        // II_09 is the only date in part II and uses the same cast-then-flag order
                        // as I_03, so the cell must hold a DateTime.
                        ZWUA.II.p9 = (DateTime)row.ItemArray[row.Table.Columns["II_09"].Ordinal];
                        ZWUA.II.p9Specified = true;
                    }


                    // część III

                    ZWUA.III = new KEDUv4.t_DAU();
                    // III_01 (4)
                    if (!row.IsNull("III_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString()))
                    {
                        // Part III mirrors part II: III_01 to III_06 are copied as text and III_07
                        // is a date. Each column is read by name from the same row.
                        ZWUA.III.p1 = row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString();
                    }
                    // III_02 (5)
                    if (!row.IsNull("III_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString()))
                    {
                        ZWUA.III.p2 = row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString();
                    }
                    // III_03 (3)
                    if (!row.IsNull("III_03") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString()))
                    {
                        ZWUA.III.p3 = row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString();
                    }
                    // III_04 (1)
                    if (!row.IsNull("III_04") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString()))
                    {
                        ZWUA.III.p4 = row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString();
                    }
                    // III_05 (1)
                    if (!row.IsNull("III_05") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString()))
                    {
                        ZWUA.III.p5 = row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString();
                    }
                    // III_06 (1)
                    if (!row.IsNull("III_06") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString()))
                    {
                        ZWUA.III.p6 = row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString();
                    }
                    // III_07 (d)
                    if (!row.IsNull("III_07") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_07"].Ordinal].ToString()))
                    {
                        // Date cast for III_07; as with the other dates, text in this column would
                        // throw before p7Specified is set.
                        ZWUA.III.p7 = (DateTime)row.ItemArray[row.Table.Columns["III_07"].Ordinal];
                        ZWUA.III.p7Specified = true;
                    }


                    // część IV

                    ZWUA.IV = new KEDUv4.t_WUBD();
                    // IV_01_1 (2)
                    KEDUv4.t_KodTytuluUbezpieczenia_6 kto = new KEDUv4.t_KodTytuluUbezpieczenia_6();
                    // kto is filled from IV_01_1 to IV_01_3 whatever IV_01 holds, but it only
                    // reaches the output if the IV_01 check further down passes.
                    if (!row.IsNull("IV_01_1") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01_1"].Ordinal].ToString()))
                    {
                        // Each of the three parts of kto is set independently, so kto can end up
                        // with any mix of set and unset p1 to p3.
                        kto.p1 = row.ItemArray[row.Table.Columns["IV_01_1"].Ordinal].ToString();
                    }
                    // IV_01_2 (3)
                    if (!row.IsNull("IV_01_2") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01_2"].Ordinal].ToString()))
                    {
                        kto.p2 = row.ItemArray[row.Table.Columns["IV_01_2"].Ordinal].ToString();
                    }
                    // IV_01_3 (2)
                    if (!row.IsNull("IV_01_3") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01_3"].Ordinal].ToString()))
                    {
                        kto.p3 = row.ItemArray[row.Table.Columns["IV_01_3"].Ordinal].ToString();
                    }
                    // IV_01's own value is never stored; it only decides whether kto is attached.
                    // For example, IV_01_1 = "A" with IV_01 empty leaves IV.p1 unset and kto is
                    // dropped, while any non-empty IV_01 attaches kto even if its three parts were
                    // all empty.
                    if (!row.IsNull("IV_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01"].Ordinal].ToString()))
                    {
                        // The whole kto object is attached as IV.p1; its fields were already set
                        // above, so nothing more is written to it afterwards.
                        ZWUA.IV.p1 = kto;
                    }
                    // IV_02 (d)
                    if (!row.IsNull("IV_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_02"].Ordinal].ToString()))
                    {
                        // Same unboxing cast as the other dates. IV_03, read right after, is the
                        // one column with no guard: DBNull.ToString() returns an empty string, so
                        // a null IV_03 gives p3 = "" rather than leaving it unset.
                        ZWUA.IV.p2 = (DateTime)row.ItemArray[row.Table.Columns["IV_02"].Ordinal];
                    }
                    // IV_03 (1)
                    ZWUA.IV.p3 = row.ItemArray[row.Table.Columns["IV_03"].Ordinal].ToString();


                    // część V

                    ZWUA.V = new KEDUv4.t_OPL1();
                    // In this v4 branch part V holds only the current local date, DateTime.Today,
                    // which has its time at midnight. It comes from the clock as each row is
                    // processed, not from the table, so a run that spans midnight stamps later
                    // rows with the next day.
                    ZWUA.V.p1 = DateTime.Today;
                    // Flag paired with the date so that p1 counts as given. Unlike the table
                    // dates, this one is always present.
                    ZWUA.V.p1Specified = true;


                    // wypełnienie

                    ZWUA.id_dokumentu = id_dok;
                    // id_dok is the same for every row of this call. The object is handed to
                    // AddItem only after all parts are filled, and this method changes nothing on
                    // it afterwards.
                    this.AddItem(ZWUA);
                }
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5.t_KEDU)
            {
                // inicjacja pliku

                KEDUv5.t_KEDU kedu = _kedu as KEDUv5.t_KEDU;

                // Same numbering rule as the v4 branch: counting starts at Items.Length + 1 of
                // this KEDUv5 instance. For example, an empty Items array gives the first row
                // kolejnosc "1".
                int tmp = kedu.Items.Length + 1;


                // Besides the columns the v4 branch reads, rows here also need V_01 to V_05,
                // because IsNull(string) throws for a missing column. Part V is read from the
                // table and part VI is stamped with today's date.
                foreach (System.Data.DataRow row in data_table.Rows)
                {
                    // Each row gets its own KEDUv5.t_ZWUA; objects are never reused across rows.
                    KEDUv5.t_ZWUA ZWUA = new KEDUv5.t_ZWUA();


                    // tmp belongs to this branch only, so numbering here never mixes with the
                    // counters of the other branches.
                    ZWUA.kolejnosc = (tmp++).ToString();


                    // część I

                    ZWUA.I = new KEDUv5.t_DOZWUA();
                    // I_01 (b)
                    if (!row.IsNull("I_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString()))
                    {
                        // Same boolean rule as before: only the text "0" maps to false. Because
                        // the check is on ToString(), a cell holding the number 0 also gives
                        // false, while 1, -1 or any other text gives true.
                        if (row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString() == "0")
                        {
                            ZWUA.I.p1 = false;
                            ZWUA.I.p1Specified = true;
                        }
                        else
                        {
                            ZWUA.I.p1 = true;
                            ZWUA.I.p1Specified = true;
                        }
                        ZWUA.I.p1Specified = true;
                    }
                    // I_02 (b)
                    if (!row.IsNull("I_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString()))
                    {
                        // I_02 is handled independently of I_01, so the row can set either flag,
                        // both or neither.
                        if (row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString() == "0")
                        {
                            ZWUA.I.p2 = false;
                            ZWUA.I.p2Specified = true;
                        }
                        else
                        {
                            ZWUA.I.p2 = true;
                            ZWUA.I.p2Specified = true;
                        }
                    }
                    // I_03 (d)
                    if (!row.IsNull("I_03") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_03"].Ordinal].ToString()))
                    {
                        // I_03 must hold a DateTime. The null and empty checks run first, so a
                        // DBNull here is skipped rather than cast.
                        ZWUA.I.p3 = (DateTime)row.ItemArray[row.Table.Columns["I_03"].Ordinal];
                        ZWUA.I.p3Specified = true;
                    }
                    // I_04 (1)
                    if (!row.IsNull("I_04") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString()))
                    {
                        // I_04 text is copied as is; an empty string is treated like null and
                        // leaves p4 unassigned.
                        ZWUA.I.p4 = row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString();
                    }


                    // część II

                    ZWUA.II = new KEDUv5.t_DIPL();
                    // II_01 (1)
                    if (!row.IsNull("II_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString()))
                    {
                        // Part II text columns II_01 to II_08 follow the same guard. The KEDUv5
                        // types are used throughout this branch, so none of these objects mix with
                        // the v4 ones.
                        ZWUA.II.p1 = row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString();
                    }
                    // II_02 (1)
                    if (!row.IsNull("II_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString()))
                    {
                        ZWUA.II.p2 = row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString();
                    }
                    // II_03 (1)
                    if (!row.IsNull("II_03") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString()))
                    {
                        ZWUA.II.p3 = row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString();
                    }
                    // II_04 (5)
                    if (!row.IsNull("II_04") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString()))
                    {
                        // II_04 takes the cell text unchanged, whatever its length.
                        ZWUA.II.p4 = row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString();
                    }
                    // II_05 (3)
                    if (!row.IsNull("II_05") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString()))
                    {
                        ZWUA.II.p5 = row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString();
                    }
                    // II_06 (1)
                    if (!row.IsNull("II_06") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString()))
                    {
                        ZWUA.II.p6 = row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString();
                    }
                    // II_07 (1)
                    if (!row.IsNull("II_07") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString()))
                    {
                        ZWUA.II.p7 = row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString();
                    }
                    // II_08 (1)
                    if (!row.IsNull("II_08") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString()))
                    {
                        ZWUA.II.p8 = row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString();
                    }
                    // II_09 (d)
                    if (!row.IsNull("II_09") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_09"].Ordinal].ToString()))
                    {
                        // II_09 is a date: the cast comes before the flag, so p9Specified becomes
                        // true only for a real DateTime.
                        ZWUA.II.p9 = (DateTime)row.ItemArray[row.Table.Columns["II_09"].Ordinal];
                        ZWUA.II.p9Specified = true;
                    }


                    // część III

                    ZWUA.III = new KEDUv5.t_DAU();
                    // III_01 (4)
                    if (!row.IsNull("III_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString()))
                    {
                        // Part III starts here with the same text-then-date layout as in the v4
                        // branch.
                        ZWUA.III.p1 = row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString();
                    }
                    // III_02 (5)
                    if (!row.IsNull("III_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString()))
                    {
                        ZWUA.III.p2 = row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString();
                    }
                    // III_03 (3)
                    if (!row.IsNull("III_03") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString()))
                    {
                        ZWUA.III.p3 = row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString();
                    }
                    // III_04 (1)
                    if (!row.IsNull("III_04") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString()))
                    {
                        ZWUA.III.p4 = row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString();
                    }
                    // III_05 (1)
                    if (!row.IsNull("III_05") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString()))
                    {
                        ZWUA.III.p5 = row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString();
                    }
                    // III_06 (1)
                    if (!row.IsNull("III_06") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString()))
                    {
                        // III_06 is the last text field of part III; III_07 below is the date.
                        ZWUA.III.p6 = row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString();
                    }
                    // III_07 (d)
                    if (!row.IsNull("III_07") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_07"].Ordinal].ToString()))
                    {
                        // Date cast for III_07 with its flag set right after it.
                        ZWUA.III.p7 = (DateTime)row.ItemArray[row.Table.Columns["III_07"].Ordinal];
                        ZWUA.III.p7Specified = true;
                    }


                    // część IV

                    ZWUA.IV = new KEDUv5.t_WUBD();
                    // IV_01_1 (2)
                    KEDUv5.t_KodTytuluUbezpieczenia_6 kto = new KEDUv5.t_KodTytuluUbezpieczenia_6();
                    // kto collects the three IV_01 sub-columns and is attached only when IV_01
                    // itself is non-empty.
                    if (!row.IsNull("IV_01_1") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01_1"].Ordinal].ToString()))
                    {
                        kto.p1 = row.ItemArray[row.Table.Columns["IV_01_1"].Ordinal].ToString();
                    }
                    // IV_01_2 (3)
                    if (!row.IsNull("IV_01_2") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01_2"].Ordinal].ToString()))
                    {
                        kto.p2 = row.ItemArray[row.Table.Columns["IV_01_2"].Ordinal].ToString();
                    }
                    // IV_01_3 (2)
                    if (!row.IsNull("IV_01_3") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01_3"].Ordinal].ToString()))
                    {
                        // IV_01_3 completes kto; whether kto is used depends solely on the next
                        // check.
                        kto.p3 = row.ItemArray[row.Table.Columns["IV_01_3"].Ordinal].ToString();
                    }
                    // If IV_01 is DBNull or empty, IV.p1 stays unset even when IV_01_1 to IV_01_3
                    // all have values.
                    if (!row.IsNull("IV_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01"].Ordinal].ToString()))
                    {
                        ZWUA.IV.p1 = kto;
                    }
                    // IV_02 (d)
                    if (!row.IsNull("IV_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_02"].Ordinal].ToString()))
                    {
                        // Cast of IV_02 as for the other dates. IV_03 just after is read with no
                        // guard, so DBNull becomes an empty string there.
                        ZWUA.IV.p2 = (DateTime)row.ItemArray[row.Table.Columns["IV_02"].Ordinal];
                    }
                    // IV_03 (1)
                    ZWUA.IV.p3 = row.ItemArray[row.Table.Columns["IV_03"].Ordinal].ToString();


                    // część V

                    ZWUA.V = new KEDUv5.t_WRSP();
                    // From KEDUv5 on, part V is a t_WRSP filled from the row rather than a date
                    // stamp. This block reads through the row["name"] indexer instead of ItemArray
                    // but gets the same cell values, and V_01 must hold a DateTime for the cast
                    // below.
                    if (!row.IsNull("V_01") && (!String.IsNullOrEmpty(row["V_01"].ToString())))
                    {
                        // Unboxing cast: a V_01 holding text throws InvalidCastException here, and
                        // p1Specified below is then never reached.
                        ZWUA.V.p1 = (DateTime)row["V_01"];
                        // Set together with p1, as with the other dates.
                        ZWUA.V.p1Specified = true;
                    }
                    // V_02 to V_05 are optional text, one column per line. Each is copied only
                    // when it is non-null and non-empty, so an empty V_02 leaves p2 unassigned.
                    if (!row.IsNull("V_02") && (!String.IsNullOrEmpty(row["V_02"].ToString()))) ZWUA.V.p2 = row["V_02"].ToString();
                    // V_03 is independent of V_02; any subset of these four can be present.
                    if (!row.IsNull("V_03") && (!String.IsNullOrEmpty(row["V_03"].ToString()))) ZWUA.V.p3 = row["V_03"].ToString();
                    if (!row.IsNull("V_04") && (!String.IsNullOrEmpty(row["V_04"].ToString()))) ZWUA.V.p4 = row["V_04"].ToString();
                    // V_05 is the last column read from the row in this branch.
                    if (!row.IsNull("V_05") && (!String.IsNullOrEmpty(row["V_05"].ToString()))) ZWUA.V.p5 = row["V_05"].ToString();


                    // część VI

                    ZWUA.VI = new KEDUv5.t_OPL1();
                    // Today's date sits in part VI in this schema family. As in v4, it is
                    // DateTime.Today taken when each row runs.
                    ZWUA.VI.p1 = DateTime.Today;
                    // Flag paired with the date, always true for every row.
                    ZWUA.VI.p1Specified = true;


                    // wypełnienie

                    ZWUA.id_dokumentu = id_dok;
                    // AddItem receives the completed object; the shared id_dok was written just
                    // before it.
                    this.AddItem(ZWUA);
                }
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5_2.t_KEDU)
            {
                // inicjacja pliku

                pl.gov.ZUS.KEDUv5_2.t_KEDU kedu = _kedu as pl.gov.ZUS.KEDUv5_2.t_KEDU;

                // KEDUv5_2 branch: same steps as the KEDUv5 one, with numbering again from this
                // instance's Items.Length + 1.
                int tmp = kedu.Items.Length + 1;


                // Rows need the same columns as in the KEDUv5 branch, V_01 to V_05 included; a
                // missing column throws on its first IsNull lookup.
                foreach (System.Data.DataRow row in data_table.Rows)
                {
                    // New KEDUv5_2.t_ZWUA per row; all part types below come from the same
                    // namespace.
                    KEDUv5_2.t_ZWUA ZWUA = new KEDUv5_2.t_ZWUA();


                    // With 10 existing items, the third row of the table gets kolejnosc "13".
                    ZWUA.kolejnosc = (tmp++).ToString();


                    // część I

                    ZWUA.I = new KEDUv5_2.t_DOZWUA();
                    // I_01 (b)
                    if (!row.IsNull("I_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString()))
                    {
                        // Text "0" gives false and every other non-empty text gives true; a DBNull
                        // or empty cell leaves p1 and its flag untouched.
                        if (row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString() == "0")
                        {
                            ZWUA.I.p1 = false;
                            ZWUA.I.p1Specified = true;
                        }
                        else
                        {
                            ZWUA.I.p1 = true;
                            ZWUA.I.p1Specified = true;
                        }
                        ZWUA.I.p1Specified = true;
                    }
                    // I_02 (b)
                    if (!row.IsNull("I_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString()))
                    {
                        // Same rule for I_02 and p2Specified.
                        if (row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString() == "0")
                        {
                            ZWUA.I.p2 = false;
                            ZWUA.I.p2Specified = true;
                        }
                        else
                        {
                            ZWUA.I.p2 = true;
                            ZWUA.I.p2Specified = true;
                        }
                    }
                    // I_03 (d)
                    if (!row.IsNull("I_03") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_03"].Ordinal].ToString()))
                    {
                        // I_03 must already be a DateTime; a textual date throws here.
                        ZWUA.I.p3 = (DateTime)row.ItemArray[row.Table.Columns["I_03"].Ordinal];
                        ZWUA.I.p3Specified = true;
                    }
                    // I_04 (1)
                    if (!row.IsNull("I_04") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString()))
                    {
                        ZWUA.I.p4 = row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString();
                    }


                    // część II

                    ZWUA.II = new KEDUv5_2.t_DIPL();
                    // II_01 (1)
                    if (!row.IsNull("II_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString()))
                    {
                        // II_01 onward: non-empty text copied unchanged, skipped columns leave
                        // fields unassigned.
                        ZWUA.II.p1 = row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString();
                    }
                    // II_02 (1)
                    if (!row.IsNull("II_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString()))
                    {
                        ZWUA.II.p2 = row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString();
                    }
                    // II_03 (1)
                    if (!row.IsNull("II_03") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString()))
                    {
                        ZWUA.II.p3 = row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString();
                    }
                    // II_04 (5)
                    if (!row.IsNull("II_04") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString()))
                    {
                        ZWUA.II.p4 = row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString();
                    }
                    // II_05 (3)
                    if (!row.IsNull("II_05") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString()))
                    {
                        ZWUA.II.p5 = row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString();
                    }
                    // II_06 (1)
                    if (!row.IsNull("II_06") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString()))
                    {
                        ZWUA.II.p6 = row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString();
                    }
                    // II_07 (1)
                    if (!row.IsNull("II_07") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString()))
                    {
                        ZWUA.II.p7 = row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString();
                    }
                    // II_08 (1)
                    if (!row.IsNull("II_08") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString()))
                    {
                        ZWUA.II.p8 = row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString();
                    }
                    // II_09 (d)
                    if (!row.IsNull("II_09") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_09"].Ordinal].ToString()))
                    {
                        // II_09 date: cast first, then p9Specified.
                        ZWUA.II.p9 = (DateTime)row.ItemArray[row.Table.Columns["II_09"].Ordinal];
                        ZWUA.II.p9Specified = true;
                    }


                    // część III

                    ZWUA.III = new KEDUv5_2.t_DAU();
                    // III_01 (4)
                    if (!row.IsNull("III_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString()))
                    {
                        // Part III text columns III_01 to III_06 follow, then the III_07 date.
                        ZWUA.III.p1 = row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString();
                    }
                    // III_02 (5)
                    if (!row.IsNull("III_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString()))
                    {
                        ZWUA.III.p2 = row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString();
                    }
                    // III_03 (3)
                    if (!row.IsNull("III_03") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString()))
                    {
                        ZWUA.III.p3 = row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString();
                    }
                    // III_04 (1)
                    if (!row.IsNull("III_04") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString()))
                    {
                        ZWUA.III.p4 = row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString();
                    }
                    // III_05 (1)
                    if (!row.IsNull("III_05") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString()))
                    {
                        ZWUA.III.p5 = row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString();
                    }
                    // III_06 (1)
                    if (!row.IsNull("III_06") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString()))
                    {
                        ZWUA.III.p6 = row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString();
                    }
                    // III_07 (d)
                    if (!row.IsNull("III_07") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_07"].Ordinal].ToString()))
                    {
                        // III_07 cast, with its flag set only after it succeeds.
                        ZWUA.III.p7 = (DateTime)row.ItemArray[row.Table.Columns["III_07"].Ordinal];
                        ZWUA.III.p7Specified = true;
                    }


                    // część IV

                    ZWUA.IV = new KEDUv5_2.t_WUBD();
                    // IV_01_1 (2)
                    KEDUv5_2.t_KodTytuluUbezpieczenia_6 kto = new KEDUv5_2.t_KodTytuluUbezpieczenia_6();
                    // kto is assembled from IV_01_1 to IV_01_3 and kept only if IV_01 passes the
                    // later check.
                    if (!row.IsNull("IV_01_1") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01_1"].Ordinal].ToString()))
                    {
                        kto.p1 = row.ItemArray[row.Table.Columns["IV_01_1"].Ordinal].ToString();
                    }
                    // IV_01_2 (3)
                    if (!row.IsNull("IV_01_2") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01_2"].Ordinal].ToString()))
                    {
                        kto.p2 = row.ItemArray[row.Table.Columns["IV_01_2"].Ordinal].ToString();
                    }
                    // IV_01_3 (2)
                    if (!row.IsNull("IV_01_3") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01_3"].Ordinal].ToString()))
                    {
                        kto.p3 = row.ItemArray[row.Table.Columns["IV_01_3"].Ordinal].ToString();
                    }
                    // IV_01 acts only as a switch here: its value decides whether kto is attached
                    // but is not copied anywhere.
                    if (!row.IsNull("IV_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01"].Ordinal].ToString()))
                    {
                        ZWUA.IV.p1 = kto;
                    }
                    // IV_02 (d)
                    if (!row.IsNull("IV_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_02"].Ordinal].ToString()))
                    {
                        // IV_02 cast; the unguarded IV_03 read after it turns a DBNull into "".
                        ZWUA.IV.p2 = (DateTime)row.ItemArray[row.Table.Columns["IV_02"].Ordinal];
                    }
                    // IV_03 (1)
                    ZWUA.IV.p3 = row.ItemArray[row.Table.Columns["IV_03"].Ordinal].ToString();


                    // część V

                    ZWUA.V = new KEDUv5_2.t_WRSP();
                   
                    // Part V comes from V_01 to V_05 as in KEDUv5; V_01 needs a DateTime cell.
                    if (!row.IsNull("V_01") && (!String.IsNullOrEmpty(row["V_01"].ToString())))
                    {
                        // A text V_01 throws InvalidCastException before its flag is set.
                        ZWUA.V.p1 = (DateTime)row["V_01"];
                        ZWUA.V.p1Specified = true;
                    }
                    // Optional text columns V_02 to V_05, each copied only when it is non-empty.
                    if (!row.IsNull("V_02") && (!String.IsNullOrEmpty(row["V_02"].ToString()))) ZWUA.V.p2 = row["V_02"].ToString();
                    if (!row.IsNull("V_03") && (!String.IsNullOrEmpty(row["V_03"].ToString()))) ZWUA.V.p3 = row["V_03"].ToString();
                    if (!row.IsNull("V_04") && (!String.IsNullOrEmpty(row["V_04"].ToString()))) ZWUA.V.p4 = row["V_04"].ToString();
                    if (!row.IsNull("V_05") && (!String.IsNullOrEmpty(row["V_05"].ToString()))) ZWUA.V.p5 = row["V_05"].ToString();

                    // część VI
                    ZWUA.VI = new KEDUv5_2.t_OPL1();
                    // Part VI gets today's local date at midnight, taken per row.
                    ZWUA.VI.p1 = DateTime.Today;
                    ZWUA.VI.p1Specified = true;


                    // wypełnienie

                    ZWUA.id_dokumentu = id_dok;
                    // Every row of this call is passed to AddItem with the same id_dok.
                    this.AddItem(ZWUA);
                }
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5_3.t_KEDU)
            {
                // inicjacja pliku

                pl.gov.ZUS.KEDUv5_3.t_KEDU kedu = _kedu as pl.gov.ZUS.KEDUv5_3.t_KEDU;

                // KEDUv5_3 branch, again reached only when every earlier type test failed.
                // Numbering continues from this instance's Items count.
                int tmp = kedu.Items.Length + 1;


                foreach (System.Data.DataRow row in data_table.Rows)
                {
                    KEDUv5_3.t_ZWUA ZWUA = new KEDUv5_3.t_ZWUA();


                    // tmp increases by one per row, so n rows use numbers Items.Length + 1 through
                    // Items.Length + n.
                    ZWUA.kolejnosc = (tmp++).ToString();


                    // część I

                    ZWUA.I = new KEDUv5_3.t_DOZWUA();
                    // I_01 (b)
                    if (!row.IsNull("I_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString()))
                    {
                        // Boolean from text: "0" means false and anything else non-empty means
                        // true.
                        if (row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString() == "0")
                        {
                            ZWUA.I.p1 = false;
                            ZWUA.I.p1Specified = true;
                        }
                        else
                        {
                            ZWUA.I.p1 = true;
                            ZWUA.I.p1Specified = true;
                        }
                        ZWUA.I.p1Specified = true;
                    }
                    // I_02 (b)
                    if (!row.IsNull("I_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString()))
                    {
                        // I_02 uses the same mapping; the two booleans do not depend on each
                        // other.
                        if (row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString() == "0")
                        {
                            ZWUA.I.p2 = false;
                            ZWUA.I.p2Specified = true;
                        }
                        else
                        {
                            ZWUA.I.p2 = true;
                            ZWUA.I.p2Specified = true;
                        }
                    }
                    // I_03 (d)
                    if (!row.IsNull("I_03") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_03"].Ordinal].ToString()))
                    {
                        // I_03 cast requires a DateTime cell.
                        ZWUA.I.p3 = (DateTime)row.ItemArray[row.Table.Columns["I_03"].Ordinal];
                        ZWUA.I.p3Specified = true;
                    }
                    // I_04 (1)
                    if (!row.IsNull("I_04") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString()))
                    {
                        ZWUA.I.p4 = row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString();
                    }


                    // część II

                    ZWUA.II = new KEDUv5_3.t_DIPL();
                    // II_01 (1)
                    if (!row.IsNull("II_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString()))
                    {
                        // Part II text fields: DBNull or empty cells are skipped and others are
                        // copied via ToString().
                        ZWUA.II.p1 = row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString();
                    }
                    // II_02 (1)
                    if (!row.IsNull("II_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString()))
                    {
                        ZWUA.II.p2 = row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString();
                    }
                    // II_03 (1)
                    if (!row.IsNull("II_03") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString()))
                    {
                        ZWUA.II.p3 = row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString();
                    }
                    // II_04 (5)
                    if (!row.IsNull("II_04") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString()))
                    {
                        ZWUA.II.p4 = row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString();
                    }
                    // II_05 (3)
                    if (!row.IsNull("II_05") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString()))
                    {
                        ZWUA.II.p5 = row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString();
                    }
                    // II_06 (1)
                    if (!row.IsNull("II_06") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString()))
                    {
                        ZWUA.II.p6 = row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString();
                    }
                    // II_07 (1)
                    if (!row.IsNull("II_07") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString()))
                    {
                        ZWUA.II.p7 = row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString();
                    }
                    // II_08 (1)
                    if (!row.IsNull("II_08") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString()))
                    {
                        ZWUA.II.p8 = row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString();
                    }
                    // II_09 (d)
                    if (!row.IsNull("II_09") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_09"].Ordinal].ToString()))
                    {
                        // II_09 date cast followed by its flag.
                        ZWUA.II.p9 = (DateTime)row.ItemArray[row.Table.Columns["II_09"].Ordinal];
                        ZWUA.II.p9Specified = true;
                    }


                    // część III

                    ZWUA.III = new KEDUv5_3.t_DAU();
                    // III_01 (4)
                    if (!row.IsNull("III_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString()))
                    {
                        // Part III begins; columns III_01 to III_06 are text.
                        ZWUA.III.p1 = row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString();
                    }
                    // III_02 (5)
                    if (!row.IsNull("III_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString()))
                    {
                        ZWUA.III.p2 = row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString();
                    }
                    // III_03 (3)
                    if (!row.IsNull("III_03") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString()))
                    {
                        ZWUA.III.p3 = row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString();
                    }
                    // III_04 (1)
                    if (!row.IsNull("III_04") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString()))
                    {
                        ZWUA.III.p4 = row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString();
                    }
                    // III_05 (1)
                    if (!row.IsNull("III_05") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString()))
                    {
                        ZWUA.III.p5 = row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString();
                    }
                    // III_06 (1)
                    if (!row.IsNull("III_06") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString()))
                    {
                        ZWUA.III.p6 = row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString();
                    }
                    // III_07 (d)
                    if (!row.IsNull("III_07") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_07"].Ordinal].ToString()))
                    {
                        // III_07 must hold a DateTime for this cast.
                        ZWUA.III.p7 = (DateTime)row.ItemArray[row.Table.Columns["III_07"].Ordinal];
                        ZWUA.III.p7Specified = true;
                    }


                    // część IV

                    ZWUA.IV = new KEDUv5_3.t_WUBD();
                    // IV_01_1 (2)
                    KEDUv5_3.t_KodTytuluUbezpieczenia_6 kto = new KEDUv5_3.t_KodTytuluUbezpieczenia_6();
                    // kto gets up to three parts from IV_01_1 to IV_01_3.
                    if (!row.IsNull("IV_01_1") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01_1"].Ordinal].ToString()))
                    {
                        kto.p1 = row.ItemArray[row.Table.Columns["IV_01_1"].Ordinal].ToString();
                    }
                    // IV_01_2 (3)
                    if (!row.IsNull("IV_01_2") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01_2"].Ordinal].ToString()))
                    {
                        kto.p2 = row.ItemArray[row.Table.Columns["IV_01_2"].Ordinal].ToString();
                    }
                    // IV_01_3 (2)
                    if (!row.IsNull("IV_01_3") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01_3"].Ordinal].ToString()))
                    {
                        kto.p3 = row.ItemArray[row.Table.Columns["IV_01_3"].Ordinal].ToString();
                    }
                    // kto is attached only when IV_01 is non-null and non-empty.
                    if (!row.IsNull("IV_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01"].Ordinal].ToString()))
                    {
                        ZWUA.IV.p1 = kto;
                    }
                    // IV_02 (d)
                    if (!row.IsNull("IV_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_02"].Ordinal].ToString()))
                    {
                        // IV_02 cast; IV_03 after it has no guard and gives "" for DBNull.
                        ZWUA.IV.p2 = (DateTime)row.ItemArray[row.Table.Columns["IV_02"].Ordinal];
                    }
                    // IV_03 (1)
                    ZWUA.IV.p3 = row.ItemArray[row.Table.Columns["IV_03"].Ordinal].ToString();


                    // część V

                    ZWUA.V = new KEDUv5_3.t_WRSP();
                   
                    // Part V from the row, read through the string indexer; V_01 must be a
                    // DateTime.
                    if (!row.IsNull("V_01") && (!String.IsNullOrEmpty(row["V_01"].ToString())))
                    {
                        // Cast before flag, so the flag is never true for a failed cast.
                        ZWUA.V.p1 = (DateTime)row["V_01"];
                        ZWUA.V.p1Specified = true;
                    }
                    // V_02 to V_05: each is optional and is copied as text only when present.
                    if (!row.IsNull("V_02") && (!String.IsNullOrEmpty(row["V_02"].ToString()))) ZWUA.V.p2 = row["V_02"].ToString();
                    if (!row.IsNull("V_03") && (!String.IsNullOrEmpty(row["V_03"].ToString()))) ZWUA.V.p3 = row["V_03"].ToString();
                    if (!row.IsNull("V_04") && (!String.IsNullOrEmpty(row["V_04"].ToString()))) ZWUA.V.p4 = row["V_04"].ToString();
                    if (!row.IsNull("V_05") && (!String.IsNullOrEmpty(row["V_05"].ToString()))) ZWUA.V.p5 = row["V_05"].ToString();


                    // część VI

                    ZWUA.VI = new KEDUv5_3.t_OPL1();
                    // Part VI is stamped with DateTime.Today for each row.
                    ZWUA.VI.p1 = DateTime.Today;
                    ZWUA.VI.p1Specified = true;


                    // wypełnienie

                    ZWUA.id_dokumentu = id_dok;
                    // The completed object goes to AddItem with the shared document id.
                    this.AddItem(ZWUA);
                }
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5_4.t_KEDU)
            {
                // inicjacja pliku

                pl.gov.ZUS.KEDUv5_4.t_KEDU kedu = _kedu as pl.gov.ZUS.KEDUv5_4.t_KEDU;

                // KEDUv5_4 branch: numbering starts at Items.Length + 1 of this instance, as in
                // the other branches.
                int tmp = kedu.Items.Length + 1;


                foreach (System.Data.DataRow row in data_table.Rows)
                {
                    KEDUv5_4.t_ZWUA ZWUA = new KEDUv5_4.t_ZWUA();


                    // kolejnosc is stored as text, e.g. "7" for the seventh entry.
                    ZWUA.kolejnosc = (tmp++).ToString();


                    // część I

                    ZWUA.I = new KEDUv5_4.t_DOZWUA();
                    // I_01 (b)
                    if (!row.IsNull("I_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString()))
                    {
                        // Only the text "0" yields false; "1", "T" or any other non-empty text
                        // yields true.
                        if (row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString() == "0")
                        {
                            ZWUA.I.p1 = false;
                            ZWUA.I.p1Specified = true;
                        }
                        else
                        {
                            ZWUA.I.p1 = true;
                            ZWUA.I.p1Specified = true;
                        }
                        ZWUA.I.p1Specified = true;
                    }
                    // I_02 (b)
                    if (!row.IsNull("I_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString()))
                    {
                        // Same mapping for I_02, flag included.
                        if (row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString() == "0")
                        {
                            ZWUA.I.p2 = false;
                            ZWUA.I.p2Specified = true;
                        }
                        else
                        {
                            ZWUA.I.p2 = true;
                            ZWUA.I.p2Specified = true;
                        }
                    }
                    // I_03 (d)
                    if (!row.IsNull("I_03") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_03"].Ordinal].ToString()))
                    {
                        // I_03 cast: the cell must already be a DateTime.
                        ZWUA.I.p3 = (DateTime)row.ItemArray[row.Table.Columns["I_03"].Ordinal];
                        ZWUA.I.p3Specified = true;
                    }
                    // I_04 (1)
                    if (!row.IsNull("I_04") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString()))
                    {
                        ZWUA.I.p4 = row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString();
                    }


                    // część II

                    ZWUA.II = new KEDUv5_4.t_DIPL();
                    // II_01 (1)
                    if (!row.IsNull("II_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString()))
                    {
                        // Part II text copy: a cell that prints as an empty string is skipped just
                        // like DBNull.
                        ZWUA.II.p1 = row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString();
                    }
                    // II_02 (1)
                    if (!row.IsNull("II_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString()))
                    {
                        ZWUA.II.p2 = row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString();
                    }
                    // II_03 (1)
                    if (!row.IsNull("II_03") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString()))
                    {
                        ZWUA.II.p3 = row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString();
                    }
                    // II_04 (5)
                    if (!row.IsNull("II_04") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString()))
                    {
                        ZWUA.II.p4 = row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString();
                    }
                    // II_05 (3)
                    if (!row.IsNull("II_05") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString()))
                    {
                        ZWUA.II.p5 = row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString();
                    }
                    // II_06 (1)
                    if (!row.IsNull("II_06") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString()))
                    {
                        ZWUA.II.p6 = row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString();
                    }
                    // II_07 (1)
                    if (!row.IsNull("II_07") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString()))
                    {
                        ZWUA.II.p7 = row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString();
                    }
                    // II_08 (1)
                    if (!row.IsNull("II_08") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString()))
                    {
                        ZWUA.II.p8 = row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString();
                    }
                    // II_09 (d)
                    if (!row.IsNull("II_09") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_09"].Ordinal].ToString()))
                    {
                        // II_09 date with flag, cast first.
                        ZWUA.II.p9 = (DateTime)row.ItemArray[row.Table.Columns["II_09"].Ordinal];
                        ZWUA.II.p9Specified = true;
                    }


                    // część III

                    ZWUA.III = new KEDUv5_4.t_DAU();
                    // III_01 (4)
                    if (!row.IsNull("III_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString()))
                    {
                        // Part III text columns start here.
                        ZWUA.III.p1 = row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString();
                    }
                    // III_02 (5)
                    if (!row.IsNull("III_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString()))
                    {
                        ZWUA.III.p2 = row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString();
                    }
                    // III_03 (3)
                    if (!row.IsNull("III_03") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString()))
                    {
                        ZWUA.III.p3 = row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString();
                    }
                    // III_04 (1)
                    if (!row.IsNull("III_04") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString()))
                    {
                        ZWUA.III.p4 = row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString();
                    }
                    // III_05 (1)
                    if (!row.IsNull("III_05") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString()))
                    {
                        ZWUA.III.p5 = row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString();
                    }
                    // III_06 (1)
                    if (!row.IsNull("III_06") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString()))
                    {
                        ZWUA.III.p6 = row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString();
                    }
                    // III_07 (d)
                    if (!row.IsNull("III_07") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_07"].Ordinal].ToString()))
                    {
                        // III_07 date cast and flag.
                        ZWUA.III.p7 = (DateTime)row.ItemArray[row.Table.Columns["III_07"].Ordinal];
                        ZWUA.III.p7Specified = true;
                    }


                    // część IV

                    ZWUA.IV = new KEDUv5_4.t_WUBD();
                    // IV_01_1 (2)
                    KEDUv5_4.t_KodTytuluUbezpieczenia_6 kto = new KEDUv5_4.t_KodTytuluUbezpieczenia_6();
                    // kto parts are read regardless of IV_01 and may go unused.
                    if (!row.IsNull("IV_01_1") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01_1"].Ordinal].ToString()))
                    {
                        kto.p1 = row.ItemArray[row.Table.Columns["IV_01_1"].Ordinal].ToString();
                    }
                    // IV_01_2 (3)
                    if (!row.IsNull("IV_01_2") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01_2"].Ordinal].ToString()))
                    {
                        kto.p2 = row.ItemArray[row.Table.Columns["IV_01_2"].Ordinal].ToString();
                    }
                    // IV_01_3 (2)
                    if (!row.IsNull("IV_01_3") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01_3"].Ordinal].ToString()))
                    {
                        kto.p3 = row.ItemArray[row.Table.Columns["IV_01_3"].Ordinal].ToString();
                    }
                    // A non-empty IV_01 attaches kto, even an empty one, and an empty IV_01
                    // discards it.
                    if (!row.IsNull("IV_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01"].Ordinal].ToString()))
                    {
                        ZWUA.IV.p1 = kto;
                    }
                    // IV_02 (d)
                    if (!row.IsNull("IV_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_02"].Ordinal].ToString()))
                    {
                        // IV_02 cast. The IV_03 line after it has no null check, so DBNull yields
                        // "".
                        ZWUA.IV.p2 = (DateTime)row.ItemArray[row.Table.Columns["IV_02"].Ordinal];
                    }
                    // IV_03 (1)
                    ZWUA.IV.p3 = row.ItemArray[row.Table.Columns["IV_03"].Ordinal].ToString();


                    // część V

                    ZWUA.V = new KEDUv5_4.t_WRSP();
                   
                    // Part V from V_01 to V_05 as in the other v5-family branches; V_01 must be a
                    // DateTime.
                    if (!row.IsNull("V_01") && (!String.IsNullOrEmpty(row["V_01"].ToString())))
                    {
                        // A failed cast here throws before p1Specified is set.
                        ZWUA.V.p1 = (DateTime)row["V_01"];
                        ZWUA.V.p1Specified = true;
                    }
                    // Optional text V_02 to V_05, each guarded separately.
                    if (!row.IsNull("V_02") && (!String.IsNullOrEmpty(row["V_02"].ToString()))) ZWUA.V.p2 = row["V_02"].ToString();
                    if (!row.IsNull("V_03") && (!String.IsNullOrEmpty(row["V_03"].ToString()))) ZWUA.V.p3 = row["V_03"].ToString();
                    if (!row.IsNull("V_04") && (!String.IsNullOrEmpty(row["V_04"].ToString()))) ZWUA.V.p4 = row["V_04"].ToString();
                    if (!row.IsNull("V_05") && (!String.IsNullOrEmpty(row["V_05"].ToString()))) ZWUA.V.p5 = row["V_05"].ToString();


                    // część VI

                    ZWUA.VI = new KEDUv5_4.t_OPL1();
                    // Today's date at midnight for part VI, read per row.
                    ZWUA.VI.p1 = DateTime.Today;
                    ZWUA.VI.p1Specified = true;


                    // wypełnienie

                    ZWUA.id_dokumentu = id_dok;
                    // Handed to AddItem with the same id_dok as every other row of this call.
                    this.AddItem(ZWUA);
                }
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5_5.t_KEDU)
            {
                // inicjacja pliku

                pl.gov.ZUS.KEDUv5_5.t_KEDU kedu = _kedu as pl.gov.ZUS.KEDUv5_5.t_KEDU;

                // Last branch of the chain. If _kedu matched none of the six types, including when
                // it is null, control falls out of the chain and the method ends with nothing
                // added.
                int tmp = kedu.Items.Length + 1;


                // Same column requirements as the other v5-family branches, V_01 to V_05 included.
                foreach (System.Data.DataRow row in data_table.Rows)
                {
                    KEDUv5_5.t_ZWUA ZWUA = new KEDUv5_5.t_ZWUA();


                    // With 0 existing items and 3 rows, kolejnosc runs "1", "2", "3".
                    ZWUA.kolejnosc = (tmp++).ToString();


                    // część I

                    ZWUA.I = new KEDUv5_5.t_DOZWUA();
                    // I_01 (b)
                    if (!row.IsNull("I_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString()))
                    {
                        // Text "0" gives false and other non-empty text gives true; the Specified
                        // flag is set either way.
                        if (row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString() == "0")
                        {
                            ZWUA.I.p1 = false;
                            ZWUA.I.p1Specified = true;
                        }
                        else
                        {
                            ZWUA.I.p1 = true;
                            ZWUA.I.p1Specified = true;
                        }
                        ZWUA.I.p1Specified = true;
                    }
                    // I_02 (b)
                    if (!row.IsNull("I_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString()))
                    {
                        // I_02 follows the same mapping as I_01.
                        if (row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString() == "0")
                        {
                            ZWUA.I.p2 = false;
                            ZWUA.I.p2Specified = true;
                        }
                        else
                        {
                            ZWUA.I.p2 = true;
                            ZWUA.I.p2Specified = true;
                        }
                    }
                    // I_03 (d)
                    if (!row.IsNull("I_03") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_03"].Ordinal].ToString()))
                    {
                        // I_03 must hold a DateTime for the unboxing cast.
                        ZWUA.I.p3 = (DateTime)row.ItemArray[row.Table.Columns["I_03"].Ordinal];
                        ZWUA.I.p3Specified = true;
                    }
                    // I_04 (1)
                    if (!row.IsNull("I_04") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString()))
                    {
                        ZWUA.I.p4 = row.ItemArray[row.Table.Columns["I_04"].Ordinal].ToString();
                    }


                    // część II

                    ZWUA.II = new KEDUv5_5.t_DIPL();
                    // II_01 (1)
                    if (!row.IsNull("II_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString()))
                    {
                        // Part II text columns are copied when they are non-empty.
                        ZWUA.II.p1 = row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString();
                    }
                    // II_02 (1)
                    if (!row.IsNull("II_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString()))
                    {
                        ZWUA.II.p2 = row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString();
                    }
                    // II_03 (1)
                    if (!row.IsNull("II_03") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString()))
                    {
                        ZWUA.II.p3 = row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString();
                    }
                    // II_04 (5)
                    if (!row.IsNull("II_04") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString()))
                    {
                        ZWUA.II.p4 = row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString();
                    }
                    // II_05 (3)
                    if (!row.IsNull("II_05") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString()))
                    {
                        ZWUA.II.p5 = row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString();
                    }
                    // II_06 (1)
                    if (!row.IsNull("II_06") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString()))
                    {
                        ZWUA.II.p6 = row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString();
                    }
                    // II_07 (1)
                    if (!row.IsNull("II_07") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString()))
                    {
                        ZWUA.II.p7 = row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString();
                    }
                    // II_08 (1)
                    if (!row.IsNull("II_08") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString()))
                    {
                        ZWUA.II.p8 = row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString();
                    }
                    // II_09 (d)
                    if (!row.IsNull("II_09") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_09"].Ordinal].ToString()))
                    {
                        // II_09 date cast, then its flag.
                        ZWUA.II.p9 = (DateTime)row.ItemArray[row.Table.Columns["II_09"].Ordinal];
                        ZWUA.II.p9Specified = true;
                    }


                    // część III

                    ZWUA.III = new KEDUv5_5.t_DAU();
                    // III_01 (4)
                    if (!row.IsNull("III_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString()))
                    {
                        // Part III text columns III_01 to III_06.
                        ZWUA.III.p1 = row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString();
                    }
                    // III_02 (5)
                    if (!row.IsNull("III_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString()))
                    {
                        ZWUA.III.p2 = row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString();
                    }
                    // III_03 (3)
                    if (!row.IsNull("III_03") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString()))
                    {
                        ZWUA.III.p3 = row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString();
                    }
                    // III_04 (1)
                    if (!row.IsNull("III_04") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString()))
                    {
                        ZWUA.III.p4 = row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString();
                    }
                    // III_05 (1)
                    if (!row.IsNull("III_05") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString()))
                    {
                        ZWUA.III.p5 = row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString();
                    }
                    // III_06 (1)
                    if (!row.IsNull("III_06") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString()))
                    {
                        ZWUA.III.p6 = row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString();
                    }
                    // III_07 (d)
                    if (!row.IsNull("III_07") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_07"].Ordinal].ToString()))
                    {
                        // III_07 date cast with flag.
                        ZWUA.III.p7 = (DateTime)row.ItemArray[row.Table.Columns["III_07"].Ordinal];
                        ZWUA.III.p7Specified = true;
                    }


                    // część IV

                    ZWUA.IV = new KEDUv5_5.t_WUBD();
                    // IV_01_1 (2)
                    KEDUv5_5.t_KodTytuluUbezpieczenia_6 kto = new KEDUv5_5.t_KodTytuluUbezpieczenia_6();
                    // kto is built from IV_01_1 to IV_01_3 and kept only if IV_01 is set.
                    if (!row.IsNull("IV_01_1") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01_1"].Ordinal].ToString()))
                    {
                        kto.p1 = row.ItemArray[row.Table.Columns["IV_01_1"].Ordinal].ToString();
                    }
                    // IV_01_2 (3)
                    if (!row.IsNull("IV_01_2") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01_2"].Ordinal].ToString()))
                    {
                        kto.p2 = row.ItemArray[row.Table.Columns["IV_01_2"].Ordinal].ToString();
                    }
                    // IV_01_3 (2)
                    if (!row.IsNull("IV_01_3") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01_3"].Ordinal].ToString()))
                    {
                        kto.p3 = row.ItemArray[row.Table.Columns["IV_01_3"].Ordinal].ToString();
                    }
                    // IV_01 decides whether kto is attached; its own value is not copied.
                    if (!row.IsNull("IV_01") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_01"].Ordinal].ToString()))
                    {
                        ZWUA.IV.p1 = kto;
                    }
                    // IV_02 (d)
                    if (!row.IsNull("IV_02") && !String.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_02"].Ordinal].ToString()))
                    {
                        // IV_02 cast. The following IV_03 read has no guard and turns DBNull into
                        // "".
                        ZWUA.IV.p2 = (DateTime)row.ItemArray[row.Table.Columns["IV_02"].Ordinal];
                    }
                    // IV_03 (1)
                    ZWUA.IV.p3 = row.ItemArray[row.Table.Columns["IV_03"].Ordinal].ToString();


                    // część V

                    ZWUA.V = new KEDUv5_5.t_WRSP();
                   
                    // Part V from the row; V_01 must be a DateTime.
                    if (!row.IsNull("V_01") && (!String.IsNullOrEmpty(row["V_01"].ToString())))
                    {
                        // The cast comes before the flag, so a text V_01 throws and leaves the
                        // flag unset.
                        ZWUA.V.p1 = (DateTime)row["V_01"];
                        ZWUA.V.p1Specified = true;
                    }
                    // V_02 to V_05 are optional text fields, each copied only when non-empty.
                    if (!row.IsNull("V_02") && (!String.IsNullOrEmpty(row["V_02"].ToString()))) ZWUA.V.p2 = row["V_02"].ToString();
                    if (!row.IsNull("V_03") && (!String.IsNullOrEmpty(row["V_03"].ToString()))) ZWUA.V.p3 = row["V_03"].ToString();
                    if (!row.IsNull("V_04") && (!String.IsNullOrEmpty(row["V_04"].ToString()))) ZWUA.V.p4 = row["V_04"].ToString();
                    if (!row.IsNull("V_05") && (!String.IsNullOrEmpty(row["V_05"].ToString()))) ZWUA.V.p5 = row["V_05"].ToString();


                    // część VI

                    ZWUA.VI = new KEDUv5_5.t_OPL1();
                    // Part VI gets DateTime.Today, taken separately for each row.
                    ZWUA.VI.p1 = DateTime.Today;
                    ZWUA.VI.p1Specified = true;


                    // wypełnienie

                    ZWUA.id_dokumentu = id_dok;
                    // The last step for each row: the object, carrying the shared id_dok, is
                    // passed to AddItem.
                    this.AddItem(ZWUA);
                }
            }
        }
    }
}
