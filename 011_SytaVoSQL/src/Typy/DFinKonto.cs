using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.SqlServer.Server;

namespace SytaVo.SQL.Typy
{
    /// <summary>
    /// Accounts given by their text and by the ids of their ten parts (levels), sent to the
    /// procedures and functions as the table type dbo.dFinKonto.
    /// </summary>
    public class DFinKonto : List<DFinKonto.Poz>, IEnumerable<SqlDataRecord>
    {
        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {
            SqlMetaData[] meta = new SqlMetaData[12];
            meta[0] = new SqlMetaData("konto_id", SqlDbType.BigInt);
            meta[1] = new SqlMetaData("konto", SqlDbType.VarChar, 100);
            for (int i = 0; i < 10; i++)
                meta[i + 2] = new SqlMetaData("konto" + i + "_id", SqlDbType.BigInt);
            SqlDataRecord ret = new SqlDataRecord(meta);
            foreach (Poz item in this)
            {
                ret.SetInt64(0, item.Konto_id);
                ret.SetString(1, item.Konto ?? "");
                for (int i = 0; i < 10; i++)
                    ret.SetInt64(i + 2, item[i]);
                yield return ret;
            }
        }

        /// <summary>One account where a set is asked for: a set of that account (none for null).</summary>
        public static implicit operator DFinKonto(Poz poz)
        {
            if (poz == null)
                return null;
            DFinKonto ret = new DFinKonto();
            ret.Add(poz);
            return ret;
        }

        public class Poz
        {
            private readonly long[] _czesci = new long[10];

            public long Konto_id { get; set; }
            public string Konto { get; set; }

            public Poz(long konto_id, string konto)
            {
                Konto_id = konto_id;
                Konto = konto;
            }

            /// <summary>Id of part 0..9 of the account.</summary>
            public long this[int index] { get { return _czesci[index]; } set { _czesci[index] = value; } }

            public long Konto0_id { get { return _czesci[0]; } set { _czesci[0] = value; } }
            public long Konto1_id { get { return _czesci[1]; } set { _czesci[1] = value; } }
            public long Konto2_id { get { return _czesci[2]; } set { _czesci[2] = value; } }
            public long Konto3_id { get { return _czesci[3]; } set { _czesci[3] = value; } }
            public long Konto4_id { get { return _czesci[4]; } set { _czesci[4] = value; } }
            public long Konto5_id { get { return _czesci[5]; } set { _czesci[5] = value; } }
            public long Konto6_id { get { return _czesci[6]; } set { _czesci[6] = value; } }
            public long Konto7_id { get { return _czesci[7]; } set { _czesci[7] = value; } }
            public long Konto8_id { get { return _czesci[8]; } set { _czesci[8] = value; } }
            public long Konto9_id { get { return _czesci[9]; } set { _czesci[9] = value; } }

            /// <summary>
            /// Reads a row holding the columns konto0_id..konto9_id (and konto_id, konto where the
            /// row has them); a missing or NULL column counts as 0 / "".
            /// </summary>
            public static Poz Parse(DataRow row)
            {
                DataColumnCollection c = row.Table.Columns;
                Poz p = new Poz(
                    c.Contains("konto_id") && !row.IsNull("konto_id") ? Convert.ToInt64(row["konto_id"]) : 0L,
                    c.Contains("konto") && !row.IsNull("konto") ? row["konto"].ToString() : "");
                for (int i = 0; i < 10; i++)
                {
                    string n = "konto" + i + "_id";
                    if (c.Contains(n) && !row.IsNull(n))
                        p[i] = Convert.ToInt64(row[n]);
                }
                return p;
            }
        }
    }
}
