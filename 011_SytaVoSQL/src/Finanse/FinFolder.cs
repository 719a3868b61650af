using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// The stored procedures of FinFolder that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FinFolder
    {
        public static void pFinFolderUsr(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long findoktyp_id, DDane a, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinFolderUsr", ref blad, ref info,
                "@findoktyp_id", findoktyp_id, "@a", a).Dispose();
        }

        public static DataSet pFinFolderUsr_lst_Usr(RalberiaSQLConnection connection, long lst_folder_id)
        {
            return Procedura.Zestaw(connection, null, "pFinFolderUsr_lst_Usr", "@lst_folder_id", lst_folder_id);
        }

        public static void pFinFolder_del(RalberiaSQLConnection connection, SqlTransaction transakcja, short flagdel,
            long lst_folder_id, string lst_nazwa, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinFolder_del", ref blad, ref info, "@flagdel", flagdel,
                "@lst_folder_id", lst_folder_id, "@lst_nazwa", lst_nazwa, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pFinFolder_lst(RalberiaSQLConnection connection, long finfolder_id)
        {
            return Procedura.Lista(connection, null, "pFinFolder_lst", "@finfolder_id", finfolder_id);
        }
    }
}
