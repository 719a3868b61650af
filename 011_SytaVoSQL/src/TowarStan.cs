using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of TowarStan that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class TowarStan
    {
        public static void rTowarStan_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dtowar,
            long rodzaj_id, long grupa_id, long magazyn_id, long zmiana_id, bool czy_stan, DataSet dataset)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "rTowarStan_lst", "@dtowar", dtowar,
                "@rodzaj_id", rodzaj_id, "@grupa_id", grupa_id, "@magazyn_id", magazyn_id, "@zmiana_id", zmiana_id,
                "@czy_stan", czy_stan))
            {
                Procedura.Wypelnij(connection, cmd, dataset);
            }
        }

        public static DataSet rTowarStan_lst_combo(RalberiaSQLConnection connection, SqlTransaction transakcja)
        {
            return Procedura.Zestaw(connection, transakcja, "rTowarStan_lst_combo");
        }
    }
}
