/*
 * Keeps the documents of a correcting note as a BindingList for a grid and streams them as
 * SqlDataRecord rows. The SqlDataRecord enumeration is an explicit interface method, so a foreach
 * over the list yields Poz items, and only a cast to IEnumerable<SqlDataRecord> yields rows.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Microsoft.SqlServer.Server;

namespace SytaVo.SQL.Typy
{
    /// <summary>
    /// Documents corrected by a correcting note, sent to pDokNota as the table type dbo.dDokNotaDok.
    /// </summary>
    public class DDokNotaDok : BindingList<DDokNotaDok.Poz>, IEnumerable<SqlDataRecord>
    {
        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {
            // One record is created once and refilled for each item, so each yielded row must be
            // read before the next one is asked for.
            SqlDataRecord ret = new SqlDataRecord(
                new SqlMetaData("symbol", System.Data.SqlDbType.VarChar, 50),
                new SqlMetaData("dokument", System.Data.SqlDbType.VarChar, 250),
                new SqlMetaData("data_dok", System.Data.SqlDbType.DateTime),
                new SqlMetaData("data_wys", System.Data.SqlDbType.DateTime),
                new SqlMetaData("data_prz", System.Data.SqlDbType.DateTime));
            foreach (Poz item in this.Items)
            {
                // A null Symbol or Dokument is sent as "" and not as NULL.
                ret.SetString(0, item.Symbol ?? "");
                ret.SetString(1, item.Dokument ?? "");
                ret.SetDateTime(2, item.Data_dok);
                ret.SetDateTime(3, item.Data_wys);
                ret.SetDateTime(4, item.Data_prz);
                yield return ret;
            }
        }

        public class Poz
        {
            public string Symbol { get; set; }
            public string Dokument { get; set; }
            public DateTime Data_dok { get; set; }
            public DateTime Data_wys { get; set; }
            public DateTime Data_prz { get; set; }
        }
    }
}
