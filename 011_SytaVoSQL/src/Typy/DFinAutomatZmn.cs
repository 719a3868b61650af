/*
 * Carries rows of a table called automat_zmn in both directions: out of a data reader into
 * objects, and from a bindable list back out as SQL Server records. The outer class is a
 * BindingList of Poz rows, so edits raise list-change notifications for UI binding. Through
 * IEnumerable<SqlDataRecord> the same list can be passed as a table-valued parameter, one record
 * per row, with the 19 columns in a fixed order. Poz.Parse builds rows straight from any
 * IDataReader by finding column positions by name. Each Poz property setter raises
 * PropertyChanged, while Parse writes the backing fields directly and raises nothing.
 */
using System;
using System.Collections.Generic;
using Microsoft.SqlServer.Server;
using System.Data.SqlTypes;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Xml.Serialization;
using System.ComponentModel;


namespace SytaVo.SQL.Typy
{
  /// <summary>
  /// The SqlDataRecord enumerator is implemented explicitly, so a plain foreach over this list
  /// still yields Poz items from BindingList; only code that casts to
  /// IEnumerable&lt;SqlDataRecord&gt; (such as a structured SqlParameter value) sees records.
  /// </summary>
  public class DFinAutomatZmn : BindingList<DFinAutomatZmn.Poz>, IEnumerable<SqlDataRecord>
  {

    #region IEnumerable<SqlDataRecord> Members

    /// <summary>
    /// The metadata order here and the SetValue order below must match each other and the
    /// server-side column layout, because values are set by position. Adding a column means adding
    /// it in both places at the same index. An empty list yields no records.
    /// </summary>
    IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
    {
      SqlDataRecord ret;
      ret = new SqlDataRecord(
        new SqlMetaData("automat_zmn_id", SqlDbType.BigInt),
        new SqlMetaData("automat_id", SqlDbType.BigInt),
        new SqlMetaData("zmienna", SqlDbType.VarChar, 10),
        new SqlMetaData("strona", SqlDbType.Bit),
        new SqlMetaData("funkcja_id", SqlDbType.BigInt),
        new SqlMetaData("czy_add_bo", SqlDbType.Bit),
        new SqlMetaData("czy_robocze", SqlDbType.Bit),
        new SqlMetaData("czy_iteracja", SqlDbType.Bit),
        new SqlMetaData("konto", SqlDbType.VarChar, 100),
        new SqlMetaData("konto0_id", SqlDbType.BigInt),
        new SqlMetaData("konto1_id", SqlDbType.BigInt),
        new SqlMetaData("konto2_id", SqlDbType.BigInt),
        new SqlMetaData("konto3_id", SqlDbType.BigInt),
        new SqlMetaData("konto4_id", SqlDbType.BigInt),
        new SqlMetaData("konto5_id", SqlDbType.BigInt),
        new SqlMetaData("konto6_id", SqlDbType.BigInt),
        new SqlMetaData("konto7_id", SqlDbType.BigInt),
        new SqlMetaData("konto8_id", SqlDbType.BigInt),
        new SqlMetaData("konto9_id", SqlDbType.BigInt));
      int s;
      s = 0;
      foreach (Poz r in this)
      {
        // The index restarts at 0 for every row, so each record's values land at ordinals 0
        // through 18.
        s = 0;
        ret.SetValue(s++, r.Automat_zmn_id);
        ret.SetValue(s++, r.Automat_id);
        ret.SetValue(s++, r.Zmienna);
        ret.SetValue(s++, r.Strona);
        ret.SetValue(s++, r.Funkcja_id);
        ret.SetValue(s++, r.Czy_add_bo);
        ret.SetValue(s++, r.Czy_robocze);
        ret.SetValue(s++, r.Czy_iteracja);
        ret.SetValue(s++, r.Konto);
        ret.SetValue(s++, r.Konto0_id);
        ret.SetValue(s++, r.Konto1_id);
        ret.SetValue(s++, r.Konto2_id);
        ret.SetValue(s++, r.Konto3_id);
        ret.SetValue(s++, r.Konto4_id);
        ret.SetValue(s++, r.Konto5_id);
        ret.SetValue(s++, r.Konto6_id);
        ret.SetValue(s++, r.Konto7_id);
        ret.SetValue(s++, r.Konto8_id);
        ret.SetValue(s++, r.Konto9_id);

        // The same SqlDataRecord instance is returned for every row and overwritten on the next
        // step, so a consumer must read or copy its values before advancing; collecting the
        // yielded records into a list would leave every entry holding the last row.
        yield return ret;
      }

    }

