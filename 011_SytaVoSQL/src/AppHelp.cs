using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Obiekt reprezentujący listę pomocy tekstowych
    /// </summary>     
    public class AppHelp
    {
        private Int64 _help_id;
        private String _forms;
        private String _pole;
        private String _tekst;

        /// <summary>
        /// klucz główny
        /// </summary>      
        public Int64 Help_id { get { return _help_id; } set { _help_id = value; } }

        /// <summary>
        /// gdzie się znajduje pomoc
        /// </summary>
        public String Forms { get { return _forms; } set { _forms = value; } }

        /// <summary>
        /// do jakiego pola jest to pomoc
        /// </summary>
        public String Pole { get { return _pole; } set { _pole = value; } }

        /// <summary>
        /// tekst pomocy
        /// </summary>
        public String Tekst { get { return _tekst; } set { _tekst = value; } }

        private AppHelp()
        {
        }

        /// <summary>
        /// konstruktor obiektu 
        /// </summary>
        /// <param name="help_id">klucz główny</param>     
        /// <param name="forms">gdzie się znajduje pomoc</param>
        /// <param name="pole">do jakiego pola jest to pomoc</param>
        /// <param name="tekst">tekst pomocy</param>
        public AppHelp(Int64 help_id, String forms, String pole, String tekst)
        {
            _help_id = help_id;
            _forms = forms;
            _pole = pole;
            _tekst = tekst;
        }

        /// <summary>
        /// procedura tabeli dbo.AppHelp pobierz listę pomocy w formatce
        /// </summary>
        /// <param name="connection">aktualne połączenie do bazy danych</param>
        /// <param name="transakcja">aktualna transakca; może być null</param>      
        /// <param name="forms">gdzie się znajduje pomoc</param>
        /// <returns>DataTable z rekordami</returns>
        public static DataTable pAppHelp(RalberiaSQLConnection connection, SqlTransaction transakcja,
            String forms)
        {
            DataTable result = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pAppHelp";
                // A null transakcja is allowed and runs the command outside any transaction.
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@forms", forms);
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(result);
                }
            }
            return result;
        }

        /// <summary>
        /// procedura tabeli dbo.AppHelp pobierz pomoc ds pola
        /// </summary>
        /// <param name="connection">aktualne połączenie do bazy danych</param>
        /// <param name="forms">gdzie się znajduje pomoc</param>
        /// <param name="pole">do jakiego pola jest to pomoc</param>
        /// <returns>tekst help lub pusty</returns>
        public static String Get(RalberiaSQLConnection connection, String forms, String pole)
        {
            DataTable result = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandText =
@"
SELECT 
    tekst 
FROM dbo.AppHelp 
WHERE forms=@forms 
    AND pole=@pole";
                command.Parameters.AddWithValue("@forms", forms);
                command.Parameters.AddWithValue("@pole", pole);

                // ExecuteScalar returns null when no row matches, giving "". A NULL tekst comes
                // back as DBNull, whose ToString is also "". With several matching rows only the
                // first one's text is returned.
                Object scalar = command.ExecuteScalar();
                return scalar != null ? scalar.ToString() : "";
            }
        }

        /// <summary>
        /// procedura tabeli dbo.AppHelp ustawia pomoc pola
        /// </summary>
        /// <param name="connection">aktualne połączenie do bazy danych</param>
        /// <param name="forms">gdzie się znajduje pomoc</param>
        /// <param name="pole">do jakiego pola jest to pomoc</param>
        /// <param name="tekst">tekst help</param>
        public static void Set(RalberiaSQLConnection connection, String forms, String pole, String tekst)
        {
            DataTable result = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandText =
@"
IF EXISTS(SELECT TOP 1 1 FROM dbo.AppHelp WHERE forms=@forms AND pole=@pole)
    BEGIN
    UPDATE dbo.AppHelp SET tekst=@tekst WHERE forms=@forms AND pole=@pole
    END
ELSE
    BEGIN
    INSERT INTO dbo.AppHelp(forms, pole, tekst)
        VALUES(@forms, @pole, @tekst)
    END";

                command.Parameters.AddWithValue("@forms", forms);
                command.Parameters.AddWithValue("@pole", pole);
                command.Parameters.AddWithValue("@tekst", tekst);
                // The batch returns no rows; the reader is only used to run it.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                    return;
                }
            }
        }

        /// <summary>
        /// dekoder obiektu AppHelp z readera
        /// </summary>
        /// <param name="reader">data reader</param>
        /// <returns>lista elementów</returns>
        public static List<AppHelp> Parse(IDataReader reader)
        {
            List<AppHelp> result = new List<AppHelp>();
            Int32 i_help_id = -1;
            Int32 i_forms = -1;
            Int32 i_pole = -1;
            Int32 i_tekst = -1;

            DataTable s = reader.GetSchemaTable();
            foreach (DataRow row in s.Rows) // lokacja kolumn
            {
                // Column names must match exactly, including case.
                switch (row[0].ToString())
                {
                    case "help_id":
                        i_help_id = (Int32)row[1]; break;
                    case "forms":
                        i_forms = (Int32)row[1]; break;
                    case "pole":
                        i_pole = (Int32)row[1]; break;
                    case "tekst":
                        i_tekst = (Int32)row[1]; break;
                }
            }

            while (reader.Read())
            {
                AppHelp item = new AppHelp();
                item._help_id = i_help_id >= 0 ? reader[i_help_id] != DBNull.Value ? (Int64)reader[i_help_id] : 0 : 0;
                item._forms = i_forms >= 0 ? reader[i_forms] != DBNull.Value ? (String)reader[i_forms] : "" : "";
                item._pole = i_pole >= 0 ? reader[i_pole] != DBNull.Value ? (String)reader[i_pole] : "" : "";
                item._tekst = i_tekst >= 0 ? reader[i_tekst] != DBNull.Value ? (String)reader[i_tekst] : "" : "";
                result.Add(item);
            }
            return result;
        }
    }
}
