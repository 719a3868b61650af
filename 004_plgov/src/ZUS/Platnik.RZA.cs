/*
 * Builds an RZA report for the KEDU schema version held in _kedu and passes it to AddItem.
 * GenerateRZA chooses a branch by the runtime type of _kedu. Each filled branch puts the report
 * number and period in section I, the payer passed in in section II, one DDORZA block per
 * DataTable row in section III and today's date in section VIII. The v4 branch numbers its blocks
 * from the shared id_bloku field, so the numbering carries on across calls, while the later
 * branches restart at 1 for each report. Every row must hold the named columns, and the
 * contribution columns must hold decimals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace pl.gov.ZUS
{
    public partial class Platnik
    { 
        /// <summary>
        /// The caller must supply every column read below, because a missing column name makes the
        /// row indexer throw. The payer always arrives as a v4 t_DIPL whatever version _kedu is, so
        /// the newer branches copy it field by field. When _kedu matches none of the four filled
        /// branches, o stays null and nothing is added. That includes a null _kedu, where no type
        /// test matches, and the empty v5_4 and v5_5 branches.
        /// </summary>
        public void GenerateRZA(DataTable data_table, KEDUv4.t_DIPL platnik, Int32 numer, DateTime okres)
        {
            // Holds whichever version-specific RZA gets built; it stays null unless a filled
            // branch runs, and that null test gates the AddItem call at the end.
            Object o = null;
            
            if (_kedu is pl.gov.ZUS.KEDUv4.t_KEDU)
            {
                var _kedu4 = _kedu as pl.gov.ZUS.KEDUv4.t_KEDU;
                // The sequence number is one past the current item count, so with 3 items already
                // in Items, kolejnosc becomes "4". Items must not be null, or reading Length
                // throws.
                var index = _kedu4.Items.Length+1;
                // numer is padded to at least two digits, so 3 gives "03" and 123 stays "123". The
                // month is padded the same way, so month 3 of any year gives the year followed by
                // "-03". Section II reuses the caller's payer object itself, since the types
                // already match in v4.
                var rza = new KEDUv4.t_RZA { 
                    I = new KEDUv4.t_DORZA { 
                        p1 = new KEDUv4.t_IdentyfikatorDeklRap_8 { 
                                p1 = numer.ToString("00") , 
                                p2 = okres.Year.ToString() + "-" + okres.Month.ToString("00") 
                        } 
                    },
                    II = platnik,
                    kolejnosc = index++.ToString()
                };
                // Collects one block per row in table order. It becomes section III's array only
                // after the loop, so an empty table yields an empty section III.
                var lista_dorza = new List<KEDUv4.t_DDORZA>();
                foreach (DataRow row in data_table.Rows) {
                    // The text fields are copied with ToString, which turns whatever each cell
                    // holds into its string form without any check.
                    var dorza = new KEDUv4.t_DDORZA {
                        A = new KEDUv4.t_DDORZA_A{ 
                            p1 = row["nazwisko"].ToString(),
                            p2 = row["imie"].ToString(),
                            p3 = row["identyfikator_typ"].ToString(),
                            p4 = row["identyfikator"].ToString()
                        },
                        B = new KEDUv4.t_DDORZA_B {
                            p1 = new KEDUv4.t_KodTytuluUbezpieczenia_6{
                                    p1 = row["tytub"].ToString(),
                                    p2 = row["tytubp"].ToString(),
                                    p3 = row["tytubn"].ToString()
                            }
                            
                        }
                    };
                    // Each amount is optional. When the cell is DBNull, both the value and its
                    // Specified flag stay unset, so the XML serializer leaves the element out. A
                    // non-null cell must box a decimal, because the unboxing cast throws
                    // InvalidCastException for any other numeric type, double included.
                    if (!(row.IsNull("podzdr"))) {
                        dorza.B.p2 = Rount2d((decimal)row["podzdr"]);
                        dorza.B.p2Specified = true;
                    }
                    if (!(row.IsNull("sklzdr_p"))) {
                        dorza.B.p3 = Rount2d((decimal)row["sklzdr_p"]);
                        dorza.B.p3Specified = true;
                    }
                    if (!(row.IsNull("sklzdr_b"))) {
                        dorza.B.p4 = Rount2d((decimal)row["sklzdr_b"]);
                        dorza.B.p4Specified = true;
                    }
                    if (!(row.IsNull("sklzdr_u"))) {
                        dorza.B.p5 = Rount2d((decimal)row["sklzdr_u"]);
                        dorza.B.p5Specified = true;
                    }
                    if (!(row.IsNull("sklzdr_k"))) {
                        dorza.B.p6 = Rount2d((decimal)row["sklzdr_k"]);
                        dorza.B.p6Specified = true;
                    }
                    // Uses the id_bloku field's current value for this row and then advances it,
                    // so a later call continues from where this one stopped instead of restarting
                    // at 1.
                    dorza.id_bloku = (id_bloku++).ToString();
                    lista_dorza.Add(dorza);
                    // This is assigned on every row, so the document id ends up as the last row's
                    // rza_id. With no rows it is never assigned.
                    rza.id_dokumentu = row["rza_id"].ToString();
                }
                rza.III = lista_dorza.ToArray();
                // Section VIII carries today's local date. p1Specified has to be true for the date
                // to be written out.
                rza.VIII = new KEDUv4.t_OPLR {
                    p1=DateTime.Today,
                    p1Specified=true
                };
                o = rza;
            }
            else if(_kedu is pl.gov.ZUS.KEDUv5.t_KEDU)
            {
                var _kedu5 = _kedu as pl.gov.ZUS.KEDUv5.t_KEDU;
                // The sequence number is derived exactly as in the v4 branch, but from the v5 item
                // array.
                var index = _kedu5.Items.Length+1;
                // A v4 payer cannot be assigned to a v5 section II, so its nine fields are copied
                // into a new v5 t_DIPL. p9Specified is copied with them, so an optional p9 appears
                // in the output exactly when it was marked present on the input.
                var rza = new KEDUv5.t_RZA { 
                    I = new KEDUv5.t_DORZA { 
                        p1 = new KEDUv5.t_IdentyfikatorDeklRap_8 { 
                                p1 = numer.ToString("00") , 
                                p2 = okres.Year.ToString() + "-" + okres.Month.ToString("00") 
                        } 
                    },
                    II = new KEDUv5.t_DIPL {
                            p1 = platnik.p1,
                            p2 = platnik.p2,
                            p3 = platnik.p3,
                            p4 = platnik.p4,
                            p5 = platnik.p5,
                            p6 = platnik.p6,
                            p7 = platnik.p7,
                            p8 = platnik.p8,
                            p9 = platnik.p9,
                            p9Specified = platnik.p9Specified,
                    },
                    kolejnosc = index++.ToString()
                };
                var lista_dorza = new List<KEDUv5.t_DDORZA>();
                // Each row maps column for column as in the v4 branch; only the target types
                // differ.
                foreach (DataRow row in data_table.Rows) {
                    var dorza = new KEDUv5.t_DDORZA {
                        A = new KEDUv5.t_DDORZA_A{ 
                            p1 = row["nazwisko"].ToString(),
                            p2 = row["imie"].ToString(),
                            p3 = row["identyfikator_typ"].ToString(),
                            p4 = row["identyfikator"].ToString()
                        },
                        B = new KEDUv5.t_DDORZA_B {
                            p1 = new KEDUv5.t_KodTytuluUbezpieczenia_6{
                                    p1 = row["tytub"].ToString(),
                                    p2 = row["tytubp"].ToString(),
                                    p3 = row["tytubn"].ToString()
                            }
                            
                        }
                    };
                    // Null cells again leave the amount and its Specified flag unset, and non-null
                    // cells must hold decimals.
                    if (!(row.IsNull("podzdr"))) {
                        dorza.B.p2 = Rount2d((decimal)row["podzdr"]);
                        dorza.B.p2Specified = true;
                    }
                    if (!(row.IsNull("sklzdr_p"))) {
                        dorza.B.p3 = Rount2d((decimal)row["sklzdr_p"]);
                        dorza.B.p3Specified = true;
                    }
                    if (!(row.IsNull("sklzdr_b"))) {
                        dorza.B.p4 = Rount2d((decimal)row["sklzdr_b"]);
                        dorza.B.p4Specified = true;
                    }
                    if (!(row.IsNull("sklzdr_u"))) {
                        dorza.B.p5 = Rount2d((decimal)row["sklzdr_u"]);
                        dorza.B.p5Specified = true;
                    }
                    if (!(row.IsNull("sklzdr_k"))) {
                        dorza.B.p6 = Rount2d((decimal)row["sklzdr_k"]);
                        dorza.B.p6Specified = true;
                    }
                    // Block ids come from the list size before the add, so they run 1, 2, 3 within
                    // this report whatever earlier reports used, and the shared id_bloku field is
                    // left untouched.
                    dorza.id_bloku = (lista_dorza.Count + 1).ToString();
                    lista_dorza.Add(dorza);
                    // As in the v4 branch, the last row's rza_id becomes the document id.
                    rza.id_dokumentu = row["rza_id"].ToString();
                }
                rza.III = lista_dorza.ToArray();
                // The submission date is today's date, marked as present.
                rza.VIII = new KEDUv5.t_OPLR {
                    p1=DateTime.Today,
                    p1Specified=true
                };
                o = rza;
            }
            else if(_kedu is pl.gov.ZUS.KEDUv5_2.t_KEDU)
            {
                // This branch repeats the v5 logic with the v5_2 types.
                var _kedu5 = _kedu as pl.gov.ZUS.KEDUv5_2.t_KEDU;
                var index = _kedu5.Items.Length+1;
                // The payer is copied into a v5_2 t_DIPL, again carrying p9Specified, because the
                // v4 object is a different type.
                var rza = new KEDUv5_2.t_RZA { 
                    I = new KEDUv5_2.t_DORZA { 
                        p1 = new KEDUv5_2.t_IdentyfikatorDeklRap_8 { 
                                p1 = numer.ToString("00") , 
                                p2 = okres.Year.ToString() + "-" + okres.Month.ToString("00") 
                        } 
                    },
                    II = new KEDUv5_2.t_DIPL {
                            p1 = platnik.p1,
                            p2 = platnik.p2,
                            p3 = platnik.p3,
                            p4 = platnik.p4,
                            p5 = platnik.p5,
                            p6 = platnik.p6,
                            p7 = platnik.p7,
                            p8 = platnik.p8,
                            p9 = platnik.p9,
                            p9Specified = platnik.p9Specified
                    },
                    kolejnosc = index++.ToString()
                };
                var lista_dorza = new List<KEDUv5_2.t_DDORZA>();
                foreach (DataRow row in data_table.Rows) {
                    var dorza = new KEDUv5_2.t_DDORZA {
                        A = new KEDUv5_2.t_DDORZA_A{ 
                            p1 = row["nazwisko"].ToString(),
                            p2 = row["imie"].ToString(),
                            p3 = row["identyfikator_typ"].ToString(),
                            p4 = row["identyfikator"].ToString()
                        },
                        B = new KEDUv5_2.t_DDORZA_B {
                            p1 = new KEDUv5_2.t_KodTytuluUbezpieczenia_6{
                                    p1 = row["tytub"].ToString(),
                                    p2 = row["tytubp"].ToString(),
                                    p3 = row["tytubn"].ToString()
                            }
                            
                        }
                    };
                    // Optional amounts are set only for non-null decimal cells.
                    if (!(row.IsNull("podzdr"))) {
                        dorza.B.p2 = Rount2d((decimal)row["podzdr"]);
                        dorza.B.p2Specified = true;
                    }
                    if (!(row.IsNull("sklzdr_p"))) {
                        dorza.B.p3 = Rount2d((decimal)row["sklzdr_p"]);
                        dorza.B.p3Specified = true;
                    }
                    if (!(row.IsNull("sklzdr_b"))) {
                        dorza.B.p4 = Rount2d((decimal)row["sklzdr_b"]);
                        dorza.B.p4Specified = true;
                    }
                    if (!(row.IsNull("sklzdr_u"))) {
                        dorza.B.p5 = Rount2d((decimal)row["sklzdr_u"]);
                        dorza.B.p5Specified = true;
                    }
                    if (!(row.IsNull("sklzdr_k"))) {
                        dorza.B.p6 = Rount2d((decimal)row["sklzdr_k"]);
                        dorza.B.p6Specified = true;
                    }
                    // Numbering restarts at 1 for each report, as in the v5 branch.
                    dorza.id_bloku = (lista_dorza.Count + 1).ToString();
                    lista_dorza.Add(dorza);
                    // The last row's rza_id wins.
                    rza.id_dokumentu = row["rza_id"].ToString();
                }
                rza.III = lista_dorza.ToArray();
                // Section VIII gets today's date with its Specified flag set.
                rza.VIII = new KEDUv5_2.t_OPLR {
                    p1=DateTime.Today,
                    p1Specified=true
                };
                o = rza;
            }
            else if(_kedu is pl.gov.ZUS.KEDUv5_3.t_KEDU)
            {
                // This branch repeats the v5 logic with the v5_3 types.
                var _kedu5 = _kedu as pl.gov.ZUS.KEDUv5_3.t_KEDU;
                var index = _kedu5.Items.Length+1;
                // The payer's nine fields and p9Specified are copied into the v5_3 payer type.
                var rza = new KEDUv5_3.t_RZA { 
                    I = new KEDUv5_3.t_DORZA { 
                        p1 = new KEDUv5_3.t_IdentyfikatorDeklRap_8 { 
                                p1 = numer.ToString("00") , 
                                p2 = okres.Year.ToString() + "-" + okres.Month.ToString("00") 
                        } 
                    },
                    II = new KEDUv5_3.t_DIPL {
                            p1 = platnik.p1,
                            p2 = platnik.p2,
                            p3 = platnik.p3,
                            p4 = platnik.p4,
                            p5 = platnik.p5,
                            p6 = platnik.p6,
                            p7 = platnik.p7,
                            p8 = platnik.p8,
                            p9 = platnik.p9,
                            p9Specified = platnik.p9Specified,
                    },
                    kolejnosc = index++.ToString()
                };
                var lista_dorza = new List<KEDUv5_3.t_DDORZA>();
                foreach (DataRow row in data_table.Rows) {
                    var dorza = new KEDUv5_3.t_DDORZA {
                        A = new KEDUv5_3.t_DDORZA_A{ 
                            p1 = row["nazwisko"].ToString(),
                            p2 = row["imie"].ToString(),
                            p3 = row["identyfikator_typ"].ToString(),
                            p4 = row["identyfikator"].ToString()
                        },
                        B = new KEDUv5_3.t_DDORZA_B {
                            p1 = new KEDUv5_3.t_KodTytuluUbezpieczenia_6{
                                    p1 = row["tytub"].ToString(),
                                    p2 = row["tytubp"].ToString(),
                                    p3 = row["tytubn"].ToString()
                            }
                            
                        }
                    };
                    // Null cells leave each amount unset, and non-null cells must hold decimals.
                    if (!(row.IsNull("podzdr"))) {
                        dorza.B.p2 = Rount2d((decimal)row["podzdr"]);
                        dorza.B.p2Specified = true;
                    }
                    if (!(row.IsNull("sklzdr_p"))) {
                        dorza.B.p3 = Rount2d((decimal)row["sklzdr_p"]);
                        dorza.B.p3Specified = true;
                    }
                    if (!(row.IsNull("sklzdr_b"))) {
                        dorza.B.p4 = Rount2d((decimal)row["sklzdr_b"]);
                        dorza.B.p4Specified = true;
                    }
                    if (!(row.IsNull("sklzdr_u"))) {
                        dorza.B.p5 = Rount2d((decimal)row["sklzdr_u"]);
                        dorza.B.p5Specified = true;
                    }
                    if (!(row.IsNull("sklzdr_k"))) {
                        dorza.B.p6 = Rount2d((decimal)row["sklzdr_k"]);
                        dorza.B.p6Specified = true;
                    }
                    // Block ids again count from 1 within this report.
                    dorza.id_bloku = (lista_dorza.Count + 1).ToString();
                    lista_dorza.Add(dorza);
                    // As in the other branches, the document id ends as the last row's rza_id.
                    rza.id_dokumentu = row["rza_id"].ToString();
                }
                rza.III = lista_dorza.ToArray();
                // Section VIII gets today's date with its Specified flag set.
                rza.VIII = new KEDUv5_3.t_OPLR {
                    p1=DateTime.Today,
                    p1Specified=true
                };
                o = rza;
            }
            else if(_kedu is pl.gov.ZUS.KEDUv5_4.t_KEDU)
            {
            }
            else if(_kedu is pl.gov.ZUS.KEDUv5_5.t_KEDU)
            {
            }

            // Only the four filled branches set o, so for any other _kedu type AddItem is not
            // called.
            if (o != null)
                AddItem(o);
        }
    }
}
