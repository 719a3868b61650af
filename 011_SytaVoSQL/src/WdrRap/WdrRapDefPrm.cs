using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.WdrRap
{
    /// <summary>
    /// One parameter of a designer report (dbo.WdrRapDefPrm): how it is entered (Typ_id), its
    /// label, the names it is passed under and, for a list, the query or kind of card it is
    /// picked from; Param1Value / Param2Value hold what the user chose.
    /// </summary>
    public class WdrRapDefPrm
    {
        public enum ExpRapPrmEnum
        {
            Text = 0, combo = 1, Data = 2, OkresData = 3, OkresGodzina = 4
        }

        public long Rapdefprm_id { get; set; }
        public long Rapdef_id { get; set; }
        public short Typ_id { get; set; }
        public short Sort { get; set; }
        public string Label { get; set; }
        public string Param1 { get; set; }
        public string Param2 { get; set; }
        public string Combo { get; set; }
        public string _Text { get; set; }
        /// <summary>0: the list comes from the query in Combo; else the kind of card to pick.</summary>
        public short _Combo_typ { get; set; }
        public object Param1Value { get; set; }
        public object Param2Value { get; set; }
        /// <summary>Param1Value / Param2Value as T-SQL literals, for the report's EXEC text.</summary>
        public string Param1String { get { return Literal(Param1Value); } }
        public string Param2String { get { return Literal(Param2Value); } }

        private static string Literal(object v)
        {
            if (v == null || v == DBNull.Value) return "NULL";
            if (v is bool) return (bool)v ? "1" : "0";
            if (v is DateTime) return "'" + ((DateTime)v).ToString("yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
            if (v is string) return "'" + ((string)v).Replace("'", "''") + "'";
            return Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
        }

        public WdrRapDefPrm(long rapdefprm_id, long rapdef_id, short typ_id, short sort, string label, string param1, string param2,
            string combo, string text, short combo_typ)
        {
            Rapdefprm_id = rapdefprm_id;
            Rapdef_id = rapdef_id;
            Typ_id = typ_id;
            Sort = sort;
            Label = label;
            Param1 = param1;
            Param2 = param2;
            Combo = combo;
            _Text = text;
            _Combo_typ = combo_typ;
        }

        /// <summary>Parameters of a report; a NULL column stays 0 / "".</summary>
        public static List<WdrRapDefPrm> pWdrRapDefPrm_lst(RalberiaSQLConnection connection, long rapdefprm_id, long rapdef_id)
        {
            List<WdrRapDefPrm> list = new List<WdrRapDefPrm>();
            foreach (DataRow r in pWdrRapDefPrm_lst_table(connection, rapdefprm_id, rapdef_id).Rows)
                list.Add(new WdrRapDefPrm(r.IsNull("rapdefprm_id") ? 0 : Convert.ToInt64(r["rapdefprm_id"]),
                    r.IsNull("rapdef_id") ? 0 : Convert.ToInt64(r["rapdef_id"]), r.IsNull("typ_id") ? (short)0 : Convert.ToInt16(r["typ_id"]),
                    r.IsNull("sort") ? (short)0 : Convert.ToInt16(r["sort"]), Convert.ToString(r["label"]), Convert.ToString(r["param1"]),
                    Convert.ToString(r["param2"]), Convert.ToString(r["combo"]), "", r.IsNull("combo_typ") ? (short)0 : Convert.ToInt16(r["combo_typ"])));
            return list;
        }

        public static DataTable pWdrRapDefPrm_lst_table(RalberiaSQLConnection connection, long rapdefprm_id, long rapdef_id)
        {
            DataTable t = Procedura.Lista(connection, null, "pWdrRapDefPrm_lst", "@rapdefprm_id", rapdefprm_id, "@rapdef_id", rapdef_id);
            t.TableName = "WdrRapDefPrm";
            return t;
        }

        public static void pWdrRapDefPrm_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long rapdefprm_id, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pWdrRapDefPrm_del", ref blad, ref info, "@rapdefprm_id", rapdefprm_id).Dispose();
        }
    }
}
