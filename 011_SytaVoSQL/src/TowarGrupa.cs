/*
 * Holds a group id and a name, reads such pairs from a data reader, and wraps the pTowarGrupa
 * family of stored procedures. The three write calls share one pattern: they build a command on
 * the caller's connection and transaction, run it, close the reader, then read @blad and @info
 * back into ref arguments. pTowarGrupaDane also returns the group id through an InputOutput
 * parameter, and the _lst call fills a new DataTable instead.
 */
using System.Collections.Generic;
using ZenriBex;
using System.Data;
using System.Data.SqlClient;

using SytaVo.SQL.Typy;

namespace SytaVo.SQL
{
    public class TowarGrupa
    {
        private long _grupa_id;
        private string _nazwa;

        public long Grupa_id
        {
            get { return _grupa_id; }
            set { _grupa_id = value; }
        }

        public string Nazwa
        {
            get { return _nazwa; }
            set { _nazwa = value; }
        }

        /// <summary>
        /// Used only by Parse, which fills the fields directly; outside code must supply both
        /// values through the public constructor.
        /// </summary>
        private TowarGrupa()
        {
        }

        public TowarGrupa(long grupa_id, string nazwa)
        {
            _grupa_id = grupa_id;
            _nazwa = nazwa;
        }

        public static void pTowarGrupa(RalberiaSQLConnection connection, SqlTransaction transakcja,
                                        long towar_id, DDane dGrupa,
                                        ref short blad, ref string info)
        {
            using (SqlCommand sqlcmd = connection.CreateCommand())
            {
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.CommandText = "pTowarGrupa";
                sqlcmd.Transaction = transakcja;

                sqlcmd.Parameters.AddWithValue("@towar_id", towar_id);
                if (dGrupa != null && dGrupa.Count > 0)
                {
                    SqlParameter dDane = sqlcmd.Parameters.AddWithValue("@dGrupa", dGrupa);
                    dDane.TypeName = "dbo.dDane";
                    dDane.SqlDbType = SqlDbType.Structured;
                }

                sqlcmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                sqlcmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                sqlcmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sqlcmd.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader reader = sqlcmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)sqlcmd.Parameters["@blad"].Value;
                info = (string)sqlcmd.Parameters["@info"].Value;
            }
        }


        public static void pTowarGrupaDane(RalberiaSQLConnection connection, SqlTransaction transakcja,
                                       ref long grupa_id, string nazwa, string konto,
                                       ref short blad, ref string info)
        {
            using (SqlCommand sqlcmd = connection.CreateCommand())
            {
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.CommandText = "pTowarGrupaDane";
                sqlcmd.Transaction = transakcja;

                sqlcmd.Parameters.AddWithValue("@grupa_id", grupa_id).Direction = ParameterDirection.InputOutput;
                sqlcmd.Parameters.AddWithValue("@nazwa", nazwa);
                sqlcmd.Parameters.AddWithValue("@konto", konto);
                sqlcmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                sqlcmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                sqlcmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sqlcmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // The reader is closed before the output parameters are read, because SqlClient
                // fills them in only after that.
                using (SqlDataReader reader = sqlcmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                grupa_id = (long)sqlcmd.Parameters["@grupa_id"].Value;
                blad = (short)sqlcmd.Parameters["@blad"].Value;
                info = (string)sqlcmd.Parameters["@info"].Value;
            }
        }


        /// <summary>
        /// Calls pTowarGrupaDane_del with the group id, name and usr_nazwa. Unlike pTowarGrupaDane,
        /// grupa_id is input only here, and the caller's variable is not changed.
        /// </summary>
        public static void pTowarGrupaDane_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
                                        long grupa_id, string nazwa, string usr_nazwa,
                                        ref short blad, ref string info)
        {
            using (SqlCommand sqlcmd = connection.CreateCommand())
            {
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.CommandText = "pTowarGrupaDane_del";
                sqlcmd.Transaction = transakcja;

                sqlcmd.Parameters.AddWithValue("@grupa_id", grupa_id);
                sqlcmd.Parameters.AddWithValue("@nazwa", nazwa);
                sqlcmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);

                sqlcmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                sqlcmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                sqlcmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sqlcmd.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader reader = sqlcmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)sqlcmd.Parameters["@blad"].Value;
                info = (string)sqlcmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Returns the result of pTowarGrupaDane_lst for one grupa_id as a new DataTable, which is
        /// empty when no rows come back.
        /// </summary>
        public static DataTable pTowarGrupaDane_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
                        long grupa_id)
        {
            DataTable lista = new DataTable();
            using (SqlCommand sqlcmd = connection.CreateCommand())
            {
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.CommandText = "pTowarGrupaDane_lst";
                sqlcmd.Transaction = transakcja;

                sqlcmd.Parameters.AddWithValue("@grupa_id", grupa_id);

                using (SqlDataAdapter adapter = new SqlDataAdapter(sqlcmd))
                {
                    adapter.Fill(lista);
                }
            }
            return lista;
        }


        /// <summary>
        /// Resolves the grupa_id and nazwa ordinals from the schema table, then builds one
        /// TowarGrupa per row. A missing or NULL column gives 0 or an empty name, and grupa_id must
        /// be bigint for the unbox to succeed.
        /// </summary>
        public static List<TowarGrupa> Parse(IDataReader reader)
        {
            List<TowarGrupa> towargrupa = new List<TowarGrupa>();

            #region Odczyt struktury
            int iGrupa_id = -1;
            int iNazwa = -1;

            foreach (DataRow row in reader.GetSchemaTable().Rows)
            {
                switch (row[0].ToString())
                {
                    case "grupa_id": iGrupa_id = (int)row[1];
                        break;
                    case "nazwa": iNazwa = (int)row[1];
                        break;
                }
            }
            #endregion

            while (reader.Read())
            {
                TowarGrupa grupa = new TowarGrupa();

                grupa._grupa_id = iGrupa_id >= 0 && !reader.IsDBNull(iGrupa_id) ? (long)reader[iGrupa_id] : 0;
                grupa._nazwa = iNazwa >= 0 && !reader.IsDBNull(iNazwa) ? (string)reader[iNazwa] : "";

                towargrupa.Add(grupa);
            }

            return towargrupa;
        }
    }
}
