/*
 * Models one DokKSeFUsr row as a mutable object and pairs it with static wrappers for its stored
 * procedures: save (pDokKSeFUsr), delete (_del), list as a DataTable (_lst) and store certificate
 * data (_cert). The save, delete and cert calls run a reader only to execute the procedure, close
 * it, and then read blad, info and any returned id from output parameters. Objects come either
 * from the public constructor, which leaves every certificate field unset, or from Parse, which
 * maps a reader's columns by name and fills every field. No state is shared between calls; each
 * call owns its own command.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace miroTra.SQL
{
	/// <summary>
	/// Plain data holder; the properties only read and write their backing fields, with no
	/// validation.
	/// </summary>
	public class DokKSeFUsr
	{
		private long _ksef_usr_id;
		private bool _aktywny;
		private bool _czy_domyslny;
		private long _usr_id;
		private string _usr;
		private short _tryb_pracy;
		private string _oddzial;
		private string _token;
		private string _token_idn;
		private string _cert;
		private string _cert_key;
		private string _cert_iern;
		private string _cert_sn;
		/// <summary>
		/// Nullable so that a missing validity date is distinguishable from a real one. Parse
		/// leaves it null when the column is absent or NULL.
		/// </summary>
		private DateTime? _cert_date_valid;
		private string _cert_offline;
		private string _cert_offline_key;
		private string _cert_offline_iern;
		private string _cert_offline_sn;
		private DateTime? _cert_offline_date_valid;
		private string _komputer;
		private string _usr_ins;
		/// <summary>
		/// Not nullable; Parse stores DateTime.MinValue when data_ins is absent or NULL.
		/// </summary>
		private DateTime _data_ins;

		#region DstKSeFUsr : get-and-set methods
		public long Ksef_usr_id
		{
			get { return _ksef_usr_id; }
			set { _ksef_usr_id = value; }
		}
		public bool Aktywny
		{
			get { return _aktywny; }
			set { _aktywny = value; }
		}
		public bool Czy_domyslny
		{
			get { return _czy_domyslny; }
			set { _czy_domyslny = value; }
		}
		public long Usr_id
		{
			get { return _usr_id; }
			set { _usr_id = value; }
		}
		public string Usr
		{
			get { return _usr; }
			set { _usr = value; }
		}
		public short Tryb_pracy
		{
			get { return _tryb_pracy; }
			set { _tryb_pracy = value; }
		}
		public string Oddzial
		{
			get { return _oddzial; }
			set { _oddzial = value; }
		}
		public string Token
		{
			get { return _token; }
			set { _token = value; }
		}
		public string Token_idn
		{
			get { return _token_idn; }
			set { _token_idn = value; }
		}
		public string Cert
		{
			get { return _cert; }
			set { _cert = value; }
		}
		public string Cert_key
		{
			get { return _cert_key; }
			set { _cert_key = value; }
		}
		public string Cert_iern
		{
			get { return _cert_iern; }
			set { _cert_iern = value; }
		}
		public string Cert_sn
		{
			get { return _cert_sn; }
			set { _cert_sn = value; }
		}
		public DateTime? Cert_date_valid
		{
			get { return _cert_date_valid; }
			set { _cert_date_valid = value; }
		}
		public string Cert_offline
		{
			get { return _cert_offline; }
			set { _cert_offline = value; }
		}
		public string Cert_offline_key
		{
			get { return _cert_offline_key; }
			set { _cert_offline_key = value; }
		}
		public string Cert_offline_iern
		{
			get { return _cert_offline_iern; }
			set { _cert_offline_iern = value; }
		}
		public string Cert_offline_sn
		{
			get { return _cert_offline_sn; }
			set { _cert_offline_sn = value; }
		}
		public DateTime? Cert_offline_date_valid
		{
			get { return _cert_offline_date_valid; }
			set { _cert_offline_date_valid = value; }
		}

		public string Komputer
		{
			get { return _komputer; }
			set { _komputer = value; }
		}
		public string Usr_ins
		{
			get { return _usr_ins; }
			set { _usr_ins = value; }
		}
		public DateTime Data_ins
		{
			get { return _data_ins; }
			set { _data_ins = value; }
		}

		#endregion getters and setters
		
		/// <summary>
		/// Used only by Parse, which then assigns each backing field directly.
		/// </summary>
		private DokKSeFUsr()
		{}

		/// <summary>
		/// Sets the identity, flags, token and audit fields only. Cert, Cert_key and the other
		/// certificate and offline-certificate members stay null, including both dates, until they
		/// are assigned through properties.
		/// </summary>
		public DokKSeFUsr (long ksef_usr_id, bool aktywny, bool czy_domyslny, long usr_id, string usr, short tryb_pracy, string oddzial, string token, string token_idn, string komputer, string usr_ins, DateTime data_ins)
		{
			_ksef_usr_id = ksef_usr_id; 
			_aktywny = aktywny; 
			_czy_domyslny = czy_domyslny; 
			_usr_id = usr_id;
			_usr = usr; 
			_tryb_pracy = tryb_pracy; 
			_oddzial = oddzial; 
			_token = token; 
			_token_idn = token_idn; 
			_komputer = komputer; 
			_usr_ins = usr_ins; 
			_data_ins = data_ins;
		}

		/// <summary>
		/// Saves an entry through pDokKSeFUsr. ksef_usr_id is sent in and replaced by the id the
		/// procedure writes back. Certificate data is not part of this call; pDokKSeFUsr_cert sends
		/// it separately.
		/// </summary>
		public static void pDokKSeFUsr (RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja, ref long ksef_usr_id, bool aktywny, bool czy_domyslny, long usr_id, short tryb_pracy, string oddzial, string token, string token_idn, string usr_ins, ref short blad, ref string info)
		{
			//###13
			using(System.Data.SqlClient.SqlCommand cmd = connection.CreateCommand ())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pDokKSeFUsr";
				cmd.Transaction = transakcja;

				cmd.Parameters.AddWithValue("@ksef_usr_id", ksef_usr_id).Direction = ParameterDirection.InputOutput;
				cmd.Parameters.AddWithValue("@aktywny", aktywny);
				cmd.Parameters.AddWithValue("@czy_domyslny", czy_domyslny);
				cmd.Parameters.AddWithValue("@usr_id", usr_id);
				cmd.Parameters.AddWithValue("@tryb_pracy", tryb_pracy);
				// A null oddzial, token or token_idn is sent as DBNull, so the procedure receives
				// SQL NULL. The cast to object is needed because string and DBNull have no common
				// type for ??.
				cmd.Parameters.AddWithValue("@oddzial", (object)oddzial ?? System.DBNull.Value);
				cmd.Parameters.AddWithValue("@token", (object)token ?? System.DBNull.Value);
				cmd.Parameters.AddWithValue("@token_idn", (object)token_idn ?? System.DBNull.Value);
				cmd.Parameters.AddWithValue("@usr_ins", usr_ins);

				cmd.Parameters.Add ("@blad", System.Data.SqlDbType.SmallInt).Direction = ParameterDirection.Output;
				cmd.Parameters.Add ("@info", System.Data.SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;

				// Runs through connection.ExecuteReader(cmd). The returned reader is still closed
				// before the outputs are read, since output values arrive only once it is closed.
				using (SqlDataReader reader = connection.ExecuteReader(cmd))
				{
					reader.Read();
					reader.Close ();
				}

				// The casts need non-NULL outputs; a DBNull in @ksef_usr_id, @blad or @info throws
				// InvalidCastException.
				ksef_usr_id = (long)cmd.Parameters["@ksef_usr_id"].Value;
				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}

		/// <summary>
		/// Deletes one entry by ksef_usr_id and passes usr_del as the deleting user. The result is
		/// reported only through blad and info.
		/// </summary>
		public static void pDokKSeFUsr_del(RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja, long ksef_usr_id, string usr_del, ref short blad, ref string info)
		{
			//###13
			using(System.Data.SqlClient.SqlCommand cmd = connection.CreateCommand ())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pDokKSeFUsr_del";
				cmd.Transaction = transakcja;

				cmd.Parameters.AddWithValue("@ksef_usr_id", ksef_usr_id);
				cmd.Parameters.AddWithValue("@usr_del", usr_del);

				cmd.Parameters.Add ("@blad", System.Data.SqlDbType.SmallInt).Direction = ParameterDirection.Output;
				cmd.Parameters.Add ("@info", System.Data.SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;

				using (SqlDataReader reader = connection.ExecuteReader(cmd))
				{
					reader.Read();
					reader.Close ();
				}

				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}

        /// <summary>
        /// Returns the rows pDokKSeFUsr_lst yields for ksef_usr_id and usr_id as an untyped
        /// DataTable loaded from the first result set, not as DokKSeFUsr objects.
        /// </summary>
        public static System.Data.DataTable pDokKSeFUsr_lst(RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja, long ksef_usr_id, long usr_id)
		{
			System.Data.DataTable dbtable = new System.Data.DataTable();

			//###12
			using(System.Data.SqlClient.SqlCommand cmd = connection.CreateCommand ())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pDokKSeFUsr_lst";
				cmd.Transaction = transakcja;

				cmd.Parameters.AddWithValue("@ksef_usr_id", ksef_usr_id);
				cmd.Parameters.AddWithValue("@usr_id", usr_id);

				using (SqlDataAdapter dbadapter = new SqlDataAdapter(cmd))
				{
					dbadapter.Fill(dbtable);
				}

				// Returning inside the using still disposes the command before the table reaches
				// the caller; the filled table does not depend on it.
				return dbtable;
			}
		}

		/// <summary>
		/// Stores certificate data for an entry through pDokKSeFUsr_cert. cert_typ is passed
		/// through as an int and drives no branch here. Every string argument and the date go to
		/// the procedure as given, or as NULL.
		/// </summary>
		public static void pDokKSeFUsr_cert(RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja, long usr_id, long ksef_usr_id, string web_id, int cert_typ, string cert_iern, string cert_key, string cert, string cert_sn, DateTime? cert_date_valid, ref short blad, ref string info)
		{
			//###12
			using(System.Data.SqlClient.SqlCommand cmd = connection.CreateCommand ())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pDokKSeFUsr_cert";
				cmd.Transaction = transakcja;

				cmd.Parameters.AddWithValue("@usr_id", usr_id);
				cmd.Parameters.AddWithValue("@ksef_usr_id", ksef_usr_id);
				// Each nullable argument is mapped to DBNull when null, so the parameter is still
				// sent carrying SQL NULL instead of being dropped. This if/else does the same job
				// as the ?? form used in pDokKSeFUsr.
				if (web_id == null)
				{
					cmd.Parameters.AddWithValue("@web_id", System.DBNull.Value);
				}
				else
				{
					cmd.Parameters.AddWithValue("@web_id", web_id);
				}
				cmd.Parameters.AddWithValue("@cert_typ", cert_typ);
				if (cert_iern == null)
				{
					cmd.Parameters.AddWithValue("@cert_iern", System.DBNull.Value);
				}
				else
				{
					cmd.Parameters.AddWithValue("@cert_iern", cert_iern);
				}
				if (cert_key == null)
				{
					cmd.Parameters.AddWithValue("@cert_key", System.DBNull.Value);
				}
				else
				{
					cmd.Parameters.AddWithValue("@cert_key", cert_key);
				}
				if (cert == null)
				{
					cmd.Parameters.AddWithValue("@cert", System.DBNull.Value);
				}
				else
				{
					cmd.Parameters.AddWithValue("@cert", cert);
				}
				if (cert_sn == null)
				{
					cmd.Parameters.AddWithValue("@cert_sn", System.DBNull.Value);
				}
				else
				{
					cmd.Parameters.AddWithValue("@cert_sn", cert_sn);
				}
				// A DateTime? with a value boxes to a plain DateTime, so AddWithValue infers
				// DateTime; without a value the parameter carries DBNull.
				if (cert_date_valid.HasValue)
				{
					cmd.Parameters.AddWithValue("@cert_date_valid", cert_date_valid);
				}
				else
				{
					cmd.Parameters.AddWithValue("@cert_date_valid", System.DBNull.Value);
				}
				cmd.Parameters.Add ("@blad", System.Data.SqlDbType.SmallInt).Direction = ParameterDirection.Output;
				cmd.Parameters.Add ("@info", System.Data.SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;

				using (SqlDataReader reader = connection.ExecuteReader(cmd))
				{
					reader.Read();
					reader.Close ();
				}

				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}

		#region DokKSeFUsr : Collection<DokKSeFUsr> Parse
		/// <summary>
		/// Fills a collection of DokKSeFUsr using the defined IDataReader.
		/// </summary>
		/// <param name="reader">IDataReader object.</param>
		/// <returns>Collection of DokKSeFUsr objects.</returns>
		public static List<DokKSeFUsr> Parse(IDataReader reader)
		{
			// Every column ordinal starts at -1, meaning the column is not in the result. They are
			// filled from the reader's schema so rows can be read by position whatever the column
			// order.
			List<DokKSeFUsr> collection = new List<DokKSeFUsr>();

			int order_ksef_usr_id = -1;
			int order_aktywny = -1;
			int order_czy_domyslny = -1;
			int order_usr_id = -1;
			int order_usr = -1;
			int order_tryb_pracy = -1;
			int order_oddzial = -1;
			int order_token = -1;
			int order_token_idn = -1;
			int order_cert = -1;
			int order_cert_key = -1;
			int order_cert_iern = -1;
			int order_cert_sn = -1;
			int order_cert_date_valid = -1;
			int order_cert_offline = -1;
			int order_cert_offline_key = -1;
			int order_cert_offline_iern = -1;
			int order_cert_offline_sn = -1;
			int order_cert_offline_date_valid = -1;
			int order_komputer = -1;
			int order_usr_ins = -1;
			int order_data_ins = -1;

			// GetSchemaTable returns one row per result column, where column 0 is ColumnName and
			// column 1 is ColumnOrdinal. Name matching is exact and case-sensitive, unknown
			// columns are skipped, and a repeated name keeps the last ordinal. Example: a result
			// with columns usr_id and token gives order_usr_id = 0, order_token = 1 and -1 for all
			// others.
			foreach(DataRow row in reader.GetSchemaTable().Rows)
			{
				switch((string)row[0])
				{
					case "ksef_usr_id":
						order_ksef_usr_id = (int)row[1];
						break;
					case "aktywny":
						order_aktywny = (int)row[1];
						break;
					case "czy_domyslny":
						order_czy_domyslny = (int)row[1];
						break;
					case "usr_id":
						order_usr_id = (int)row[1];
						break;
					case "usr":
						order_usr = (int)row[1];
						break;
					case "tryb_pracy":
						order_tryb_pracy = (int)row[1];
						break;
					case "oddzial":
						order_oddzial = (int)row[1];
						break;
					case "token":
						order_token = (int)row[1];
						break;
					case "token_idn":
						order_token_idn = (int)row[1];
						break;
					case "cert":
						order_cert = (int)row[1];
						break;
					case "cert_key":
						order_cert_key = (int)row[1];
						break;
					case "cert_iern":
						order_cert_iern = (int)row[1];
						break;
					case "cert_sn":
						order_cert_sn = (int)row[1];
						break;
					case "cert_date_valid":
						order_cert_date_valid = (int)row[1];
						break;
					case "cert_offline":
						order_cert_offline = (int)row[1];
						break;
					case "cert_offline_key":
						order_cert_offline_key = (int)row[1];
						break;
					case "cert_offline_iern":
						order_cert_offline_iern = (int)row[1];
						break;
					case "cert_offline_sn":
						order_cert_offline_sn = (int)row[1];
						break;
					case "cert_offline_date_valid":
						order_cert_offline_date_valid = (int)row[1];
						break;
					case "komputer":
						order_komputer = (int)row[1];
						break;
					case "usr_ins":
						order_usr_ins = (int)row[1];
						break;
					case "data_ins":
						order_data_ins = (int)row[1];
						break;
				}
			}
			
			// Reads every remaining row of the current result set; the reader is not closed here.
			while (reader.Read())
			{
				DokKSeFUsr record = new DokKSeFUsr();

				// Each field falls back to a default when its column is absent (-1) or NULL: 0 for
				// ids and tryb_pracy, false for flags, "" for text, null for the two certificate
				// dates and DateTime.MinValue for data_ins. The casts unbox, so a column must have
				// the exact matching type (bigint for ids, smallint for tryb_pracy, bit for
				// flags); an int id column throws InvalidCastException. Continuing the example, a
				// row (7, NULL) yields Usr_id 7 and Token "".
				record._ksef_usr_id = order_ksef_usr_id == -1 || reader.IsDBNull(order_ksef_usr_id) ? (long)0 : (long)reader[order_ksef_usr_id];
				record._aktywny = order_aktywny == -1 || reader.IsDBNull(order_aktywny) ? (bool)false : (bool)reader[order_aktywny];
				record._czy_domyslny = order_czy_domyslny == -1 || reader.IsDBNull(order_czy_domyslny) ? (bool)false : (bool)reader[order_czy_domyslny];
				record._usr_id = order_usr_id == -1 || reader.IsDBNull(order_usr_id) ? (long)0 : (long)reader[order_usr_id];
				record._usr = order_usr == -1 || reader.IsDBNull(order_usr) ? (string)"" : (string)reader[order_usr];
				record._tryb_pracy = order_tryb_pracy == -1 || reader.IsDBNull(order_tryb_pracy) ? (short)0 : (short)reader[order_tryb_pracy];
				record._oddzial = order_oddzial == -1 || reader.IsDBNull(order_oddzial) ? (string)"" : (string)reader[order_oddzial];
				record._token = order_token == -1 || reader.IsDBNull(order_token) ? (string)"" : (string)reader[order_token];
				record._token_idn = order_token_idn == -1 || reader.IsDBNull(order_token_idn) ? (string)"" : (string)reader[order_token_idn];
				record._cert = order_cert == -1 || reader.IsDBNull(order_cert) ? (string)"" : (string)reader[order_cert];
				record._cert_key = order_cert_key == -1 || reader.IsDBNull(order_cert_key) ? (string)"" : (string)reader[order_cert_key];
				record._cert_iern = order_cert_iern == -1 || reader.IsDBNull(order_cert_iern) ? (string)"" : (string)reader[order_cert_iern];
				record._cert_sn = order_cert_sn == -1 || reader.IsDBNull(order_cert_sn) ? (string)"" : (string)reader[order_cert_sn];
				record._cert_date_valid = order_cert_date_valid == -1 || reader.IsDBNull(order_cert_date_valid) ? (DateTime?)null : (DateTime)reader[order_cert_date_valid];
				record._cert_offline = order_cert_offline == -1 || reader.IsDBNull(order_cert_offline) ? (string)"" : (string)reader[order_cert_offline];
				record._cert_offline_key = order_cert_offline_key == -1 || reader.IsDBNull(order_cert_offline_key) ? (string)"" : (string)reader[order_cert_offline_key];
				record._cert_offline_iern = order_cert_offline_iern == -1 || reader.IsDBNull(order_cert_offline_iern) ? (string)"" : (string)reader[order_cert_offline_iern];
				record._cert_offline_sn = order_cert_offline_sn == -1 || reader.IsDBNull(order_cert_offline_sn) ? (string)"" : (string)reader[order_cert_offline_sn];
				record._cert_offline_date_valid = order_cert_offline_date_valid == -1 || reader.IsDBNull(order_cert_offline_date_valid) ? (DateTime?)null : (DateTime)reader[order_cert_offline_date_valid];
				record._komputer = order_komputer == -1 || reader.IsDBNull(order_komputer) ? (string)"" : (string)reader[order_komputer];
				record._usr_ins = order_usr_ins == -1 || reader.IsDBNull(order_usr_ins) ? (string)"" : (string)reader[order_usr_ins];
				record._data_ins = order_data_ins == -1 || reader.IsDBNull(order_data_ins) ? (DateTime)DateTime.MinValue : (DateTime)reader[order_data_ins];

				collection.Add(record);
			}

			return collection;
		}
		#endregion
	}
}
