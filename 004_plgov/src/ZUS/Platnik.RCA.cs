/*
 * Turns rows of contribution data for one settlement period into a single RCA report object and
 * appends it to the document held in _kedu. The runtime type of _kedu picks one of six generated
 * type families: KEDUv4, KEDUv5, or KEDUv5_2 through KEDUv5_5. Every branch builds the same shape:
 * a header with report number and period, the payer block, a sequence number from the count of
 * items already present, one t_DDORCA per DataRow with sections A to D, and a closing block dated
 * today. The result goes to AddItem, which gets null when no type matches.
 */
using System;
using System.Collections.Generic;

namespace pl.gov.ZUS
{
	public partial class Platnik 
	{
		/// <summary>
		/// Generuje element z danymi na temat płatnika (RCA)
		/// </summary>
		/// <param name="data_table">Pobrane z bazy dane o skladkach i ich podstawie</param>
		/// <param name="platnik">Informacje o platniku</param>
		/// <param name="numer">Numer w sekwencji raportow rozliczeniowych</param>
		/// <param name="okres">Okres którego dotyczy raport</param>
		public void GenerateRCA(System.Data.DataTable data_table, KEDUv4.t_DIPL platnik, int numer, DateTime okres)
		{
			// Stays null unless one of the six type tests below succeeds. Whatever it holds at the
			// end is handed to AddItem, so a null _kedu or one of another type leads to
			// AddItem(null).
			object p_item = null;
			// The type test also decides which namespace every nested object comes from. Types in
			// different namespaces are distinct even when their names match, so each branch
			// repeats the whole construction with its own classes.
			if (_kedu is KEDUv4.t_KEDU)
			{

				// The as-cast cannot produce null here, because the is-test just succeeded on the
				// same reference.
				KEDUv4.t_KEDU rca = _kedu as KEDUv4.t_KEDU;
				// Items must already be a non-null array, because reading Length on null throws
				// NullReferenceException. With three items already in the document, i is 4.
				int i = rca.Items.Length + 1;//kolejność
				// In this generation the closing block of the report lives in section V. The
				// KEDUv5_4 and KEDUv5_5 branches use section IV instead.
				KEDUv4.t_RCA p_var = new KEDUv4.t_RCA();

				// Section I, the report identifier, is made of a two-part value: a sequence number
				// and a period.
				p_var.I = new KEDUv4.t_DORCA();
				p_var.I.p1 = new KEDUv4.t_IdentyfikatorDeklRap_8();
				// The "00" format pads to at least two digits without truncating. For example,
				// numer 3 gives "03", 12 gives "12" and 123 stays "123".
				p_var.I.p1.p1 = numer.ToString("00");
				// The year is written unpadded and the month is padded to two digits, joined by a
				// hyphen; March yields month text "03". The day and time of okres play no part.
				p_var.I.p1.p2 = okres.Year.ToString() + "-" + okres.Month.ToString("00");

				// Only this branch can attach platnik as it is, because the parameter's declared
				// type is KEDUv4.t_DIPL. The other branches copy its fields into their own payer
				// class.
				p_var.II = platnik;

				// The post-increment stores the value before incrementing, so kolejnosc is the
				// existing item count plus one. With 3 items already present, kolejnosc is "4".
				p_var.kolejnosc = (i++).ToString();

				// Collects one entry per row, in the order the table enumerates its rows. It
				// becomes section III after the loop.
				List<KEDUv4.t_DDORCA> rachunki = new List<KEDUv4.t_DDORCA>();
				// If the table has no rows, the loop body never runs. Section III then becomes an
				// empty array and id_dokumentu is never assigned.
				foreach (System.Data.DataRow row in data_table.Rows)
				{
					// Each row maps to one person's entry: section A holds identity text, B holds
					// title codes and amounts, C holds five further amounts, and D holds four
					// more.
					KEDUv4.t_DDORCA rachunek = new KEDUv4.t_DDORCA();
					rachunek.A = new KEDUv4.t_DDORCA_A();
					// Every column named in this loop must exist in the table, because DataRow's
					// string indexer throws ArgumentException for an unknown name. A DBNull value
					// in these text columns becomes an empty string through ToString.
					rachunek.A.p1 = row["nazwisko"].ToString();
					rachunek.A.p2 = row["imie"].ToString();
					// The identifier type and identifier value come from two separate columns and
					// are copied as text, without checking that they match each other.
					rachunek.A.p3 = row["identyfikator_typ"].ToString();
					rachunek.A.p4 = row["identyfikator"].ToString();

					rachunek.B = new KEDUv4.t_DDORCA_B();

					// The three-part title code is built from tytub, tytubp and tytubn, each
					// copied verbatim as text.
					rachunek.B.p1 = new KEDUv4.t_KodTytuluUbezpieczenia_6();
					rachunek.B.p1.p1 = row["tytub"].ToString();
					rachunek.B.p1.p2 = row["tytubp"].ToString();
					rachunek.B.p1.p3 = row["tytubn"].ToString();
					// Unlike the later generations, this branch always assigns p2 and always
					// creates p3. A DBNull source therefore ends up as an empty string here, not
					// as an unassigned field.
					rachunek.B.p2 = row["infoprzekrocz"].ToString();
					rachunek.B.p3 = new KEDUv4.t_WymiarCzasuPracy_6();
					// Both parts of the working-time value are copied even when empty. In the
					// KEDUv5 and later branches, each part is assigned only when it has text.
					rachunek.B.p3.p1 = row["wymczpl"].ToString();
					rachunek.B.p3.p2 = row["wymczpm"].ToString();

					// This is the pattern for every amount below. A DBNull column leaves the field
					// at its default with Specified false; a present value passes through Rount2d
					// and is flagged as specified. The (decimal) unboxing needs a boxed decimal in
					// the column; an int or double value throws InvalidCastException.
					if (!row.IsNull("podemr")) { rachunek.B.p4 = Rount2d((decimal)row["podemr"]); rachunek.B.p4Specified = true; }
					if (!row.IsNull("podcho")) { rachunek.B.p5 = Rount2d((decimal)row["podcho"]); rachunek.B.p5Specified = true; }
					if (!row.IsNull("podwyp")) { rachunek.B.p6 = Rount2d((decimal)row["podwyp"]); rachunek.B.p6Specified = true; }
					// The skl columns come in groups that share a suffix (_u, _p, _b, _f, _k), and
					// each group of four fills four consecutive fields. For example, the _u group
					// fills p7 to p10 and the _p group fills p11 to p14.
					if (!row.IsNull("skleme_u")) { rachunek.B.p7 = Rount2d((decimal)row["skleme_u"]); rachunek.B.p7Specified = true; }
					if (!row.IsNull("sklren_u")) { rachunek.B.p8 = Rount2d((decimal)row["sklren_u"]); rachunek.B.p8Specified = true; }
					if (!row.IsNull("sklcho_u")) { rachunek.B.p9 = Rount2d((decimal)row["sklcho_u"]); rachunek.B.p9Specified = true; }
					if (!row.IsNull("sklwyp_u")) { rachunek.B.p10 = Rount2d((decimal)row["sklwyp_u"]); rachunek.B.p10Specified = true; }
					if (!row.IsNull("skleme_p")) { rachunek.B.p11 = Rount2d((decimal)row["skleme_p"]); rachunek.B.p11Specified = true; }
					if (!row.IsNull("sklren_p")) { rachunek.B.p12 = Rount2d((decimal)row["sklren_p"]); rachunek.B.p12Specified = true; }
					if (!row.IsNull("sklcho_p")) { rachunek.B.p13 = Rount2d((decimal)row["sklcho_p"]); rachunek.B.p13Specified = true; }
					if (!row.IsNull("sklwyp_p")) { rachunek.B.p14 = Rount2d((decimal)row["sklwyp_p"]); rachunek.B.p14Specified = true; }
					if (!row.IsNull("skleme_b")) { rachunek.B.p15 = Rount2d((decimal)row["skleme_b"]); rachunek.B.p15Specified = true; }
					if (!row.IsNull("sklren_b")) { rachunek.B.p16 = Rount2d((decimal)row["sklren_b"]); rachunek.B.p16Specified = true; }
					if (!row.IsNull("sklcho_b")) { rachunek.B.p17 = Rount2d((decimal)row["sklcho_b"]); rachunek.B.p17Specified = true; }
					if (!row.IsNull("sklwyp_b")) { rachunek.B.p18 = Rount2d((decimal)row["sklwyp_b"]); rachunek.B.p18Specified = true; }
					if (!row.IsNull("skleme_f")) { rachunek.B.p19 = Rount2d((decimal)row["skleme_f"]); rachunek.B.p19Specified = true; }
					if (!row.IsNull("sklren_f")) { rachunek.B.p20 = Rount2d((decimal)row["sklren_f"]); rachunek.B.p20Specified = true; }
					if (!row.IsNull("sklcho_f")) { rachunek.B.p21 = Rount2d((decimal)row["sklcho_f"]); rachunek.B.p21Specified = true; }
					if (!row.IsNull("sklwyp_f")) { rachunek.B.p22 = Rount2d((decimal)row["sklwyp_f"]); rachunek.B.p22Specified = true; }
					if (!row.IsNull("skleme_k")) { rachunek.B.p23 = Rount2d((decimal)row["skleme_k"]); rachunek.B.p23Specified = true; }
					if (!row.IsNull("sklren_k")) { rachunek.B.p24 = Rount2d((decimal)row["sklren_k"]); rachunek.B.p24Specified = true; }
					if (!row.IsNull("sklcho_k")) { rachunek.B.p25 = Rount2d((decimal)row["sklcho_k"]); rachunek.B.p25Specified = true; }
					if (!row.IsNull("sklwyp_k")) { rachunek.B.p26 = Rount2d((decimal)row["sklwyp_k"]); rachunek.B.p26Specified = true; }

					// In this generation p27 and p28 end section B. From KEDUv5_2 on, a column
					// sklppkzak is inserted at p28 and sklspolsum moves to p29.
					if (!row.IsNull("obnpodskl")) { rachunek.B.p27 = Rount2d((decimal)row["obnpodskl"]); rachunek.B.p27Specified = true; }
					if (!row.IsNull("sklspolsum")) { rachunek.B.p28 = Rount2d((decimal)row["sklspolsum"]); rachunek.B.p28Specified = true; }
					// Section C is always created, even when all five of its columns are DBNull.
					// In that case it carries no specified values.
					rachunek.C = new KEDUv4.t_DDORCA_C();

					// The amounts in section C follow the same null and Specified rule as section
					// B. Here the columns are podzdr and the sklzdr group, mapped to p1 through
					// p5.
					if (!row.IsNull("podzdr")) { rachunek.C.p1 = Rount2d((decimal)row["podzdr"]); rachunek.C.p1Specified = true; }
					if (!row.IsNull("sklzdr_p")) { rachunek.C.p2 = Rount2d((decimal)row["sklzdr_p"]); rachunek.C.p2Specified = true; }
					if (!row.IsNull("sklzdr_b")) { rachunek.C.p3 = Rount2d((decimal)row["sklzdr_b"]); rachunek.C.p3Specified = true; }
					if (!row.IsNull("sklzdr_u")) { rachunek.C.p4 = Rount2d((decimal)row["sklzdr_u"]); rachunek.C.p4Specified = true; }
					if (!row.IsNull("sklzdr_k")) { rachunek.C.p5 = Rount2d((decimal)row["sklzdr_k"]); rachunek.C.p5Specified = true; }

					// Section D is likewise always present, holding up to four amounts from the
					// zas columns.
					rachunek.D = new KEDUv4.t_DDORCA_D();
					if (!row.IsNull("zasrodz")) { rachunek.D.p1 = Rount2d((decimal)row["zasrodz"]); rachunek.D.p1Specified = true; }
					if (!row.IsNull("zasrwych")) { rachunek.D.p2 = Rount2d((decimal)row["zasrwych"]); rachunek.D.p2Specified = true; }
					if (!row.IsNull("zaspiel")) { rachunek.D.p3 = Rount2d((decimal)row["zaspiel"]); rachunek.D.p3Specified = true; }
					if (!row.IsNull("zassum")) { rachunek.D.p4 = Rount2d((decimal)row["zassum"]); rachunek.D.p4Specified = true; }

					// This uses the class-level id_bloku counter with a post-increment, so
					// numbering carries over between calls on the same instance. If the counter is
					// 5 on entry and the table has three rows, the entries get "5", "6" and "7",
					// and the counter ends at 8.
					rachunek.id_bloku = (id_bloku++).ToString();
					// The entry is added only after its id_bloku is set, so the list order and the
					// block numbering run together.
					rachunki.Add(rachunek);

					// This is overwritten on every pass, so the report keeps the rca_id of the
					// last row. The code never compares rca_id values across rows.
					p_var.id_dokumentu = row["rca_id"].ToString();
				}
				// The array keeps the row order of the table.
				p_var.III = rachunki.ToArray();

				// The closing block is dated with DateTime.Today, the machine's local date with
				// the time set to midnight, not with any value from okres.
				p_var.V = new KEDUv4.t_OPLR();
				p_var.V.p1 = DateTime.Today;
				// The date is flagged as present the same way each amount above is, through its
				// own Specified flag.
				p_var.V.p1Specified = true;

				// The finished KEDUv4 report is handed to the shared AddItem call at the end of
				// the method.
				p_item = p_var;
			}
			else if (_kedu is KEDUv5.t_KEDU)
			{

				// This has the same construction as the KEDUv4 branch, but with KEDUv5 types. It
				// differs in three ways: the payer block is copied field by field, p2 and p3 in
				// section B are conditional, and block numbering restarts for each report.
				KEDUv5.t_KEDU rca = _kedu as KEDUv5.t_KEDU;
				// The sequence number follows the same rule as in the KEDUv4 branch: existing item
				// count plus one, with Items required to be non-null.
				int i = rca.Items.Length + 1;//kolejność
				KEDUv5.t_RCA p_var = new KEDUv5.t_RCA();

				p_var.I = new KEDUv5.t_DORCA();
				p_var.I.p1 = new KEDUv5.t_IdentyfikatorDeklRap_8();
				// The header is formatted exactly as in the KEDUv4 branch: two-digit padded numer
				// and a year-month period.
				p_var.I.p1.p1 = numer.ToString("00");
				p_var.I.p1.p2 = okres.Year.ToString() + "-" + okres.Month.ToString("00");

				#region band do patchowania
				// The caller supplies a KEDUv4 payer object, which cannot be assigned here. A new
				// KEDUv5 payer is filled instead.
				p_var.II = new KEDUv5.t_DIPL();

				// Only p1 through p9 and p9Specified are carried over. Any other member of the new
				// payer object keeps whatever value its constructor gives it.
				p_var.II.p1 = platnik.p1;
				p_var.II.p2 = platnik.p2;
				p_var.II.p3 = platnik.p3;
				p_var.II.p4 = platnik.p4;
				p_var.II.p5 = platnik.p5;
				p_var.II.p6 = platnik.p6;
				p_var.II.p7 = platnik.p7;
				p_var.II.p8 = platnik.p8;
				p_var.II.p9 = platnik.p9;
				// Copying p9Specified along with p9 keeps the presence flag in step with the
				// copied value, so p9 is marked present only when it was marked present in
				// platnik.
				p_var.II.p9Specified = platnik.p9Specified;
				#endregion

				// kolejnosc is existing item count plus one; for example, an empty Items array
				// gives "1".
				p_var.kolejnosc = (i++).ToString();

				List<KEDUv5.t_DDORCA> rachunki = new List<KEDUv5.t_DDORCA>();
				// The loop reads the same columns as the KEDUv4 branch. Every listed column must
				// exist in the table.
				foreach (System.Data.DataRow row in data_table.Rows)
				{
					KEDUv5.t_DDORCA rachunek = new KEDUv5.t_DDORCA();
					rachunek.A = new KEDUv5.t_DDORCA_A();
					// Section A is copied unconditionally, so a DBNull name or identifier becomes
					// an empty string.
					rachunek.A.p1 = row["nazwisko"].ToString();
					rachunek.A.p2 = row["imie"].ToString();
					rachunek.A.p3 = row["identyfikator_typ"].ToString();
					rachunek.A.p4 = row["identyfikator"].ToString();

					rachunek.B = new KEDUv5.t_DDORCA_B();

					rachunek.B.p1 = new KEDUv5.t_KodTytuluUbezpieczenia_6();
					// The title code parts are copied unconditionally here too. Only p2 and p3
					// below became optional in this generation.
					rachunek.B.p1.p1 = row["tytub"].ToString();
					rachunek.B.p1.p2 = row["tytubp"].ToString();
					rachunek.B.p1.p3 = row["tytubn"].ToString();

					// Both empty text and DBNull (which ToString turns into "") leave p2
					// unassigned, rather than setting it to an empty string as the KEDUv4 branch
					// does.
					if (!String.IsNullOrEmpty(row["infoprzekrocz"].ToString())) rachunek.B.p2 = row["infoprzekrocz"].ToString();
					// The working-time object is created only when wymczpl or wymczpm has text,
					// and each part is filled only if its own column does. For example, wymczpl
					// "1" with wymczpm DBNull gives p3 with p1 "1" and p2 unassigned; both empty
					// leaves p3 unassigned.
					if (!String.IsNullOrEmpty(row["wymczpl"].ToString()) || !String.IsNullOrEmpty(row["wymczpm"].ToString()))
					{
						rachunek.B.p3 = new KEDUv5.t_WymiarCzasuPracy_6();
						if (!String.IsNullOrEmpty(row["wymczpl"].ToString())) rachunek.B.p3.p1 = row["wymczpl"].ToString();
						if (!String.IsNullOrEmpty(row["wymczpm"].ToString())) rachunek.B.p3.p2 = row["wymczpm"].ToString();
					}

					// The amounts p4 through p28 map to the same columns and follow the same
					// DBNull and Specified rule as in KEDUv4.
					if (!row.IsNull("podemr")) { rachunek.B.p4 = Rount2d((decimal)row["podemr"]); rachunek.B.p4Specified = true; }
					if (!row.IsNull("podcho")) { rachunek.B.p5 = Rount2d((decimal)row["podcho"]); rachunek.B.p5Specified = true; }
					if (!row.IsNull("podwyp")) { rachunek.B.p6 = Rount2d((decimal)row["podwyp"]); rachunek.B.p6Specified = true; }
					if (!row.IsNull("skleme_u")) { rachunek.B.p7 = Rount2d((decimal)row["skleme_u"]); rachunek.B.p7Specified = true; }
					if (!row.IsNull("sklren_u")) { rachunek.B.p8 = Rount2d((decimal)row["sklren_u"]); rachunek.B.p8Specified = true; }
					if (!row.IsNull("sklcho_u")) { rachunek.B.p9 = Rount2d((decimal)row["sklcho_u"]); rachunek.B.p9Specified = true; }
					if (!row.IsNull("sklwyp_u")) { rachunek.B.p10 = Rount2d((decimal)row["sklwyp_u"]); rachunek.B.p10Specified = true; }
					if (!row.IsNull("skleme_p")) { rachunek.B.p11 = Rount2d((decimal)row["skleme_p"]); rachunek.B.p11Specified = true; }
					if (!row.IsNull("sklren_p")) { rachunek.B.p12 = Rount2d((decimal)row["sklren_p"]); rachunek.B.p12Specified = true; }
					if (!row.IsNull("sklcho_p")) { rachunek.B.p13 = Rount2d((decimal)row["sklcho_p"]); rachunek.B.p13Specified = true; }
					if (!row.IsNull("sklwyp_p")) { rachunek.B.p14 = Rount2d((decimal)row["sklwyp_p"]); rachunek.B.p14Specified = true; }
					if (!row.IsNull("skleme_b")) { rachunek.B.p15 = Rount2d((decimal)row["skleme_b"]); rachunek.B.p15Specified = true; }
					if (!row.IsNull("sklren_b")) { rachunek.B.p16 = Rount2d((decimal)row["sklren_b"]); rachunek.B.p16Specified = true; }
					if (!row.IsNull("sklcho_b")) { rachunek.B.p17 = Rount2d((decimal)row["sklcho_b"]); rachunek.B.p17Specified = true; }
					if (!row.IsNull("sklwyp_b")) { rachunek.B.p18 = Rount2d((decimal)row["sklwyp_b"]); rachunek.B.p18Specified = true; }
					if (!row.IsNull("skleme_f")) { rachunek.B.p19 = Rount2d((decimal)row["skleme_f"]); rachunek.B.p19Specified = true; }
					if (!row.IsNull("sklren_f")) { rachunek.B.p20 = Rount2d((decimal)row["sklren_f"]); rachunek.B.p20Specified = true; }
					if (!row.IsNull("sklcho_f")) { rachunek.B.p21 = Rount2d((decimal)row["sklcho_f"]); rachunek.B.p21Specified = true; }
					if (!row.IsNull("sklwyp_f")) { rachunek.B.p22 = Rount2d((decimal)row["sklwyp_f"]); rachunek.B.p22Specified = true; }
					if (!row.IsNull("skleme_k")) { rachunek.B.p23 = Rount2d((decimal)row["skleme_k"]); rachunek.B.p23Specified = true; }
					if (!row.IsNull("sklren_k")) { rachunek.B.p24 = Rount2d((decimal)row["sklren_k"]); rachunek.B.p24Specified = true; }
					if (!row.IsNull("sklcho_k")) { rachunek.B.p25 = Rount2d((decimal)row["sklcho_k"]); rachunek.B.p25Specified = true; }
					if (!row.IsNull("sklwyp_k")) { rachunek.B.p26 = Rount2d((decimal)row["sklwyp_k"]); rachunek.B.p26Specified = true; }
					if (!row.IsNull("obnpodskl")) { rachunek.B.p27 = Rount2d((decimal)row["obnpodskl"]); rachunek.B.p27Specified = true; }
					// In this generation sklspolsum still sits at p28. The next generation moves
					// it to p29.
					if (!row.IsNull("sklspolsum")) { rachunek.B.p28 = Rount2d((decimal)row["sklspolsum"]); rachunek.B.p28Specified = true; }

					// Section C is always created, with the same five sklzdr and podzdr columns as
					// before.
					rachunek.C = new KEDUv5.t_DDORCA_C();
					if (!row.IsNull("podzdr")) { rachunek.C.p1 = Rount2d((decimal)row["podzdr"]); rachunek.C.p1Specified = true; }
					if (!row.IsNull("sklzdr_p")) { rachunek.C.p2 = Rount2d((decimal)row["sklzdr_p"]); rachunek.C.p2Specified = true; }
					if (!row.IsNull("sklzdr_b")) { rachunek.C.p3 = Rount2d((decimal)row["sklzdr_b"]); rachunek.C.p3Specified = true; }
					if (!row.IsNull("sklzdr_u")) { rachunek.C.p4 = Rount2d((decimal)row["sklzdr_u"]); rachunek.C.p4Specified = true; }
					if (!row.IsNull("sklzdr_k")) { rachunek.C.p5 = Rount2d((decimal)row["sklzdr_k"]); rachunek.C.p5Specified = true; }

					// Section D is unchanged from KEDUv4: up to four zas amounts, each with its
					// Specified flag.
					rachunek.D = new KEDUv5.t_DDORCA_D();
					if (!row.IsNull("zasrodz")) { rachunek.D.p1 = Rount2d((decimal)row["zasrodz"]); rachunek.D.p1Specified = true; }
					if (!row.IsNull("zasrwych")) { rachunek.D.p2 = Rount2d((decimal)row["zasrwych"]); rachunek.D.p2Specified = true; }
					if (!row.IsNull("zaspiel")) { rachunek.D.p3 = Rount2d((decimal)row["zaspiel"]); rachunek.D.p3Specified = true; }
					if (!row.IsNull("zassum")) { rachunek.D.p4 = Rount2d((decimal)row["zassum"]); rachunek.D.p4Specified = true; }

					// Numbering comes from the list size before the add, so entries in each report
					// are "1", "2", "3" and so on, regardless of earlier calls. The class-level
					// id_bloku counter is neither read nor advanced in this branch.
					rachunek.id_bloku = (rachunki.Count + 1).ToString();
					rachunki.Add(rachunek);

					// As before, the last row's rca_id becomes the document id. With no rows it
					// stays unassigned.
					p_var.id_dokumentu = row["rca_id"].ToString();
				}
				// Section III follows the table's row order.
				p_var.III = rachunki.ToArray();

				// The closing block is still section V in this generation, dated with today's
				// local date.
				p_var.V = new KEDUv5.t_OPLR();
				p_var.V.p1 = DateTime.Today;
				p_var.V.p1Specified = true;

				// The KEDUv5 report is passed on to AddItem at the end.
				p_item = p_var;
			}
			else if (_kedu is KEDUv5_2.t_KEDU)
			{

				// This matches the KEDUv5 branch except that section B has one more amount. The
				// extra amount shifts the position of sklspolsum.
				KEDUv5_2.t_KEDU rca = _kedu as KEDUv5_2.t_KEDU;
				// Same rule as before: kolejnosc is the number of existing items plus one.
				int i = rca.Items.Length + 1;//kolejność
				KEDUv5_2.t_RCA p_var = new KEDUv5_2.t_RCA();

				p_var.I = new KEDUv5_2.t_DORCA();
				p_var.I.p1 = new KEDUv5_2.t_IdentyfikatorDeklRap_8();
				// This header formatting is repeated verbatim in every branch, so any change to it
				// has to be made six times.
				p_var.I.p1.p1 = numer.ToString("00");
				p_var.I.p1.p2 = okres.Year.ToString() + "-" + okres.Month.ToString("00");

				#region band do patchowania
				// The KEDUv4 payer fields are copied into a KEDUv5_2 payer, carrying the same nine
				// values and the p9 flag.
				p_var.II = new KEDUv5_2.t_DIPL();

				p_var.II.p1 = platnik.p1;
				p_var.II.p2 = platnik.p2;
				p_var.II.p3 = platnik.p3;
				p_var.II.p4 = platnik.p4;
				p_var.II.p5 = platnik.p5;
				p_var.II.p6 = platnik.p6;
				p_var.II.p7 = platnik.p7;
				p_var.II.p8 = platnik.p8;
				p_var.II.p9 = platnik.p9;
				p_var.II.p9Specified = platnik.p9Specified;
				#endregion

				// The sequence number is assigned once per report; i is not used again after this.
				p_var.kolejnosc = (i++).ToString();

				List<KEDUv5_2.t_DDORCA> rachunki = new List<KEDUv5_2.t_DDORCA>();
				// On top of the KEDUv5 columns, the table must now also have a sklppkzak column.
				foreach (System.Data.DataRow row in data_table.Rows)
				{
					KEDUv5_2.t_DDORCA rachunek = new KEDUv5_2.t_DDORCA();
					rachunek.A = new KEDUv5_2.t_DDORCA_A();
					rachunek.A.p1 = row["nazwisko"].ToString();
					rachunek.A.p2 = row["imie"].ToString();
					rachunek.A.p3 = row["identyfikator_typ"].ToString();
					rachunek.A.p4 = row["identyfikator"].ToString();

					rachunek.B = new KEDUv5_2.t_DDORCA_B();

					rachunek.B.p1 = new KEDUv5_2.t_KodTytuluUbezpieczenia_6();
					rachunek.B.p1.p1 = row["tytub"].ToString();
					rachunek.B.p1.p2 = row["tytubp"].ToString();
					rachunek.B.p1.p3 = row["tytubn"].ToString();

					// p2 is assigned only when infoprzekrocz has text, as in KEDUv5.
					if (!String.IsNullOrEmpty(row["infoprzekrocz"].ToString())) rachunek.B.p2 = row["infoprzekrocz"].ToString();
					// The p3 object is created only when at least one working-time column has
					// text.
					if (!String.IsNullOrEmpty(row["wymczpl"].ToString()) || !String.IsNullOrEmpty(row["wymczpm"].ToString()))
					{
						rachunek.B.p3 = new KEDUv5_2.t_WymiarCzasuPracy_6();
						if (!String.IsNullOrEmpty(row["wymczpl"].ToString())) rachunek.B.p3.p1 = row["wymczpl"].ToString();
						if (!String.IsNullOrEmpty(row["wymczpm"].ToString())) rachunek.B.p3.p2 = row["wymczpm"].ToString();
					}

					// The amounts p4 through p27 keep the same column mapping as in the earlier
					// generations.
					if (!row.IsNull("podemr")) { rachunek.B.p4 = Rount2d((decimal)row["podemr"]); rachunek.B.p4Specified = true; }
					if (!row.IsNull("podcho")) { rachunek.B.p5 = Rount2d((decimal)row["podcho"]); rachunek.B.p5Specified = true; }
					if (!row.IsNull("podwyp")) { rachunek.B.p6 = Rount2d((decimal)row["podwyp"]); rachunek.B.p6Specified = true; }
					if (!row.IsNull("skleme_u")) { rachunek.B.p7 = Rount2d((decimal)row["skleme_u"]); rachunek.B.p7Specified = true; }
					if (!row.IsNull("sklren_u")) { rachunek.B.p8 = Rount2d((decimal)row["sklren_u"]); rachunek.B.p8Specified = true; }
					if (!row.IsNull("sklcho_u")) { rachunek.B.p9 = Rount2d((decimal)row["sklcho_u"]); rachunek.B.p9Specified = true; }
					if (!row.IsNull("sklwyp_u")) { rachunek.B.p10 = Rount2d((decimal)row["sklwyp_u"]); rachunek.B.p10Specified = true; }
					if (!row.IsNull("skleme_p")) { rachunek.B.p11 = Rount2d((decimal)row["skleme_p"]); rachunek.B.p11Specified = true; }
					if (!row.IsNull("sklren_p")) { rachunek.B.p12 = Rount2d((decimal)row["sklren_p"]); rachunek.B.p12Specified = true; }
					if (!row.IsNull("sklcho_p")) { rachunek.B.p13 = Rount2d((decimal)row["sklcho_p"]); rachunek.B.p13Specified = true; }
					if (!row.IsNull("sklwyp_p")) { rachunek.B.p14 = Rount2d((decimal)row["sklwyp_p"]); rachunek.B.p14Specified = true; }
					if (!row.IsNull("skleme_b")) { rachunek.B.p15 = Rount2d((decimal)row["skleme_b"]); rachunek.B.p15Specified = true; }
					if (!row.IsNull("sklren_b")) { rachunek.B.p16 = Rount2d((decimal)row["sklren_b"]); rachunek.B.p16Specified = true; }
					if (!row.IsNull("sklcho_b")) { rachunek.B.p17 = Rount2d((decimal)row["sklcho_b"]); rachunek.B.p17Specified = true; }
					if (!row.IsNull("sklwyp_b")) { rachunek.B.p18 = Rount2d((decimal)row["sklwyp_b"]); rachunek.B.p18Specified = true; }
					if (!row.IsNull("skleme_f")) { rachunek.B.p19 = Rount2d((decimal)row["skleme_f"]); rachunek.B.p19Specified = true; }
					if (!row.IsNull("sklren_f")) { rachunek.B.p20 = Rount2d((decimal)row["sklren_f"]); rachunek.B.p20Specified = true; }
					if (!row.IsNull("sklcho_f")) { rachunek.B.p21 = Rount2d((decimal)row["sklcho_f"]); rachunek.B.p21Specified = true; }
					if (!row.IsNull("sklwyp_f")) { rachunek.B.p22 = Rount2d((decimal)row["sklwyp_f"]); rachunek.B.p22Specified = true; }
					if (!row.IsNull("skleme_k")) { rachunek.B.p23 = Rount2d((decimal)row["skleme_k"]); rachunek.B.p23Specified = true; }
					if (!row.IsNull("sklren_k")) { rachunek.B.p24 = Rount2d((decimal)row["sklren_k"]); rachunek.B.p24Specified = true; }
					if (!row.IsNull("sklcho_k")) { rachunek.B.p25 = Rount2d((decimal)row["sklcho_k"]); rachunek.B.p25Specified = true; }
					if (!row.IsNull("sklwyp_k")) { rachunek.B.p26 = Rount2d((decimal)row["sklwyp_k"]); rachunek.B.p26Specified = true; }
					if (!row.IsNull("obnpodskl")) { rachunek.B.p27 = Rount2d((decimal)row["obnpodskl"]); rachunek.B.p27Specified = true; }
					// New in this generation: sklppkzak fills p28, which pushes sklspolsum from
					// p28 to p29. DataRow.IsNull throws ArgumentException if the table has no
					// sklppkzak column.
					if (!row.IsNull("sklppkzak")) { rachunek.B.p28 = Rount2d((decimal)row["sklppkzak"]); rachunek.B.p28Specified = true; }
					// sklspolsum now lands at p29. A table built for the KEDUv5 layout still works
					// here only if it also has the sklppkzak column.
					if (!row.IsNull("sklspolsum")) { rachunek.B.p29 = Rount2d((decimal)row["sklspolsum"]); rachunek.B.p29Specified = true; }

					// Section C is unchanged: five amounts, each set only when its column is not
					// DBNull.
					rachunek.C = new KEDUv5_2.t_DDORCA_C();
					if (!row.IsNull("podzdr")) { rachunek.C.p1 = Rount2d((decimal)row["podzdr"]); rachunek.C.p1Specified = true; }
					if (!row.IsNull("sklzdr_p")) { rachunek.C.p2 = Rount2d((decimal)row["sklzdr_p"]); rachunek.C.p2Specified = true; }
					if (!row.IsNull("sklzdr_b")) { rachunek.C.p3 = Rount2d((decimal)row["sklzdr_b"]); rachunek.C.p3Specified = true; }
					if (!row.IsNull("sklzdr_u")) { rachunek.C.p4 = Rount2d((decimal)row["sklzdr_u"]); rachunek.C.p4Specified = true; }
					if (!row.IsNull("sklzdr_k")) { rachunek.C.p5 = Rount2d((decimal)row["sklzdr_k"]); rachunek.C.p5Specified = true; }

					// Section D is unchanged: zasrodz, zasrwych, zaspiel and zassum map to p1
					// through p4.
					rachunek.D = new KEDUv5_2.t_DDORCA_D();
					if (!row.IsNull("zasrodz")) { rachunek.D.p1 = Rount2d((decimal)row["zasrodz"]); rachunek.D.p1Specified = true; }
					if (!row.IsNull("zasrwych")) { rachunek.D.p2 = Rount2d((decimal)row["zasrwych"]); rachunek.D.p2Specified = true; }
					if (!row.IsNull("zaspiel")) { rachunek.D.p3 = Rount2d((decimal)row["zaspiel"]); rachunek.D.p3Specified = true; }
					if (!row.IsNull("zassum")) { rachunek.D.p4 = Rount2d((decimal)row["zassum"]); rachunek.D.p4Specified = true; }

					// Block numbers restart at "1" for each report, counted from the list size.
					rachunek.id_bloku = (rachunki.Count + 1).ToString();
					rachunki.Add(rachunek);

					// The last processed row decides the document id.
					p_var.id_dokumentu = row["rca_id"].ToString();
				}
				p_var.III = rachunki.ToArray();

				// This generation still closes the report with section V and today's date.
				p_var.V = new KEDUv5_2.t_OPLR();
				p_var.V.p1 = DateTime.Today;
				p_var.V.p1Specified = true;

				// The KEDUv5_2 report is stored for the common AddItem call.
				p_item = p_var;
			}
			else if (_kedu is KEDUv5_3.t_KEDU)
			{

				// This has the same shape and column mapping as the KEDUv5_2 branch, including
				// sklppkzak at p28, but is built from KEDUv5_3 types.
				KEDUv5_3.t_KEDU rca = _kedu as KEDUv5_3.t_KEDU;
				// kolejnosc again follows the existing item count, so calling this method twice on
				// one document yields consecutive numbers. For example, 2 items give "3", and the
				// next call then sees 3 items and gives "4".
				int i = rca.Items.Length + 1;//kolejność
				KEDUv5_3.t_RCA p_var = new KEDUv5_3.t_RCA();

				p_var.I = new KEDUv5_3.t_DORCA();
				p_var.I.p1 = new KEDUv5_3.t_IdentyfikatorDeklRap_8();
				p_var.I.p1.p1 = numer.ToString("00");
				p_var.I.p1.p2 = okres.Year.ToString() + "-" + okres.Month.ToString("00");

				#region band do patchowania
				// The payer fields from the KEDUv4 object are copied into a KEDUv5_3 payer.
				p_var.II = new KEDUv5_3.t_DIPL();

				p_var.II.p1 = platnik.p1;
				p_var.II.p2 = platnik.p2;
				p_var.II.p3 = platnik.p3;
				p_var.II.p4 = platnik.p4;
				p_var.II.p5 = platnik.p5;
				p_var.II.p6 = platnik.p6;
				p_var.II.p7 = platnik.p7;
				p_var.II.p8 = platnik.p8;
				p_var.II.p9 = platnik.p9;
				p_var.II.p9Specified = platnik.p9Specified;
				#endregion

				p_var.kolejnosc = (i++).ToString();

				List<KEDUv5_3.t_DDORCA> rachunki = new List<KEDUv5_3.t_DDORCA>();
				// The column set is the same as for KEDUv5_2, sklppkzak included.
				foreach (System.Data.DataRow row in data_table.Rows)
				{
					KEDUv5_3.t_DDORCA rachunek = new KEDUv5_3.t_DDORCA();
					rachunek.A = new KEDUv5_3.t_DDORCA_A();
					rachunek.A.p1 = row["nazwisko"].ToString();
					rachunek.A.p2 = row["imie"].ToString();
					rachunek.A.p3 = row["identyfikator_typ"].ToString();
					rachunek.A.p4 = row["identyfikator"].ToString();

					rachunek.B = new KEDUv5_3.t_DDORCA_B();

					rachunek.B.p1 = new KEDUv5_3.t_KodTytuluUbezpieczenia_6();
					rachunek.B.p1.p1 = row["tytub"].ToString();
					rachunek.B.p1.p2 = row["tytubp"].ToString();
					rachunek.B.p1.p3 = row["tytubn"].ToString();

					// An empty infoprzekrocz leaves p2 unassigned.
					if (!String.IsNullOrEmpty(row["infoprzekrocz"].ToString())) rachunek.B.p2 = row["infoprzekrocz"].ToString();
					// The working-time object exists only when a part has text.
					if (!String.IsNullOrEmpty(row["wymczpl"].ToString()) || !String.IsNullOrEmpty(row["wymczpm"].ToString()))
					{
						rachunek.B.p3 = new KEDUv5_3.t_WymiarCzasuPracy_6();
						if (!String.IsNullOrEmpty(row["wymczpl"].ToString())) rachunek.B.p3.p1 = row["wymczpl"].ToString();
						if (!String.IsNullOrEmpty(row["wymczpm"].ToString())) rachunek.B.p3.p2 = row["wymczpm"].ToString();
					}

					// The amounts use the same DBNull test, Rount2d call and Specified flag as the
					// branches above.
					if (!row.IsNull("podemr")) { rachunek.B.p4 = Rount2d((decimal)row["podemr"]); rachunek.B.p4Specified = true; }
					if (!row.IsNull("podcho")) { rachunek.B.p5 = Rount2d((decimal)row["podcho"]); rachunek.B.p5Specified = true; }
					if (!row.IsNull("podwyp")) { rachunek.B.p6 = Rount2d((decimal)row["podwyp"]); rachunek.B.p6Specified = true; }
					if (!row.IsNull("skleme_u")) { rachunek.B.p7 = Rount2d((decimal)row["skleme_u"]); rachunek.B.p7Specified = true; }
					if (!row.IsNull("sklren_u")) { rachunek.B.p8 = Rount2d((decimal)row["sklren_u"]); rachunek.B.p8Specified = true; }
					if (!row.IsNull("sklcho_u")) { rachunek.B.p9 = Rount2d((decimal)row["sklcho_u"]); rachunek.B.p9Specified = true; }
					if (!row.IsNull("sklwyp_u")) { rachunek.B.p10 = Rount2d((decimal)row["sklwyp_u"]); rachunek.B.p10Specified = true; }
					if (!row.IsNull("skleme_p")) { rachunek.B.p11 = Rount2d((decimal)row["skleme_p"]); rachunek.B.p11Specified = true; }
					if (!row.IsNull("sklren_p")) { rachunek.B.p12 = Rount2d((decimal)row["sklren_p"]); rachunek.B.p12Specified = true; }
					if (!row.IsNull("sklcho_p")) { rachunek.B.p13 = Rount2d((decimal)row["sklcho_p"]); rachunek.B.p13Specified = true; }
					if (!row.IsNull("sklwyp_p")) { rachunek.B.p14 = Rount2d((decimal)row["sklwyp_p"]); rachunek.B.p14Specified = true; }
					if (!row.IsNull("skleme_b")) { rachunek.B.p15 = Rount2d((decimal)row["skleme_b"]); rachunek.B.p15Specified = true; }
					if (!row.IsNull("sklren_b")) { rachunek.B.p16 = Rount2d((decimal)row["sklren_b"]); rachunek.B.p16Specified = true; }
					if (!row.IsNull("sklcho_b")) { rachunek.B.p17 = Rount2d((decimal)row["sklcho_b"]); rachunek.B.p17Specified = true; }
					if (!row.IsNull("sklwyp_b")) { rachunek.B.p18 = Rount2d((decimal)row["sklwyp_b"]); rachunek.B.p18Specified = true; }
					if (!row.IsNull("skleme_f")) { rachunek.B.p19 = Rount2d((decimal)row["skleme_f"]); rachunek.B.p19Specified = true; }
					if (!row.IsNull("sklren_f")) { rachunek.B.p20 = Rount2d((decimal)row["sklren_f"]); rachunek.B.p20Specified = true; }
					if (!row.IsNull("sklcho_f")) { rachunek.B.p21 = Rount2d((decimal)row["sklcho_f"]); rachunek.B.p21Specified = true; }
					if (!row.IsNull("sklwyp_f")) { rachunek.B.p22 = Rount2d((decimal)row["sklwyp_f"]); rachunek.B.p22Specified = true; }
					if (!row.IsNull("skleme_k")) { rachunek.B.p23 = Rount2d((decimal)row["skleme_k"]); rachunek.B.p23Specified = true; }
					if (!row.IsNull("sklren_k")) { rachunek.B.p24 = Rount2d((decimal)row["sklren_k"]); rachunek.B.p24Specified = true; }
					if (!row.IsNull("sklcho_k")) { rachunek.B.p25 = Rount2d((decimal)row["sklcho_k"]); rachunek.B.p25Specified = true; }
					if (!row.IsNull("sklwyp_k")) { rachunek.B.p26 = Rount2d((decimal)row["sklwyp_k"]); rachunek.B.p26Specified = true; }
					if (!row.IsNull("obnpodskl")) { rachunek.B.p27 = Rount2d((decimal)row["obnpodskl"]); rachunek.B.p27Specified = true; }
					// sklppkzak sits at p28 and sklspolsum at p29, exactly as in KEDUv5_2.
					if (!row.IsNull("sklppkzak")) { rachunek.B.p28 = Rount2d((decimal)row["sklppkzak"]); rachunek.B.p28Specified = true; }
					if (!row.IsNull("sklspolsum")) { rachunek.B.p29 = Rount2d((decimal)row["sklspolsum"]); rachunek.B.p29Specified = true; }

					// Section C is always present.
					rachunek.C = new KEDUv5_3.t_DDORCA_C();
					if (!row.IsNull("podzdr")) { rachunek.C.p1 = Rount2d((decimal)row["podzdr"]); rachunek.C.p1Specified = true; }
					if (!row.IsNull("sklzdr_p")) { rachunek.C.p2 = Rount2d((decimal)row["sklzdr_p"]); rachunek.C.p2Specified = true; }
					if (!row.IsNull("sklzdr_b")) { rachunek.C.p3 = Rount2d((decimal)row["sklzdr_b"]); rachunek.C.p3Specified = true; }
					if (!row.IsNull("sklzdr_u")) { rachunek.C.p4 = Rount2d((decimal)row["sklzdr_u"]); rachunek.C.p4Specified = true; }
					if (!row.IsNull("sklzdr_k")) { rachunek.C.p5 = Rount2d((decimal)row["sklzdr_k"]); rachunek.C.p5Specified = true; }

					// Section D is always present.
					rachunek.D = new KEDUv5_3.t_DDORCA_D();
					if (!row.IsNull("zasrodz")) { rachunek.D.p1 = Rount2d((decimal)row["zasrodz"]); rachunek.D.p1Specified = true; }
					if (!row.IsNull("zasrwych")) { rachunek.D.p2 = Rount2d((decimal)row["zasrwych"]); rachunek.D.p2Specified = true; }
					if (!row.IsNull("zaspiel")) { rachunek.D.p3 = Rount2d((decimal)row["zaspiel"]); rachunek.D.p3Specified = true; }
					if (!row.IsNull("zassum")) { rachunek.D.p4 = Rount2d((decimal)row["zassum"]); rachunek.D.p4Specified = true; }

					// Block numbering restarts with every report.
					rachunek.id_bloku = (rachunki.Count + 1).ToString();
					rachunki.Add(rachunek);

					// The last row wins for id_dokumentu.
					p_var.id_dokumentu = row["rca_id"].ToString();
				}
				p_var.III = rachunki.ToArray();

				// In this generation the closing block is still section V. The next generation
				// moves it to IV.
				p_var.V = new KEDUv5_3.t_OPLR();
				p_var.V.p1 = DateTime.Today;
				p_var.V.p1Specified = true;

				// The KEDUv5_3 report goes to AddItem below.
				p_item = p_var;
			}
			else if (_kedu is KEDUv5_4.t_KEDU)
			{

				// This keeps the KEDUv5_2 column mapping. The only structural difference is that
				// the closing block is section IV rather than V.
				KEDUv5_4.t_KEDU rca = _kedu as KEDUv5_4.t_KEDU;
				// kolejnosc is existing item count plus one, as in every branch.
				int i = rca.Items.Length + 1;//kolejność
				KEDUv5_4.t_RCA p_var = new KEDUv5_4.t_RCA();

				p_var.I = new KEDUv5_4.t_DORCA();
				p_var.I.p1 = new KEDUv5_4.t_IdentyfikatorDeklRap_8();
				p_var.I.p1.p1 = numer.ToString("00");
				p_var.I.p1.p2 = okres.Year.ToString() + "-" + okres.Month.ToString("00");

				#region band do patchowania
				// The same nine payer fields and the p9 flag are copied into a KEDUv5_4 payer.
				p_var.II = new KEDUv5_4.t_DIPL();

				p_var.II.p1 = platnik.p1;
				p_var.II.p2 = platnik.p2;
				p_var.II.p3 = platnik.p3;
				p_var.II.p4 = platnik.p4;
				p_var.II.p5 = platnik.p5;
				p_var.II.p6 = platnik.p6;
				p_var.II.p7 = platnik.p7;
				p_var.II.p8 = platnik.p8;
				p_var.II.p9 = platnik.p9;
				p_var.II.p9Specified = platnik.p9Specified;
				#endregion

				p_var.kolejnosc = (i++).ToString();

				List<KEDUv5_4.t_DDORCA> rachunki = new List<KEDUv5_4.t_DDORCA>();
				// The same columns are required as for KEDUv5_2, including sklppkzak.
				foreach (System.Data.DataRow row in data_table.Rows)
				{
					KEDUv5_4.t_DDORCA rachunek = new KEDUv5_4.t_DDORCA();
					rachunek.A = new KEDUv5_4.t_DDORCA_A();
					rachunek.A.p1 = row["nazwisko"].ToString();
					rachunek.A.p2 = row["imie"].ToString();
					rachunek.A.p3 = row["identyfikator_typ"].ToString();
					rachunek.A.p4 = row["identyfikator"].ToString();

					rachunek.B = new KEDUv5_4.t_DDORCA_B();

					rachunek.B.p1 = new KEDUv5_4.t_KodTytuluUbezpieczenia_6();
					rachunek.B.p1.p1 = row["tytub"].ToString();
					rachunek.B.p1.p2 = row["tytubp"].ToString();
					rachunek.B.p1.p3 = row["tytubn"].ToString();

					// p2 is left unassigned when infoprzekrocz is empty or DBNull.
					if (!String.IsNullOrEmpty(row["infoprzekrocz"].ToString())) rachunek.B.p2 = row["infoprzekrocz"].ToString();
					// The working-time object is created only on demand, as in the KEDUv5
					// branches.
					if (!String.IsNullOrEmpty(row["wymczpl"].ToString()) || !String.IsNullOrEmpty(row["wymczpm"].ToString()))
					{
						rachunek.B.p3 = new KEDUv5_4.t_WymiarCzasuPracy_6();
						if (!String.IsNullOrEmpty(row["wymczpl"].ToString())) rachunek.B.p3.p1 = row["wymczpl"].ToString();
						if (!String.IsNullOrEmpty(row["wymczpm"].ToString())) rachunek.B.p3.p2 = row["wymczpm"].ToString();
					}

					// The amounts follow the shared DBNull and Specified pattern.
					if (!row.IsNull("podemr")) { rachunek.B.p4 = Rount2d((decimal)row["podemr"]); rachunek.B.p4Specified = true; }
					if (!row.IsNull("podcho")) { rachunek.B.p5 = Rount2d((decimal)row["podcho"]); rachunek.B.p5Specified = true; }
					if (!row.IsNull("podwyp")) { rachunek.B.p6 = Rount2d((decimal)row["podwyp"]); rachunek.B.p6Specified = true; }
					if (!row.IsNull("skleme_u")) { rachunek.B.p7 = Rount2d((decimal)row["skleme_u"]); rachunek.B.p7Specified = true; }
					if (!row.IsNull("sklren_u")) { rachunek.B.p8 = Rount2d((decimal)row["sklren_u"]); rachunek.B.p8Specified = true; }
					if (!row.IsNull("sklcho_u")) { rachunek.B.p9 = Rount2d((decimal)row["sklcho_u"]); rachunek.B.p9Specified = true; }
					if (!row.IsNull("sklwyp_u")) { rachunek.B.p10 = Rount2d((decimal)row["sklwyp_u"]); rachunek.B.p10Specified = true; }
					if (!row.IsNull("skleme_p")) { rachunek.B.p11 = Rount2d((decimal)row["skleme_p"]); rachunek.B.p11Specified = true; }
					if (!row.IsNull("sklren_p")) { rachunek.B.p12 = Rount2d((decimal)row["sklren_p"]); rachunek.B.p12Specified = true; }
					if (!row.IsNull("sklcho_p")) { rachunek.B.p13 = Rount2d((decimal)row["sklcho_p"]); rachunek.B.p13Specified = true; }
					if (!row.IsNull("sklwyp_p")) { rachunek.B.p14 = Rount2d((decimal)row["sklwyp_p"]); rachunek.B.p14Specified = true; }
					if (!row.IsNull("skleme_b")) { rachunek.B.p15 = Rount2d((decimal)row["skleme_b"]); rachunek.B.p15Specified = true; }
					if (!row.IsNull("sklren_b")) { rachunek.B.p16 = Rount2d((decimal)row["sklren_b"]); rachunek.B.p16Specified = true; }
					if (!row.IsNull("sklcho_b")) { rachunek.B.p17 = Rount2d((decimal)row["sklcho_b"]); rachunek.B.p17Specified = true; }
					if (!row.IsNull("sklwyp_b")) { rachunek.B.p18 = Rount2d((decimal)row["sklwyp_b"]); rachunek.B.p18Specified = true; }
					if (!row.IsNull("skleme_f")) { rachunek.B.p19 = Rount2d((decimal)row["skleme_f"]); rachunek.B.p19Specified = true; }
					if (!row.IsNull("sklren_f")) { rachunek.B.p20 = Rount2d((decimal)row["sklren_f"]); rachunek.B.p20Specified = true; }
					if (!row.IsNull("sklcho_f")) { rachunek.B.p21 = Rount2d((decimal)row["sklcho_f"]); rachunek.B.p21Specified = true; }
					if (!row.IsNull("sklwyp_f")) { rachunek.B.p22 = Rount2d((decimal)row["sklwyp_f"]); rachunek.B.p22Specified = true; }
					if (!row.IsNull("skleme_k")) { rachunek.B.p23 = Rount2d((decimal)row["skleme_k"]); rachunek.B.p23Specified = true; }
					if (!row.IsNull("sklren_k")) { rachunek.B.p24 = Rount2d((decimal)row["sklren_k"]); rachunek.B.p24Specified = true; }
					if (!row.IsNull("sklcho_k")) { rachunek.B.p25 = Rount2d((decimal)row["sklcho_k"]); rachunek.B.p25Specified = true; }
					if (!row.IsNull("sklwyp_k")) { rachunek.B.p26 = Rount2d((decimal)row["sklwyp_k"]); rachunek.B.p26Specified = true; }
					if (!row.IsNull("obnpodskl")) { rachunek.B.p27 = Rount2d((decimal)row["obnpodskl"]); rachunek.B.p27Specified = true; }
					// sklppkzak fills p28, and sklspolsum follows at p29.
					if (!row.IsNull("sklppkzak")) { rachunek.B.p28 = Rount2d((decimal)row["sklppkzak"]); rachunek.B.p28Specified = true; }
					if (!row.IsNull("sklspolsum")) { rachunek.B.p29 = Rount2d((decimal)row["sklspolsum"]); rachunek.B.p29Specified = true; }

					// Section C is always present.
					rachunek.C = new KEDUv5_4.t_DDORCA_C();
					if (!row.IsNull("podzdr")) { rachunek.C.p1 = Rount2d((decimal)row["podzdr"]); rachunek.C.p1Specified = true; }
					if (!row.IsNull("sklzdr_p")) { rachunek.C.p2 = Rount2d((decimal)row["sklzdr_p"]); rachunek.C.p2Specified = true; }
					if (!row.IsNull("sklzdr_b")) { rachunek.C.p3 = Rount2d((decimal)row["sklzdr_b"]); rachunek.C.p3Specified = true; }
					if (!row.IsNull("sklzdr_u")) { rachunek.C.p4 = Rount2d((decimal)row["sklzdr_u"]); rachunek.C.p4Specified = true; }
					if (!row.IsNull("sklzdr_k")) { rachunek.C.p5 = Rount2d((decimal)row["sklzdr_k"]); rachunek.C.p5Specified = true; }

					// Section D is always present.
					rachunek.D = new KEDUv5_4.t_DDORCA_D();
					if (!row.IsNull("zasrodz")) { rachunek.D.p1 = Rount2d((decimal)row["zasrodz"]); rachunek.D.p1Specified = true; }
					if (!row.IsNull("zasrwych")) { rachunek.D.p2 = Rount2d((decimal)row["zasrwych"]); rachunek.D.p2Specified = true; }
					if (!row.IsNull("zaspiel")) { rachunek.D.p3 = Rount2d((decimal)row["zaspiel"]); rachunek.D.p3Specified = true; }
					if (!row.IsNull("zassum")) { rachunek.D.p4 = Rount2d((decimal)row["zassum"]); rachunek.D.p4Specified = true; }

					// Block numbers count from "1" within this report.
					rachunek.id_bloku = (rachunki.Count + 1).ToString();
					rachunki.Add(rachunek);

					// The document id comes from the last row.
					p_var.id_dokumentu = row["rca_id"].ToString();
				}
				p_var.III = rachunki.ToArray();

				p_var.IV = new KEDUv5_4.t_OPLR();
				p_var.IV.p1 = DateTime.Today;
				p_var.IV.p1Specified = true;

				// The KEDUv5_4 report is stored for AddItem.
				p_item = p_var;
			}
			else if (_kedu is KEDUv5_5.t_KEDU)
			{
				// This is identical to the KEDUv5_4 branch, including the closing block in section
				// IV, but built from KEDUv5_5 types.
				KEDUv5_5.t_KEDU rca = _kedu as KEDUv5_5.t_KEDU;
				// Same sequence rule: Items must be non-null, and kolejnosc is its length plus
				// one.
				int i = rca.Items.Length + 1;//kolejność
				KEDUv5_5.t_RCA p_var = new KEDUv5_5.t_RCA();

				p_var.I = new KEDUv5_5.t_DORCA();
				p_var.I.p1 = new KEDUv5_5.t_IdentyfikatorDeklRap_8();
				p_var.I.p1.p1 = numer.ToString("00");
				p_var.I.p1.p2 = okres.Year.ToString() + "-" + okres.Month.ToString("00");

				#region band do patchowania
				// The KEDUv4 payer fields are copied into a KEDUv5_5 payer.
				p_var.II = new KEDUv5_5.t_DIPL();

				p_var.II.p1 = platnik.p1;
				p_var.II.p2 = platnik.p2;
				p_var.II.p3 = platnik.p3;
				p_var.II.p4 = platnik.p4;
				p_var.II.p5 = platnik.p5;
				p_var.II.p6 = platnik.p6;
				p_var.II.p7 = platnik.p7;
				p_var.II.p8 = platnik.p8;
				p_var.II.p9 = platnik.p9;
				p_var.II.p9Specified = platnik.p9Specified;
				#endregion

				p_var.kolejnosc = (i++).ToString();

				List<KEDUv5_5.t_DDORCA> rachunki = new List<KEDUv5_5.t_DDORCA>();
				// The same columns are read as in KEDUv5_2 through KEDUv5_4.
				foreach (System.Data.DataRow row in data_table.Rows)
				{
					KEDUv5_5.t_DDORCA rachunek = new KEDUv5_5.t_DDORCA();
					rachunek.A = new KEDUv5_5.t_DDORCA_A();
					rachunek.A.p1 = row["nazwisko"].ToString();
					rachunek.A.p2 = row["imie"].ToString();
					rachunek.A.p3 = row["identyfikator_typ"].ToString();
					rachunek.A.p4 = row["identyfikator"].ToString();

					rachunek.B = new KEDUv5_5.t_DDORCA_B();

					rachunek.B.p1 = new KEDUv5_5.t_KodTytuluUbezpieczenia_6();
					rachunek.B.p1.p1 = row["tytub"].ToString();
					rachunek.B.p1.p2 = row["tytubp"].ToString();
					rachunek.B.p1.p3 = row["tytubn"].ToString();

					// p2 is set only when infoprzekrocz has text.
					if (!String.IsNullOrEmpty(row["infoprzekrocz"].ToString())) rachunek.B.p2 = row["infoprzekrocz"].ToString();
					// The working-time object exists only when wymczpl or wymczpm has text.
					if (!String.IsNullOrEmpty(row["wymczpl"].ToString()) || !String.IsNullOrEmpty(row["wymczpm"].ToString()))
					{
						rachunek.B.p3 = new KEDUv5_5.t_WymiarCzasuPracy_6();
						if (!String.IsNullOrEmpty(row["wymczpl"].ToString())) rachunek.B.p3.p1 = row["wymczpl"].ToString();
						if (!String.IsNullOrEmpty(row["wymczpm"].ToString())) rachunek.B.p3.p2 = row["wymczpm"].ToString();
					}

					// The amounts follow the shared DBNull and Specified pattern.
					if (!row.IsNull("podemr")) { rachunek.B.p4 = Rount2d((decimal)row["podemr"]); rachunek.B.p4Specified = true; }
					if (!row.IsNull("podcho")) { rachunek.B.p5 = Rount2d((decimal)row["podcho"]); rachunek.B.p5Specified = true; }
					if (!row.IsNull("podwyp")) { rachunek.B.p6 = Rount2d((decimal)row["podwyp"]); rachunek.B.p6Specified = true; }
					if (!row.IsNull("skleme_u")) { rachunek.B.p7 = Rount2d((decimal)row["skleme_u"]); rachunek.B.p7Specified = true; }
					if (!row.IsNull("sklren_u")) { rachunek.B.p8 = Rount2d((decimal)row["sklren_u"]); rachunek.B.p8Specified = true; }
					if (!row.IsNull("sklcho_u")) { rachunek.B.p9 = Rount2d((decimal)row["sklcho_u"]); rachunek.B.p9Specified = true; }
					if (!row.IsNull("sklwyp_u")) { rachunek.B.p10 = Rount2d((decimal)row["sklwyp_u"]); rachunek.B.p10Specified = true; }
					if (!row.IsNull("skleme_p")) { rachunek.B.p11 = Rount2d((decimal)row["skleme_p"]); rachunek.B.p11Specified = true; }
					if (!row.IsNull("sklren_p")) { rachunek.B.p12 = Rount2d((decimal)row["sklren_p"]); rachunek.B.p12Specified = true; }
					if (!row.IsNull("sklcho_p")) { rachunek.B.p13 = Rount2d((decimal)row["sklcho_p"]); rachunek.B.p13Specified = true; }
					if (!row.IsNull("sklwyp_p")) { rachunek.B.p14 = Rount2d((decimal)row["sklwyp_p"]); rachunek.B.p14Specified = true; }
					if (!row.IsNull("skleme_b")) { rachunek.B.p15 = Rount2d((decimal)row["skleme_b"]); rachunek.B.p15Specified = true; }
					if (!row.IsNull("sklren_b")) { rachunek.B.p16 = Rount2d((decimal)row["sklren_b"]); rachunek.B.p16Specified = true; }
					if (!row.IsNull("sklcho_b")) { rachunek.B.p17 = Rount2d((decimal)row["sklcho_b"]); rachunek.B.p17Specified = true; }
					if (!row.IsNull("sklwyp_b")) { rachunek.B.p18 = Rount2d((decimal)row["sklwyp_b"]); rachunek.B.p18Specified = true; }
					if (!row.IsNull("skleme_f")) { rachunek.B.p19 = Rount2d((decimal)row["skleme_f"]); rachunek.B.p19Specified = true; }
					if (!row.IsNull("sklren_f")) { rachunek.B.p20 = Rount2d((decimal)row["sklren_f"]); rachunek.B.p20Specified = true; }
					if (!row.IsNull("sklcho_f")) { rachunek.B.p21 = Rount2d((decimal)row["sklcho_f"]); rachunek.B.p21Specified = true; }
					if (!row.IsNull("sklwyp_f")) { rachunek.B.p22 = Rount2d((decimal)row["sklwyp_f"]); rachunek.B.p22Specified = true; }
					if (!row.IsNull("skleme_k")) { rachunek.B.p23 = Rount2d((decimal)row["skleme_k"]); rachunek.B.p23Specified = true; }
					if (!row.IsNull("sklren_k")) { rachunek.B.p24 = Rount2d((decimal)row["sklren_k"]); rachunek.B.p24Specified = true; }
					if (!row.IsNull("sklcho_k")) { rachunek.B.p25 = Rount2d((decimal)row["sklcho_k"]); rachunek.B.p25Specified = true; }
					if (!row.IsNull("sklwyp_k")) { rachunek.B.p26 = Rount2d((decimal)row["sklwyp_k"]); rachunek.B.p26Specified = true; }
					if (!row.IsNull("obnpodskl")) { rachunek.B.p27 = Rount2d((decimal)row["obnpodskl"]); rachunek.B.p27Specified = true; }
					// sklppkzak fills p28, and sklspolsum follows at p29.
					if (!row.IsNull("sklppkzak")) { rachunek.B.p28 = Rount2d((decimal)row["sklppkzak"]); rachunek.B.p28Specified = true; }
					if (!row.IsNull("sklspolsum")) { rachunek.B.p29 = Rount2d((decimal)row["sklspolsum"]); rachunek.B.p29Specified = true; }

					rachunek.C = new KEDUv5_5.t_DDORCA_C();
					if (!row.IsNull("podzdr")) { rachunek.C.p1 = Rount2d((decimal)row["podzdr"]); rachunek.C.p1Specified = true; }
					if (!row.IsNull("sklzdr_p")) { rachunek.C.p2 = Rount2d((decimal)row["sklzdr_p"]); rachunek.C.p2Specified = true; }
					if (!row.IsNull("sklzdr_b")) { rachunek.C.p3 = Rount2d((decimal)row["sklzdr_b"]); rachunek.C.p3Specified = true; }
					if (!row.IsNull("sklzdr_u")) { rachunek.C.p4 = Rount2d((decimal)row["sklzdr_u"]); rachunek.C.p4Specified = true; }
					if (!row.IsNull("sklzdr_k")) { rachunek.C.p5 = Rount2d((decimal)row["sklzdr_k"]); rachunek.C.p5Specified = true; }

					// Section D is always present with up to four amounts.
					rachunek.D = new KEDUv5_5.t_DDORCA_D();
					if (!row.IsNull("zasrodz")) { rachunek.D.p1 = Rount2d((decimal)row["zasrodz"]); rachunek.D.p1Specified = true; }
					if (!row.IsNull("zasrwych")) { rachunek.D.p2 = Rount2d((decimal)row["zasrwych"]); rachunek.D.p2Specified = true; }
					if (!row.IsNull("zaspiel")) { rachunek.D.p3 = Rount2d((decimal)row["zaspiel"]); rachunek.D.p3Specified = true; }
					if (!row.IsNull("zassum")) { rachunek.D.p4 = Rount2d((decimal)row["zassum"]); rachunek.D.p4Specified = true; }

					// Block numbering restarts at "1" for this report.
					rachunek.id_bloku = (rachunki.Count + 1).ToString();
					rachunki.Add(rachunek);

					// The last row's rca_id becomes the document id.
					p_var.id_dokumentu = row["rca_id"].ToString();
				}
				p_var.III = rachunki.ToArray();

				// As in KEDUv5_4, the closing block is section IV, dated with today's local date.
				p_var.IV = new KEDUv5_5.t_OPLR();
				p_var.IV.p1 = DateTime.Today;
				p_var.IV.p1Specified = true;

				p_item = p_var;
			}
			// This runs after whichever branch matched, or after none, so it receives the finished
			// report object or null. Nothing in this method checks the result of the call.
			AddItem(p_item);
		}
	}
}
