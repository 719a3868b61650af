/*
 * Keeps the payments of an order estimate as a BindingList and streams them as four-column
 * SqlDataRecord rows. The lines are plain auto-properties, so unlike DDokPlat.Poz they raise no
 * change events.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Microsoft.SqlServer.Server;

namespace SytaVo.SQL.Typy
{
    /// <summary>
    /// Payments of an order estimate, sent to pDokZaoWyc as the table type dbo.dDokZaoWycPlat.
    /// </summary>
    public class DDokZaoWycPlat : BindingList<DDokZaoWycPlat.Poz>, IEnumerable<SqlDataRecord>
    {
        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {
            // One record is reused for every line; the column order here must match the Set
            // indexes 0 to 3 below.
            SqlDataRecord ret = new SqlDataRecord(
                new SqlMetaData("platnosc_typ_id", System.Data.SqlDbType.BigInt),
                new SqlMetaData("data", System.Data.SqlDbType.DateTime),
                new SqlMetaData("kwota", System.Data.SqlDbType.Money),
                new SqlMetaData("opis", System.Data.SqlDbType.VarChar, 250));
            foreach (Poz item in this.Items)
            {
                ret.SetInt64(0, item.Platnosc_typ_id);
                // Data has no default, so a line whose date was never set sends DateTime.MinValue.
                ret.SetDateTime(1, item.Data);
                ret.SetDecimal(2, item.Kwota);
                // Opis is null on a new line and is then sent as "".
                ret.SetString(3, item.Opis ?? "");
                yield return ret;
            }
        }

        public class Poz
        {
            public long Platnosc_typ_id { get; set; }
            public DateTime Data { get; set; }
            public decimal Kwota { get; set; }
            public string Opis { get; set; }
        }
    }
}
