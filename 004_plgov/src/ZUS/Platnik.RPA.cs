using System;
using System.Collections.Generic;
using System.Data;
using pl.gov.ZUS.KEDUv5;
using pl.gov.ZUS.KEDUv5_2;
using pl.gov.ZUS.KEDUv5_3;
using pl.gov.ZUS.KEDUv5_4;
using pl.gov.ZUS.KEDUv5_5;

namespace pl.gov.ZUS
{
    public partial class Platnik
    {
        /// <summary>
        /// data_table must contain every column name read below, because the DataRow indexer and
        /// IsNull both throw ArgumentException for an unknown column. platnik is a KEDUv4 type
        /// whatever version _kedu uses, and only its p1 to p9 and p9Specified are read. Only the
        /// year and month of okres are used; its day and time part have no effect.
        /// </summary>
        public void GenerateRPA(DataTable data_table, pl.gov.ZUS.KEDUv4.t_DIPL platnik, int numer, DateTime okres)
        {
            // Stays null when _kedu matches none of the five types tested below, and AddItem is
            // then called with null.
            object ret = null;
            // The version tests run in order and the first one that matches wins; only one branch
            // builds the object.
            if (_kedu is pl.gov.ZUS.KEDUv5.t_KEDU)
            {
                // k cannot be null here because the is test above has already passed for the same
                // field.
                pl.gov.ZUS.KEDUv5.t_KEDU k = _kedu as pl.gov.ZUS.KEDUv5.t_KEDU;
                // Items must be non-null or the Length read throws NullReferenceException. The
                // next sequence number is one past the current count, so with three items already
                // present the new report gets 4.
                var kolejnosc = k.Items.Length + 1;
                var rpa = new pl.gov.ZUS.KEDUv5.t_RPA();
                rpa.I = new pl.gov.ZUS.KEDUv5.t_RPAI();
                rpa.I.p1 = new pl.gov.ZUS.KEDUv5.t_IdentyfikatorDeklRap_8();
                // The "00" format pads to at least two digits without truncating: 7 gives "07", 12
                // gives "12" and 123 stays "123".
                rpa.I.p1.p1 = numer.ToString("00");
                // The month is padded and the year is not: month 3 yields the year's plain digits,
                // a hyphen and "03". The result is a string, not a date value.
                rpa.I.p1.p2 = okres.Year + "-" + okres.Month.ToString("00");
                rpa.II = new pl.gov.ZUS.KEDUv5.t_DIPL();
                // The payer is copied member by member because the argument is the KEDUv4 type
                // while rpa.II belongs to the KEDUv5 namespace, so the object itself cannot be
                // assigned.
                rpa.II.p1 = platnik.p1;
                rpa.II.p2 = platnik.p2;
                rpa.II.p3 = platnik.p3;
                rpa.II.p4 = platnik.p4;
                rpa.II.p5 = platnik.p5;
                // These assignments finish the payer copy. p9Specified is taken over together with
                // p9, so the optional ninth field keeps the presence flag it had in the source.
                rpa.II.p6 = platnik.p6;rpa.II.p7 = platnik.p7;rpa.II.p8 = platnik.p8;rpa.II.p9 = platnik.p9;rpa.II.p9Specified = platnik.p9Specified;
                // The post-increment stores the value from before the increment, so this is
                // Items.Length + 1. With three existing items the text is "4".
                rpa.kolejnosc = kolejnosc++.ToString();
                // Collects the block III entries in the same order as the rows of data_table; the
                // list becomes rpa.III after the loop.
                var blok3 = new List<pl.gov.ZUS.KEDUv5.t_RPAIII>();
                // An empty table skips the loop completely: rpa.III becomes a zero-length array
                // and id_dokumentu is not assigned here.
                foreach (DataRow dr in data_table.Rows)
                {
                    // Each row yields exactly one entry, whatever its flag columns hold.
                    var b = new pl.gov.ZUS.KEDUv5.t_RPAIII();
                    b.A = new pl.gov.ZUS.KEDUv5.t_RPAIIIA();
                    // Adding "" turns DBNull or null into an empty string and any other value into
                    // its ToString text, so the A fields are never null even when a column is
                    // empty.
                    b.A.p1 = dr["nazwisko"] + "";
                    b.A.p2 = dr["imie"] + "";
                    b.A.p3 = dr["identyfikator_typ"] + "";
                    b.A.p4 = dr["identyfikator"] + "";
                    b.A.p5 = new pl.gov.ZUS.KEDUv5.t_KodTytuluUbezpieczenia_6();
                    b.A.p5.p1 = dr["tytub"] + "";
                    b.A.p5.p2 = dr["tytubp"] + "";
                    b.A.p5.p3 = dr["tytubn"] + "";
                    // czy_podemr must hold a real bool, because casting DBNull throws
                    // InvalidCastException. When it is false, B is not created and stays unset on
                    // the entry.
                    if ((bool)dr["czy_podemr"])
                    {
                        b.B = new pl.gov.ZUS.KEDUv5.t_RPAIIIBCE();
                        // Year columns are taken as text through the same concatenation, so any
                        // column type is accepted. The matching value columns are unboxed to
                        // decimal and must therefore be stored as decimal, or the cast throws.
                        if (!dr.IsNull("podemr1rok")) { b.B.p1 = dr["podemr1rok"] + ""; };
                        // Each amount passes through Rount2d, and its Specified flag is set only
                        // in the same step. A null amount therefore leaves both unset, and a year
                        // can be present without its amount or the reverse. The three year and
                        // amount pairs map to p1/p2, p3/p4 and p5/p6.
                        if (!dr.IsNull("podemr1wrt")) { b.B.p2 = Rount2d((decimal)dr["podemr1wrt"]); b.B.p2Specified = true; }
                        if (!dr.IsNull("podemr2rok")) { b.B.p3 = dr["podemr2rok"] + ""; };
                        if (!dr.IsNull("podemr2wrt")) { b.B.p4 = Rount2d((decimal)dr["podemr2wrt"]); b.B.p4Specified = true; }
                        if (!dr.IsNull("podemr3rok")) { b.B.p5 = dr["podemr3rok"] + ""; };
                        if (!dr.IsNull("podemr3wrt")) { b.B.p6 = Rount2d((decimal)dr["podemr3wrt"]); b.B.p6Specified = true; }
                    };
                    // Part C has the same three-pair shape as B, takes its values from the podwyp
                    // columns and is controlled by its own flag, independently of B.
                    if ((bool)dr["czy_podwyp"])
                    {
                        b.C = new pl.gov.ZUS.KEDUv5.t_RPAIIIBCE();
                        if (!dr.IsNull("podwyp1rok")) { b.C.p1 = dr["podwyp1rok"] + ""; };
                        if (!dr.IsNull("podwyp1wrt")) { b.C.p2 = Rount2d((decimal)dr["podwyp1wrt"]); b.C.p2Specified = true; }
                        if (!dr.IsNull("podwyp2rok")) { b.C.p3 = dr["podwyp2rok"] + ""; };
                        if (!dr.IsNull("podwyp2wrt")) { b.C.p4 = Rount2d((decimal)dr["podwyp2wrt"]); b.C.p4Specified = true; }
                        if (!dr.IsNull("podwyp3rok")) { b.C.p5 = dr["podwyp3rok"] + ""; };
                        if (!dr.IsNull("podwyp3wrt")) { b.C.p6 = Rount2d((decimal)dr["podwyp3wrt"]); b.C.p6Specified = true; }
                    };
                    // Unlike B, C and E, part D is created for every row. When podemr0wrt_nie is
                    // null it is still attached, but this code sets neither its value nor its
                    // flag.
                    b.D = new pl.gov.ZUS.KEDUv5.t_RPAIIID();
                    if (!dr.IsNull("podemr0wrt_nie")) { b.D.p1 = Rount2d((decimal)dr["podemr0wrt_nie"]); b.D.p1Specified = true; }
                    // Part E reuses the B/C type and is filled from the _nie variants of the
                    // podemr columns, under the czy_podemr_nie flag.
                    if ((bool)dr["czy_podemr_nie"])
                    {
                        b.E = new pl.gov.ZUS.KEDUv5.t_RPAIIIBCE();
                        if (!dr.IsNull("podemr1rok_nie")) { b.E.p1 = dr["podemr1rok_nie"] + ""; };
                        if (!dr.IsNull("podemr1wrt_nie")) { b.E.p2 = Rount2d((decimal)dr["podemr1wrt_nie"]); b.E.p2Specified = true; }
                        if (!dr.IsNull("podemr2rok_nie")) { b.E.p3 = dr["podemr2rok_nie"] + ""; };
                        if (!dr.IsNull("podemr2wrt_nie")) { b.E.p4 = Rount2d((decimal)dr["podemr2wrt_nie"]); b.E.p4Specified = true; }
                        if (!dr.IsNull("podemr3rok_nie")) { b.E.p5 = dr["podemr3rok_nie"] + ""; };
                        if (!dr.IsNull("podemr3wrt_nie")) { b.E.p6 = Rount2d((decimal)dr["podemr3wrt_nie"]); b.E.p6Specified = true; }
                    };
                    // By De Morgan's law the negated all-null test means that at least one of the
                    // eight period columns holds data. If only okrnaucz2em is set, F is created
                    // and carries nothing but p6.p2.
                    if (
                        !(dr.IsNull("okrnaucz1od") &&
                        dr.IsNull("okrnaucz1do") &&
                        dr.IsNull("okrnaucz1el") &&
                        dr.IsNull("okrnaucz1em") &&
                        dr.IsNull("okrnaucz2od") &&
                        dr.IsNull("okrnaucz2do") &&
                        dr.IsNull("okrnaucz2el") &&
                        dr.IsNull("okrnaucz2em"))
                        )
                    {
                        // Covers two periods, each with a start, an end and a two-part sub-object.
                        b.F = new pl.gov.ZUS.KEDUv5.t_RPAIIIF();
                        // The dates are unboxed, so these columns must be stored as DateTime. Each
                        // date gets its Specified flag only when the column is non-null.
                        if (!dr.IsNull("okrnaucz1od")) { b.F.p1 = (DateTime)dr["okrnaucz1od"]; b.F.p1Specified = true; }
                        if (!dr.IsNull("okrnaucz1do")) { b.F.p2 = (DateTime)dr["okrnaucz1do"]; b.F.p2Specified = true; }
                        // The p3 sub-object is created only when at least one of its two columns
                        // has data, so F.p3 remains unset when both are null.
                        if (!dr.IsNull("okrnaucz1el") || !dr.IsNull("okrnaucz1em"))
                        {
                            b.F.p3 = new pl.gov.ZUS.KEDUv5.t_RPAIIIFP3_7();
                            if (!dr.IsNull("okrnaucz1el")) { b.F.p3.p1 = dr["okrnaucz1el"] + ""; };
                            if (!dr.IsNull("okrnaucz1em")) { b.F.p3.p2 = dr["okrnaucz1em"] + ""; };
                        };
                        // The second period maps onto p4, p5 and p6 in the same way the first
                        // period maps onto p1, p2 and p3.
                        if (!dr.IsNull("okrnaucz2od")) { b.F.p4 = (DateTime)dr["okrnaucz2od"]; b.F.p4Specified = true; }
                        if (!dr.IsNull("okrnaucz2do")) { b.F.p5 = (DateTime)dr["okrnaucz2do"]; b.F.p5Specified = true; }
                        if (!dr.IsNull("okrnaucz2el") || !dr.IsNull("okrnaucz2em"))
                        {
                            b.F.p6 = new pl.gov.ZUS.KEDUv5.t_RPAIIIFP3_7();
                            if (!dr.IsNull("okrnaucz2el")) { b.F.p6.p1 = dr["okrnaucz2el"] + ""; };
                            if (!dr.IsNull("okrnaucz2em")) { b.F.p6.p2 = dr["okrnaucz2em"] + ""; };
                        };
                    };
                    // Computed before the Add, so numbering starts at 1: the third row processed
                    // gets "3".
                    b.id_bloku = (blok3.Count + 1).ToString();
                    blok3.Add(b);
                    // This is reassigned on every row, so after the loop the document id is the
                    // last row's rpa_id and the earlier rows' values are not kept.
                    rpa.id_dokumentu = dr["rpa_id"]+"";
                };
                // ToArray creates a separate array from the list, so the list is not needed once
                // rpa.III is set.
                rpa.III = blok3.ToArray();
                rpa.IV = new pl.gov.ZUS.KEDUv5.t_RPAIV();
                // DateTime.Today is the local date at midnight when the call runs; it does not
                // depend on okres.
                rpa.IV.p1 = DateTime.Today;rpa.IV.p1Specified = true;
                // ret now refers to the finished KEDUv5 report, which is passed to AddItem at the
                // end of the method.
                ret = rpa;
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5_2.t_KEDU)
            {
                // This branch is the same mapping as the KEDUv5 branch, but every object comes
                // from the KEDUv5_2 namespace, so each edit made above has to be repeated here.
                pl.gov.ZUS.KEDUv5_2.t_KEDU k = _kedu as pl.gov.ZUS.KEDUv5_2.t_KEDU;
                // The sequence number comes from this version's own Items array, so an empty array
                // makes the report "1".
                var kolejnosc = k.Items.Length + 1;
                var rpa = new pl.gov.ZUS.KEDUv5_2.t_RPA();
                rpa.I = new pl.gov.ZUS.KEDUv5_2.t_RPAI();
                rpa.I.p1 = new pl.gov.ZUS.KEDUv5_2.t_IdentyfikatorDeklRap_8();
                rpa.I.p1.p1 = numer.ToString("00");
                rpa.I.p1.p2 = okres.Year + "-" + okres.Month.ToString("00");
                rpa.II = new pl.gov.ZUS.KEDUv5_2.t_DIPL();
                rpa.II.p1 = platnik.p1;
                rpa.II.p2 = platnik.p2;
                rpa.II.p3 = platnik.p3;
                rpa.II.p4 = platnik.p4;
                rpa.II.p5 = platnik.p5;
                // The payer copy is spread over separate lines here, but the fields and their
                // order are the same as in the first branch.
                rpa.II.p6 = platnik.p6;
                rpa.II.p7 = platnik.p7;
                rpa.II.p8 = platnik.p8;
                rpa.II.p9 = platnik.p9;
                // The presence flag is copied as it is; a false value in the v4 payer stays false
                // in the new object.
                rpa.II.p9Specified = platnik.p9Specified;
                // The value from before the increment is what gets stored.
                rpa.kolejnosc = kolejnosc++.ToString();
                var blok3 = new List<pl.gov.ZUS.KEDUv5_2.t_RPAIII>();
                foreach (DataRow dr in data_table.Rows)
                {
                    var b = new pl.gov.ZUS.KEDUv5_2.t_RPAIII();
                    b.A = new pl.gov.ZUS.KEDUv5_2.t_RPAIIIA();
                    b.A.p1 = dr["nazwisko"] + "";
                    b.A.p2 = dr["imie"] + "";
                    b.A.p3 = dr["identyfikator_typ"] + "";
                    b.A.p4 = dr["identyfikator"] + "";
                    b.A.p5 = new pl.gov.ZUS.KEDUv5_2.t_KodTytuluUbezpieczenia_6();
                    b.A.p5.p1 = dr["tytub"] + "";
                    b.A.p5.p2 = dr["tytubp"] + "";
                    b.A.p5.p3 = dr["tytubn"] + "";
                    // The flag columns are checked one at a time, so a row can produce B, C and E
                    // together, any subset of them, or none.
                    if ((bool)dr["czy_podemr"])
                    {
                        b.B = new pl.gov.ZUS.KEDUv5_2.t_RPAIIIBCE();
                        if (!dr.IsNull("podemr1rok")) { b.B.p1 = dr["podemr1rok"] + ""; };
                        // A row with podemr1wrt set and podemr1rok null ends up with p1 unset and
                        // p2 taken from Rount2d, with p2Specified true.
                        if (!dr.IsNull("podemr1wrt")) { b.B.p2 = Rount2d((decimal)dr["podemr1wrt"]); b.B.p2Specified = true; }
                        if (!dr.IsNull("podemr2rok")) { b.B.p3 = dr["podemr2rok"] + ""; };
                        if (!dr.IsNull("podemr2wrt")) { b.B.p4 = Rount2d((decimal)dr["podemr2wrt"]); b.B.p4Specified = true; }
                        if (!dr.IsNull("podemr3rok")) { b.B.p5 = dr["podemr3rok"] + ""; };
                        if (!dr.IsNull("podemr3wrt")) { b.B.p6 = Rount2d((decimal)dr["podemr3wrt"]); b.B.p6Specified = true; }
                    };
                    if ((bool)dr["czy_podwyp"])
                    {
                        b.C = new pl.gov.ZUS.KEDUv5_2.t_RPAIIIBCE();
                        if (!dr.IsNull("podwyp1rok")) { b.C.p1 = dr["podwyp1rok"] + ""; };
                        if (!dr.IsNull("podwyp1wrt")) { b.C.p2 = Rount2d((decimal)dr["podwyp1wrt"]); b.C.p2Specified = true; }
                        if (!dr.IsNull("podwyp2rok")) { b.C.p3 = dr["podwyp2rok"] + ""; };
                        if (!dr.IsNull("podwyp2wrt")) { b.C.p4 = Rount2d((decimal)dr["podwyp2wrt"]); b.C.p4Specified = true; }
                        if (!dr.IsNull("podwyp3rok")) { b.C.p5 = dr["podwyp3rok"] + ""; };
                        if (!dr.IsNull("podwyp3wrt")) { b.C.p6 = Rount2d((decimal)dr["podwyp3wrt"]); b.C.p6Specified = true; }
                    };
                    b.D = new pl.gov.ZUS.KEDUv5_2.t_RPAIIID();
                    // D.p1 comes from podemr0wrt_nie, which has no controlling flag column, unlike
                    // the other amount groups.
                    if (!dr.IsNull("podemr0wrt_nie")) { b.D.p1 = Rount2d((decimal)dr["podemr0wrt_nie"]); b.D.p1Specified = true; }
                    if ((bool)dr["czy_podemr_nie"])
                    {
                        b.E = new pl.gov.ZUS.KEDUv5_2.t_RPAIIIBCE();
                        if (!dr.IsNull("podemr1rok_nie")) { b.E.p1 = dr["podemr1rok_nie"] + ""; };
                        if (!dr.IsNull("podemr1wrt_nie")) { b.E.p2 = Rount2d((decimal)dr["podemr1wrt_nie"]); b.E.p2Specified = true; }
                        if (!dr.IsNull("podemr2rok_nie")) { b.E.p3 = dr["podemr2rok_nie"] + ""; };
                        if (!dr.IsNull("podemr2wrt_nie")) { b.E.p4 = Rount2d((decimal)dr["podemr2wrt_nie"]); b.E.p4Specified = true; }
                        if (!dr.IsNull("podemr3rok_nie")) { b.E.p5 = dr["podemr3rok_nie"] + ""; };
                        if (!dr.IsNull("podemr3wrt_nie")) { b.E.p6 = Rount2d((decimal)dr["podemr3wrt_nie"]); b.E.p6Specified = true; }
                    };
                    // This is the same eight-column presence test as before; a row whose period
                    // columns are all null produces an entry without F.
                    if (
                        !(dr.IsNull("okrnaucz1od") &&
                        dr.IsNull("okrnaucz1do") &&
                        dr.IsNull("okrnaucz1el") &&
                        dr.IsNull("okrnaucz1em") &&
                        dr.IsNull("okrnaucz2od") &&
                        dr.IsNull("okrnaucz2do") &&
                        dr.IsNull("okrnaucz2el") &&
                        dr.IsNull("okrnaucz2em"))
                        )
                    {
                        b.F = new pl.gov.ZUS.KEDUv5_2.t_RPAIIIF();
                        if (!dr.IsNull("okrnaucz1od")) { b.F.p1 = (DateTime)dr["okrnaucz1od"]; b.F.p1Specified = true; }
                        if (!dr.IsNull("okrnaucz1do")) { b.F.p2 = (DateTime)dr["okrnaucz1do"]; b.F.p2Specified = true; }
                        if (!dr.IsNull("okrnaucz1el") || !dr.IsNull("okrnaucz1em"))
                        {
                            b.F.p3 = new pl.gov.ZUS.KEDUv5_2.t_RPAIIIFP3_7();
                            if (!dr.IsNull("okrnaucz1el")) { b.F.p3.p1 = dr["okrnaucz1el"] + ""; };
                            if (!dr.IsNull("okrnaucz1em")) { b.F.p3.p2 = dr["okrnaucz1em"] + ""; };
                        };
                        if (!dr.IsNull("okrnaucz2od")) { b.F.p4 = (DateTime)dr["okrnaucz2od"]; b.F.p4Specified = true; }
                        if (!dr.IsNull("okrnaucz2do")) { b.F.p5 = (DateTime)dr["okrnaucz2do"]; b.F.p5Specified = true; }
                        if (!dr.IsNull("okrnaucz2el") || !dr.IsNull("okrnaucz2em"))
                        {
                            b.F.p6 = new pl.gov.ZUS.KEDUv5_2.t_RPAIIIFP3_7();
                            if (!dr.IsNull("okrnaucz2el")) { b.F.p6.p1 = dr["okrnaucz2el"] + ""; };
                            if (!dr.IsNull("okrnaucz2em")) { b.F.p6.p2 = dr["okrnaucz2em"] + ""; };
                        };
                    };
                    // The numbering restarts at "1" on each call, because blok3 is a new list
                    // every time.
                    b.id_bloku = (blok3.Count + 1).ToString();
                    blok3.Add(b);
                    // As in every branch, the last row decides the document id.
                    rpa.id_dokumentu = dr["rpa_id"] + "";
                };
                rpa.III = blok3.ToArray();
                rpa.IV = new pl.gov.ZUS.KEDUv5_2.t_RPAIV();
                // The report date is set once for the whole report, not per row.
                rpa.IV.p1 = DateTime.Today; rpa.IV.p1Specified = true;
                ret = rpa;
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5_3.t_KEDU)
            {
                // This branch is the same construction again, now using the KEDUv5_3 types.
                pl.gov.ZUS.KEDUv5_3.t_KEDU k = _kedu as pl.gov.ZUS.KEDUv5_3.t_KEDU;
                var kolejnosc = k.Items.Length + 1;
                var rpa = new pl.gov.ZUS.KEDUv5_3.t_RPA();
                rpa.I = new pl.gov.ZUS.KEDUv5_3.t_RPAI();
                rpa.I.p1 = new pl.gov.ZUS.KEDUv5_3.t_IdentyfikatorDeklRap_8();
                // numer 0 formats as "00"; a negative number keeps its sign, so -5 gives "-05".
                rpa.I.p1.p1 = numer.ToString("00");
                rpa.I.p1.p2 = okres.Year + "-" + okres.Month.ToString("00");
                rpa.II = new pl.gov.ZUS.KEDUv5_3.t_DIPL();
                rpa.II.p1 = platnik.p1;
                rpa.II.p2 = platnik.p2;
                rpa.II.p3 = platnik.p3;
                rpa.II.p4 = platnik.p4;
                rpa.II.p5 = platnik.p5;
                rpa.II.p6 = platnik.p6;
                rpa.II.p7 = platnik.p7;
                rpa.II.p8 = platnik.p8;
                rpa.II.p9 = platnik.p9;
                rpa.II.p9Specified = platnik.p9Specified;
                // The sequence number is taken before any row is read, so it does not depend on
                // the number of rows in the table.
                rpa.kolejnosc = kolejnosc++.ToString();
                var blok3 = new List<pl.gov.ZUS.KEDUv5_3.t_RPAIII>();
                foreach (DataRow dr in data_table.Rows)
                {
                    var b = new pl.gov.ZUS.KEDUv5_3.t_RPAIII();
                    b.A = new pl.gov.ZUS.KEDUv5_3.t_RPAIIIA();
                    b.A.p1 = dr["nazwisko"] + "";
                    b.A.p2 = dr["imie"] + "";
                    b.A.p3 = dr["identyfikator_typ"] + "";
                    b.A.p4 = dr["identyfikator"] + "";
                    b.A.p5 = new pl.gov.ZUS.KEDUv5_3.t_KodTytuluUbezpieczenia_6();
                    b.A.p5.p1 = dr["tytub"] + "";
                    b.A.p5.p2 = dr["tytubp"] + "";
                    b.A.p5.p3 = dr["tytubn"] + "";
                    // An exception thrown by a cast here stops the method before AddItem, so no
                    // partial report is added.
                    if ((bool)dr["czy_podemr"])
                    {
                        b.B = new pl.gov.ZUS.KEDUv5_3.t_RPAIIIBCE();
                        if (!dr.IsNull("podemr1rok")) { b.B.p1 = dr["podemr1rok"] + ""; };
                        if (!dr.IsNull("podemr1wrt")) { b.B.p2 = Rount2d((decimal)dr["podemr1wrt"]); b.B.p2Specified = true; }
                        if (!dr.IsNull("podemr2rok")) { b.B.p3 = dr["podemr2rok"] + ""; };
                        if (!dr.IsNull("podemr2wrt")) { b.B.p4 = Rount2d((decimal)dr["podemr2wrt"]); b.B.p4Specified = true; }
                        if (!dr.IsNull("podemr3rok")) { b.B.p5 = dr["podemr3rok"] + ""; };
                        if (!dr.IsNull("podemr3wrt")) { b.B.p6 = Rount2d((decimal)dr["podemr3wrt"]); b.B.p6Specified = true; }
                    };
                    if ((bool)dr["czy_podwyp"])
                    {
                        b.C = new pl.gov.ZUS.KEDUv5_3.t_RPAIIIBCE();
                        if (!dr.IsNull("podwyp1rok")) { b.C.p1 = dr["podwyp1rok"] + ""; };
                        if (!dr.IsNull("podwyp1wrt")) { b.C.p2 = Rount2d((decimal)dr["podwyp1wrt"]); b.C.p2Specified = true; }
                        if (!dr.IsNull("podwyp2rok")) { b.C.p3 = dr["podwyp2rok"] + ""; };
                        if (!dr.IsNull("podwyp2wrt")) { b.C.p4 = Rount2d((decimal)dr["podwyp2wrt"]); b.C.p4Specified = true; }
                        if (!dr.IsNull("podwyp3rok")) { b.C.p5 = dr["podwyp3rok"] + ""; };
                        if (!dr.IsNull("podwyp3wrt")) { b.C.p6 = Rount2d((decimal)dr["podwyp3wrt"]); b.C.p6Specified = true; }
                    };
                    b.D = new pl.gov.ZUS.KEDUv5_3.t_RPAIIID();
                    // The amount is written only when the column holds a value; zero counts as a
                    // value and is passed through Rount2d.
                    if (!dr.IsNull("podemr0wrt_nie")) { b.D.p1 = Rount2d((decimal)dr["podemr0wrt_nie"]); b.D.p1Specified = true; }
                    if ((bool)dr["czy_podemr_nie"])
                    {
                        b.E = new pl.gov.ZUS.KEDUv5_3.t_RPAIIIBCE();
                        if (!dr.IsNull("podemr1rok_nie")) { b.E.p1 = dr["podemr1rok_nie"] + ""; };
                        if (!dr.IsNull("podemr1wrt_nie")) { b.E.p2 = Rount2d((decimal)dr["podemr1wrt_nie"]); b.E.p2Specified = true; }
                        if (!dr.IsNull("podemr2rok_nie")) { b.E.p3 = dr["podemr2rok_nie"] + ""; };
                        if (!dr.IsNull("podemr2wrt_nie")) { b.E.p4 = Rount2d((decimal)dr["podemr2wrt_nie"]); b.E.p4Specified = true; }
                        if (!dr.IsNull("podemr3rok_nie")) { b.E.p5 = dr["podemr3rok_nie"] + ""; };
                        if (!dr.IsNull("podemr3wrt_nie")) { b.E.p6 = Rount2d((decimal)dr["podemr3wrt_nie"]); b.E.p6Specified = true; }
                    };
                    // If only okrnaucz1od is set, F gets p1 and p1Specified, while p3 and the
                    // whole second period stay unset.
                    if (
                        !(dr.IsNull("okrnaucz1od") &&
                        dr.IsNull("okrnaucz1do") &&
                        dr.IsNull("okrnaucz1el") &&
                        dr.IsNull("okrnaucz1em") &&
                        dr.IsNull("okrnaucz2od") &&
                        dr.IsNull("okrnaucz2do") &&
                        dr.IsNull("okrnaucz2el") &&
                        dr.IsNull("okrnaucz2em"))
                        )
                    {
                        b.F = new pl.gov.ZUS.KEDUv5_3.t_RPAIIIF();
                        if (!dr.IsNull("okrnaucz1od")) { b.F.p1 = (DateTime)dr["okrnaucz1od"]; b.F.p1Specified = true; }
                        if (!dr.IsNull("okrnaucz1do")) { b.F.p2 = (DateTime)dr["okrnaucz1do"]; b.F.p2Specified = true; }
                        // Either column is enough: a row with okrnaucz1em but no okrnaucz1el gets
                        // a p3 whose p1 is left unset.
                        if (!dr.IsNull("okrnaucz1el") || !dr.IsNull("okrnaucz1em"))
                        {
                            b.F.p3 = new pl.gov.ZUS.KEDUv5_3.t_RPAIIIFP3_7();
                            if (!dr.IsNull("okrnaucz1el")) { b.F.p3.p1 = dr["okrnaucz1el"] + ""; };
                            if (!dr.IsNull("okrnaucz1em")) { b.F.p3.p2 = dr["okrnaucz1em"] + ""; };
                        };
                        if (!dr.IsNull("okrnaucz2od")) { b.F.p4 = (DateTime)dr["okrnaucz2od"]; b.F.p4Specified = true; }
                        if (!dr.IsNull("okrnaucz2do")) { b.F.p5 = (DateTime)dr["okrnaucz2do"]; b.F.p5Specified = true; }
                        if (!dr.IsNull("okrnaucz2el") || !dr.IsNull("okrnaucz2em"))
                        {
                            b.F.p6 = new pl.gov.ZUS.KEDUv5_3.t_RPAIIIFP3_7();
                            if (!dr.IsNull("okrnaucz2el")) { b.F.p6.p1 = dr["okrnaucz2el"] + ""; };
                            if (!dr.IsNull("okrnaucz2em")) { b.F.p6.p2 = dr["okrnaucz2em"] + ""; };
                        };
                    };
                    // The numbering follows the position in the table, with no gaps, because every
                    // row adds exactly one entry.
                    b.id_bloku = (blok3.Count + 1).ToString();
                    blok3.Add(b);
                    rpa.id_dokumentu = dr["rpa_id"] + "";
                };
                rpa.III = blok3.ToArray();
                rpa.IV = new pl.gov.ZUS.KEDUv5_3.t_RPAIV();
                // The day of the call, not the reporting period, goes into section IV.
                rpa.IV.p1 = DateTime.Today; rpa.IV.p1Specified = true;
                ret = rpa;
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5_4.t_KEDU)
            {
                // This is the KEDUv5_4 copy of the mapping; the column names and section rules are
                // identical to the branches above.
                pl.gov.ZUS.KEDUv5_4.t_KEDU k = _kedu as pl.gov.ZUS.KEDUv5_4.t_KEDU;
                var kolejnosc = k.Items.Length + 1;
                var rpa = new pl.gov.ZUS.KEDUv5_4.t_RPA();
                rpa.I = new pl.gov.ZUS.KEDUv5_4.t_RPAI();
                rpa.I.p1 = new pl.gov.ZUS.KEDUv5_4.t_IdentyfikatorDeklRap_8();
                rpa.I.p1.p1 = numer.ToString("00");
                rpa.I.p1.p2 = okres.Year + "-" + okres.Month.ToString("00");
                rpa.II = new pl.gov.ZUS.KEDUv5_4.t_DIPL();
                rpa.II.p1 = platnik.p1;
                rpa.II.p2 = platnik.p2;
                rpa.II.p3 = platnik.p3;
                rpa.II.p4 = platnik.p4;
                rpa.II.p5 = platnik.p5;
                rpa.II.p6 = platnik.p6;
                rpa.II.p7 = platnik.p7;
                rpa.II.p8 = platnik.p8;
                rpa.II.p9 = platnik.p9;
                rpa.II.p9Specified = platnik.p9Specified;
                // With five existing items this stores "6".
                rpa.kolejnosc = kolejnosc++.ToString();
                var blok3 = new List<pl.gov.ZUS.KEDUv5_4.t_RPAIII>();
                foreach (DataRow dr in data_table.Rows)
                {
                    var b = new pl.gov.ZUS.KEDUv5_4.t_RPAIII();
                    b.A = new pl.gov.ZUS.KEDUv5_4.t_RPAIIIA();
                    b.A.p1 = dr["nazwisko"] + "";
                    b.A.p2 = dr["imie"] + "";
                    b.A.p3 = dr["identyfikator_typ"] + "";
                    b.A.p4 = dr["identyfikator"] + "";
                    b.A.p5 = new pl.gov.ZUS.KEDUv5_4.t_KodTytuluUbezpieczenia_6();
                    b.A.p5.p1 = dr["tytub"] + "";
                    b.A.p5.p2 = dr["tytubp"] + "";
                    b.A.p5.p3 = dr["tytubn"] + "";
                    // A false czy_podemr skips all six podemr columns, even when they hold data,
                    // so amounts in those columns are not reported.
                    if ((bool)dr["czy_podemr"])
                    {
                        b.B = new pl.gov.ZUS.KEDUv5_4.t_RPAIIIBCE();
                        if (!dr.IsNull("podemr1rok")) { b.B.p1 = dr["podemr1rok"] + ""; };
                        if (!dr.IsNull("podemr1wrt")) { b.B.p2 = Rount2d((decimal)dr["podemr1wrt"]); b.B.p2Specified = true; }
                        if (!dr.IsNull("podemr2rok")) { b.B.p3 = dr["podemr2rok"] + ""; };
                        if (!dr.IsNull("podemr2wrt")) { b.B.p4 = Rount2d((decimal)dr["podemr2wrt"]); b.B.p4Specified = true; }
                        if (!dr.IsNull("podemr3rok")) { b.B.p5 = dr["podemr3rok"] + ""; };
                        if (!dr.IsNull("podemr3wrt")) { b.B.p6 = Rount2d((decimal)dr["podemr3wrt"]); b.B.p6Specified = true; }
                    };
                    if ((bool)dr["czy_podwyp"])
                    {
                        b.C = new pl.gov.ZUS.KEDUv5_4.t_RPAIIIBCE();
                        if (!dr.IsNull("podwyp1rok")) { b.C.p1 = dr["podwyp1rok"] + ""; };
                        if (!dr.IsNull("podwyp1wrt")) { b.C.p2 = Rount2d((decimal)dr["podwyp1wrt"]); b.C.p2Specified = true; }
                        if (!dr.IsNull("podwyp2rok")) { b.C.p3 = dr["podwyp2rok"] + ""; };
                        if (!dr.IsNull("podwyp2wrt")) { b.C.p4 = Rount2d((decimal)dr["podwyp2wrt"]); b.C.p4Specified = true; }
                        if (!dr.IsNull("podwyp3rok")) { b.C.p5 = dr["podwyp3rok"] + ""; };
                        if (!dr.IsNull("podwyp3wrt")) { b.C.p6 = Rount2d((decimal)dr["podwyp3wrt"]); b.C.p6Specified = true; }
                    };
                    b.D = new pl.gov.ZUS.KEDUv5_4.t_RPAIIID();
                    // A D value that is present is reported whatever the czy_podemr_nie flag
                    // holds, since that flag controls only E.
                    if (!dr.IsNull("podemr0wrt_nie")) { b.D.p1 = Rount2d((decimal)dr["podemr0wrt_nie"]); b.D.p1Specified = true; }
                    if ((bool)dr["czy_podemr_nie"])
                    {
                        b.E = new pl.gov.ZUS.KEDUv5_4.t_RPAIIIBCE();
                        if (!dr.IsNull("podemr1rok_nie")) { b.E.p1 = dr["podemr1rok_nie"] + ""; };
                        if (!dr.IsNull("podemr1wrt_nie")) { b.E.p2 = Rount2d((decimal)dr["podemr1wrt_nie"]); b.E.p2Specified = true; }
                        if (!dr.IsNull("podemr2rok_nie")) { b.E.p3 = dr["podemr2rok_nie"] + ""; };
                        if (!dr.IsNull("podemr2wrt_nie")) { b.E.p4 = Rount2d((decimal)dr["podemr2wrt_nie"]); b.E.p4Specified = true; }
                        if (!dr.IsNull("podemr3rok_nie")) { b.E.p5 = dr["podemr3rok_nie"] + ""; };
                        if (!dr.IsNull("podemr3wrt_nie")) { b.E.p6 = Rount2d((decimal)dr["podemr3wrt_nie"]); b.E.p6Specified = true; }
                    };
                    // The whole F section depends on the period columns alone; no flag column is
                    // consulted for it.
                    if (
                        !(dr.IsNull("okrnaucz1od") &&
                        dr.IsNull("okrnaucz1do") &&
                        dr.IsNull("okrnaucz1el") &&
                        dr.IsNull("okrnaucz1em") &&
                        dr.IsNull("okrnaucz2od") &&
                        dr.IsNull("okrnaucz2do") &&
                        dr.IsNull("okrnaucz2el") &&
                        dr.IsNull("okrnaucz2em"))
                        )
                    {
                        b.F = new pl.gov.ZUS.KEDUv5_4.t_RPAIIIF();
                        if (!dr.IsNull("okrnaucz1od")) { b.F.p1 = (DateTime)dr["okrnaucz1od"]; b.F.p1Specified = true; }
                        if (!dr.IsNull("okrnaucz1do")) { b.F.p2 = (DateTime)dr["okrnaucz1do"]; b.F.p2Specified = true; }
                        if (!dr.IsNull("okrnaucz1el") || !dr.IsNull("okrnaucz1em"))
                        {
                            b.F.p3 = new pl.gov.ZUS.KEDUv5_4.t_RPAIIIFP3_7();
                            if (!dr.IsNull("okrnaucz1el")) { b.F.p3.p1 = dr["okrnaucz1el"] + ""; };
                            if (!dr.IsNull("okrnaucz1em")) { b.F.p3.p2 = dr["okrnaucz1em"] + ""; };
                        };
                        if (!dr.IsNull("okrnaucz2od")) { b.F.p4 = (DateTime)dr["okrnaucz2od"]; b.F.p4Specified = true; }
                        if (!dr.IsNull("okrnaucz2do")) { b.F.p5 = (DateTime)dr["okrnaucz2do"]; b.F.p5Specified = true; }
                        if (!dr.IsNull("okrnaucz2el") || !dr.IsNull("okrnaucz2em"))
                        {
                            b.F.p6 = new pl.gov.ZUS.KEDUv5_4.t_RPAIIIFP3_7();
                            if (!dr.IsNull("okrnaucz2el")) { b.F.p6.p1 = dr["okrnaucz2el"] + ""; };
                            if (!dr.IsNull("okrnaucz2em")) { b.F.p6.p2 = dr["okrnaucz2em"] + ""; };
                        };
                    };
                    // id_bloku is text, produced by ToString on the 1-based counter.
                    b.id_bloku = (blok3.Count + 1).ToString();
                    blok3.Add(b);
                    rpa.id_dokumentu = dr["rpa_id"] + "";
                };
                // The block order in the report matches the order in which the DataTable returns
                // its rows.
                rpa.III = blok3.ToArray();
                rpa.IV = new pl.gov.ZUS.KEDUv5_4.t_RPAIV();
                // Both the date and its flag are set, so section IV is filled on every report.
                rpa.IV.p1 = DateTime.Today; rpa.IV.p1Specified = true;
                ret = rpa;
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5_5.t_KEDU)
            {
                // This is the last version tested; if _kedu is none of the five types, ret remains
                // null.
                pl.gov.ZUS.KEDUv5_5.t_KEDU k = _kedu as pl.gov.ZUS.KEDUv5_5.t_KEDU;
                // The count is read once per call; how Items changes after AddItem is decided
                // outside this method.
                var kolejnosc = k.Items.Length + 1;
                var rpa = new pl.gov.ZUS.KEDUv5_5.t_RPA();
                rpa.I = new pl.gov.ZUS.KEDUv5_5.t_RPAI();
                rpa.I.p1 = new pl.gov.ZUS.KEDUv5_5.t_IdentyfikatorDeklRap_8();
                rpa.I.p1.p1 = numer.ToString("00");
                rpa.I.p1.p2 = okres.Year + "-" + okres.Month.ToString("00");
                rpa.II = new pl.gov.ZUS.KEDUv5_5.t_DIPL();
                rpa.II.p1 = platnik.p1;
                rpa.II.p2 = platnik.p2;
                rpa.II.p3 = platnik.p3;
                rpa.II.p4 = platnik.p4;
                rpa.II.p5 = platnik.p5;
                rpa.II.p6 = platnik.p6;
                rpa.II.p7 = platnik.p7;
                rpa.II.p8 = platnik.p8;
                rpa.II.p9 = platnik.p9;
                rpa.II.p9Specified = platnik.p9Specified;
                // Only the number stored in kolejnosc matters after this line.
                rpa.kolejnosc = kolejnosc++.ToString();
                var blok3 = new List<pl.gov.ZUS.KEDUv5_5.t_RPAIII>();
                foreach (DataRow dr in data_table.Rows)
                {
                    var b = new pl.gov.ZUS.KEDUv5_5.t_RPAIII();
                    b.A = new pl.gov.ZUS.KEDUv5_5.t_RPAIIIA();
                    b.A.p1 = dr["nazwisko"] + "";
                    b.A.p2 = dr["imie"] + "";
                    b.A.p3 = dr["identyfikator_typ"] + "";
                    b.A.p4 = dr["identyfikator"] + "";
                    b.A.p5 = new pl.gov.ZUS.KEDUv5_5.t_KodTytuluUbezpieczenia_6();
                    b.A.p5.p1 = dr["tytub"] + "";
                    b.A.p5.p2 = dr["tytubp"] + "";
                    b.A.p5.p3 = dr["tytubn"] + "";
                    // Every branch requires the same three bool flag columns, czy_podemr,
                    // czy_podwyp and czy_podemr_nie, to be non-null.
                    if ((bool)dr["czy_podemr"])
                    {
                        b.B = new pl.gov.ZUS.KEDUv5_5.t_RPAIIIBCE();
                        if (!dr.IsNull("podemr1rok")) { b.B.p1 = dr["podemr1rok"] + ""; };
                        if (!dr.IsNull("podemr1wrt")) { b.B.p2 = Rount2d((decimal)dr["podemr1wrt"]); b.B.p2Specified = true; }
                        if (!dr.IsNull("podemr2rok")) { b.B.p3 = dr["podemr2rok"] + ""; };
                        if (!dr.IsNull("podemr2wrt")) { b.B.p4 = Rount2d((decimal)dr["podemr2wrt"]); b.B.p4Specified = true; }
                        if (!dr.IsNull("podemr3rok")) { b.B.p5 = dr["podemr3rok"] + ""; };
                        if (!dr.IsNull("podemr3wrt")) { b.B.p6 = Rount2d((decimal)dr["podemr3wrt"]); b.B.p6Specified = true; }
                    };
                    if ((bool)dr["czy_podwyp"])
                    {
                        b.C = new pl.gov.ZUS.KEDUv5_5.t_RPAIIIBCE();
                        if (!dr.IsNull("podwyp1rok")) { b.C.p1 = dr["podwyp1rok"] + ""; };
                        if (!dr.IsNull("podwyp1wrt")) { b.C.p2 = Rount2d((decimal)dr["podwyp1wrt"]); b.C.p2Specified = true; }
                        if (!dr.IsNull("podwyp2rok")) { b.C.p3 = dr["podwyp2rok"] + ""; };
                        if (!dr.IsNull("podwyp2wrt")) { b.C.p4 = Rount2d((decimal)dr["podwyp2wrt"]); b.C.p4Specified = true; }
                        if (!dr.IsNull("podwyp3rok")) { b.C.p5 = dr["podwyp3rok"] + ""; };
                        if (!dr.IsNull("podwyp3wrt")) { b.C.p6 = Rount2d((decimal)dr["podwyp3wrt"]); b.C.p6Specified = true; }
                    };
                    b.D = new pl.gov.ZUS.KEDUv5_5.t_RPAIIID();
                    // The cast needs a decimal column; an integer or double column would throw
                    // InvalidCastException.
                    if (!dr.IsNull("podemr0wrt_nie")) { b.D.p1 = Rount2d((decimal)dr["podemr0wrt_nie"]); b.D.p1Specified = true; }
                    if ((bool)dr["czy_podemr_nie"])
                    {
                        b.E = new pl.gov.ZUS.KEDUv5_5.t_RPAIIIBCE();
                        if (!dr.IsNull("podemr1rok_nie")) { b.E.p1 = dr["podemr1rok_nie"] + ""; };
                        if (!dr.IsNull("podemr1wrt_nie")) { b.E.p2 = Rount2d((decimal)dr["podemr1wrt_nie"]); b.E.p2Specified = true; }
                        if (!dr.IsNull("podemr2rok_nie")) { b.E.p3 = dr["podemr2rok_nie"] + ""; };
                        if (!dr.IsNull("podemr2wrt_nie")) { b.E.p4 = Rount2d((decimal)dr["podemr2wrt_nie"]); b.E.p4Specified = true; }
                        if (!dr.IsNull("podemr3rok_nie")) { b.E.p5 = dr["podemr3rok_nie"] + ""; };
                        if (!dr.IsNull("podemr3wrt_nie")) { b.E.p6 = Rount2d((decimal)dr["podemr3wrt_nie"]); b.E.p6Specified = true; }
                    };
                    // Any one non-null column among the eight is enough to create F with only that
                    // field filled.
                    if (
                        !(dr.IsNull("okrnaucz1od") &&
                        dr.IsNull("okrnaucz1do") &&
                        dr.IsNull("okrnaucz1el") &&
                        dr.IsNull("okrnaucz1em") &&
                        dr.IsNull("okrnaucz2od") &&
                        dr.IsNull("okrnaucz2do") &&
                        dr.IsNull("okrnaucz2el") &&
                        dr.IsNull("okrnaucz2em"))
                        )
                    {
                        b.F = new pl.gov.ZUS.KEDUv5_5.t_RPAIIIF();
                        if (!dr.IsNull("okrnaucz1od")) { b.F.p1 = (DateTime)dr["okrnaucz1od"]; b.F.p1Specified = true; }
                        if (!dr.IsNull("okrnaucz1do")) { b.F.p2 = (DateTime)dr["okrnaucz1do"]; b.F.p2Specified = true; }
                        if (!dr.IsNull("okrnaucz1el") || !dr.IsNull("okrnaucz1em"))
                        {
                            b.F.p3 = new pl.gov.ZUS.KEDUv5_5.t_RPAIIIFP3_7();
                            if (!dr.IsNull("okrnaucz1el")) { b.F.p3.p1 = dr["okrnaucz1el"] + ""; };
                            if (!dr.IsNull("okrnaucz1em")) { b.F.p3.p2 = dr["okrnaucz1em"] + ""; };
                        };
                        if (!dr.IsNull("okrnaucz2od")) { b.F.p4 = (DateTime)dr["okrnaucz2od"]; b.F.p4Specified = true; }
                        if (!dr.IsNull("okrnaucz2do")) { b.F.p5 = (DateTime)dr["okrnaucz2do"]; b.F.p5Specified = true; }
                        // The second sub-object is handled the same way as p3: it exists only if
                        // okrnaucz2el or okrnaucz2em has data.
                        if (!dr.IsNull("okrnaucz2el") || !dr.IsNull("okrnaucz2em"))
                        {
                            b.F.p6 = new pl.gov.ZUS.KEDUv5_5.t_RPAIIIFP3_7();
                            if (!dr.IsNull("okrnaucz2el")) { b.F.p6.p1 = dr["okrnaucz2el"] + ""; };
                            if (!dr.IsNull("okrnaucz2em")) { b.F.p6.p2 = dr["okrnaucz2em"] + ""; };
                        };
                    };
                    b.id_bloku = (blok3.Count + 1).ToString();
                    blok3.Add(b);
                    // With a single row, that row's rpa_id becomes the document id; an empty table
                    // leaves it unset.
                    rpa.id_dokumentu = dr["rpa_id"] + "";
                };
                rpa.III = blok3.ToArray();
                rpa.IV = new pl.gov.ZUS.KEDUv5_5.t_RPAIV();
                rpa.IV.p1 = DateTime.Today; rpa.IV.p1Specified = true;
                // ret holds the KEDUv5_5 report built by this branch.
                ret = rpa;
            };
            // This call runs whichever branch was taken, including the case where none matched and
            // ret is still null.
            AddItem(ret);
        }
    }
}
