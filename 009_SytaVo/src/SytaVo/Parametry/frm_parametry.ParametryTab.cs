/*
 * Declares the ParametryTab values All and ZUS inside the frm_parametry form.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using ZenriBex;

namespace SytaVo.Parametry
{
    public partial class frm_parametry : FormList
    {
        public enum ParametryTab
        {
            All,
            ZUS
        }
    }
}
