/*
 * Calls two stored procedures inside the caller's transaction. The first sends an id, a towar id
 * and a name and passes back a status code and a message through ref arguments. The second returns
 * its procedure's result set as a DataTable.
 */
using System.Data;
using System.Data.SqlClient;

using ZenriBex;

namespace SytaVo.SQL
{
    public class ParametrySprVat
    {
        public static void pDokSprZbVat(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_zbvat_id, long towar_id, string nazwa,
            ref short blad, ref string info)
        {
            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandType = CommandType.StoredProcedure;
                Komenda.CommandText = "pDokSprZbVat";
                Komenda.Transaction = transakcja;
                //
                Komenda.Parameters.AddWithValue("@dokspr_zbvat_id", dokspr_zbvat_id);
                Komenda.Parameters.AddWithValue("@towar_id", towar_id);
                Komenda.Parameters.AddWithValue("@nazwa", nazwa);
                // Output parameters: @blad is declared smallint and @info varchar(250), and the
                // procedure fills both.
                Komenda.Parameters.Add("@blad", SqlDbType.SmallInt);
                Komenda.Parameters["@blad"].Direction = ParameterDirection.Output;
                Komenda.Parameters.Add("@info", SqlDbType.VarChar, 250);
                Komenda.Parameters["@info"].Direction = ParameterDirection.Output;
                // The reader consumes any result the procedure returns; SqlClient fills output
                // parameters only after the reader is closed, which is why Close comes before the
                // two reads below.
                using (SqlDataReader Reader = Komenda.ExecuteReader())
                {
                    Reader.Read();
                    Reader.Close();
                }
                // Direct unboxes, so a NULL output arrives as DBNull and makes the cast throw; the
                // values passed in through blad and info are never read, only overwritten.
                blad = (short)Komenda.Parameters["@blad"].Value;
                info = (string)Komenda.Parameters["@info"].Value;
            }
        }//pDokSprZbVat
        //
        public static DataTable pDokSprZbVat_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_zbvat_id)
        {
            DataTable Tabela = new DataTable();
            //
            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandType = CommandType.StoredProcedure;
                Komenda.CommandText = "pDokSprZbVat_lst";
                Komenda.Transaction = transakcja;
                //
                Komenda.Parameters.AddWithValue("@dokspr_zbvat_id", dokspr_zbvat_id);
                // Fill runs the procedure within the transaction set above and copies its first
                // result set into Tabela.
                using (SqlDataAdapter Adapter = new SqlDataAdapter(Komenda))
                {
                    Adapter.Fill(Tabela);
                }//using
            }//using
            //
            return Tabela;
        }//pDokSprZbVat_lst
    }//ParametrySprVat
}//namespace
