using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of DokWyd that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class DokWyd
    {
        public static DataSet rDokWyd(RalberiaSQLConnection connection, SqlTransaction transakcja, object dokwyd_id,
            long usr_id)
        {
            return Procedura.Zestaw(connection, transakcja, "rDokWyd", "@dokwyd_id", dokwyd_id, "@usr_id", usr_id);
        }
    }
}
