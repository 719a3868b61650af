/*
 * Builds an RSA declaration for a payer from the rows of a DataTable and appends it to the KEDU
 * document held in _kedu. The method checks which of six KEDU schema namespaces _kedu belongs to
 * and fills that namespace's t_RSA. Each t_RSA gets a header with the declaration number and
 * period, a payer block, one t_DDORSA block per table row, and today's date in XI. The branches
 * differ only in their types, in how the payer block is filled and in how block ids are numbered.
 * The finished object is passed to AddItem, so _kedu and its Items array must be set before the
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Data;
using System.Xml.Serialization;

namespace pl.gov.ZUS
{
    public partial class Platnik
    {
        /// <summary>
        /// Generowanie dokumentu RSA
        /// </summary>
        /// <param name="data_table">Tabela danych RSA</param>
        /// <param name="platnik">Obiekt XML z informacja na temat płatnika</param>
        /// <param name="numer">Numer deklaracji (kolejny dla danego płatnika w danym okresie 01,02..99)</param>
        /// <param name="okres">Okres rozliczeniowy</param>
        public void GenerateRSA(DataTable data_table, KEDUv4.t_DIPL platnik, Int32 numer, DateTime okres)
        {
            // o holds whichever version's t_RSA gets built. It stays null if _kedu matches none of
            // the checked types, and that null still reaches AddItem at the end.
            Object o = null;
            // Each version's classes are distinct types in their own namespace, so the branches
            // share no code. A change to a column or field has to be repeated in every branch.
            if (_kedu is KEDUv4.t_KEDU)
            {
                KEDUv4.t_KEDU kedu = _kedu as KEDUv4.t_KEDU;
                // kolejnosc is the 1-based position the new document takes after the items already
                // in the KEDU: with three items present it becomes 4. Items must not be null here
                // or the Length access throws. The post-increment further down does not change the
                // value that is written.
                int kolejnosc = kedu.Items.Length + 1;
                KEDUv4.t_RSA rsa = new KEDUv4.t_RSA();
                rsa.I = new KEDUv4.t_DORSA();
                rsa.I.p1 = new KEDUv4.t_IdentyfikatorDeklRap_8();
                // The "00" format pads to at least two digits: numer 7 gives "07" and 12 stays
                // "12". Larger values are not cut, so 123 stays "123".
                rsa.I.p1.p1 = numer.ToString("00");
                // The period is the year, a dash and a two-digit month: month 3 yields "YYYY-03".
                // The day and time of okres are ignored.
                rsa.I.p1.p2 = okres.Year.ToString() + "-" + okres.Month.ToString("00");
                // In this version the caller's t_DIPL object itself is attached, not a copy, so
                // later changes to platnik show up in the document.
                rsa.II = platnik;
                rsa.kolejnosc = kolejnosc++.ToString();
                List<KEDUv4.t_DDORSA> al = new List<KEDUv4.t_DDORSA>();

                // Each row becomes one block. An empty table yields an empty III array and leaves
                // id_dokumentu unset. Every column named below must exist, because DataRow's
                // string indexer throws on an unknown column name.
                foreach (DataRow drow in data_table.Rows)
                {
                    KEDUv4.t_DDORSA br = new KEDUv4.t_DDORSA();
                    br.A = new KEDUv4.t_DDORSA_A();
                    // Calling ToString on a DBNull value gives an empty string, so null text
                    // columns come out as "" instead of failing.
                    br.A.p1 = drow["nazwisko"].ToString();
                    br.A.p2 = drow["imie"].ToString();
                    br.A.p3 = drow["identyfikator_typ"].ToString();
                    br.A.p4 = drow["identyfikator"].ToString();
                    br.B = new KEDUv4.t_DDORSA_B();
                    br.B.p1 = new KEDUv4.t_KodTytuluUbezpieczenia_6();
                    br.B.p1.p1 = drow["tytub"].ToString();
                    br.B.p1.p2 = drow["tytubp"].ToString();
                    br.B.p1.p3 = drow["tytubn"].ToString();
                    br.B.p2 = drow["kodrsa"].ToString();
                    // The Specified flag is set only when the column is non-null, so XmlSerializer
                    // leaves p3 out otherwise. The unboxing cast needs the column to hold DateTime
                    // values; any other type throws InvalidCastException.
                    if (!drow.IsNull("okres_od"))
                    {
                        br.B.p3 = (DateTime)drow["okres_od"];
                        br.B.p3Specified = true;
                    }
                    // Same handling as okres_od: a null end date leaves p4 unset and out of the
                    // XML.
                    if (!drow.IsNull("okres_do"))
                    {
                        br.B.p4 = (DateTime)drow["okres_do"];
                        br.B.p4Specified = true;
                    }
                    // ilosc is stored as text whatever its column type, so an integer 2 becomes
                    // "2".
                    br.B.p5 = drow["ilosc"].ToString();
                    // kwota must be boxed as Decimal; a double or int column fails the unboxing
                    // cast. The value passes through Rount2d before it is stored. p6Specified
                    // keeps p6 out of the XML when the column is null.
                    if (!drow.IsNull("kwota"))
                    {
                        br.B.p6 = Rount2d((Decimal)drow["kwota"]);
                        br.B.p6Specified = true;
                    }
                    // Here block ids come from the id_bloku member, not from the list size.
                    // Numbering therefore continues from wherever that counter stands across calls
                    // rather than restarting at 1 for each document.
                    br.id_bloku = (id_bloku++).ToString();
                    al.Add(br);

                    // This is assigned on every row, so the document id ends up as the last row's
                    // rsa_id; if rows differ, only that last value remains.
                    rsa.id_dokumentu = drow["rsa_id"].ToString();
                }
                // The array is taken after the loop, so blocks keep the table's row order.
                rsa.III = al.ToArray();
                rsa.XI = new KEDUv4.t_OPLR();
                // The date in XI is today's local date with the time at midnight, independent of
                // okres.
                rsa.XI.p1 = System.DateTime.Today;
                rsa.XI.p1Specified = true;
                // Each branch ends by storing its result in o, so the single AddItem call below
                // serves every version.
                o = rsa;
            }
            else if (_kedu is KEDUv5.t_KEDU)
            {
                // The KEDUv5 branch follows the KEDUv4 layout but copies the payer data and
                // numbers blocks per document.
                KEDUv5.t_KEDU kedu = _kedu as KEDUv5.t_KEDU;
                int kolejnosc = kedu.Items.Length + 1;
                KEDUv5.t_RSA rsa = new KEDUv5.t_RSA();
                rsa.I = new KEDUv5.t_DORSA();
                rsa.I.p1 = new KEDUv5.t_IdentyfikatorDeklRap_8();
                rsa.I.p1.p1 = numer.ToString("00");
                rsa.I.p1.p2 = okres.Year.ToString() + "-" + okres.Month.ToString("00");
                // The payer block is rebuilt field by field because this version's t_DIPL is a
                // different type from the KEDUv4 one passed in. Copying p9Specified keeps p9 in
                // the XML only when the source had it.
                rsa.II = new KEDUv5.t_DIPL();
                rsa.II.p1 = platnik.p1;
                rsa.II.p2 = platnik.p2;
                rsa.II.p3 = platnik.p3;
                rsa.II.p4 = platnik.p4;
                rsa.II.p5 = platnik.p5;
                rsa.II.p6 = platnik.p6;
                rsa.II.p7 = platnik.p7;
                rsa.II.p8 = platnik.p8;
                rsa.II.p9 = platnik.p9;
                rsa.II.p9Specified = platnik.p9Specified;

                rsa.kolejnosc = kolejnosc++.ToString();
                List<KEDUv5.t_DDORSA> al = new List<KEDUv5.t_DDORSA>();

                foreach (DataRow drow in data_table.Rows)
                {
                    KEDUv5.t_DDORSA br = new KEDUv5.t_DDORSA();
                    br.A = new KEDUv5.t_DDORSA_A();
                    br.A.p1 = drow["nazwisko"].ToString();
                    br.A.p2 = drow["imie"].ToString();
                    br.A.p3 = drow["identyfikator_typ"].ToString();
                    br.A.p4 = drow["identyfikator"].ToString();
                    br.B = new KEDUv5.t_DDORSA_B();
                    br.B.p1 = new KEDUv5.t_KodTytuluUbezpieczenia_6();
                    br.B.p1.p1 = drow["tytub"].ToString();
                    br.B.p1.p2 = drow["tytubp"].ToString();
                    br.B.p1.p3 = drow["tytubn"].ToString();
                    br.B.p2 = drow["kodrsa"].ToString();
                    if (!drow.IsNull("okres_od"))
                    {
                        br.B.p3 = (DateTime)drow["okres_od"];
                        br.B.p3Specified = true;
                    }
                    if (!drow.IsNull("okres_do"))
                    {
                        br.B.p4 = (DateTime)drow["okres_do"];
                        br.B.p4Specified = true;
                    }
                    br.B.p5 = drow["ilosc"].ToString();
                    if (!drow.IsNull("kwota"))
                    {
                        // Same Decimal cast and Rount2d step as in the KEDUv4 branch; a null kwota
                        // leaves p6Specified false.
                        br.B.p6 = Rount2d((Decimal)drow["kwota"]);
                        br.B.p6Specified = true;
                    }
                    // Block ids restart at 1 for each document and follow row order: the third row
                    // gets "3". The Count is read before Add, which is why 1 is added.
                    br.id_bloku = (al.Count + 1).ToString();
                    al.Add(br);

                    // As in the other branches, the last row's rsa_id wins.
                    rsa.id_dokumentu = drow["rsa_id"].ToString();
                }
                rsa.III = al.ToArray();
                rsa.XI = new KEDUv5.t_OPLR();
                // Today's date, with no time part, fills XI.
                rsa.XI.p1 = System.DateTime.Today;
                rsa.XI.p1Specified = true;
                o = rsa;
            }
            else if (_kedu is KEDUv5_2.t_KEDU)
            {
                // KEDUv5_2 repeats the KEDUv5 branch with this namespace's types.
                KEDUv5_2.t_KEDU kedu = _kedu as KEDUv5_2.t_KEDU;
                int kolejnosc = kedu.Items.Length + 1;
                KEDUv5_2.t_RSA rsa = new KEDUv5_2.t_RSA();
                rsa.I = new KEDUv5_2.t_DORSA();
                rsa.I.p1 = new KEDUv5_2.t_IdentyfikatorDeklRap_8();
                rsa.I.p1.p1 = numer.ToString("00");
                rsa.I.p1.p2 = okres.Year.ToString() + "-" + okres.Month.ToString("00");
                // The same field-by-field payer copy is needed because this t_DIPL is again a
                // separate type.
                rsa.II = new KEDUv5_2.t_DIPL();
                rsa.II.p1 = platnik.p1;
                rsa.II.p2 = platnik.p2;
                rsa.II.p3 = platnik.p3;
                rsa.II.p4 = platnik.p4;
                rsa.II.p5 = platnik.p5;
                rsa.II.p6 = platnik.p6;
                rsa.II.p7 = platnik.p7;
                rsa.II.p8 = platnik.p8;
                rsa.II.p9 = platnik.p9;
                rsa.II.p9Specified = platnik.p9Specified;

                rsa.kolejnosc = kolejnosc++.ToString();
                List<KEDUv5_2.t_DDORSA> al = new List<KEDUv5_2.t_DDORSA>();

                foreach (DataRow drow in data_table.Rows)
                {
                    KEDUv5_2.t_DDORSA br = new KEDUv5_2.t_DDORSA();
                    br.A = new KEDUv5_2.t_DDORSA_A();
                    br.A.p1 = drow["nazwisko"].ToString();
                    br.A.p2 = drow["imie"].ToString();
                    br.A.p3 = drow["identyfikator_typ"].ToString();
                    br.A.p4 = drow["identyfikator"].ToString();
                    br.B = new KEDUv5_2.t_DDORSA_B();
                    br.B.p1 = new KEDUv5_2.t_KodTytuluUbezpieczenia_6();
                    br.B.p1.p1 = drow["tytub"].ToString();
                    br.B.p1.p2 = drow["tytubp"].ToString();
                    br.B.p1.p3 = drow["tytubn"].ToString();
                    br.B.p2 = drow["kodrsa"].ToString();
                    if (!drow.IsNull("okres_od"))
                    {
                        br.B.p3 = (DateTime)drow["okres_od"];
                        br.B.p3Specified = true;
                    }
                    if (!drow.IsNull("okres_do"))
                    {
                        br.B.p4 = (DateTime)drow["okres_do"];
                        br.B.p4Specified = true;
                    }
                    br.B.p5 = drow["ilosc"].ToString();
                    if (!drow.IsNull("kwota"))
                    {
                        br.B.p6 = Rount2d((Decimal)drow["kwota"]);
                        br.B.p6Specified = true;
                    }
                    // The id is counted per document from the list size, before the row is added.
                    br.id_bloku = (al.Count + 1).ToString();
                    al.Add(br);

                    rsa.id_dokumentu = drow["rsa_id"].ToString();
                }
                rsa.III = al.ToArray();
                rsa.XI = new KEDUv5_2.t_OPLR();
                rsa.XI.p1 = System.DateTime.Today;
                rsa.XI.p1Specified = true;
                o = rsa;
            }
            else if (_kedu is KEDUv5_3.t_KEDU)
            {
                // KEDUv5_3 repeats the KEDUv5 branch with this namespace's types.
                KEDUv5_3.t_KEDU kedu = _kedu as KEDUv5_3.t_KEDU;
                int kolejnosc = kedu.Items.Length + 1;
                KEDUv5_3.t_RSA rsa = new KEDUv5_3.t_RSA();
                rsa.I = new KEDUv5_3.t_DORSA();
                rsa.I.p1 = new KEDUv5_3.t_IdentyfikatorDeklRap_8();
                rsa.I.p1.p1 = numer.ToString("00");
                rsa.I.p1.p2 = okres.Year.ToString() + "-" + okres.Month.ToString("00");
                // The payer fields p1 to p9 are copied one by one, along with p9Specified.
                rsa.II = new KEDUv5_3.t_DIPL();
                rsa.II.p1 = platnik.p1;
                rsa.II.p2 = platnik.p2;
                rsa.II.p3 = platnik.p3;
                rsa.II.p4 = platnik.p4;
                rsa.II.p5 = platnik.p5;
                rsa.II.p6 = platnik.p6;
                rsa.II.p7 = platnik.p7;
                rsa.II.p8 = platnik.p8;
                rsa.II.p9 = platnik.p9;
                rsa.II.p9Specified = platnik.p9Specified;

                rsa.kolejnosc = kolejnosc++.ToString();
                List<KEDUv5_3.t_DDORSA> al = new List<KEDUv5_3.t_DDORSA>();

                foreach (DataRow drow in data_table.Rows)
                {
                    KEDUv5_3.t_DDORSA br = new KEDUv5_3.t_DDORSA();
                    br.A = new KEDUv5_3.t_DDORSA_A();
                    br.A.p1 = drow["nazwisko"].ToString();
                    br.A.p2 = drow["imie"].ToString();
                    br.A.p3 = drow["identyfikator_typ"].ToString();
                    br.A.p4 = drow["identyfikator"].ToString();
                    br.B = new KEDUv5_3.t_DDORSA_B();
                    br.B.p1 = new KEDUv5_3.t_KodTytuluUbezpieczenia_6();
                    br.B.p1.p1 = drow["tytub"].ToString();
                    br.B.p1.p2 = drow["tytubp"].ToString();
                    br.B.p1.p3 = drow["tytubn"].ToString();
                    br.B.p2 = drow["kodrsa"].ToString();
                    if (!drow.IsNull("okres_od"))
                    {
                        br.B.p3 = (DateTime)drow["okres_od"];
                        br.B.p3Specified = true;
                    }
                    if (!drow.IsNull("okres_do"))
                    {
                        br.B.p4 = (DateTime)drow["okres_do"];
                        br.B.p4Specified = true;
                    }
                    br.B.p5 = drow["ilosc"].ToString();
                    if (!drow.IsNull("kwota"))
                    {
                        br.B.p6 = Rount2d((Decimal)drow["kwota"]);
                        br.B.p6Specified = true;
                    }
                    // This block id is again 1-based and restarts for each document.
                    br.id_bloku = (al.Count + 1).ToString();
                    al.Add(br);

                    rsa.id_dokumentu = drow["rsa_id"].ToString();
                }
                rsa.III = al.ToArray();
                rsa.XI = new KEDUv5_3.t_OPLR();
                rsa.XI.p1 = System.DateTime.Today;
                rsa.XI.p1Specified = true;
                o = rsa;
            }
            else if (_kedu is KEDUv5_4.t_KEDU)
            {
                // KEDUv5_4 repeats the KEDUv5 branch with this namespace's types.
                KEDUv5_4.t_KEDU kedu = _kedu as KEDUv5_4.t_KEDU;
                int kolejnosc = kedu.Items.Length + 1;
                KEDUv5_4.t_RSA rsa = new KEDUv5_4.t_RSA();
                rsa.I = new KEDUv5_4.t_DORSA();
                rsa.I.p1 = new KEDUv5_4.t_IdentyfikatorDeklRap_8();
                rsa.I.p1.p1 = numer.ToString("00");
                rsa.I.p1.p2 = okres.Year.ToString() + "-" + okres.Month.ToString("00");
                // The payer copy is the same as in the other v5 branches.
                rsa.II = new KEDUv5_4.t_DIPL();
                rsa.II.p1 = platnik.p1;
                rsa.II.p2 = platnik.p2;
                rsa.II.p3 = platnik.p3;
                rsa.II.p4 = platnik.p4;
                rsa.II.p5 = platnik.p5;
                rsa.II.p6 = platnik.p6;
                rsa.II.p7 = platnik.p7;
                rsa.II.p8 = platnik.p8;
                rsa.II.p9 = platnik.p9;
                rsa.II.p9Specified = platnik.p9Specified;

                rsa.kolejnosc = kolejnosc++.ToString();
                List<KEDUv5_4.t_DDORSA> al = new List<KEDUv5_4.t_DDORSA>();

                foreach (DataRow drow in data_table.Rows)
                {
                    KEDUv5_4.t_DDORSA br = new KEDUv5_4.t_DDORSA();
                    br.A = new KEDUv5_4.t_DDORSA_A();
                    br.A.p1 = drow["nazwisko"].ToString();
                    br.A.p2 = drow["imie"].ToString();
                    br.A.p3 = drow["identyfikator_typ"].ToString();
                    br.A.p4 = drow["identyfikator"].ToString();
                    br.B = new KEDUv5_4.t_DDORSA_B();
                    br.B.p1 = new KEDUv5_4.t_KodTytuluUbezpieczenia_6();
                    br.B.p1.p1 = drow["tytub"].ToString();
                    br.B.p1.p2 = drow["tytubp"].ToString();
                    br.B.p1.p3 = drow["tytubn"].ToString();
                    br.B.p2 = drow["kodrsa"].ToString();
                    if (!drow.IsNull("okres_od"))
                    {
                        br.B.p3 = (DateTime)drow["okres_od"];
                        br.B.p3Specified = true;
                    }
                    if (!drow.IsNull("okres_do"))
                    {
                        br.B.p4 = (DateTime)drow["okres_do"];
                        br.B.p4Specified = true;
                    }
                    br.B.p5 = drow["ilosc"].ToString();
                    if (!drow.IsNull("kwota"))
                    {
                        br.B.p6 = Rount2d((Decimal)drow["kwota"]);
                        br.B.p6Specified = true;
                    }
                    // This block id is 1-based per document and follows row order.
                    br.id_bloku = (al.Count + 1).ToString();
                    al.Add(br);

                    rsa.id_dokumentu = drow["rsa_id"].ToString();
                }
                rsa.III = al.ToArray();
                rsa.XI = new KEDUv5_4.t_OPLR();
                rsa.XI.p1 = System.DateTime.Today;
                rsa.XI.p1Specified = true;
                o = rsa;
            }
            else if (_kedu is KEDUv5_5.t_KEDU)
            {
                // KEDUv5_5 is the last type checked; any other _kedu type falls through with o
                // still null.
                KEDUv5_5.t_KEDU kedu = _kedu as KEDUv5_5.t_KEDU;
                int kolejnosc = kedu.Items.Length + 1;
                KEDUv5_5.t_RSA rsa = new KEDUv5_5.t_RSA();
                rsa.I = new KEDUv5_5.t_DORSA();
                rsa.I.p1 = new KEDUv5_5.t_IdentyfikatorDeklRap_8();
                rsa.I.p1.p1 = numer.ToString("00");
                rsa.I.p1.p2 = okres.Year.ToString() + "-" + okres.Month.ToString("00");
                // The payer copy is the same as in the other v5 branches.
                rsa.II = new KEDUv5_5.t_DIPL();
                rsa.II.p1 = platnik.p1;
                rsa.II.p2 = platnik.p2;
                rsa.II.p3 = platnik.p3;
                rsa.II.p4 = platnik.p4;
                rsa.II.p5 = platnik.p5;
                rsa.II.p6 = platnik.p6;
                rsa.II.p7 = platnik.p7;
                rsa.II.p8 = platnik.p8;
                rsa.II.p9 = platnik.p9;
                rsa.II.p9Specified = platnik.p9Specified;

                rsa.kolejnosc = kolejnosc++.ToString();
                List<KEDUv5_5.t_DDORSA> al = new List<KEDUv5_5.t_DDORSA>();

                foreach (DataRow drow in data_table.Rows)
                {
                    KEDUv5_5.t_DDORSA br = new KEDUv5_5.t_DDORSA();
                    br.A = new KEDUv5_5.t_DDORSA_A();
                    br.A.p1 = drow["nazwisko"].ToString();
                    br.A.p2 = drow["imie"].ToString();
                    br.A.p3 = drow["identyfikator_typ"].ToString();
                    br.A.p4 = drow["identyfikator"].ToString();
                    br.B = new KEDUv5_5.t_DDORSA_B();
                    br.B.p1 = new KEDUv5_5.t_KodTytuluUbezpieczenia_6();
                    br.B.p1.p1 = drow["tytub"].ToString();
                    br.B.p1.p2 = drow["tytubp"].ToString();
                    br.B.p1.p3 = drow["tytubn"].ToString();
                    br.B.p2 = drow["kodrsa"].ToString();
                    if (!drow.IsNull("okres_od"))
                    {
                        br.B.p3 = (DateTime)drow["okres_od"];
                        br.B.p3Specified = true;
                    }
                    if (!drow.IsNull("okres_do"))
                    {
                        br.B.p4 = (DateTime)drow["okres_do"];
                        br.B.p4Specified = true;
                    }
                    br.B.p5 = drow["ilosc"].ToString();
                    if (!drow.IsNull("kwota"))
                    {
                        // Same Decimal cast as above: a non-Decimal kwota column throws here.
                        br.B.p6 = Rount2d((Decimal)drow["kwota"]);
                        br.B.p6Specified = true;
                    }
                    // This block id is 1-based per document and follows row order.
                    br.id_bloku = (al.Count + 1).ToString();
                    al.Add(br);

                    rsa.id_dokumentu = drow["rsa_id"].ToString();
                }
                rsa.III = al.ToArray();
                rsa.XI = new KEDUv5_5.t_OPLR();
                rsa.XI.p1 = System.DateTime.Today;
                // Setting p1Specified makes sure the date is written to the XML.
                rsa.XI.p1Specified = true;
                o = rsa;
            }

            // AddItem receives the built document, or null when no branch matched.
            AddItem(o);
        }
    }
}
