/*
 * Holds a document's line items as a BindingList of Poz and can stream them as SQL Server
 * SqlDataRecord rows whose columns follow a fixed metadata list. Each row's values are copied from
 * Poz's public properties in the same order as that metadata. CompareTo compares two lists item by
 * item using Poz.CompareTo.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SytaVo.SQL.Typy
{
    using Microsoft.SqlServer.Server;
    using System.ComponentModel;

    public partial class DDokPoz : BindingList<DDokPoz.Poz>, System.Collections.Generic.IEnumerable<SqlDataRecord>, System.Collections.Generic.IEnumerable<DDokPoz.Poz>, IComparable
    {
        public const string DbName = "dbo.dDokPoz";

        /// <summary>
        /// synchronizuje dodawanie pozycji do listy
        /// </summary>
        private new void Add(Poz item)
        {
            // Locks on the list instance itself. Because this hides BindingList.Add and is
            // private, only code inside DDokPoz goes through the lock; adds made through a
            // base-type reference do not.
            lock (this)
            {
                base.Add(item);
            }
        }
        #region IEnumerable<SqlDataRecord> Members

        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {
            // One record instance is reused for every row, and each yield overwrites its values. A
            // consumer must read or copy a row before moving to the next one. Each SetValue
            // ordinal below must stay in step with this metadata order.
            SqlDataRecord sdr = new SqlDataRecord(
                #region metadata
                new SqlMetaData("dokpoz_id_nad", System.Data.SqlDbType.BigInt),
                  new SqlMetaData("dokpoz_id", System.Data.SqlDbType.BigInt),
                  new SqlMetaData("doknag_id", System.Data.SqlDbType.BigInt),
                  new SqlMetaData("nrpoz", System.Data.SqlDbType.SmallInt),
                  new SqlMetaData("partia_id", System.Data.SqlDbType.BigInt),
                  new SqlMetaData("towar_id", System.Data.SqlDbType.BigInt),
                  new SqlMetaData("towar", System.Data.SqlDbType.VarChar, 100),
                  new SqlMetaData("ilosc", System.Data.SqlDbType.Decimal, 10, 3),
                  new SqlMetaData("jm_id", System.Data.SqlDbType.BigInt),
                  new SqlMetaData("cenbaz", System.Data.SqlDbType.Money),
                  new SqlMetaData("cena", System.Data.SqlDbType.Money),
                  new SqlMetaData("rabat", System.Data.SqlDbType.Decimal, 5, 2),
                  new SqlMetaData("cenan", System.Data.SqlDbType.Money),
                  new SqlMetaData("cenab", System.Data.SqlDbType.Money),
                  new SqlMetaData("vat_id", System.Data.SqlDbType.BigInt),
                  new SqlMetaData("vat_prc", System.Data.SqlDbType.Decimal, 4, 2),
                  new SqlMetaData("netto", System.Data.SqlDbType.Money),
                  new SqlMetaData("vat", System.Data.SqlDbType.Money),
                  new SqlMetaData("brutto", System.Data.SqlDbType.Money),
                  new SqlMetaData("opis", System.Data.SqlDbType.VarChar, 250),
                  new SqlMetaData("cecha", System.Data.SqlDbType.VarChar, 40),
                  new SqlMetaData("cechad", System.Data.SqlDbType.DateTime),
                  new SqlMetaData("magazyn_id", System.Data.SqlDbType.BigInt),
                  new SqlMetaData("typ_id", System.Data.SqlDbType.BigInt),
                  new SqlMetaData("gtu", System.Data.SqlDbType.BigInt),
                  new SqlMetaData("odp", System.Data.SqlDbType.BigInt),
                  new SqlMetaData("data_kon", System.Data.SqlDbType.Date),
                  new SqlMetaData("czy_material", System.Data.SqlDbType.Bit),
                  new SqlMetaData("dane_id", System.Data.SqlDbType.BigInt),
                  new SqlMetaData("symbol", System.Data.SqlDbType.VarChar, 100)
                #endregion
                );
            int i = 0;
            foreach (var poz in this)
            {
                // Restarts at column 0 for each item, because the record and counter are shared
                // across iterations.
                i = 0;
                sdr.SetValue(i++, poz.DokPoz_id_nad);
                sdr.SetValue(i++, poz.DokPoz_id);
                sdr.SetValue(i++, poz.DokNag_id);
                sdr.SetValue(i++, poz.NrPoz);
                sdr.SetValue(i++, poz.Partia_id);
                sdr.SetValue(i++, poz.Towar_id);
                sdr.SetValue(i++, poz.Towar);
                sdr.SetValue(i++, poz.Ilosc);
                sdr.SetValue(i++, poz.Jm_id);
                sdr.SetValue(i++, poz.Cenbaz);
                sdr.SetValue(i++, poz.Cena);
                sdr.SetValue(i++, poz.Rabat);
                sdr.SetValue(i++, poz.Cenan);
                sdr.SetValue(i++, poz.Cenab);
                sdr.SetValue(i++, poz.Vat_id);
                sdr.SetValue(i++, poz.Vat_prc);
                sdr.SetValue(i++, poz.Netto);
                sdr.SetValue(i++, poz.Vat);
                sdr.SetValue(i++, poz.Brutto);
                sdr.SetValue(i++, poz.Opis);
                sdr.SetValue(i++, poz.Cecha);
                // Nullable values are written as DBNull.Value when empty, since SqlDataRecord
                // takes DBNull rather than null.
                if (poz.Cechad.HasValue)
                    sdr.SetValue(i++, poz.Cechad.Value);
                else
                    sdr.SetValue(i++, DBNull.Value);
                sdr.SetValue(i++, poz.Magazyn_id);
                sdr.SetValue(i++, poz.Typ_id);
                if (poz.Gtu.HasValue)
                    sdr.SetValue(i++, poz.Gtu.Value);
                else
                    sdr.SetValue(i++, DBNull.Value);
                if (poz.Odp.HasValue)
                    sdr.SetValue(i++, poz.Odp.Value);
                else
                    sdr.SetValue(i++, DBNull.Value);
                sdr.SetValue(i++, poz.Data_kon);
                sdr.SetValue(i++, poz.Czy_material);
                sdr.SetValue(i++, poz.Dane_id);
                sdr.SetValue(i++, poz.Symbol);
                // Yields the same instance each time, so collecting the results without copying
                // leaves every entry holding the last row.
                yield return sdr;
            }
        }

        #endregion

        #region IEnumerable<Poz> Members

        IEnumerator<Poz> IEnumerable<Poz>.GetEnumerator()
        {
            // Resolves to the list's own generic enumerator. This explicit implementation is
            // needed because the class implements IEnumerable for both Poz and SqlDataRecord.
            return this.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Non-generic enumeration yields Poz items, not SqlDataRecord rows.
            return this.GetEnumerator();
        }

        #endregion

        #region IComparable Members

        public int CompareTo(object obj)
        {
            if (obj is DDokPoz)
            {
                DDokPoz other = obj as DDokPoz;
                if (other != this)
                {
                    // Lists of different length give -1 whichever side is longer, so the result
                    // expresses inequality rather than an order.
                    if (other.Count != this.Count)
                        return -1;
                    int index = 0;
                    int res = -1;
                    for (; index < other.Count; index++)
                    {
                        // The first non-zero item comparison decides. For example, equal first
                        // items and a second pair differing in NrPoz return that pair's result.
                        res = other[index].CompareTo(this[index]);
                        if (res != 0)
                            return res;
                    }
                }
                // The same reference, or equal counts with all items comparing 0, gives 0; any
                // non-DDokPoz argument gives -1.
                return 0;
            }
            return -1;
        }

        #endregion
    }
}
