using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// A file attached to an object (dbo.ObiektPlik): its name, the path under the files folder
    /// and, when the files are kept in the database, its bytes.
    /// </summary>
    public class ObiektPlik
    {
        public long Plik_id { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string Plik { get; set; }
        public byte[] Dane { get; set; }

        /// <summary>Reads the columns plik_id, nazwa, opis, plik and dane; a missing or NULL one stays empty.</summary>
        public static List<ObiektPlik> Parse(IDataReader reader)
        {
            List<ObiektPlik> ls = new List<ObiektPlik>();
            while (reader.Read())
            {
                ObiektPlik p = new ObiektPlik();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    if (reader.IsDBNull(i)) continue;
                    switch (reader.GetName(i))
                    {
                        case "plik_id": p.Plik_id = Convert.ToInt64(reader[i]); break;
                        case "nazwa": p.Nazwa = reader[i].ToString(); break;
                        case "opis": p.Opis = reader[i].ToString(); break;
                        case "plik": p.Plik = reader[i].ToString(); break;
                        case "dane": p.Dane = reader[i] as byte[]; break;
                    }
                }
                ls.Add(p);
            }
            return ls;
        }

        /// <summary>
        /// Saves a file of an object; plik_id 0 adds it. plik goes in as the proposed file name
        /// and comes back as the name the file is stored under.
        /// </summary>
        public static void pObiektPlik(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long plik_id, ref string plik,
            string rozszerzenie, int obiekt_id, long dane_id, string nazwa, string opis, byte[] dane, string usr_ins,
            ref short blad, ref string info)
        {
            SqlParameter prmDane = new SqlParameter("@dane", SqlDbType.VarBinary, -1) { Value = (object)dane ?? DBNull.Value };
            SqlParameter prmPlik = Procedura.WeWy("@plik", plik);
            prmPlik.Size = 250;
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pObiektPlik", ref blad, ref info,
                Procedura.WeWy("@plik_id", plik_id), prmPlik, "@rozszerzenie", rozszerzenie, "@obiekt_id", obiekt_id,
                "@dane_id", dane_id, "@nazwa", nazwa, "@opis", opis, prmDane, "@usr_ins", usr_ins))
            {
                plik_id = (long)cmd.Parameters["@plik_id"].Value;
                plik = (string)cmd.Parameters["@plik"].Value;
            }
        }

        public static DataTable pObiektPlik_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long plik_id)
        {
            return Procedura.Lista(connection, transakcja, "pObiektPlik_lst", "@plik_id", plik_id);
        }

        /// <summary>The files of one object (plik_id 0) or one file, with their bytes.</summary>
        public static DataTable pObiektPlik_get(RalberiaSQLConnection connection, SqlTransaction transakcja, long plik_id, int obiekt_id, long dane_id)
        {
            return Procedura.Lista(connection, transakcja, "pObiektPlik_get", "@plik_id", plik_id, "@obiekt_id", obiekt_id, "@dane_id", dane_id);
        }

        public static void pObiektPlik_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long plik_id, string nazwa, string plik,
            long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pObiektPlik_del", ref blad, ref info,
                "@plik_id", plik_id, "@nazwa", nazwa, "@plik", plik, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }
    }
}
