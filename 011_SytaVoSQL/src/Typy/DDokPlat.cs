/*
 * Keeps a document's payment lines for a grid and streams them as rows of a table-valued
 * parameter. Every Poz setter raises PropertyChanged, so a bound grid follows edits, and Wczytaj
 * fills a Poz from a DataRow. Platnosc, Kasa and Dok_kas are held for display only and are not
 * part of the sent rows.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Microsoft.SqlServer.Server;

namespace SytaVo.SQL.Typy
{
    /// <summary>
    /// Payments of a document (dbo.dDokPlat): the grid binds the lines, the procedures get them as a
    /// table-valued parameter.
    /// </summary>
    public class DDokPlat : BindingList<DDokPlat.Poz>, IEnumerable<SqlDataRecord>
    {
        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {
            // The order and types of these columns set the shape of each sent row; the Set calls
            // below use the same indexes 0 to 7, so a column added here needs a matching Set call.
            SqlDataRecord ret = new SqlDataRecord(
                new SqlMetaData("dokplat_id", System.Data.SqlDbType.BigInt),
                new SqlMetaData("doknag_id", System.Data.SqlDbType.BigInt),
                new SqlMetaData("platnosc_typ_id", System.Data.SqlDbType.BigInt),
                new SqlMetaData("kasa_id", System.Data.SqlDbType.BigInt),
                new SqlMetaData("dokkas_id", System.Data.SqlDbType.BigInt),
                new SqlMetaData("data", System.Data.SqlDbType.DateTime),
                new SqlMetaData("kwota", System.Data.SqlDbType.Money),
                new SqlMetaData("opis", System.Data.SqlDbType.VarChar, 250));
            // Items is the BindingList's inner list; changing the list while rows are being
            // streamed makes this foreach throw.
            foreach (Poz item in this.Items)
            {
                ret.SetInt64(0, item.Dok_plat_id);
                ret.SetInt64(1, item.Dok_nag_id);
                ret.SetInt64(2, item.Platnosc_typ_id);
                ret.SetInt64(3, item.Kasa_id);
                ret.SetInt64(4, item.Dok_kas_id);
                ret.SetDateTime(5, item.Data);
                ret.SetDecimal(6, item.Kwota);
                ret.SetString(7, item.Opis ?? "");
                // The same record object is yielded for every line and refilled each time, so a
                // consumer that keeps the references sees only the last line's values.
                yield return ret;
            }
        }

        public class Poz : INotifyPropertyChanged
        {
            protected long _dok_plat_id;
            protected long _dok_nag_id;
            protected long _platnosc_typ_id;
            protected string _platnosc = "";
            protected long _kasa_id;
            protected string _kasa = "";
            protected long _dok_kas_id;
            protected string _dok_kas = "";
            /// <summary>
            /// A new line is dated today, which is also the date Wczytaj falls back to.
            /// </summary>
            protected DateTime _data = DateTime.Today;
            protected decimal _kwota;
            protected string _opis = "";

            public long Dok_plat_id { get { return _dok_plat_id; } set { _dok_plat_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Dok_plat_id")); } }
            public long Dok_nag_id { get { return _dok_nag_id; } set { _dok_nag_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Dok_nag_id")); } }
            public long Platnosc_typ_id { get { return _platnosc_typ_id; } set { _platnosc_typ_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Platnosc_typ_id")); } }
            public string Platnosc { get { return _platnosc; } set { _platnosc = value; OnPropertyChanged(new PropertyChangedEventArgs("Platnosc")); } }
            public long Kasa_id { get { return _kasa_id; } set { _kasa_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Kasa_id")); } }
            public string Kasa { get { return _kasa; } set { _kasa = value; OnPropertyChanged(new PropertyChangedEventArgs("Kasa")); } }
            public long Dok_kas_id { get { return _dok_kas_id; } set { _dok_kas_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Dok_kas_id")); } }
            public string Dok_kas { get { return _dok_kas; } set { _dok_kas = value; OnPropertyChanged(new PropertyChangedEventArgs("Dok_kas")); } }
            public DateTime Data { get { return _data; } set { _data = value; OnPropertyChanged(new PropertyChangedEventArgs("Data")); } }
            public decimal Kwota { get { return _kwota; } set { _kwota = value; OnPropertyChanged(new PropertyChangedEventArgs("Kwota")); } }
            public string Opis { get { return _opis; } set { _opis = value; OnPropertyChanged(new PropertyChangedEventArgs("Opis")); } }

            /// <summary>
            /// Takes a row of a document's payment list (pDokSpr/pDokZak/pDokZao_lst_plat): its id
            /// from the column given, the kind, amount, date and description; missing or NULL
            /// values leave 0, today or empty.
            /// </summary>
            public void Wczytaj(System.Data.DataRow dr, string kolumna_id, long dok_nag_id)
            {
                // pole gives null for a missing column or DBNull, so each "is" check below is
                // false and the default is used.
                Func<string, object> pole = k => dr.Table.Columns.Contains(k) && dr[k] != DBNull.Value ? dr[k] : null;
                // The boxed value must be exactly long; an id column read as Int32, for example 5,
                // fails the check and gives 0.
                Dok_plat_id = pole(kolumna_id) is long ? (long)dr[kolumna_id] : 0;
                Dok_nag_id = dok_nag_id;
                Platnosc_typ_id = pole("platnosc_typ_id") is long ? (long)dr["platnosc_typ_id"] : 0;
                // Convert.ToString of null returns "", so a missing platnosc column gives an empty
                // name.
                Platnosc = Convert.ToString(pole("platnosc"));
                // A money or decimal column comes through as decimal; a float column, for example
                // 12.5 as double, gives 0.
                Kwota = pole("kwota") is decimal ? (decimal)dr["kwota"] : 0;
                Data = pole("data") is DateTime ? (DateTime)dr["data"] : DateTime.Today;
                // Kasa_id, Kasa, Dok_kas_id and Dok_kas are not set here, so a reused Poz keeps
                // their earlier values; the seven setters called here raise seven PropertyChanged
                // events.
                Opis = Convert.ToString(pole("opis"));
            }

            protected void OnPropertyChanged(PropertyChangedEventArgs e)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, e);
            }

            public event PropertyChangedEventHandler PropertyChanged;
        }
    }
}
