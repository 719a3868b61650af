/*
 * Keeps cash-register products as a list of Poz and moves them between .NET and SQL Server in both
 * directions. Add builds a Poz from separate values. The explicit IEnumerable<SqlDataRecord>
 * enumerator turns each Poz into a record of fourteen columns in a fixed order, the shape a
 * table-valued parameter reads. Parse rebuilds Poz objects from a reader by column name. The
 * column names in the enumerator and in Parse must stay the same for a round trip to keep every
 * value.
 */
using System;
using System.Collections.Generic;
using Microsoft.SqlServer.Server;
using System.Data;

namespace SytaVo.SQL.Typy
{
    /// <summary>
    /// Products of a fiscal cash register document (read from or sent to the register), sent to
    /// pKasyFisDok as the table type dbo.dKasyFisPoz.
    /// </summary>
    public class dKasyFisPoz : List<dKasyFisPoz.Poz>, IEnumerable<SqlDataRecord>
    {
        public class Poz
        {
            public long Poz_id { get; set; }
            /// <summary>The goods list hands its goods in under this name: the same id as Poz_id.</summary>
            public long Towar_id { get { return Poz_id; } set { Poz_id = value; } }
            public string Nazwa { get; set; }
            public string Kodplu { get; set; }
            public short Dzial_nr { get; set; }
            public short Jm_nr { get; set; }
            public string Jm { get; set; }
            public short Precyzja { get; set; }
            public string Kod_ean { get; set; }
            /// <summary>The register's VAT (PTU) code.</summary>
            public string Kod_df { get; set; }
            public decimal Cena { get; set; }
            public bool Czy_stala_cena { get; set; }
            public bool Czy_opakowanie { get; set; }
            public string Opakowanie_kodplu { get; set; }
            public string Opis { get; set; }
        }

        /// <summary>
        /// Sets Poz_id, and with it Towar_id, since that property reads and writes the same value.
        /// </summary>
        public void Add(long poz_id, string nazwa, string kodplu, short dzial_nr, short jm_nr, string jm, short precyzja, string kod_ean,
            string kod_df, decimal cena, bool czy_stala_cena, bool czy_opakowanie, string opakowanie_kodplu, string opis)
        {
            Add(new Poz() { Poz_id = poz_id, Nazwa = nazwa, Kodplu = kodplu, Dzial_nr = dzial_nr, Jm_nr = jm_nr, Jm = jm, Precyzja = precyzja,
                Kod_ean = kod_ean, Kod_df = kod_df, Cena = cena, Czy_stala_cena = czy_stala_cena, Czy_opakowanie = czy_opakowanie,
                Opakowanie_kodplu = opakowanie_kodplu, Opis = opis });
        }

        /// <summary>
        /// Implemented explicitly, so foreach over the list still yields Poz objects. Only code
        /// that takes the list as IEnumerable&lt;SqlDataRecord&gt;, such as a structured
        /// SqlParameter, receives records.
        /// </summary>
        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {
            // A single record is created once and refilled for each Poz before each yield. Whoever
            // reads this sequence must use a record's values before moving on; storing the yielded
            // records would leave every entry showing the last Poz.
            SqlDataRecord r = new SqlDataRecord(
                new SqlMetaData("poz_id", SqlDbType.BigInt),
                new SqlMetaData("nazwa", SqlDbType.VarChar, 250),
                new SqlMetaData("kodplu", SqlDbType.VarChar, 50),
                new SqlMetaData("dzial_nr", SqlDbType.SmallInt),
                new SqlMetaData("jm_nr", SqlDbType.SmallInt),
                new SqlMetaData("jm", SqlDbType.VarChar, 20),
                new SqlMetaData("precyzja", SqlDbType.SmallInt),
                new SqlMetaData("kod_ean", SqlDbType.VarChar, 50),
                new SqlMetaData("kod_df", SqlDbType.VarChar, 10),
                new SqlMetaData("cena", SqlDbType.Money),
                new SqlMetaData("czy_stala_cena", SqlDbType.Bit),
                new SqlMetaData("czy_opakowanie", SqlDbType.Bit),
                new SqlMetaData("opakowanie_kodplu", SqlDbType.VarChar, 50),
                new SqlMetaData("opis", SqlDbType.VarChar, 250));
            foreach (Poz p in this)
            {
                r.SetInt64(0, p.Poz_id);
                // Null strings go out as empty strings, so these columns never receive NULL from
                // here. A Poz read by Parse with a NULL opis therefore comes back as "" when sent
                // again.
                r.SetString(1, p.Nazwa ?? "");
                r.SetString(2, p.Kodplu ?? "");
                r.SetInt16(3, p.Dzial_nr);
                r.SetInt16(4, p.Jm_nr);
                r.SetString(5, p.Jm ?? "");
                r.SetInt16(6, p.Precyzja);
                r.SetString(7, p.Kod_ean ?? "");
                r.SetString(8, p.Kod_df ?? "");
                r.SetDecimal(9, p.Cena);
                r.SetBoolean(10, p.Czy_stala_cena);
                r.SetBoolean(11, p.Czy_opakowanie);
                r.SetString(12, p.Opakowanie_kodplu ?? "");
                r.SetString(13, p.Opis ?? "");
                yield return r;
            }
        }

        /// <summary>Reads the columns of the names in the record above; a missing or NULL column stays 0 / "".</summary>
        public static dKasyFisPoz Parse(IDataReader reader)
        {
            dKasyFisPoz ls = new dKasyFisPoz();
            while (reader.Read())
            {
                Poz p = new Poz();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    // A NULL column is skipped, so its property keeps what new Poz() gave it: 0,
                    // false, or null for strings rather than "".
                    if (reader.IsDBNull(i)) continue;
                    object v = reader[i];
                    // Names match exactly and case-sensitively. Any other column, for example
                    // towar_id, is ignored, so Towar_id is filled only through poz_id.
                    switch (reader.GetName(i))
                    {
                        case "poz_id": p.Poz_id = Convert.ToInt64(v); break;
                        case "nazwa": p.Nazwa = v.ToString(); break;
                        case "kodplu": p.Kodplu = v.ToString(); break;
                        case "dzial_nr": p.Dzial_nr = Convert.ToInt16(v); break;
                        case "jm_nr": p.Jm_nr = Convert.ToInt16(v); break;
                        case "jm": p.Jm = v.ToString(); break;
                        case "precyzja": p.Precyzja = Convert.ToInt16(v); break;
                        case "kod_ean": p.Kod_ean = v.ToString(); break;
                        case "kod_df": p.Kod_df = v.ToString(); break;
                        case "cena": p.Cena = Convert.ToDecimal(v); break;
                        case "czy_stala_cena": p.Czy_stala_cena = Convert.ToBoolean(v); break;
                        case "czy_opakowanie": p.Czy_opakowanie = Convert.ToBoolean(v); break;
                        case "opakowanie_kodplu": p.Opakowanie_kodplu = v.ToString(); break;
                        case "opis": p.Opis = v.ToString(); break;
                    }
                }
                ls.Add(p);
            }
            return ls;
        }
    }
}
