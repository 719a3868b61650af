using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of DokPrz that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class DokPrz
    {
        public static DataSet rDokPrz(RalberiaSQLConnection connection, SqlTransaction transakcja, object dokprz_id,
            long usr_id)
        {
            return Procedura.Zestaw(connection, transakcja, "rDokPrz", "@dokprz_id", dokprz_id, "@usr_id", usr_id);
        }
    }
}
