/*
 * Static wrappers call SQL Server stored procedures for podatek records. pKsiPod exchanges a full
 * set of amounts and texts with its procedure, pKsiPod_add and pKsiPod_del run their procedures
 * for a period or an id, pKsiPod_lst returns rows as a DataTable, and rKsiKPiR loads two named
 * tables into a caller's DataSet. Each call creates its own command on the caller's connection
 * and, except in pKsiPod_lst, enlists it in the caller's transaction. Status comes back in the
 * @blad and @info output parameters, read only after the reader or adapter has finished, since
 * SqlClient fills output values at that point.
 */
namespace SytaVo.SQL
{
	using System;
	using System.Data;
	using ZenriBex;
	using System.Data.SqlClient;

	public class KsiPod
	{
		public static void pKsiPod(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long podatek_id, bool czy_zapis, long okres_id, ref decimal przychod, ref decimal koszty, ref decimal przychod_in, ref decimal koszty_in, ref decimal dodl_zwol, ref decimal dodl_sklspol, ref decimal dodl_sklzdr, ref decimal dodl_inne, ref decimal dodl_strata, ref decimal dochod, ref decimal doch_add, ref decimal podstawa, ref decimal pod_nalicz, ref decimal podl_sklzdr, ref decimal podl_inne, ref decimal podatek_rok, ref decimal podatek_old, ref decimal podatek_msc, ref decimal podatek_odl, ref string podatek_odl_opis, ref decimal zaliczka, ref decimal korekta_ubz, ref string korekta_ubz_opis, ref string opis, ref string user_ins, long podatnik_id, decimal procent, ref short blad, ref string info)
		{
			var tabela = new DataTable();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.Transaction = transakcja;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pKsiPod";
				cmd.Parameters.AddWithValue("@podatnik_id", podatnik_id);
				cmd.Parameters.AddWithValue("@procent", procent);

				// The BigInt type is set explicitly so that the returned value unboxes as long in
				// the cast after execution.
				cmd.Parameters.Add("@podatek_id", SqlDbType.BigInt);
				cmd.Parameters["@podatek_id"].Value = podatek_id;
				cmd.Parameters["@podatek_id"].Direction = ParameterDirection.InputOutput;

				// The flag is sent as the integer 0 or 1 rather than as a bool.
				if (czy_zapis == false)
				{
					cmd.Parameters.AddWithValue("@czy_zapis", 0);
				}
				else
{
					cmd.Parameters.AddWithValue("@czy_zapis", 1);
				}

				cmd.Parameters.AddWithValue("@okres_id", okres_id);
				// Money parameters map to decimal. Each amount is sent in, and the procedure may
				// replace it with a value that is read back below.
				cmd.Parameters.Add("@przychod", SqlDbType.Money);
				cmd.Parameters["@przychod"].Value = przychod;
				cmd.Parameters["@przychod"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@koszty", SqlDbType.Money);
				cmd.Parameters["@koszty"].Value = koszty;
				cmd.Parameters["@koszty"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@przychod_in", SqlDbType.Money);
				cmd.Parameters["@przychod_in"].Value = przychod_in;
				cmd.Parameters["@przychod_in"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@koszty_in", SqlDbType.Money);
				cmd.Parameters["@koszty_in"].Value = koszty_in;
				cmd.Parameters["@koszty_in"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@dodl_zwol", SqlDbType.Money);
				cmd.Parameters["@dodl_zwol"].Value = dodl_zwol;
				cmd.Parameters["@dodl_zwol"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@dodl_sklspol", SqlDbType.Money);
				cmd.Parameters["@dodl_sklspol"].Value = dodl_sklspol;
				cmd.Parameters["@dodl_sklspol"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@dodl_sklzdr", SqlDbType.Money);
				cmd.Parameters["@dodl_sklzdr"].Value = dodl_sklzdr;
				cmd.Parameters["@dodl_sklzdr"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@dodl_inne", SqlDbType.Money);
				cmd.Parameters["@dodl_inne"].Value = dodl_inne;
				cmd.Parameters["@dodl_inne"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@dodl_strata", SqlDbType.Money);
				cmd.Parameters["@dodl_strata"].Value = dodl_strata;
				cmd.Parameters["@dodl_strata"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@dochod", SqlDbType.Money);
				cmd.Parameters["@dochod"].Value = dochod;
				cmd.Parameters["@dochod"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@doch_add", SqlDbType.Money);
				cmd.Parameters["@doch_add"].Value = doch_add;
				cmd.Parameters["@doch_add"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@podstawa", SqlDbType.Money);
				cmd.Parameters["@podstawa"].Value = podstawa;
				cmd.Parameters["@podstawa"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@pod_nalicz", SqlDbType.Money);
				cmd.Parameters["@pod_nalicz"].Value = pod_nalicz;
				cmd.Parameters["@pod_nalicz"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@podl_sklzdr", SqlDbType.Money);
				cmd.Parameters["@podl_sklzdr"].Value = podl_sklzdr;
				cmd.Parameters["@podl_sklzdr"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@podl_inne", SqlDbType.Money);
				cmd.Parameters["@podl_inne"].Value = podl_inne;
				cmd.Parameters["@podl_inne"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@podatek_rok", SqlDbType.Money);
				cmd.Parameters["@podatek_rok"].Value = podatek_rok;
				cmd.Parameters["@podatek_rok"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@podatek_old", SqlDbType.Money);
				cmd.Parameters["@podatek_old"].Value = podatek_old;
				cmd.Parameters["@podatek_old"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@podatek_msc", SqlDbType.Money);
				cmd.Parameters["@podatek_msc"].Value = podatek_msc;
				cmd.Parameters["@podatek_msc"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@podatek_odl", SqlDbType.Money);
				cmd.Parameters["@podatek_odl"].Value = podatek_odl;
				cmd.Parameters["@podatek_odl"].Direction = ParameterDirection.InputOutput;
				// Size 250 caps the text in both directions: longer input is truncated before
				// sending, and the returned value is held to the same length.
				cmd.Parameters.Add("@podatek_odl_opis", SqlDbType.VarChar, 250);
				cmd.Parameters["@podatek_odl_opis"].Value = podatek_odl_opis;
				cmd.Parameters["@podatek_odl_opis"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@zaliczka", SqlDbType.Money);
				cmd.Parameters["@zaliczka"].Value = zaliczka;
				cmd.Parameters["@zaliczka"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@korekta_ubz", SqlDbType.Money);
				cmd.Parameters["@korekta_ubz"].Value = korekta_ubz;
				cmd.Parameters["@korekta_ubz"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@korekta_ubz_opis", SqlDbType.VarChar, 250);
				cmd.Parameters["@korekta_ubz_opis"].Value = korekta_ubz_opis;
				cmd.Parameters["@korekta_ubz_opis"].Direction = ParameterDirection.InputOutput;
				// @opis is capped at 100 characters and @user_ins at 80, in each direction.
				cmd.Parameters.Add("@opis", SqlDbType.VarChar, 100);
				cmd.Parameters["@opis"].Value = opis;
				cmd.Parameters["@opis"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@user_ins", SqlDbType.VarChar, 80);
				cmd.Parameters["@user_ins"].Value = user_ins;
				cmd.Parameters["@user_ins"].Direction = ParameterDirection.InputOutput;

				// @blad and @info are Output only, so nothing the caller had in them reaches the
				// procedure.
				cmd.Parameters.Add("@blad", SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = ParameterDirection.Output;
				// Closing the reader is what lets SqlClient populate the InputOutput and Output
				// values read below.
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}

				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;

				// podatek_id is copied back whatever blad says, and the cast needs the procedure
				// to return a non-NULL value.
				podatek_id = (long)cmd.Parameters["@podatek_id"].Value;


				// On a saving run (czy_zapis true), or after any nonzero blad, the amounts are not
				// copied back, so the caller keeps the figures it sent.
				if (blad == 0 && czy_zapis == false)
				{
					// Each DBNull check keeps the caller's value for any output the procedure left
					// NULL.
					if (cmd.Parameters["@przychod"].Value != DBNull.Value)
					{
						przychod = (decimal)cmd.Parameters["@przychod"].Value;
					}
					if (cmd.Parameters["@koszty"].Value != DBNull.Value)
					{
						koszty = (decimal)cmd.Parameters["@koszty"].Value;
					}
					if (cmd.Parameters["@przychod_in"].Value != DBNull.Value)
					{
						przychod_in = (decimal)cmd.Parameters["@przychod_in"].Value;
					}
					if (cmd.Parameters["@koszty_in"].Value != DBNull.Value)
					{
						koszty_in = (decimal)cmd.Parameters["@koszty_in"].Value;
					}
					if (cmd.Parameters["@dodl_zwol"].Value != DBNull.Value)
					{
						dodl_zwol = (decimal)cmd.Parameters["@dodl_zwol"].Value;
					}
					if (cmd.Parameters["@dodl_sklspol"].Value != DBNull.Value)
					{
						dodl_sklspol = (decimal)cmd.Parameters["@dodl_sklspol"].Value;
					}
					if (cmd.Parameters["@dodl_sklzdr"].Value != DBNull.Value)
					{
						dodl_sklzdr = (decimal)cmd.Parameters["@dodl_sklzdr"].Value;
					}
					if (cmd.Parameters["@dodl_inne"].Value != DBNull.Value)
					{
						dodl_inne = (decimal)cmd.Parameters["@dodl_inne"].Value;
					}
					if (cmd.Parameters["@dodl_strata"].Value != DBNull.Value)
					{
						dodl_strata = (decimal)cmd.Parameters["@dodl_strata"].Value;
					}
					if (cmd.Parameters["@dochod"].Value != DBNull.Value)
					{
						dochod = (decimal)cmd.Parameters["@dochod"].Value;
					}
					if (cmd.Parameters["@doch_add"].Value != DBNull.Value)
					{
						doch_add = (decimal)cmd.Parameters["@doch_add"].Value;
					}
					if (cmd.Parameters["@podstawa"].Value != DBNull.Value)
					{
						podstawa = (decimal)cmd.Parameters["@podstawa"].Value;
					}
					if (cmd.Parameters["@pod_nalicz"].Value != DBNull.Value)
					{
						pod_nalicz = (decimal)cmd.Parameters["@pod_nalicz"].Value;
					}
					if (cmd.Parameters["@podl_sklzdr"].Value != DBNull.Value)
					{
						podl_sklzdr = (decimal)cmd.Parameters["@podl_sklzdr"].Value;
					}
					if (cmd.Parameters["@podl_inne"].Value != DBNull.Value)
					{
						podl_inne = (decimal)cmd.Parameters["@podl_inne"].Value;
					}
					if (cmd.Parameters["@podatek_rok"].Value != DBNull.Value)
					{
						podatek_rok = (decimal)cmd.Parameters["@podatek_rok"].Value;
					}
					if (cmd.Parameters["@podatek_old"].Value != DBNull.Value)
					{
						podatek_old = (decimal)cmd.Parameters["@podatek_old"].Value;
					}
					if (cmd.Parameters["@podatek_msc"].Value != DBNull.Value)
					{
						podatek_msc = (decimal)cmd.Parameters["@podatek_msc"].Value;
					}
					if (cmd.Parameters["@podatek_odl"].Value != DBNull.Value)
					{
						podatek_odl = (decimal)cmd.Parameters["@podatek_odl"].Value;
					}
					if (cmd.Parameters["@podatek_odl_opis"].Value != DBNull.Value)
					{
						podatek_odl_opis = (string)cmd.Parameters["@podatek_odl_opis"].Value;
					}
					if (cmd.Parameters["@zaliczka"].Value != DBNull.Value)
					{
						zaliczka = (decimal)cmd.Parameters["@zaliczka"].Value;
					}
					// Only a boxed decimal is copied here; DBNull or a value of any other type
					// leaves korekta_ubz as passed in.
					if (cmd.Parameters["@korekta_ubz"].Value is decimal)
					{
						var dstemp= cmd.Parameters["@korekta_ubz"].Value as decimal?;
						if (dstemp != null)
						{
							decimal ds = (decimal) dstemp;
							korekta_ubz = ds;
						}
					}
					if (cmd.Parameters["@korekta_ubz_opis"].Value != DBNull.Value)
					{
						korekta_ubz_opis = (string)cmd.Parameters["@korekta_ubz_opis"].Value;
					}
					if (cmd.Parameters["@opis"].Value != DBNull.Value)
					{
						opis = (string)cmd.Parameters["@opis"].Value;
					}
					if (cmd.Parameters["@user_ins"].Value != DBNull.Value)
					{
						user_ins = (string)cmd.Parameters["@user_ins"].Value;
					}
				}
			}
		}

		/// <summary>
		/// Runs pKsiPod_add for one okres_id on the caller's transaction; the outcome is reported
		/// only through blad and info.
		/// </summary>
		public static void pKsiPod_add(RalberiaSQLConnection connection, SqlTransaction transakcja, long okres_id, string user_ins, ref short blad, ref string info)
		{
			var tabela = new DataTable();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.Transaction = transakcja;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pKsiPod_add";
				cmd.Parameters.AddWithValue("@okres_id", okres_id);
				cmd.Parameters.AddWithValue("@user_ins", user_ins);

				cmd.Parameters.Add("@blad", SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = ParameterDirection.Output;
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}

				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;



			}
		}

		/// <summary>
		/// Runs pKsiPod_del for one podatek_id, passing usr_nazwa; only blad and info come back.
		/// </summary>
		public static void pKsiPod_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long podatek_id, string usr_nazwa, ref short blad, ref string info)
		{
			var tabela = new DataTable();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.Transaction = transakcja;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pKsiPod_del";
				cmd.Parameters.AddWithValue("@podatek_id", podatek_id);
				cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);

				cmd.Parameters.Add("@blad", SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = ParameterDirection.Output;
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}

				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;



			}
		}

		/// <summary>
		/// Takes no transaction, so cmd.Transaction stays unset. blad is sent in as well as
		/// returned, because AddWithValue infers SmallInt from the short and marks it InputOutput.
		/// </summary>
		public static DataTable pKsiPod_lst(RalberiaSQLConnection connection, long podatek_id, long okres_id, long podatnik_id, ref short blad, ref string info)
		{
			var tabela = new DataTable();
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pKsiPod_lst";
				cmd.Parameters.AddWithValue("@podatek_id", podatek_id);
				cmd.Parameters.AddWithValue("@okres_id", okres_id);
				cmd.Parameters.AddWithValue("@podatnik_id", podatnik_id);
				cmd.Parameters.AddWithValue("@blad", blad).Direction = ParameterDirection.InputOutput;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
				cmd.Parameters["@info"].Direction = ParameterDirection.Output;

				// Fill reads every row and closes the reader it opens, so the output parameters
				// are ready by the time of the casts below.
				using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
				{
					adapter.Fill(tabela);
				}

				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
			return tabela;
		}

		/// <summary>
		/// Loads the result sets of rKsiKPiR into the caller's ds under fixed table names instead
		/// of returning a table.
		/// </summary>
		public static void rKsiKPiR(RalberiaSQLConnection connection, SqlTransaction transakcja, long kpir_id, DataSet ds)
		{
			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "rKsiKPiR";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@kpir_id", kpir_id);

				using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
				{
					// The adapter names result sets Table, Table1 and so on, and these mappings
					// rename the first to dowod_naglowek and the second to dowod_pozycje. If ds
					// already holds tables with these names, Fill adds the rows to them; a third
					// result set would arrive as Table2.
					adapter.TableMappings.Add("Table", "dowod_naglowek");
					adapter.TableMappings.Add("Table1", "dowod_pozycje");
					adapter.Fill(ds);
				}
			}
		}

		
	}
}
