using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.WdrRap
{
    /// <summary>Kind of a defined report: its own layout (RDLC) or a table laid out by the designer.</summary>
    public enum RaportTyp
    {
        RDLC = 1,
        Macierz = 2,
        Lista = 3,
        Zewnetrzny = 4,
    }

    /// <summary>How a report parameter is entered.</summary>
    public enum RaportParamTyp
    {
        Edytowalny = 0,
        EdytowalnyRelacja = 1,
        DataZakr = 3,
    }

    /// <summary>
    /// A report of the report designer (dbo.WdrRapDef): its source query, the kind of object it
    /// belongs to and its layout.
    /// </summary>
    public class WdrRapDef
    {
        public long RapDef_id { get; set; }
        public long RapDef_id_nad { get; set; }
        public short Obiekt_id { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string Exe_sql { get; set; }
        public bool Czy_filtr { get; set; }
        public int Typ { get; set; }
        /// <summary>The report's layout (the xml column).</summary>
        public byte[] Xml { get; set; }

        /// <summary>Reads rapdef_id, rapdef_id_nad, obiekt_id, nazwa, opis, exe_sql, czy_filtr, typ and xml; a missing or NULL column stays 0 / "" / null.</summary>
        public static List<WdrRapDef> Parse(IDataReader reader)
        {
            List<WdrRapDef> ls = new List<WdrRapDef>();
            while (reader.Read())
            {
                WdrRapDef d = new WdrRapDef() { Nazwa = "", Opis = "", Exe_sql = "" };
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    if (reader.IsDBNull(i)) continue;
                    switch (reader.GetName(i))
                    {
                        case "rapdef_id": d.RapDef_id = Convert.ToInt64(reader[i]); break;
                        case "rapdef_id_nad": d.RapDef_id_nad = Convert.ToInt64(reader[i]); break;
                        case "obiekt_id": d.Obiekt_id = Convert.ToInt16(reader[i]); break;
                        case "nazwa": d.Nazwa = reader[i].ToString(); break;
                        case "opis": d.Opis = reader[i].ToString(); break;
                        case "exe_sql": d.Exe_sql = reader[i].ToString(); break;
                        case "czy_filtr": d.Czy_filtr = Convert.ToBoolean(reader[i]); break;
                        case "typ": d.Typ = Convert.ToInt32(reader[i]); break;
                        case "xml": d.Xml = (byte[])reader[i]; break;
                    }
                }
                ls.Add(d);
            }
            return ls;
        }

        /// <summary>Reports (rapdef_id 0: all) of the given kind (-1: every kind) that the user may run.</summary>
        public static DataTable pWdrRapDef_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long rapdef_id, int typ, long usr_id)
        {
            return Procedura.Lista(connection, transakcja, "pWdrRapDef_lst", "@rapdef_id", rapdef_id, "@typ", typ, "@usr_id", usr_id);
        }

        public static void pWdrRapDef_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long rapdef_id, int typ, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pWdrRapDef_del", ref blad, ref info, "@rapdef_id", rapdef_id, "@typ", typ).Dispose();
        }

        /// <summary>
        /// Saves the layout built in the designer for the source report rapdef_id_zrodlo; tryb 0
        /// keeps a preview, 2, 3 and 4 save a matrix, list or external report.
        /// </summary>
        public static void pWdrRapXML(RalberiaSQLConnection connection, SqlTransaction transakcja, long rapdef_id, long rapdef_id_zrodlo,
            byte[] xml, string nazwa, short tryb, string listaK, string listaW, string listaD, bool sumWierszy, bool sumKolumn,
            bool czy_edit, bool czy_pionowo)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pWdrRapXML", "@rapdef_id", rapdef_id,
                "@rapdef_id_zrodlo", rapdef_id_zrodlo, new SqlParameter("@xml", SqlDbType.VarBinary, -1) { Value = xml },
                "@nazwa", nazwa, "@tryb", tryb, "@listaK", listaK, "@listaW", listaW, "@listaD", listaD,
                "@sumWierszy", sumWierszy, "@sumKolumn", sumKolumn, "@czy_edit", czy_edit, "@czy_pionowo", czy_pionowo))
            {
                connection.ExecuteScalar(cmd);
            }
        }

        /// <summary>Imports a report with its source; both ids come back.</summary>
        public static void pWdrRapDefImport(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long rapdef_id, ref long rapdef_id_zrodlo,
            long obiekt_id, string symbol, string nazwa, string exe_sql, bool czy_ok, bool czy_edit, bool czy_filtr, bool czy_pionowo,
            byte[] xml, int typ, string listaK, string listaW, string listaD, bool? sumKolumn, bool? sumWierszy, string parametry,
            short tryb, string opis, string opis_zrodlo, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pWdrRapDefImport", ref blad, ref info,
                Procedura.WeWy("@rapdef_id", rapdef_id), Procedura.WeWy("@rapdef_id_zrodlo", rapdef_id_zrodlo), "@obiekt_id", obiekt_id,
                "@symbol", symbol, "@nazwa", nazwa, "@exe_sql", exe_sql, "@czy_ok", czy_ok, "@czy_edit", czy_edit, "@czy_filtr", czy_filtr,
                "@czy_pionowo", czy_pionowo, new SqlParameter("@xml", SqlDbType.VarBinary, -1) { Value = (object)xml ?? DBNull.Value },
                "@typ", typ, "@listaK", listaK, "@listaW", listaW, "@listaD", listaD, "@sumKolumn", sumKolumn, "@sumWierszy", sumWierszy,
                "@parametry", parametry, "@tryb", tryb, "@opis", opis, "@opis_zrodlo", opis_zrodlo))
            {
                rapdef_id = (long)cmd.Parameters["@rapdef_id"].Value;
                rapdef_id_zrodlo = (long)cmd.Parameters["@rapdef_id_zrodlo"].Value;
            }
        }

        /// <summary>Imports one parameter of an imported report (tryb: the import's running status).</summary>
        public static void pWdrRapDefPrmImport(RalberiaSQLConnection connection, SqlTransaction transakcja, long rapdefprm_id, long rapdef_id,
            short typ_id, short sort, string label, string param1, string param2, string combo, short combo_typ,
            ref short blad, ref string info, short tryb)
        {
            Procedura.Wykonaj(connection, transakcja, "pWdrRapDefPrmImport", ref blad, ref info, "@rapdefprm_id", rapdefprm_id,
                "@rapdef_id", rapdef_id, "@typ_id", typ_id, "@sort", sort, "@label", label, "@param1", param1, "@param2", param2,
                "@combo", combo, "@combo_typ", combo_typ, "@tryb", tryb).Dispose();
        }

        /// <summary>
        /// Runs the source query of a report, with the parameters the user filled in appended
        /// (the query text is the report definition's own).
        /// </summary>
        public static DataTable Proc_exec(RalberiaSQLConnection connection, SqlTransaction transakcja, string exe_sql)
        {
            DataTable table = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = exe_sql;
                cmd.Transaction = transakcja;
                connection.Fill(cmd, table);
            }
            return table;
        }
    }
}