    #endregion

    /// <summary>
    /// Gives the nested class an explicit XML type name for XmlSerializer, so it does not share the
    /// bare name Poz with other nested Poz classes.
    /// </summary>
    [XmlType("DFinAutomatZmn.Poz")]
    public class Poz : INotifyPropertyChanged
    {
      /// <summary>
      /// The numeric and bool fields start at 0 and false, which is also what Parse stores when a
      /// column is missing or NULL.
      /// </summary>
      private long _automat_zmn_id;
      private long _automat_id;
      private bool _strona;
      private long _funkcja_id;
      private bool _czy_add_bo;
      private bool _czy_robocze;
      private bool _czy_iteracja;
      private long _konto0_id;
      private long _konto1_id;
      private long _konto2_id;
      private long _konto3_id;
      private long _konto4_id;
      private long _konto5_id;
      private long _konto6_id;
      private long _konto7_id;
      private long _konto8_id;
      private long _konto9_id;

      /// <summary>
      /// Every setter in this class raises PropertyChanged even when the new value equals the old
      /// one.
      /// </summary>
      public long Automat_zmn_id
      {
        get
        {
          return this._automat_zmn_id;
        }
        set
        {
          this._automat_zmn_id = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Automat_zmn_id"));
        }
      }

      public long Automat_id
      {
        get
        {
          return this._automat_id;
        }
        set
        {
          this._automat_id = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Automat_id"));
        }
      }

      public String Zmienna
      {
        get
        {
          return _zmienna;
        }
        set
        {
          _zmienna = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Zmienna"));
        }
      }

      public Boolean Strona
      {
        get
        {
          return this._strona;
        }
        set
        {
          this._strona = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Strona"));
        }
      }

      public long Funkcja_id
      {
        get
        {
          return this._funkcja_id;
        }
        set
        {
          this._funkcja_id = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Funkcja_id"));
        }
      }

      public String Konto
      {
        get
        {
          return _konto;
        }
        set
        {
          _konto = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Konto"));
        }
      }

      public Boolean Czy_add_bo
      {
        get
        {
          return this._czy_add_bo;
        }
        set
        {
          this._czy_add_bo = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Czy_add_bo"));
        }
      }

      public Boolean Czy_robocze
      {
        get
        {
          return this._czy_robocze;
        }
        set
        {
          this._czy_robocze = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Czy_robocze"));
        }
      }

      public Boolean Czy_iteracja
      {
        get
        {
          return this._czy_iteracja;
        }
        set
        {
          this._czy_iteracja = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Czy_iteracja"));
        }
      }

      public long Konto0_id
      {
        get
        {
          return this._konto0_id;
        }
        set
        {
          this._konto0_id = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Konto0_id"));
        }
      }

      public long Konto1_id
      {
        get
        {
          return this._konto1_id;
        }
        set
        {
          this._konto1_id = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Konto1_id"));
        }
      }

      public long Konto2_id
      {
        get
        {
          return this._konto2_id;
        }
        set
        {
          this._konto2_id = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Konto2_id"));
        }
      }

      public long Konto3_id
      {
        get
        {
          return this._konto3_id;
        }
        set
        {
          this._konto3_id = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Konto3_id"));
        }
      }

