using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The databases (firms) of the installation, table dbo.SysBaza. Written here for the start
    /// (App.Init, the main window's title); its place is with the other SytaVo.SQL classes.
    /// </summary>
    public static class SysBaza
    {
        /// <summary>
        /// Procedura pSysBaza_lst: the database baza_id, or all of them for 0.
        /// </summary>
        public static DataTable pSysBaza_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long baza_id)
        {
            DataTable dt = new DataTable();
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pSysBaza_lst", "@baza_id", baza_id))
            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                adapter.Fill(dt);
            return dt;
        }
    }
}
