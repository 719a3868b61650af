using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>Intrastat declarations: the marks of a document and the printout.</summary>
    public static class DekInt
    {
        /// <summary>Marks a document for Intrastat with its transaction, transport and delivery codes.</summary>
        public static void pDekIntDok(RalberiaSQLConnection connection, SqlTransaction transakcja, short obiekt_id, long doknag_id,
            bool czy_intrastat, string transakcja_kod, string transport_kod, string dostawa_kod)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pDekIntDok", "@obiekt_id", obiekt_id, "@doknag_id", doknag_id,
                "@czy_intrastat", czy_intrastat, "@transakcja", transakcja_kod, "@transport", transport_kod, "@dostawa", dostawa_kod))
            {
                connection.ExecuteScalar(cmd);
            }
        }

        public static DataTable pDekInt_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long dekint_id, long okres_id)
        {
            return Procedura.Lista(connection, transakcja, "pDekInt_lst", "@dekint_id", dekint_id, "@okres_id", okres_id);
        }

        /// <summary>
        /// Adds or changes a declaration of a period. No file names this procedure: pDekInt and its
        /// parameters are guessed after pDekIntDok and the list's pDekInt_lst.
        /// </summary>
        public static void pDekInt(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dekint_id, long okres_id, short typ,
            DateTime data, string opis, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Zapisz(connection, transakcja, "pDekInt", "@dekint_id", ref dekint_id, ref blad, ref info,
                "@okres_id", okres_id, "@typ", typ, "@data", data, "@opis", opis, "@usr_ins", usr_ins);
        }

        /// <summary>Deletes a declaration (pDekInt_del: guessed after the other _del procedures).</summary>
        public static void pDekInt_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long dekint_id, string usr_del, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekInt_del", ref blad, ref info, "@dekint_id", dekint_id, "@usr_del", usr_del).Dispose();
        }

        /// <summary>Data of the declaration printout (the simplified one with czy_uproszczona).</summary>
        public static DataSet rDekInt(RalberiaSQLConnection connection, SqlTransaction transakcja, long dekint_id, bool czy_uproszczona)
        {
            return Procedura.Zestaw(connection, transakcja, "rDekInt", "@dekint_id", dekint_id, "@czy_uproszczona", czy_uproszczona);
        }
    }

    /// <summary>An entry of the combined nomenclature (CN) dictionary used by Intrastat.</summary>
    public class DekIntSlo
    {
        public long Dekint_slo_id { get; set; }
        public string Kod { get; set; }
        public string Nazwa { get; set; }

        public DekIntSlo() { }

        protected DekIntSlo(DekIntSlo slo)
        {
            Dekint_slo_id = slo.Dekint_slo_id;
            Kod = slo.Kod;
            Nazwa = slo.Nazwa;
        }

        public static DataTable pDekIntSlo_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long dekint_slo_id)
        {
            return Procedura.Lista(connection, transakcja, "pDekIntSlo_lst", "@dekint_slo_id", dekint_slo_id);
        }

        /// <summary>Reads dekint_slo_id, kod and nazwa; a NULL column stays 0 / "".</summary>
        public static List<DekIntSlo> Parse(IDataReader reader)
        {
            List<DekIntSlo> ls = new List<DekIntSlo>();
            while (reader.Read())
            {
                DekIntSlo s = new DekIntSlo() { Kod = "", Nazwa = "" };
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    if (reader.IsDBNull(i)) continue;
                    switch (reader.GetName(i))
                    {
                        case "dekint_slo_id": s.Dekint_slo_id = Convert.ToInt64(reader[i]); break;
                        case "kod": s.Kod = reader[i].ToString(); break;
                        case "nazwa": s.Nazwa = reader[i].ToString(); break;
                    }
                }
                ls.Add(s);
            }
            return ls;
        }
    }
}