      public long Konto4_id
      {
        get
        {
          return this._konto4_id;
        }
        set
        {
          this._konto4_id = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Konto4_id"));
        }
      }

      public long Konto5_id
      {
        get
        {
          return this._konto5_id;
        }
        set
        {
          this._konto5_id = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Konto5_id"));
        }
      }

      public long Konto6_id
      {
        get
        {
          return this._konto6_id;
        }
        set
        {
          this._konto6_id = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Konto6_id"));
        }
      }

      public long Konto7_id
      {
        get
        {
          return this._konto7_id;
        }
        set
        {
          this._konto7_id = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Konto7_id"));
        }
      }

      public long Konto8_id
      {
        get
        {
          return this._konto8_id;
        }
        set
        {
          this._konto8_id = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Konto8_id"));
        }
      }

      public long Konto9_id
      {
        get
        {
          return this._konto9_id;
        }
        set
        {
          this._konto9_id = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Konto9_id"));
        }
      }

      /// <summary>
      /// Works in two passes. The schema pass maps each known column name to its position, and the
      /// row pass reads every remaining row into a new Poz. The reader is left at its end and is
      /// not closed here. Unknown columns are ignored, and absent ones fall back to defaults, so a
      /// query may return any subset of the columns.
      /// </summary>
      public static List<Poz> Parse(IDataReader reader)
      {
        List<Poz> tmp = new List<Poz>();
        // -1 marks a column not found in the reader. Each read below checks for it before touching
        // the reader.
        int automat_zmn_id = -1;
        int automat_id = -1;
        int strona = -1;
        int funkcja_id = -1;
        int zmienna = -1;
        int czy_add_bo = -1;
        int czy_iteracja = -1;
        int czy_robocze = -1;
        int konto = -1;
        int konto0_id = -1;
        int konto1_id = -1;
        int konto2_id = -1;
        int konto3_id = -1;
        int konto4_id = -1;
        int konto5_id = -1;
        int konto6_id = -1;
        int konto7_id = -1;
        int konto8_id = -1;
        int konto9_id = -1;


        // Each schema row describes one result column. col[0] is taken as its name and col[1] is
        // unboxed as an int position. If a name appears twice, the later position wins.
        foreach (System.Data.DataRow col in reader.GetSchemaTable().Rows)
        {
          // The switch compares names exactly, so a column returned as Automat_Id would not match
          // and that field would keep its default.
          switch (col[0].ToString())
          {
            case "automat_zmn_id":
              automat_zmn_id = (int)col[1];
              break;
            case "automat_id":
              automat_id = (int)col[1];
              break;
            case "strona":
              strona = (int)col[1];
              break;
            case "funkcja_id":
              funkcja_id = (int)col[1];
              break;
            case "zmienna":
              zmienna = (int)col[1];
              break;
            case "czy_add_bo":
              czy_add_bo = (int)col[1];
              break;
            case "czy_iteracja":
              czy_iteracja = (int)col[1];
              break;
            case "czy_robocze":
              czy_robocze = (int)col[1];
              break;
            case "konto":
              konto = (int)col[1];
              break;
            case "konto0_id":
              konto0_id = (int)col[1];
              break;
            case "konto1_id":
              konto1_id = (int)col[1];
              break;
            case "konto2_id":
              konto2_id = (int)col[1];
              break;
            case "konto3_id":
              konto3_id = (int)col[1];
              break;
            case "konto4_id":
              konto4_id = (int)col[1];
              break;
            case "konto5_id":
              konto5_id = (int)col[1];
              break;
            case "konto6_id":
              konto6_id = (int)col[1];
              break;
            case "konto7_id":
              konto7_id = (int)col[1];
              break;
            case "konto8_id":
              konto8_id = (int)col[1];
              break;
            case "konto9_id":
              konto9_id = (int)col[1];
              break;
          }
        }

        // Fields are assigned directly rather than through the properties, so loading raises no
        // PropertyChanged events. No handler could be attached yet anyway.
        while (reader.Read())
        {
          Poz t = new Poz();
          // Example: if automat_zmn_id sits at position 2 and holds 15, the field becomes 15. If
          // that value is NULL, or the column was never found, it becomes 0. The (long) unboxing
          // needs the value to be an Int64, so an int column would throw InvalidCastException.
          t._automat_zmn_id = automat_zmn_id >= 0 && !reader.IsDBNull(automat_zmn_id) ? (long)reader[automat_zmn_id] : 0;
          t._automat_id = automat_id >= 0 && !reader.IsDBNull(automat_id) ? (long)reader[automat_id] : 0;
          t._strona = strona >= 0 && !reader.IsDBNull(strona) ? (bool)reader[strona] : false;
          t._funkcja_id = funkcja_id >= 0 && !reader.IsDBNull(funkcja_id) ? (long)reader[funkcja_id] : 0;
          // NULL or missing text columns become an empty string, so Zmienna and Konto are not null
          // after Parse.
          t._zmienna = zmienna >= 0 && !reader.IsDBNull(zmienna) ? (String)reader[zmienna] : "";
          t._czy_add_bo = czy_add_bo >= 0 && !reader.IsDBNull(czy_add_bo) ? (bool)reader[czy_add_bo] : false;
          t._czy_iteracja = czy_iteracja >= 0 && !reader.IsDBNull(czy_iteracja) ? (bool)reader[czy_iteracja] : false;
          t._czy_robocze = czy_robocze >= 0 && !reader.IsDBNull(czy_robocze) ? (bool)reader[czy_robocze] : false;
          t._konto = konto >= 0 && !reader.IsDBNull(konto) ? (String)reader[konto] : "";
          t._konto0_id = konto0_id >= 0 && !reader.IsDBNull(konto0_id) ? (long)reader[konto0_id] : 0;
          t._konto1_id = konto1_id >= 0 && !reader.IsDBNull(konto1_id) ? (long)reader[konto1_id] : 0;
          t._konto2_id = konto2_id >= 0 && !reader.IsDBNull(konto2_id) ? (long)reader[konto2_id] : 0;
          t._konto3_id = konto3_id >= 0 && !reader.IsDBNull(konto3_id) ? (long)reader[konto3_id] : 0;
          t._konto4_id = konto4_id >= 0 && !reader.IsDBNull(konto4_id) ? (long)reader[konto4_id] : 0;
          t._konto5_id = konto5_id >= 0 && !reader.IsDBNull(konto5_id) ? (long)reader[konto5_id] : 0;
          t._konto6_id = konto6_id >= 0 && !reader.IsDBNull(konto6_id) ? (long)reader[konto6_id] : 0;
          t._konto7_id = konto7_id >= 0 && !reader.IsDBNull(konto7_id) ? (long)reader[konto7_id] : 0;
          t._konto8_id = konto8_id >= 0 && !reader.IsDBNull(konto8_id) ? (long)reader[konto8_id] : 0;
          t._konto9_id = konto9_id >= 0 && !reader.IsDBNull(konto9_id) ? (long)reader[konto9_id] : 0;
          tmp.Add(t);
        }
        return tmp;
      }

      #region INotifyPropertyChanged Members
      /// <summary>
      /// Raises PropertyChanged only when at least one handler is attached.
      /// </summary>
      private void OnPropertyChanged(PropertyChangedEventArgs e)
      {
        if (PropertyChanged != null)
        {
          PropertyChanged(this, e);
        }
      }

      public event PropertyChangedEventHandler PropertyChanged;
      #endregion

      /// <summary>
      /// Initialized to empty strings so that a Poz created with new, and not by Parse, also starts
      /// with non-null Zmienna and Konto.
      /// </summary>
      private String _zmienna = "";
      private String _konto = "";
    }
  }
}
