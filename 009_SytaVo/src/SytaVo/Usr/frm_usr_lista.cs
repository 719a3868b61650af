using System;
using System.Data.SqlClient;
using SytaVo.Controls;

namespace SytaVo.Usr
{
    /// <summary>
    /// The users (pUsr_lst): Dodaj and Edytuj open the user editor through the main window's
    /// Show_frm_usr_edit, Usuń goes through pUsr_del.
    /// </summary>
    public class frm_usr_lista : FormListaSiatka
    {
        public frm_usr_lista()
            : base("Użytkownicy", "usr_id", () => SytaVo.SQL.User.Usr.pUsr_lst(App.SQLConnection, PS_Usr.UsrId).Tables[0])
        {
            Edycja = id => ((frm__okno_glowne)App.OknoGlowne).Show_frm_usr_edit(id, false);
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                SytaVo.SQL.User.Usr.pUsr_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["usr_id"].Value),
                    Convert.ToString(row.DataGridView.Columns.Contains("nazwa") ? row.Cells["nazwa"].Value : ""), PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
