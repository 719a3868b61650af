/*
 * Builds one ZCNA document for a KEDU message from a DataTable, using whichever of six generated
 * schema variants (KEDUv4, v5, v5_2, v5_3, v5_4, v5_5) the instance's _kedu object is.
 * GenerateZCNA tests the runtime type of _kedu and runs the matching branch, and every branch does
 * the same work with that version's types. Row 0 of the table supplies the header sections I, II
 * and III. Every row, row 0 included, supplies one section IV block. Section VI receives today's
 * date, and the finished document is passed to AddItem. The document's order number comes from the
 * count of items already in the message, so it depends on what was added before.
 */
using pl.gov.ZUS.KEDUv4;
using System;
using System.Data;
using System.Linq;

namespace pl.gov.ZUS
{
    public partial class Platnik
    {
        #region metody

        /// <summary>
        /// Tworzy dokument ZGŁOSZENIE/WYREJESTROWANIE DANYCH OSOBOWYCH CRA 
        /// i dodaje do KEDU, na podstawie DataTable o nazwie P_RCOP_CRA.
        /// </summary>
        /// <example>Przykład kodu generującego dokument w Komunikacie Elektronicznej Dokumentacji Ubezpieczeniowej:
        /// <code>
        /// public void GenerateZCNA()
        /// {
        ///     Platnik p = new Platnik();
        ///     DataSet ds = ((DataSet)ViewState["UbezpieczeniaField"]);
        ///     p.GenerateZCNA(ds.Tables["P_RCOP_CRA"],HiddenFieldDokId.Value);
        /// }
        /// </code>
        /// </example>
        /// <param name="data_table">DataTable o nazwie P_RCOP_CRA z którego będą wczytywane wszystkie pola do dokumentu ZGŁOSZENIE/WYREJESTROWANIE DANYCH OSOBOWYCH CRA.</param>
        /// <param name="id_dok">Identyfikator dokumentu, do którego należą dane w P_RCOP_CRA</param>
        /// <remarks>
        /// Przykładowy schemat DataSet:
        /// <code>
        ///     <xsd:element name="NewDataSet" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
        ///       <xsd:complexType>
        ///         <xsd:choice minOccurs="0" maxOccurs="unbounded">
        ///           <xsd:element name="P_RCOP_CRA">
        ///             <xsd:complexType>
        ///               <xsd:sequence>
        ///                 <xsd:element name="I_01" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="I_02" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="II_01" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="II_02" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="II_03" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="II_04" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="II_05" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="II_06" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="II_07" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="II_08" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="II_09" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="III_01" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="III_02" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="III_03" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="III_04" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="III_05" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="III_06" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="III_07" type="xsd:dateTime" minOccurs="0" />
        ///                 <xsd:element name="IV_A_01" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="IV_A_02" type="xsd:dateTime" minOccurs="0" />
        ///                 <xsd:element name="IV_A_03" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="IV_A_04" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="IV_A_05" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="IV_A_06" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="IV_A_07" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="IV_A_08" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="IV_A_09" type="xsd:dateTime" minOccurs="0" />
        ///                 <xsd:element name="IV_A_10" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="IV_A_11" type="xsd:boolean" minOccurs="0" />
        ///                 <xsd:element name="IV_A_12" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="IV_B_01" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="IV_B_02" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="IV_B_03" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="IV_B_04" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="IV_B_05" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="IV_B_06" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="IV_B_07" type="xsd:string" minOccurs="0" />
        ///                 <xsd:element name="IV_B_08" type="xsd:string" minOccurs="0" />
        ///               </xsd:sequence>
        ///             </xsd:complexType>
        ///           </xsd:element>
        ///         </xsd:choice>
        ///       </xsd:complexType>
        ///     </xsd:element>
        /// </code>
        /// </remarks>
        public void GenerateZCNA(DataTable data_table, string id_dok)
        {
            #region KEDU v. 4

            // The branch is chosen by the runtime type of _kedu, tested in the order v4, v5, v5_2,
            // v5_3, v5_4, v5_5, and only the first match runs. If _kedu is null or of any other
            // type, none of the tests succeed. The method then returns without building or adding
            // anything and without signalling it.
            if (_kedu is t_KEDU)
            {
                // The is-test just succeeded, so this as-cast yields the same object, typed as the
                // KEDUv4 message so that its Items array can be read.
                t_KEDU kehu_4 = _kedu as t_KEDU;

                // The order number of the new document is one more than the number of items
                // already in the message: 3 existing items give 4, and an empty Items array gives
                // 1. A null Items makes the Length read throw before anything is built.
                int kolejnosc = kehu_4.Items.Length + 1;
                // The post-increment stores the value before raising the local, so the document
                // keeps exactly Items.Length + 1. It is written as a string because that is the
                // field's type, so with 3 existing items kolejnosc reads "4".
                t_ZCNA zcna = new t_ZCNA { kolejnosc = (kolejnosc++).ToString() };

                #region DataTable

                // i is both the row index and the IV slot, so row k always becomes IV[k] and the
                // blocks keep the table's row order.
                int i = 0;
                // IV holds one block per row and is sized before the loop. An empty table yields
                // an empty IV array and the loop body never runs, so sections I, II and III stay
                // unset, yet VI is still filled and the document is still added. A null data_table
                // throws here, before the message is touched.
                zcna.IV = new t_DCRAP[data_table.Rows.Count];

                // A while loop with a manual counter. The i++ at the bottom is the only advance,
                // so it must stay after the IV[i] store, or rows would be skipped or the loop
                // would never end.
                while (i < data_table.Rows.Count)
                {
                    // The whole body works on this one row. Each field below looks up its column
                    // by name, so column order in the table does not matter, but every named
                    // column has to exist in the table.
                    DataRow row = data_table.Rows[i];
                    // Header sections I, II and III are read from the first row only, and I_*,
                    // II_* and III_* values in any later row are ignored. The caller therefore has
                    // to place header data in row 0. Section IV, by contrast, is built for every
                    // row, row 0 included.
                    if (i == 0)
                    {
                        #region Typ sekcji I

                        zcna.I = new t_DOZCBA();
                        // Every field uses this guard: the cell must not be DBNull and its
                        // ToString() must not be empty. Either failure leaves the target member at
                        // its default, so an empty string is never written as a value. The column
                        // is located twice, once by IsNull and once through Columns[...].Ordinal.
                        if (!row.IsNull("I_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString()))
                        {
                            // I_01's content is never copied; any non-empty value acts only as a
                            // switch. The date stored is the day the method runs, at midnight, so
                            // a cell holding "x" and one holding a full date both produce today's
                            // date.
                            zcna.I.p1 = DateTime.Today;
                            // p1 is a DateTime and cannot be null, so this flag is what marks the
                            // date as present. A p1 value without the flag counts as absent, which
                            // is why the two assignments always appear as a pair.
                            zcna.I.p1Specified = true;
                        }
                        if (!row.IsNull("I_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString()))
                        {
                            // String fields take the cell's ToString() as is, without trimming or
                            // reformatting. A whitespace-only value such as " " passes the guard,
                            // because only emptiness is tested, and is stored unchanged.
                            zcna.I.p2 = row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString();
                        }

                        #endregion
                        #region Typ sekcji II

                        // Section II is created for row 0 whatever its columns hold. Each of its
                        // nine fields is then set independently, so any subset of them may be
                        // filled.
                        zcna.II = new t_DIPL();
                        // II_01 through II_08 are plain string copies; only II_09 is read as a
                        // type other than string.
                        if (!row.IsNull("II_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString()))
                        {
                            zcna.II.p1 = row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString()))
                        {
                            zcna.II.p2 = row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString()))
                        {
                            zcna.II.p3 = row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString()))
                        {
                            zcna.II.p4 = row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString()))
                        {
                            zcna.II.p5 = row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString()))
                        {
                            zcna.II.p6 = row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString()))
                        {
                            zcna.II.p7 = row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_08") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString()))
                        {
                            zcna.II.p8 = row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_09") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_09"].Ordinal].ToString()))
                        {
                            // II_09 is unboxed straight to DateTime, so the column must hold
                            // DateTime values. A string cell, even one that reads as a date, makes
                            // this cast throw InvalidCastException. The call then ends before
                            // AddItem, and the message is left unchanged.
                            zcna.II.p9 = (DateTime)row.ItemArray[row.Table.Columns["II_09"].Ordinal];
                            // The flag is raised only inside the guard, so a DBNull II_09 leaves
                            // p9 at default(DateTime) with the flag false.
                            zcna.II.p9Specified = true;
                        }

                        #endregion
                        #region Typ sekcji III

                        // Section III, like II, exists for any non-empty table; p1 to p6 are
                        // strings and p7 is a date.
                        zcna.III = new t_DAU();
                        if (!row.IsNull("III_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString()))
                        {
                            zcna.III.p1 = row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString();
                        }
                        // Each of III_02 to III_06 is copied only when its own cell passes the
                        // guard, so a blank cell in the middle does not stop later fields from
                        // being filled.
                        if (!row.IsNull("III_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString()))
                        {
                            zcna.III.p2 = row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString()))
                        {
                            zcna.III.p3 = row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString()))
                        {
                            zcna.III.p4 = row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString()))
                        {
                            zcna.III.p5 = row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString()))
                        {
                            zcna.III.p6 = row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_07"].Ordinal].ToString()))
                        {
                            // The same DateTime unboxing rule as for II_09 applies here. A boxed
                            // DateTime's text is never empty, so for a proper date column the
                            // string check always passes and only DBNull skips the assignment.
                            zcna.III.p7 = (DateTime)row.ItemArray[row.Table.Columns["III_07"].Ordinal];
                            zcna.III.p7Specified = true;
                        }

                        #endregion
                    }

                    #region Typ sekcji IV

                    // Block ids in this branch come from the instance field id_bloku,
                    // post-incremented per row, so numbering carries on across calls. With the
                    // field at 5 and 3 rows, the blocks get "5", "6", "7" and the field ends at 8.
                    // Every block gets the same fixed status_kontroli and status_weryfikacji
                    // members. Part A is created here so the guards below always have an object to
                    // write into.
                    t_DCRAP dcrap = new t_DCRAP
                                        {
                                            id_bloku = (this.id_bloku++).ToString(),
                                            status_kontroli = t_status_kontroli.Item0,
                                            status_weryfikacji = t_status_weryfikacji.K,
                                            A = new t_DCRAP_A()
                                        };

                    // IV_A_01 to IV_A_12 map one to one onto A.p1 to A.p12 of the current row's
                    // block, each behind its own guard, so a blank cell only leaves its own member
                    // unset.
                    if (!row.IsNull("IV_A_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_01"].Ordinal].ToString()))
                    {
                        dcrap.A.p1 = row.ItemArray[row.Table.Columns["IV_A_01"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_02"].Ordinal].ToString()))
                    {
                        // IV_A_02 must hold DateTime values, as II_09 must. A failing cast on a
                        // later row throws after earlier rows, and this row, have already advanced
                        // id_bloku. The counter can therefore move even though no document is
                        // added.
                        dcrap.A.p2 = (DateTime)row.ItemArray[row.Table.Columns["IV_A_02"].Ordinal];
                        dcrap.A.p2Specified = true;
                    }
                    if (!row.IsNull("IV_A_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_03"].Ordinal].ToString()))
                    {
                        dcrap.A.p3 = row.ItemArray[row.Table.Columns["IV_A_03"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_04"].Ordinal].ToString()))
                    {
                        dcrap.A.p4 = row.ItemArray[row.Table.Columns["IV_A_04"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_05"].Ordinal].ToString()))
                    {
                        dcrap.A.p5 = row.ItemArray[row.Table.Columns["IV_A_05"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_06"].Ordinal].ToString()))
                    {
                        dcrap.A.p6 = row.ItemArray[row.Table.Columns["IV_A_06"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_07"].Ordinal].ToString()))
                    {
                        dcrap.A.p7 = row.ItemArray[row.Table.Columns["IV_A_07"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_08") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_08"].Ordinal].ToString()))
                    {
                        dcrap.A.p8 = row.ItemArray[row.Table.Columns["IV_A_08"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_09") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_09"].Ordinal].ToString()))
                    {
                        // IV_A_09 follows the IV_A_02 rule: it needs a DateTime column, and its
                        // flag is raised only together with the value.
                        dcrap.A.p9 = (DateTime)row.ItemArray[row.Table.Columns["IV_A_09"].Ordinal];
                        dcrap.A.p9Specified = true;
                    }
                    if (!row.IsNull("IV_A_10") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_10"].Ordinal].ToString()))
                    {
                        dcrap.A.p10 = row.ItemArray[row.Table.Columns["IV_A_10"].Ordinal].ToString();
                    }
                    // A bool's text is "True" or "False", never empty, so a stored false passes
                    // this guard and is written with p11Specified set. Only DBNull leaves p11
                    // unset.
                    if (!row.IsNull("IV_A_11") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_11"].Ordinal].ToString()))
                    {
                        // The unboxing needs a bool column. A cell holding the string "true" or
                        // the integer 1 throws InvalidCastException instead of being converted.
                        dcrap.A.p11 = (bool)row.ItemArray[row.Table.Columns["IV_A_11"].Ordinal];
                        dcrap.A.p11Specified = true;
                    }
                    // IV_A_12 is the last part A field. After it, A holds whichever of p1 to p12
                    // had usable cells in this row, and the rest keep their defaults.
                    if (!row.IsNull("IV_A_12") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_12"].Ordinal].ToString()))
                    {
                        dcrap.A.p12 = row.ItemArray[row.Table.Columns["IV_A_12"].Ordinal].ToString();
                    }

                    // Part B is always attached to the block, even when all eight IV_B columns are
                    // empty.
                    dcrap.B = new t_DCRAP_B();
                    if (!row.IsNull("IV_B_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_01"].Ordinal].ToString()))
                    {
                        // Only IV_B_01 is normalised: every '-' is removed before storing, so
                        // "12-34-56" becomes "123456". Spaces and other separators are kept. A
                        // value made only of hyphens, such as "--", passes the guard yet is stored
                        // as an empty string.
                        dcrap.B.p1 = row.ItemArray[row.Table.Columns["IV_B_01"].Ordinal].ToString().Replace("-", "");
                    }
                    if (!row.IsNull("IV_B_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_02"].Ordinal].ToString()))
                    {
                        // IV_B_02 to IV_B_08 are stored verbatim, hyphens included, because the
                        // hyphen stripping above applies to IV_B_01 alone.
                        dcrap.B.p2 = row.ItemArray[row.Table.Columns["IV_B_02"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_03"].Ordinal].ToString()))
                    {
                        dcrap.B.p3 = row.ItemArray[row.Table.Columns["IV_B_03"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_04"].Ordinal].ToString()))
                    {
                        dcrap.B.p4 = row.ItemArray[row.Table.Columns["IV_B_04"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_05"].Ordinal].ToString()))
                    {
                        dcrap.B.p5 = row.ItemArray[row.Table.Columns["IV_B_05"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_06"].Ordinal].ToString()))
                    {
                        dcrap.B.p6 = row.ItemArray[row.Table.Columns["IV_B_06"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_07"].Ordinal].ToString()))
                    {
                        dcrap.B.p7 = row.ItemArray[row.Table.Columns["IV_B_07"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_08") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_08"].Ordinal].ToString()))
                    {
                        dcrap.B.p8 = row.ItemArray[row.Table.Columns["IV_B_08"].Ordinal].ToString();
                    }

                    // The block is stored at the row's own index. IV was sized to Rows.Count, so i
                    // stays in range.
                    zcna.IV[i] = dcrap;
                    #endregion

                    // This moves to the next row; the same counter also selects the next IV slot
                    // and, in the test above, ends the loop after the last row.
                    i++;
                }
                #endregion
                #region Typ sekcji VI

                // Section VI does not depend on the table. It is set after the loop even for zero
                // rows, and its single field is today's date, so every document built on the same
                // day carries the same value there.
                zcna.VI = new t_OPL1();
                zcna.VI.p1 = DateTime.Today;
                zcna.VI.p1Specified = true;

                #endregion

                // id_dok is copied as given; this method does not check for a null or empty
                // identifier.
                zcna.id_dokumentu = id_dok;
                // AddItem runs only after every section is in place, so it receives a complete
                // document. The order number was read from Items before this call, so two
                // consecutive calls get consecutive numbers only if AddItem grows that same Items
                // array.
                AddItem(zcna);
            }

            #endregion

            #region KEDU 5

            else if (_kedu is pl.gov.ZUS.KEDUv5.t_KEDU)
            {
                // The KEDUv5 branch repeats the v4 mapping with the KEDUv5 types: the same
                // columns, guards, casts and fixed statuses. Only block numbering differs. A
                // change to the field mapping has to be made in each version branch to keep them
                // alike.
                pl.gov.ZUS.KEDUv5.t_KEDU kedu5 = _kedu as pl.gov.ZUS.KEDUv5.t_KEDU;

                // The order number again equals one more than the number of items already in this
                // KEDUv5 message; a null Items throws here.
                int kolejnosc = kedu5.Items.Length + 1;
                // The post-increment works as in v4: the document keeps Items.Length + 1, for
                // example "1" for an empty message or "5" when four items are present.
                pl.gov.ZUS.KEDUv5.t_ZCNA zcna5 = new pl.gov.ZUS.KEDUv5.t_ZCNA { kolejnosc = (kolejnosc++).ToString() };

                #region DataTable
                int i = 0;
                zcna5.IV = new pl.gov.ZUS.KEDUv5.t_DCRAP[data_table.Rows.Count];
                while (i < data_table.Rows.Count)
                {
                    DataRow row = data_table.Rows[i];
                    // Row 0 alone supplies sections I, II and III here too; header values in later
                    // rows are ignored.
                    if (i == 0)
                    {
                        #region Typ sekcji I
                        zcna5.I = new pl.gov.ZUS.KEDUv5.t_DOZCBA();
                        // I_01 only decides whether today's date is written; its own value is
                        // discarded.
                        if (!row.IsNull("I_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString()))
                        {
                            zcna5.I.p1 = DateTime.Today;
                            zcna5.I.p1Specified = true;
                        }
                        if (!row.IsNull("I_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString()))
                        {
                            zcna5.I.p2 = row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString();
                        }
                        #endregion
                        #region Typ sekcji II
                        zcna5.II = new pl.gov.ZUS.KEDUv5.t_DIPL();
                        if (!row.IsNull("II_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString()))
                        {
                            zcna5.II.p1 = row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString()))
                        {
                            zcna5.II.p2 = row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString()))
                        {
                            zcna5.II.p3 = row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString()))
                        {
                            zcna5.II.p4 = row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString()))
                        {
                            zcna5.II.p5 = row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString()))
                        {
                            zcna5.II.p6 = row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString()))
                        {
                            zcna5.II.p7 = row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_08") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString()))
                        {
                            zcna5.II.p8 = row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_09") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_09"].Ordinal].ToString()))
                        {
                            // II_09 requires a DateTime column in this branch as well. Any other
                            // boxed type throws InvalidCastException, and the document is never
                            // added.
                            zcna5.II.p9 = (DateTime)row.ItemArray[row.Table.Columns["II_09"].Ordinal];
                            zcna5.II.p9Specified = true;
                        }
                        #endregion
                        #region Typ sekcji III
                        zcna5.III = new pl.gov.ZUS.KEDUv5.t_DAU();
                        if (!row.IsNull("III_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString()))
                        {
                            zcna5.III.p1 = row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString()))
                        {
                            zcna5.III.p2 = row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString()))
                        {
                            zcna5.III.p3 = row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString()))
                        {
                            zcna5.III.p4 = row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString()))
                        {
                            zcna5.III.p5 = row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString()))
                        {
                            zcna5.III.p6 = row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_07"].Ordinal].ToString()))
                        {
                            zcna5.III.p7 = (DateTime)row.ItemArray[row.Table.Columns["III_07"].Ordinal];
                            zcna5.III.p7Specified = true;
                        }
                        #endregion
                    }
                    #region Typ sekcji IV

                    // Unlike the v4 branch, block ids here come from the loop index: the first
                    // row's block is "1", the second "2", and numbering restarts with every
                    // document. The instance field id_bloku is neither read nor changed, so v5
                    // calls do not disturb a sequence built by v4 calls.
                    pl.gov.ZUS.KEDUv5.t_DCRAP dcrap = new pl.gov.ZUS.KEDUv5.t_DCRAP
                    {
                        id_bloku = (i + 1).ToString(),
                        status_kontroli = pl.gov.ZUS.KEDUv5.t_status_kontroli.Item0,
                        status_weryfikacji = pl.gov.ZUS.KEDUv5.t_status_weryfikacji.K,
                        A = new pl.gov.ZUS.KEDUv5.t_DCRAP_A()
                    };

                    if (!row.IsNull("IV_A_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_01"].Ordinal].ToString()))
                    {
                        dcrap.A.p1 = row.ItemArray[row.Table.Columns["IV_A_01"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_02"].Ordinal].ToString()))
                    {
                        // IV_A_02 has the same DateTime requirement; the flag is set together with
                        // the value, never alone.
                        dcrap.A.p2 = (DateTime)row.ItemArray[row.Table.Columns["IV_A_02"].Ordinal];
                        dcrap.A.p2Specified = true;
                    }
                    if (!row.IsNull("IV_A_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_03"].Ordinal].ToString()))
                    {
                        dcrap.A.p3 = row.ItemArray[row.Table.Columns["IV_A_03"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_04"].Ordinal].ToString()))
                    {
                        dcrap.A.p4 = row.ItemArray[row.Table.Columns["IV_A_04"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_05"].Ordinal].ToString()))
                    {
                        dcrap.A.p5 = row.ItemArray[row.Table.Columns["IV_A_05"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_06"].Ordinal].ToString()))
                    {
                        dcrap.A.p6 = row.ItemArray[row.Table.Columns["IV_A_06"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_07"].Ordinal].ToString()))
                    {
                        dcrap.A.p7 = row.ItemArray[row.Table.Columns["IV_A_07"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_08") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_08"].Ordinal].ToString()))
                    {
                        dcrap.A.p8 = row.ItemArray[row.Table.Columns["IV_A_08"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_09") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_09"].Ordinal].ToString()))
                    {
                        dcrap.A.p9 = (DateTime)row.ItemArray[row.Table.Columns["IV_A_09"].Ordinal];
                        dcrap.A.p9Specified = true;
                    }
                    if (!row.IsNull("IV_A_10") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_10"].Ordinal].ToString()))
                    {
                        dcrap.A.p10 = row.ItemArray[row.Table.Columns["IV_A_10"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_11") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_11"].Ordinal].ToString()))
                    {
                        // IV_A_11 must be a bool column. A false value still counts as present,
                        // since its text, "False", is not empty.
                        dcrap.A.p11 = (bool)row.ItemArray[row.Table.Columns["IV_A_11"].Ordinal];
                        dcrap.A.p11Specified = true;
                    }
                    if (!row.IsNull("IV_A_12") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_12"].Ordinal].ToString()))
                    {
                        dcrap.A.p12 = row.ItemArray[row.Table.Columns["IV_A_12"].Ordinal].ToString();
                    }
                    #region Typ sekcji IV.B
                    dcrap.B = new pl.gov.ZUS.KEDUv5.t_DCRAP_B();
                    if (!row.IsNull("IV_B_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_01"].Ordinal].ToString()))
                    {
                        // As in v4, hyphens are removed from IV_B_01 only, so "9-9" is stored as
                        // "99".
                        dcrap.B.p1 = row.ItemArray[row.Table.Columns["IV_B_01"].Ordinal].ToString().Replace("-", "");
                    }
                    if (!row.IsNull("IV_B_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_02"].Ordinal].ToString()))
                    {
                        dcrap.B.p2 = row.ItemArray[row.Table.Columns["IV_B_02"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_03"].Ordinal].ToString()))
                    {
                        dcrap.B.p3 = row.ItemArray[row.Table.Columns["IV_B_03"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_04"].Ordinal].ToString()))
                    {
                        dcrap.B.p4 = row.ItemArray[row.Table.Columns["IV_B_04"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_05"].Ordinal].ToString()))
                    {
                        dcrap.B.p5 = row.ItemArray[row.Table.Columns["IV_B_05"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_06"].Ordinal].ToString()))
                    {
                        dcrap.B.p6 = row.ItemArray[row.Table.Columns["IV_B_06"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_07"].Ordinal].ToString()))
                    {
                        dcrap.B.p7 = row.ItemArray[row.Table.Columns["IV_B_07"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_08") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_08"].Ordinal].ToString()))
                    {
                        dcrap.B.p8 = row.ItemArray[row.Table.Columns["IV_B_08"].Ordinal].ToString();
                    }
                    #endregion

                    #endregion

                    // The row's block takes slot i, and i then advances to the next row.
                    zcna5.IV[i] = dcrap;
                    i++;
                }
                #endregion
                #region Typ sekcji VI
                // Section VI always carries the build date, independent of how many rows the table
                // had.
                zcna5.VI = new pl.gov.ZUS.KEDUv5.t_OPL1();
                zcna5.VI.p1 = DateTime.Today;
                zcna5.VI.p1Specified = true;
                #endregion

                zcna5.id_dokumentu = id_dok;
                // The document is added only once it is fully built, after id_dokumentu is set.
                AddItem(zcna5);
            }
            #endregion
            #region KEDU 5_2
            else if (_kedu is pl.gov.ZUS.KEDUv5_2.t_KEDU)
            {
                // This branch handles KEDUv5_2 messages. The local keeps the name kedu5 but is
                // typed to KEDUv5_2, and the mapping matches the v5 branch field for field.
                pl.gov.ZUS.KEDUv5_2.t_KEDU kedu5 = _kedu as pl.gov.ZUS.KEDUv5_2.t_KEDU;

                int kolejnosc = kedu5.Items.Length + 1;
                // The order number is Items.Length + 1 of the KEDUv5_2 message, so with 7 existing
                // items the document becomes "8".
                pl.gov.ZUS.KEDUv5_2.t_ZCNA zcna5 = new pl.gov.ZUS.KEDUv5_2.t_ZCNA { kolejnosc = (kolejnosc++).ToString() };

                #region DataTable
                int i = 0;
                // There is one IV slot per row. For an empty table IV is an empty array rather
                // than null.
                zcna5.IV = new pl.gov.ZUS.KEDUv5_2.t_DCRAP[data_table.Rows.Count];
                while (i < data_table.Rows.Count)
                {
                    DataRow row = data_table.Rows[i];
                    if (i == 0)
                    {
                        #region Typ sekcji I
                        zcna5.I = new pl.gov.ZUS.KEDUv5_2.t_DOZCBA();
                        if (!row.IsNull("I_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString()))
                        {
                            zcna5.I.p1 = DateTime.Today;
                            zcna5.I.p1Specified = true;
                        }
                        if (!row.IsNull("I_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString()))
                        {
                            zcna5.I.p2 = row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString();
                        }
                        #endregion

                        #region Typ sekcji II
                        zcna5.II = new pl.gov.ZUS.KEDUv5_2.t_DIPL();
                        if (!row.IsNull("II_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString()))
                        {
                            zcna5.II.p1 = row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString()))
                        {
                            zcna5.II.p2 = row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString()))
                        {
                            zcna5.II.p3 = row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString()))
                        {
                            zcna5.II.p4 = row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString()))
                        {
                            zcna5.II.p5 = row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString()))
                        {
                            zcna5.II.p6 = row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString()))
                        {
                            zcna5.II.p7 = row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_08") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString()))
                        {
                            zcna5.II.p8 = row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_09") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_09"].Ordinal].ToString()))
                        {
                            // II_09 is unboxed to DateTime. The guard skips a DBNull cell, and any
                            // non-DateTime value throws.
                            zcna5.II.p9 = (DateTime)row.ItemArray[row.Table.Columns["II_09"].Ordinal];
                            zcna5.II.p9Specified = true;
                        }
                        #endregion

                        #region Typ sekcji III
                        zcna5.III = new pl.gov.ZUS.KEDUv5_2.t_DAU();
                        if (!row.IsNull("III_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString()))
                        {
                            zcna5.III.p1 = row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString()))
                        {
                            zcna5.III.p2 = row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString()))
                        {
                            zcna5.III.p3 = row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString()))
                        {
                            zcna5.III.p4 = row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString()))
                        {
                            zcna5.III.p5 = row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString()))
                        {
                            zcna5.III.p6 = row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_07"].Ordinal].ToString()))
                        {
                            zcna5.III.p7 = (DateTime)row.ItemArray[row.Table.Columns["III_07"].Ordinal];
                            zcna5.III.p7Specified = true;
                        }
                        #endregion

                    }

                    #region Typ sekcji IV

                    // Block ids use i + 1, giving "1" to "n" for n rows in every document of this
                    // version.
                    pl.gov.ZUS.KEDUv5_2.t_DCRAP dcrap = new pl.gov.ZUS.KEDUv5_2.t_DCRAP
                    {
                        id_bloku = (i + 1).ToString(),
                        status_kontroli = pl.gov.ZUS.KEDUv5_2.t_status_kontroli.Item0,
                        status_weryfikacji = pl.gov.ZUS.KEDUv5_2.t_status_weryfikacji.K,
                        A = new pl.gov.ZUS.KEDUv5_2.t_DCRAP_A()
                    };

                    if (!row.IsNull("IV_A_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_01"].Ordinal].ToString()))
                    {
                        dcrap.A.p1 = row.ItemArray[row.Table.Columns["IV_A_01"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_02"].Ordinal].ToString()))
                    {
                        // IV_A_02 needs a DateTime column, and the Specified flag is what marks
                        // the date as present.
                        dcrap.A.p2 = (DateTime)row.ItemArray[row.Table.Columns["IV_A_02"].Ordinal];
                        dcrap.A.p2Specified = true;
                    }
                    if (!row.IsNull("IV_A_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_03"].Ordinal].ToString()))
                    {
                        dcrap.A.p3 = row.ItemArray[row.Table.Columns["IV_A_03"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_04"].Ordinal].ToString()))
                    {
                        dcrap.A.p4 = row.ItemArray[row.Table.Columns["IV_A_04"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_05"].Ordinal].ToString()))
                    {
                        dcrap.A.p5 = row.ItemArray[row.Table.Columns["IV_A_05"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_06"].Ordinal].ToString()))
                    {
                        dcrap.A.p6 = row.ItemArray[row.Table.Columns["IV_A_06"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_07"].Ordinal].ToString()))
                    {
                        dcrap.A.p7 = row.ItemArray[row.Table.Columns["IV_A_07"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_08") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_08"].Ordinal].ToString()))
                    {
                        dcrap.A.p8 = row.ItemArray[row.Table.Columns["IV_A_08"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_09") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_09"].Ordinal].ToString()))
                    {
                        dcrap.A.p9 = (DateTime)row.ItemArray[row.Table.Columns["IV_A_09"].Ordinal];
                        dcrap.A.p9Specified = true;
                    }
                    if (!row.IsNull("IV_A_10") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_10"].Ordinal].ToString()))
                    {
                        dcrap.A.p10 = row.ItemArray[row.Table.Columns["IV_A_10"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_11") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_11"].Ordinal].ToString()))
                    {
                        // For the boolean IV_A_11, true and false are both written with the flag
                        // set, while DBNull leaves value and flag unset.
                        dcrap.A.p11 = (bool)row.ItemArray[row.Table.Columns["IV_A_11"].Ordinal];
                        dcrap.A.p11Specified = true;
                    }
                    if (!row.IsNull("IV_A_12") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_12"].Ordinal].ToString()))
                    {
                        dcrap.A.p12 = row.ItemArray[row.Table.Columns["IV_A_12"].Ordinal].ToString();
                    }
                    #region Typ sekcji IV.B

                    dcrap.B = new pl.gov.ZUS.KEDUv5_2.t_DCRAP_B();
                    if (!row.IsNull("IV_B_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_01"].Ordinal].ToString()))
                    {
                        // IV_B_01 loses every hyphen, so "1-2-3" becomes "123"; the other part B
                        // fields keep theirs.
                        dcrap.B.p1 = row.ItemArray[row.Table.Columns["IV_B_01"].Ordinal].ToString().Replace("-", "");
                    }
                    if (!row.IsNull("IV_B_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_02"].Ordinal].ToString()))
                    {
                        dcrap.B.p2 = row.ItemArray[row.Table.Columns["IV_B_02"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_03"].Ordinal].ToString()))
                    {
                        dcrap.B.p3 = row.ItemArray[row.Table.Columns["IV_B_03"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_04"].Ordinal].ToString()))
                    {
                        dcrap.B.p4 = row.ItemArray[row.Table.Columns["IV_B_04"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_05"].Ordinal].ToString()))
                    {
                        dcrap.B.p5 = row.ItemArray[row.Table.Columns["IV_B_05"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_06"].Ordinal].ToString()))
                    {
                        dcrap.B.p6 = row.ItemArray[row.Table.Columns["IV_B_06"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_07"].Ordinal].ToString()))
                    {
                        dcrap.B.p7 = row.ItemArray[row.Table.Columns["IV_B_07"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_08") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_08"].Ordinal].ToString()))
                    {
                        dcrap.B.p8 = row.ItemArray[row.Table.Columns["IV_B_08"].Ordinal].ToString();
                    }

                    #endregion

                    #endregion
                    // Slot i matches the row index, which keeps the table's order in IV.
                    zcna5.IV[i] = dcrap;
                    i++;
                }
                #endregion

                #region Typ sekcji VI

                zcna5.VI = new pl.gov.ZUS.KEDUv5_2.t_OPL1();
                zcna5.VI.p1 = DateTime.Today;
                zcna5.VI.p1Specified = true;
                #endregion

                zcna5.id_dokumentu = id_dok;
                // Section VI and id_dokumentu are set first, so AddItem gets the finished v5_2
                // document.
                AddItem(zcna5);
            }
            #endregion
            #region KEDU 5_3
            else if (_kedu is pl.gov.ZUS.KEDUv5_3.t_KEDU)
            {
                // The KEDUv5_3 branch is reached only when none of the earlier type tests matched.
                // Its steps mirror the v5 branch with the KEDUv5_3 types.
                pl.gov.ZUS.KEDUv5_3.t_KEDU kedu5 = _kedu as pl.gov.ZUS.KEDUv5_3.t_KEDU;

                int kolejnosc = kedu5.Items.Length + 1;
                // The document's kolejnosc is one past the KEDUv5_3 message's current item count,
                // for example "3" when two items are already present.
                pl.gov.ZUS.KEDUv5_3.t_ZCNA zcna5 = new pl.gov.ZUS.KEDUv5_3.t_ZCNA { kolejnosc = (kolejnosc++).ToString() };

                #region DataTable
                int i = 0;
                // The array length equals the row count, so every row, including row 0, yields
                // exactly one block.
                zcna5.IV = new pl.gov.ZUS.KEDUv5_3.t_DCRAP[data_table.Rows.Count];
                while (i < data_table.Rows.Count)
                {
                    DataRow row = data_table.Rows[i];
                    // Header data comes from row 0 only; later rows contribute section IV blocks
                    // and nothing else.
                    if (i == 0)
                    {
                        #region Typ sekcji I

                        zcna5.I = new pl.gov.ZUS.KEDUv5_3.t_DOZCBA();
                        if (!row.IsNull("I_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString()))
                        {
                            zcna5.I.p1 = DateTime.Today;
                            zcna5.I.p1Specified = true;
                        }
                        if (!row.IsNull("I_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString()))
                        {
                            zcna5.I.p2 = row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString();
                        }

                        #endregion

                        #region Typ sekcji II

                        zcna5.II = new pl.gov.ZUS.KEDUv5_3.t_DIPL();
                        if (!row.IsNull("II_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString()))
                        {
                            zcna5.II.p1 = row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString()))
                        {
                            zcna5.II.p2 = row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString()))
                        {
                            zcna5.II.p3 = row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString()))
                        {
                            zcna5.II.p4 = row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString()))
                        {
                            zcna5.II.p5 = row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString()))
                        {
                            zcna5.II.p6 = row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString()))
                        {
                            zcna5.II.p7 = row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_08") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString()))
                        {
                            zcna5.II.p8 = row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_09") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_09"].Ordinal].ToString()))
                        {
                            zcna5.II.p9 = (DateTime)row.ItemArray[row.Table.Columns["II_09"].Ordinal];
                            zcna5.II.p9Specified = true;
                        }

                        #endregion

                        #region Typ sekcji III

                        zcna5.III = new pl.gov.ZUS.KEDUv5_3.t_DAU();
                        if (!row.IsNull("III_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString()))
                        {
                            zcna5.III.p1 = row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString()))
                        {
                            zcna5.III.p2 = row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString()))
                        {
                            zcna5.III.p3 = row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString()))
                        {
                            zcna5.III.p4 = row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString()))
                        {
                            zcna5.III.p5 = row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString()))
                        {
                            zcna5.III.p6 = row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_07"].Ordinal].ToString()))
                        {
                            // III_07 needs a DateTime column. A DateTime's text is never empty, so
                            // only DBNull skips it.
                            zcna5.III.p7 = (DateTime)row.ItemArray[row.Table.Columns["III_07"].Ordinal];
                            zcna5.III.p7Specified = true;
                        }

                        #endregion
                    }

                    #region Typ sekcji IV

                    // Block ids restart at "1" for each document, since they are i + 1 with i
                    // counting rows from 0.
                    pl.gov.ZUS.KEDUv5_3.t_DCRAP dcrap = new pl.gov.ZUS.KEDUv5_3.t_DCRAP
                    {
                        id_bloku = (i + 1).ToString(),
                        status_kontroli = pl.gov.ZUS.KEDUv5_3.t_status_kontroli.Item0,
                        status_weryfikacji = pl.gov.ZUS.KEDUv5_3.t_status_weryfikacji.K,
                        A = new pl.gov.ZUS.KEDUv5_3.t_DCRAP_A()
                    };

                    if (!row.IsNull("IV_A_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_01"].Ordinal].ToString()))
                    {
                        dcrap.A.p1 = row.ItemArray[row.Table.Columns["IV_A_01"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_02"].Ordinal].ToString()))
                    {
                        dcrap.A.p2 = (DateTime)row.ItemArray[row.Table.Columns["IV_A_02"].Ordinal];
                        dcrap.A.p2Specified = true;
                    }
                    if (!row.IsNull("IV_A_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_03"].Ordinal].ToString()))
                    {
                        dcrap.A.p3 = row.ItemArray[row.Table.Columns["IV_A_03"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_04"].Ordinal].ToString()))
                    {
                        dcrap.A.p4 = row.ItemArray[row.Table.Columns["IV_A_04"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_05"].Ordinal].ToString()))
                    {
                        dcrap.A.p5 = row.ItemArray[row.Table.Columns["IV_A_05"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_06"].Ordinal].ToString()))
                    {
                        dcrap.A.p6 = row.ItemArray[row.Table.Columns["IV_A_06"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_07"].Ordinal].ToString()))
                    {
                        dcrap.A.p7 = row.ItemArray[row.Table.Columns["IV_A_07"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_08") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_08"].Ordinal].ToString()))
                    {
                        dcrap.A.p8 = row.ItemArray[row.Table.Columns["IV_A_08"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_09") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_09"].Ordinal].ToString()))
                    {
                        dcrap.A.p9 = (DateTime)row.ItemArray[row.Table.Columns["IV_A_09"].Ordinal];
                        dcrap.A.p9Specified = true;
                    }
                    if (!row.IsNull("IV_A_10") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_10"].Ordinal].ToString()))
                    {
                        dcrap.A.p10 = row.ItemArray[row.Table.Columns["IV_A_10"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_11") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_11"].Ordinal].ToString()))
                    {
                        // IV_A_11 is unboxed to bool, so a string or numeric column throws. A
                        // stored false is written, not skipped.
                        dcrap.A.p11 = (bool)row.ItemArray[row.Table.Columns["IV_A_11"].Ordinal];
                        dcrap.A.p11Specified = true;
                    }
                    if (!row.IsNull("IV_A_12") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_12"].Ordinal].ToString()))
                    {
                        dcrap.A.p12 = row.ItemArray[row.Table.Columns["IV_A_12"].Ordinal].ToString();
                    }

                    #region Typ sekcji IV.B

                    dcrap.B = new pl.gov.ZUS.KEDUv5_3.t_DCRAP_B();
                    if (!row.IsNull("IV_B_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_01"].Ordinal].ToString()))
                    {
                        // Hyphen stripping applies to IV_B_01 alone, and a value made only of
                        // hyphens ends up as an empty string.
                        dcrap.B.p1 = row.ItemArray[row.Table.Columns["IV_B_01"].Ordinal].ToString().Replace("-", "");
                    }
                    if (!row.IsNull("IV_B_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_02"].Ordinal].ToString()))
                    {
                        dcrap.B.p2 = row.ItemArray[row.Table.Columns["IV_B_02"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_03"].Ordinal].ToString()))
                    {
                        dcrap.B.p3 = row.ItemArray[row.Table.Columns["IV_B_03"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_04"].Ordinal].ToString()))
                    {
                        dcrap.B.p4 = row.ItemArray[row.Table.Columns["IV_B_04"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_05"].Ordinal].ToString()))
                    {
                        dcrap.B.p5 = row.ItemArray[row.Table.Columns["IV_B_05"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_06"].Ordinal].ToString()))
                    {
                        dcrap.B.p6 = row.ItemArray[row.Table.Columns["IV_B_06"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_07"].Ordinal].ToString()))
                    {
                        dcrap.B.p7 = row.ItemArray[row.Table.Columns["IV_B_07"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_08") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_08"].Ordinal].ToString()))
                    {
                        dcrap.B.p8 = row.ItemArray[row.Table.Columns["IV_B_08"].Ordinal].ToString();
                    }

                    #endregion

                    #endregion
                    // The block is stored at the row's index before the counter advances; the
                    // increment must follow the store.
                    zcna5.IV[i] = dcrap;
                    i++;
                }
                #endregion
                #region Typ sekcji VI

                zcna5.VI = new pl.gov.ZUS.KEDUv5_3.t_OPL1();
                zcna5.VI.p1 = DateTime.Today;
                zcna5.VI.p1Specified = true;
                #endregion

                zcna5.id_dokumentu = id_dok;
                // The complete document is handed to AddItem last, after section VI and
                // id_dokumentu are in place.
                AddItem(zcna5);

            }

            #endregion
            #region KEDU 5_4

            else if (_kedu is pl.gov.ZUS.KEDUv5_4.t_KEDU)
            {
                // This is the KEDUv5_4 branch. The construction is the same as for v5; only the
                // namespace of every type differs.
                pl.gov.ZUS.KEDUv5_4.t_KEDU kedu5 = _kedu as pl.gov.ZUS.KEDUv5_4.t_KEDU;

                int kolejnosc = kedu5.Items.Length + 1;
                // kolejnosc is the number of existing KEDUv5_4 items plus one, for example "2"
                // when one item is already present.
                pl.gov.ZUS.KEDUv5_4.t_ZCNA zcna5 = new pl.gov.ZUS.KEDUv5_4.t_ZCNA { kolejnosc = (kolejnosc++).ToString() };

                #region DataTable
                int i = 0;
                zcna5.IV = new pl.gov.ZUS.KEDUv5_4.t_DCRAP[data_table.Rows.Count];
                while (i < data_table.Rows.Count)
                {
                    DataRow row = data_table.Rows[i];
                    // Only the first row fills sections I, II and III.
                    if (i == 0)
                    {
                        #region Typ sekcji I

                        zcna5.I = new pl.gov.ZUS.KEDUv5_4.t_DOZCBA();
                        if (!row.IsNull("I_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString()))
                        {
                            zcna5.I.p1 = DateTime.Today;
                            zcna5.I.p1Specified = true;
                        }
                        if (!row.IsNull("I_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString()))
                        {
                            zcna5.I.p2 = row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString();
                        }

                        #endregion

                        #region Typ sekcji II

                        zcna5.II = new pl.gov.ZUS.KEDUv5_4.t_DIPL();
                        if (!row.IsNull("II_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString()))
                        {
                            zcna5.II.p1 = row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString()))
                        {
                            zcna5.II.p2 = row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString()))
                        {
                            zcna5.II.p3 = row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString()))
                        {
                            zcna5.II.p4 = row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString()))
                        {
                            zcna5.II.p5 = row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString()))
                        {
                            zcna5.II.p6 = row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString()))
                        {
                            zcna5.II.p7 = row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_08") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString()))
                        {
                            zcna5.II.p8 = row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_09") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_09"].Ordinal].ToString()))
                        {
                            // II_09 must contain DateTime values for the unboxing to succeed;
                            // otherwise the method throws before the document is added.
                            zcna5.II.p9 = (DateTime)row.ItemArray[row.Table.Columns["II_09"].Ordinal];
                            zcna5.II.p9Specified = true;
                        }

                        #endregion

                        #region Typ sekcji III

                        zcna5.III = new pl.gov.ZUS.KEDUv5_4.t_DAU();
                        if (!row.IsNull("III_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString()))
                        {
                            zcna5.III.p1 = row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString()))
                        {
                            zcna5.III.p2 = row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString()))
                        {
                            zcna5.III.p3 = row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString()))
                        {
                            zcna5.III.p4 = row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString()))
                        {
                            zcna5.III.p5 = row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString()))
                        {
                            zcna5.III.p6 = row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_07"].Ordinal].ToString()))
                        {
                            zcna5.III.p7 = (DateTime)row.ItemArray[row.Table.Columns["III_07"].Ordinal];
                            zcna5.III.p7Specified = true;
                        }

                        #endregion
                    }

                    #region Typ sekcji IV

                    // Blocks are numbered per document from the loop index, so rows 0, 1, 2 become
                    // "1", "2", "3". The statuses are the same fixed enum members as in every
                    // other branch.
                    pl.gov.ZUS.KEDUv5_4.t_DCRAP dcrap = new pl.gov.ZUS.KEDUv5_4.t_DCRAP
                    {
                        id_bloku = (i + 1).ToString(),
                        status_kontroli = pl.gov.ZUS.KEDUv5_4.t_status_kontroli.Item0,
                        status_weryfikacji = pl.gov.ZUS.KEDUv5_4.t_status_weryfikacji.K,
                        A = new pl.gov.ZUS.KEDUv5_4.t_DCRAP_A()
                    };

                    if (!row.IsNull("IV_A_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_01"].Ordinal].ToString()))
                    {
                        dcrap.A.p1 = row.ItemArray[row.Table.Columns["IV_A_01"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_02"].Ordinal].ToString()))
                    {
                        dcrap.A.p2 = (DateTime)row.ItemArray[row.Table.Columns["IV_A_02"].Ordinal];
                        dcrap.A.p2Specified = true;
                    }
                    if (!row.IsNull("IV_A_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_03"].Ordinal].ToString()))
                    {
                        dcrap.A.p3 = row.ItemArray[row.Table.Columns["IV_A_03"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_04"].Ordinal].ToString()))
                    {
                        dcrap.A.p4 = row.ItemArray[row.Table.Columns["IV_A_04"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_05"].Ordinal].ToString()))
                    {
                        dcrap.A.p5 = row.ItemArray[row.Table.Columns["IV_A_05"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_06"].Ordinal].ToString()))
                    {
                        dcrap.A.p6 = row.ItemArray[row.Table.Columns["IV_A_06"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_07"].Ordinal].ToString()))
                    {
                        dcrap.A.p7 = row.ItemArray[row.Table.Columns["IV_A_07"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_08") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_08"].Ordinal].ToString()))
                    {
                        dcrap.A.p8 = row.ItemArray[row.Table.Columns["IV_A_08"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_09") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_09"].Ordinal].ToString()))
                    {
                        dcrap.A.p9 = (DateTime)row.ItemArray[row.Table.Columns["IV_A_09"].Ordinal];
                        dcrap.A.p9Specified = true;
                    }
                    if (!row.IsNull("IV_A_10") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_10"].Ordinal].ToString()))
                    {
                        dcrap.A.p10 = row.ItemArray[row.Table.Columns["IV_A_10"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_11") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_11"].Ordinal].ToString()))
                    {
                        // IV_A_11 requires a bool column. Because "False" is non-empty text, false
                        // values are written with p11Specified true.
                        dcrap.A.p11 = (bool)row.ItemArray[row.Table.Columns["IV_A_11"].Ordinal];
                        dcrap.A.p11Specified = true;
                    }
                    if (!row.IsNull("IV_A_12") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_12"].Ordinal].ToString()))
                    {
                        dcrap.A.p12 = row.ItemArray[row.Table.Columns["IV_A_12"].Ordinal].ToString();
                    }

                    #region Typ sekcji IV.B

                    dcrap.B = new pl.gov.ZUS.KEDUv5_4.t_DCRAP_B();
                    if (!row.IsNull("IV_B_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_01"].Ordinal].ToString()))
                    {
                        // Every hyphen is removed from IV_B_01 before storing, so "4-5" becomes
                        // "45".
                        dcrap.B.p1 = row.ItemArray[row.Table.Columns["IV_B_01"].Ordinal].ToString().Replace("-", "");
                    }
                    if (!row.IsNull("IV_B_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_02"].Ordinal].ToString()))
                    {
                        dcrap.B.p2 = row.ItemArray[row.Table.Columns["IV_B_02"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_03"].Ordinal].ToString()))
                    {
                        dcrap.B.p3 = row.ItemArray[row.Table.Columns["IV_B_03"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_04"].Ordinal].ToString()))
                    {
                        dcrap.B.p4 = row.ItemArray[row.Table.Columns["IV_B_04"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_05"].Ordinal].ToString()))
                    {
                        dcrap.B.p5 = row.ItemArray[row.Table.Columns["IV_B_05"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_06"].Ordinal].ToString()))
                    {
                        dcrap.B.p6 = row.ItemArray[row.Table.Columns["IV_B_06"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_07"].Ordinal].ToString()))
                    {
                        dcrap.B.p7 = row.ItemArray[row.Table.Columns["IV_B_07"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_08") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_08"].Ordinal].ToString()))
                    {
                        dcrap.B.p8 = row.ItemArray[row.Table.Columns["IV_B_08"].Ordinal].ToString();
                    }

                    #endregion

                    #endregion

                    // Row i's block fills IV[i]; the count set before the loop guarantees that the
                    // slot exists.
                    zcna5.IV[i] = dcrap;
                    i++;
                }
                #endregion
                #region Typ sekcji VI

                zcna5.VI = new pl.gov.ZUS.KEDUv5_4.t_OPL1();
                zcna5.VI.p1 = DateTime.Today;
                zcna5.VI.p1Specified = true;
                #endregion

                zcna5.id_dokumentu = id_dok;
                // The finished KEDUv5_4 document is passed to AddItem once every section is set.
                AddItem(zcna5);
            }
            #endregion
            #region KEDU 5_5
            else if (_kedu is pl.gov.ZUS.KEDUv5_5.t_KEDU)
            {
                // This is the last version branch, for KEDUv5_5. If _kedu matches none of the six
                // types, the method ends after this test without doing anything.
                pl.gov.ZUS.KEDUv5_5.t_KEDU kedu5 = _kedu as pl.gov.ZUS.KEDUv5_5.t_KEDU;

                int kolejnosc = kedu5.Items.Length + 1;
                // The order number is the KEDUv5_5 item count plus one, held as a string.
                pl.gov.ZUS.KEDUv5_5.t_ZCNA zcna5 = new pl.gov.ZUS.KEDUv5_5.t_ZCNA { kolejnosc = (kolejnosc++).ToString() };

                #region DataTable
                int i = 0;
                // IV is sized to Rows.Count. An empty table still produces a document, with an
                // empty IV array.
                zcna5.IV = new pl.gov.ZUS.KEDUv5_5.t_DCRAP[data_table.Rows.Count];
                while (i < data_table.Rows.Count)
                {
                    DataRow row = data_table.Rows[i];
                    // Sections I, II and III exist only when the table has a first row, and only
                    // that row feeds them.
                    if (i == 0)
                    {
                        #region Typ sekcji I

                        zcna5.I = new pl.gov.ZUS.KEDUv5_5.t_DOZCBA();
                        if (!row.IsNull("I_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_01"].Ordinal].ToString()))
                        {
                            // Today's date is written, not the cell's content, whenever I_01 is
                            // non-empty.
                            zcna5.I.p1 = DateTime.Today;
                            zcna5.I.p1Specified = true;
                        }
                        if (!row.IsNull("I_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString()))
                        {
                            zcna5.I.p2 = row.ItemArray[row.Table.Columns["I_02"].Ordinal].ToString();
                        }

                        #endregion

                        #region Typ sekcji II

                        zcna5.II = new pl.gov.ZUS.KEDUv5_5.t_DIPL();
                        if (!row.IsNull("II_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString()))
                        {
                            zcna5.II.p1 = row.ItemArray[row.Table.Columns["II_01"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString()))
                        {
                            zcna5.II.p2 = row.ItemArray[row.Table.Columns["II_02"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString()))
                        {
                            zcna5.II.p3 = row.ItemArray[row.Table.Columns["II_03"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString()))
                        {
                            zcna5.II.p4 = row.ItemArray[row.Table.Columns["II_04"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString()))
                        {
                            zcna5.II.p5 = row.ItemArray[row.Table.Columns["II_05"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString()))
                        {
                            zcna5.II.p6 = row.ItemArray[row.Table.Columns["II_06"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString()))
                        {
                            zcna5.II.p7 = row.ItemArray[row.Table.Columns["II_07"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_08") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString()))
                        {
                            zcna5.II.p8 = row.ItemArray[row.Table.Columns["II_08"].Ordinal].ToString();
                        }
                        if (!row.IsNull("II_09") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["II_09"].Ordinal].ToString()))
                        {
                            // II_09 is taken as a DateTime value, so the column must hold DateTime
                            // for the cast to succeed.
                            zcna5.II.p9 = (DateTime)row.ItemArray[row.Table.Columns["II_09"].Ordinal];
                            zcna5.II.p9Specified = true;
                        }

                        #endregion

                        #region Typ sekcji III

                        zcna5.III = new pl.gov.ZUS.KEDUv5_5.t_DAU();
                        if (!row.IsNull("III_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString()))
                        {
                            zcna5.III.p1 = row.ItemArray[row.Table.Columns["III_01"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString()))
                        {
                            zcna5.III.p2 = row.ItemArray[row.Table.Columns["III_02"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString()))
                        {
                            zcna5.III.p3 = row.ItemArray[row.Table.Columns["III_03"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString()))
                        {
                            zcna5.III.p4 = row.ItemArray[row.Table.Columns["III_04"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString()))
                        {
                            zcna5.III.p5 = row.ItemArray[row.Table.Columns["III_05"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString()))
                        {
                            zcna5.III.p6 = row.ItemArray[row.Table.Columns["III_06"].Ordinal].ToString();
                        }
                        if (!row.IsNull("III_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["III_07"].Ordinal].ToString()))
                        {
                            zcna5.III.p7 = (DateTime)row.ItemArray[row.Table.Columns["III_07"].Ordinal];
                            zcna5.III.p7Specified = true;
                        }

                        #endregion
                    }

                    #region Typ sekcji IV

                    // Ids run from "1" to "n" by row position, independent of the instance field
                    // id_bloku used in the v4 branch.
                    pl.gov.ZUS.KEDUv5_5.t_DCRAP dcrap = new pl.gov.ZUS.KEDUv5_5.t_DCRAP
                    {
                        id_bloku = (i + 1).ToString(),
                        status_kontroli = pl.gov.ZUS.KEDUv5_5.t_status_kontroli.Item0,
                        status_weryfikacji = pl.gov.ZUS.KEDUv5_5.t_status_weryfikacji.K,
                        A = new pl.gov.ZUS.KEDUv5_5.t_DCRAP_A()
                    };

                    if (!row.IsNull("IV_A_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_01"].Ordinal].ToString()))
                    {
                        dcrap.A.p1 = row.ItemArray[row.Table.Columns["IV_A_01"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_02"].Ordinal].ToString()))
                    {
                        dcrap.A.p2 = (DateTime)row.ItemArray[row.Table.Columns["IV_A_02"].Ordinal];
                        dcrap.A.p2Specified = true;
                    }
                    if (!row.IsNull("IV_A_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_03"].Ordinal].ToString()))
                    {
                        dcrap.A.p3 = row.ItemArray[row.Table.Columns["IV_A_03"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_04"].Ordinal].ToString()))
                    {
                        dcrap.A.p4 = row.ItemArray[row.Table.Columns["IV_A_04"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_05"].Ordinal].ToString()))
                    {
                        dcrap.A.p5 = row.ItemArray[row.Table.Columns["IV_A_05"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_06"].Ordinal].ToString()))
                    {
                        dcrap.A.p6 = row.ItemArray[row.Table.Columns["IV_A_06"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_07"].Ordinal].ToString()))
                    {
                        dcrap.A.p7 = row.ItemArray[row.Table.Columns["IV_A_07"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_08") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_08"].Ordinal].ToString()))
                    {
                        dcrap.A.p8 = row.ItemArray[row.Table.Columns["IV_A_08"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_09") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_09"].Ordinal].ToString()))
                    {
                        dcrap.A.p9 = (DateTime)row.ItemArray[row.Table.Columns["IV_A_09"].Ordinal];
                        dcrap.A.p9Specified = true;
                    }
                    if (!row.IsNull("IV_A_10") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_10"].Ordinal].ToString()))
                    {
                        dcrap.A.p10 = row.ItemArray[row.Table.Columns["IV_A_10"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_A_11") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_11"].Ordinal].ToString()))
                    {
                        // IV_A_11 is unboxed to bool. A false value passes the guard because its
                        // text is not empty.
                        dcrap.A.p11 = (bool)row.ItemArray[row.Table.Columns["IV_A_11"].Ordinal];
                        dcrap.A.p11Specified = true;
                    }
                    if (!row.IsNull("IV_A_12") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_A_12"].Ordinal].ToString()))
                    {
                        dcrap.A.p12 = row.ItemArray[row.Table.Columns["IV_A_12"].Ordinal].ToString();
                    }

                    #region Typ sekcji IV.B

                    dcrap.B = new pl.gov.ZUS.KEDUv5_5.t_DCRAP_B();
                    if (!row.IsNull("IV_B_01") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_01"].Ordinal].ToString()))
                    {
                        // IV_B_01 is stored with all hyphens removed, and other characters pass
                        // through.
                        dcrap.B.p1 = row.ItemArray[row.Table.Columns["IV_B_01"].Ordinal].ToString().Replace("-", "");
                    }
                    if (!row.IsNull("IV_B_02") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_02"].Ordinal].ToString()))
                    {
                        dcrap.B.p2 = row.ItemArray[row.Table.Columns["IV_B_02"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_03") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_03"].Ordinal].ToString()))
                    {
                        dcrap.B.p3 = row.ItemArray[row.Table.Columns["IV_B_03"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_04") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_04"].Ordinal].ToString()))
                    {
                        dcrap.B.p4 = row.ItemArray[row.Table.Columns["IV_B_04"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_05") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_05"].Ordinal].ToString()))
                    {
                        dcrap.B.p5 = row.ItemArray[row.Table.Columns["IV_B_05"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_06") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_06"].Ordinal].ToString()))
                    {
                        dcrap.B.p6 = row.ItemArray[row.Table.Columns["IV_B_06"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_07") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_07"].Ordinal].ToString()))
                    {
                        dcrap.B.p7 = row.ItemArray[row.Table.Columns["IV_B_07"].Ordinal].ToString();
                    }
                    if (!row.IsNull("IV_B_08") && !string.IsNullOrEmpty(row.ItemArray[row.Table.Columns["IV_B_08"].Ordinal].ToString()))
                    {
                        dcrap.B.p8 = row.ItemArray[row.Table.Columns["IV_B_08"].Ordinal].ToString();
                    }

                    #endregion

                    #endregion

                    // Each block lands at its row's index, which keeps the table's order.
                    zcna5.IV[i] = dcrap;
                    i++;
                }
                #endregion
                #region Typ sekcji VI

                // Section VI records the build date for every KEDUv5_5 document, with or without
                // rows.
                zcna5.VI = new pl.gov.ZUS.KEDUv5_5.t_OPL1();
                zcna5.VI.p1 = DateTime.Today;
                zcna5.VI.p1Specified = true;
                #endregion

                zcna5.id_dokumentu = id_dok;
                // AddItem receives the finished document, whose order number was fixed from Items
                // before this call.
                AddItem(zcna5);
            }
            #endregion
        } 
        #endregion
    }
}
