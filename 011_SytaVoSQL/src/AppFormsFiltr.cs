/*
 * Maps dbo.AppFormsFiltr rows to objects and wraps the procedures that save, reset and list a
 * window's filters. The write procedures report their status in blad and info, and their commands
 * are disposed at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// A saved filter of a field of a list window (dbo.AppFormsFiltr), for one user or for all
    /// (usr_id 0).
    /// </summary>
    public class AppFormsFiltr
    {
        public string Forms { get; private set; }
        public string Pole { get; private set; }
        public string Nazwa { get; private set; }
        public short Typ { get; private set; }
        public string Filtr { get; private set; }

        /// <summary>Reads forms, pole, nazwa, typ and filtr; a missing or NULL column stays 0 / "".</summary>
        public static List<AppFormsFiltr> Parse(IDataReader reader)
        {
            List<AppFormsFiltr> ls = new List<AppFormsFiltr>();
            while (reader.Read())
            {
                AppFormsFiltr f = new AppFormsFiltr() { Forms = "", Pole = "", Nazwa = "", Filtr = "" };
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    if (reader.IsDBNull(i)) continue;
                    // Columns are matched by exact name, so their order does not matter and
                    // unknown columns are skipped.
                    switch (reader.GetName(i))
                    {
                        case "forms": f.Forms = reader[i].ToString(); break;
                        case "pole": f.Pole = reader[i].ToString(); break;
                        case "nazwa": f.Nazwa = reader[i].ToString(); break;
                        // Convert.ToInt16 throws OverflowException for a value outside
                        // -32768..32767.
                        case "typ": f.Typ = Convert.ToInt16(reader[i]); break;
                        case "filtr": f.Filtr = reader[i].ToString(); break;
                    }
                }
                ls.Add(f);
            }
            return ls;
        }

        /// <summary>
        /// Saves filtr for one field of window forms for usr_id. It sends no nazwa or typ.
        /// </summary>
        public static void pAppFormsFiltr(RalberiaSQLConnection connection, SqlTransaction transakcja, long usr_id,
            string forms, string pole, string filtr, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pAppFormsFiltr", ref blad, ref info, "@usr_id", usr_id,
                "@forms", forms, "@pole", pole, "@filtr", filtr).Dispose();
        }

        /// <summary>
        /// Resets the filters of a whole window for a user and takes no field argument.
        /// </summary>
        public static void pAppFormsFiltrReset(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long usr_id, string forms, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pAppFormsFiltrReset", ref blad, ref info, "@usr_id", usr_id,
                "@forms", forms).Dispose();
        }

        /// <summary>
        /// Returns the raw table. To get objects, pass CreateDataReader of the table to Parse, as
        /// ObiektAtrPanel does with its lists.
        /// </summary>
        public static DataTable pAppFormsFiltr_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long usr_id, string forms)
        {
            return Procedura.Lista(connection, transakcja, "pAppFormsFiltr_lst", "@usr_id", usr_id, "@forms", forms);
        }
    }
}
