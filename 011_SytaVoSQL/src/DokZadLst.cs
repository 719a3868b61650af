using System.Data;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The list procedure of the tasks (DokZad) that the tasks list calls and that DokZad does not hold.
    /// </summary>
    public static class DokZadLst
    {
        public static DataTable pDokZad_lst(RalberiaSQLConnection connection, long dokzad_id, long usr_id)
        {
            return Procedura.Lista(connection, null, "pDokZad_lst", "@dokzad_id", dokzad_id, "@usr_id", usr_id);
        }
    }
}
