using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of TaskPoz that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class TaskPoz
    {
        public static void pTaskPoz(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long task_item_id, long task_id, long doktyp, long doknag_id, string usr_ins, ref short blad,
            ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pTaskPoz", ref blad, ref info,
                Procedura.WeWy("@task_item_id", task_item_id), "@task_id", task_id, "@doktyp", doktyp,
                "@doknag_id", doknag_id, "@usr_ins", usr_ins))
            {
                task_item_id = Convert.ToInt64(cmd.Parameters["@task_item_id"].Value);
            }
        }
    }
}
