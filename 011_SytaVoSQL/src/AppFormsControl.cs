using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>A control of a window that is registered in dbo.AppFormsControl for the window's name.</summary>
    public class AppFormsControl
    {
        public string Forms { get; private set; }
        public string Control { get; private set; }

        /// <summary>The controls registered for the window forms.</summary>
        public static List<AppFormsControl> Get(RalberiaSQLConnection connection, SqlTransaction transakcja, string forms)
        {
            List<AppFormsControl> ls = new List<AppFormsControl>();
            foreach (DataRow r in Procedura.Lista(connection, transakcja, "pAppFormsControl_lst", "@forms", forms).Rows)
                ls.Add(new AppFormsControl() { Forms = Convert.ToString(r["forms"]), Control = Convert.ToString(r["control"]) });
            return ls;
        }
    }
}
