// Part of the stand-in for the program's plug-in module SytaVoSklepModule
// (the maker's separate module assemblies, loaded from files by App.Moduls: not in these files,
// served by no registry). Runs a module procedure with the values in the order its wrapper takes
// them (EXEC name @p1, @p2 …), the status and message coming back as @blad / @info.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace SytaVoModules
{
    internal static class ModuleProcedure
    {
        /// <summary>The connection's own command: the program's connection class makes it (CreateCommand).</summary>
        internal static SqlCommand Command(object connection, SqlTransaction transakcja)
        {
            SqlCommand cmd = transakcja != null ? transakcja.Connection.CreateCommand()
                : (SqlCommand)connection.GetType().GetMethod("CreateCommand", Type.EmptyTypes).Invoke(connection, null);
            cmd.Transaction = transakcja;
            return cmd;
        }

        /// <summary>Runs the procedure; a value wrapped in Ref goes in and out.</summary>
        internal static void Exec(SqlTransaction transakcja, string nazwa, ref short blad, ref string info, params object[] wartosci)
        {
            using (SqlCommand cmd = Command(null, transakcja))
            {
                StringBuilder sql = new StringBuilder("EXEC " + nazwa + " ");
                for (int i = 0; i < wartosci.Length; i++)
                {
                    Ref r = wartosci[i] as Ref;
                    SqlParameter p = cmd.Parameters.AddWithValue("@p" + i, r != null ? r.Value : wartosci[i] ?? DBNull.Value);
                    if (r != null)
                        p.Direction = ParameterDirection.InputOutput;
                    sql.Append("@p" + i + (r != null ? " OUTPUT, " : ", "));
                }
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                cmd.CommandText = sql.Append("@blad OUTPUT, @info OUTPUT").ToString();
                cmd.ExecuteNonQuery();
                for (int i = 0; i < wartosci.Length; i++)
                    if (wartosci[i] is Ref)
                        ((Ref)wartosci[i]).Value = cmd.Parameters["@p" + i].Value;
                blad = cmd.Parameters["@blad"].Value is short ? (short)cmd.Parameters["@blad"].Value : (short)0;
                info = cmd.Parameters["@info"].Value as string ?? "";
            }
        }

        internal class Ref
        {
            public object Value;
        }
    }
}
