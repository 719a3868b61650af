using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>A tax office (dbo.USkarbowy): its code and name.</summary>
    public class USkarbowy
    {
        public long Uskarbowy_id { get; private set; }
        public string Kod { get; private set; }
        public string Nazwa { get; private set; }

        public static DataTable pUSkarbowy_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long uskarbowy_id)
        {
            return Procedura.Lista(connection, transakcja, "pUSkarbowy_lst", "@uskarbowy_id", uskarbowy_id);
        }

        /// <summary>The office of the given code; an unknown code gives an office with that code and an empty name.</summary>
        public static USkarbowy Get(RalberiaSQLConnection connection, SqlTransaction transakcja, string kod)
        {
            foreach (DataRow r in pUSkarbowy_lst(connection, transakcja, 0).Rows)
                if (Convert.ToString(r["kod"]).Trim() == (kod ?? "").Trim())
                    return new USkarbowy() { Uskarbowy_id = Convert.ToInt64(r["uskarbowy_id"]), Kod = Convert.ToString(r["kod"]), Nazwa = Convert.ToString(r["nazwa"]) };
            return new USkarbowy() { Kod = kod, Nazwa = "" };
        }
    }
}
