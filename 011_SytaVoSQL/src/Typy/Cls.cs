/*
 * Four list types hold rows for SQL Server: rows read from a data reader, edited through Windows
 * Forms binding, and sent back as table-valued parameters. Each outer class is a BindingList of a
 * nested Poz class whose setters raise PropertyChanged, which BindingList relays to bound controls
 * as item-changed list events. The Parse methods first map column names to ordinals from the
 * reader's schema table and then read every remaining row, turning absent or null columns into
 * defaults. Each SqlDataRecord enumerator builds one record and overwrites it for every item, so a
 * consumer must use each record before asking for the next.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;

using StringReader = System.IO.StringReader;
using StringWriter = System.IO.StringWriter;
using SytaVo.SQL.Typy;
using Microsoft.SqlServer.Server;

namespace SytaVo.SQL.Typy
{
  #region DFinRapPozDef 
  /// <summary>
  /// Rows of this class are yielded both as Poz items and as SqlDataRecord rows whose eleven
  /// columns follow the order of the Poz fields.
  /// </summary>
  public class DFinRapPozDef : BindingList<DFinRapPozDef.Poz>, IEnumerable<SqlDataRecord>
  {
    #region Propsy
    /// <summary>
    /// Gives XmlSerializer a type name that includes the outer class, so it does not share the bare
    /// name Poz with the other nested row classes in this namespace.
    /// </summary>
    [XmlType("DFinRapPozDef.Poz")]
    public class Poz : INotifyPropertyChanged
    {
      private long _finrap_def_id;
      private long _finrap_poz_id;
      private bool _czy_minus;
      private long _finrap_poz_id_get;
      private long _funkcja_id;
      private bool _strona;
      private string _konto = string.Empty;
      private decimal _wartosc;
      private short _operator;
      private decimal _stala;
      private short? _zaokr;
      public long Finrap_def_id
      {
        get { return _finrap_def_id; }
        set { _finrap_def_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Finrap_def_id")); }
      }
      public long Finrap_poz_id
      {
        get { return _finrap_poz_id; }
        set { _finrap_poz_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Finrap_poz_id")); }
      }
      public bool Czy_minus
      {
        get { return _czy_minus; }
        set { _czy_minus = value; OnPropertyChanged(new PropertyChangedEventArgs("Czy_minus")); }
      }
      public long Finrap_poz_id_get
      {
        get { return _finrap_poz_id_get; }
        set { _finrap_poz_id_get = value; OnPropertyChanged(new PropertyChangedEventArgs("Finrap_poz_id_get")); }
      }
      public long Funkcja_id
      {
        get { return _funkcja_id; }
        set { _funkcja_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Funkcja_id")); }
      }
      public bool Strona
      {
        get { return _strona; }
        set { _strona = value; OnPropertyChanged(new PropertyChangedEventArgs("Strona")); }
      }
      public string Konto
      {
        get { return _konto; }
        set { _konto = value; OnPropertyChanged(new PropertyChangedEventArgs("Konto")); }
      }
      public decimal Wartosc
      {
        get { return _wartosc; }
        set { _wartosc = value; OnPropertyChanged(new PropertyChangedEventArgs("Wartosc")); }
      }
      public short Operator
      {
        get { return _operator; }
        set { _operator = value; OnPropertyChanged(new PropertyChangedEventArgs("Operator")); }
      }
      public decimal Stala
      {
        get { return _stala; }
        set { _stala = value; OnPropertyChanged(new PropertyChangedEventArgs("Stala")); }
      }
      public short? Zaokr
      {
        get { return _zaokr; }
        set { _zaokr = value; OnPropertyChanged(new PropertyChangedEventArgs("Zaokr")); }
      }
      /// <summary>
      /// Reads from the reader's current position to the end of the current result set and does not
      /// close the reader. Unlike the other Parse methods, it returns a plain List rather than the
      /// outer BindingList type.
      /// </summary>
      public static List<Poz> Parse(IDataReader reader)
      {
        List<Poz> ret = new List<Poz>();
        int kln_finrap_def_id = -1;
        int kln_finrap_poz_id = -1;
        int kln_czy_minus = -1;
        int kln_finrap_poz_id_get = -1;
        int kln_funkcja_id = -1;
        int kln_strona = -1;
        int kln_konto = -1;
        int kln_wartosc = -1;
        int kln_operator = -1;
        int kln_stala = -1;
        int kln_zaokr = -1;
        // Column names are matched case-sensitively against the first schema column, and the
        // ordinal is read from the second. Unknown columns are ignored. If a name appears twice,
        // the later ordinal wins, and a name that is not found keeps -1.
        foreach (DataRow row in reader.GetSchemaTable().Rows)
        {
          switch (row[0].ToString())
          {
            case "finrap_def_id":
              kln_finrap_def_id = (int)row[1];
              break;
            case "finrap_poz_id":
              kln_finrap_poz_id = (int)row[1];
              break;
            case "czy_minus":
              kln_czy_minus = (int)row[1];
              break;
            case "finrap_poz_id_get":
              kln_finrap_poz_id_get = (int)row[1];
              break;
            case "funkcja_id":
              kln_funkcja_id = (int)row[1];
              break;
            case "strona":
              kln_strona = (int)row[1];
              break;
            case "konto":
              kln_konto = (int)row[1];
              break;
            case "wartosc":
              kln_wartosc = (int)row[1];
              break;
            case "operator":
              kln_operator = (int)row[1];
              break;
            case "stala":
              kln_stala = (int)row[1];
              break;
            case "zaokr":
              kln_zaokr = (int)row[1];
              break;
          }
        }
        // Each value is unboxed with a direct cast, so the SQL types must match exactly: bigint
        // for the long fields, bit for bool, money or decimal for decimal, and smallint for short.
        // An int column here throws InvalidCastException.
        while (reader.Read())
        {
          Poz po = new Poz();
          // Setting the fields directly skips PropertyChanged, which has no subscribers yet on a
          // fresh object. A missing column and a NULL value both become 0 or false.
          po._finrap_poz_id = kln_finrap_poz_id >= 0 && !reader.IsDBNull(kln_finrap_poz_id) ? (long)reader[kln_finrap_poz_id] : 0;
          po._finrap_def_id = kln_finrap_def_id >= 0 && !reader.IsDBNull(kln_finrap_def_id) ? (long)reader[kln_finrap_def_id] : 0;
          po._czy_minus = kln_czy_minus >= 0 && !reader.IsDBNull(kln_czy_minus) ? (bool)reader[kln_czy_minus] : false;
          po._finrap_poz_id_get = kln_finrap_poz_id_get >= 0 && !reader.IsDBNull(kln_finrap_poz_id_get) ? (long)reader[kln_finrap_poz_id_get] : 0;
          po._funkcja_id = kln_funkcja_id >= 0 && !reader.IsDBNull(kln_funkcja_id) ? (long)reader[kln_funkcja_id] : 0;
          po._strona = kln_strona >= 0 && !reader.IsDBNull(kln_strona) ? (bool)reader[kln_strona] : false;
          // Konto becomes an empty string, never null, when the column is absent or NULL.
          po._konto = kln_konto >= 0 && !reader.IsDBNull(kln_konto) ? (string)reader[kln_konto] : "";
          po._wartosc = kln_wartosc >= 0 && !reader.IsDBNull(kln_wartosc) ? (decimal)reader[kln_wartosc] : 0;
          po._operator = kln_operator >= 0 && !reader.IsDBNull(kln_operator) ? (short)reader[kln_operator] : (short)0;
          po._stala = kln_stala >= 0 && !reader.IsDBNull(kln_stala) ? (decimal)reader[kln_stala] : 0;
          // Zaokr is the only field that keeps NULL. A present column holding NULL gives null, a
          // present value such as 2 gives 2, and a result set without a zaokr column gives 0
          // rather than null.
          po._zaokr = kln_zaokr >= 0 ? (reader.IsDBNull(kln_zaokr) ? (short?)null : (short)reader[kln_zaokr]) : (short?)0;
          ret.Add(po);
        }
        return ret;
      }
      #region Notification
      private void OnPropertyChanged(PropertyChangedEventArgs e)
      {
        if (PropertyChanged != null)
          PropertyChanged(this, e);
      }
      public event PropertyChangedEventHandler PropertyChanged;
      #endregion
    }
    #endregion
    // Sql utils  
    #region IEnumerable<SqlDataRecord> Members
    public IEnumerator<SqlDataRecord> GetEnumerator()
    {
      // This public GetEnumerator has the same signature as the inherited one, so it hides the Poz
      // enumerator. A foreach over a DFinRapPozDef variable therefore yields SqlDataRecord. The
      // metadata order must match both the SetValue order below and the column order of the table
      // type on the server.
      SqlDataRecord ret = new SqlDataRecord(
          new SqlMetaData("finrap_def_id", SqlDbType.BigInt)
        , new SqlMetaData("finrap_poz_id", SqlDbType.BigInt)
        , new SqlMetaData("czy_minus", SqlDbType.Bit)
        , new SqlMetaData("finrap_poz_id_get", SqlDbType.BigInt)
        , new SqlMetaData("funkcja_id", SqlDbType.BigInt)
        , new SqlMetaData("strona", SqlDbType.Bit)
        , new SqlMetaData("konto", SqlDbType.VarChar, 100)
        , new SqlMetaData("wartosc", SqlDbType.Money)
        , new SqlMetaData("operator", SqlDbType.SmallInt)
        , new SqlMetaData("stala", SqlDbType.Money)
        , new SqlMetaData("zaokr", SqlDbType.SmallInt));
      int i;
      // The cast selects the inherited Poz enumerator. Without it, foreach over this would call
      // this method again instead of walking the items.
      foreach (Poz po in (IEnumerable<Poz>)this)
      {
        // The index restarts for each item, so the eleven SetValue calls fill ordinals 0 through
        // 10 in the order declared above.
        i = 0;
        ret.SetValue(i++, po.Finrap_def_id);
        ret.SetValue(i++, po.Finrap_poz_id);
        ret.SetValue(i++, po.Czy_minus);
        ret.SetValue(i++, po.Finrap_poz_id_get);
        ret.SetValue(i++, po.Funkcja_id);
        ret.SetValue(i++, po.Strona);
        ret.SetValue(i++, po.Konto);
        ret.SetValue(i++, po.Wartosc);
        ret.SetValue(i++, po.Operator);
        ret.SetValue(i++, po.Stala);
        // A null Zaokr is sent as DBNull, so a NULL read by Parse goes back to the server as NULL.
        if (po.Zaokr.HasValue)
        {
          ret.SetValue(i++, po.Zaokr.Value);
        }
        else
        {
          ret.SetValue(i++, System.DBNull.Value);
        }
        // The same record object is yielded every time. Collecting these records into a list
        // leaves every entry holding the last item's values. With an empty list nothing is
        // yielded, and ADO.NET rejects an empty record enumeration as a table-valued parameter
        // value.
        yield return ret;
      }
    }
    #endregion
  }
  #endregion
  #region DCennikPoz
  /// <summary>
  /// Price-list rows with no Parse method in this class; items are added through the BindingList
  /// members and sent as nine-column records.
  /// </summary>
  public class DCennikPoz : BindingList<DCennikPoz.Poz>, IEnumerable<SqlDataRecord>
  {
    #region Property
    /// <summary>
    /// The fields are internal, so code in the same assembly can set them directly without raising
    /// PropertyChanged.
    /// </summary>
    public class Poz : INotifyPropertyChanged
    {
      internal long _cennik_poz_id;
      internal long _rodzaj_id;
      internal string _nazwa = string.Empty;
      internal decimal _marza;
      internal decimal _zaokr;
      internal short _zaokr_typ;
      internal bool _czy_brutto;
      internal bool _czy_detal;
      internal bool _czy_towar;
      public long Cennik_poz_id
      {
        get { return _cennik_poz_id; }
        set { _cennik_poz_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Cennik_poz_id")); }
      }
      public long Rodzaj_id
      {
        get { return _rodzaj_id; }
        set { _rodzaj_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Rodzaj_id")); }
      }
      public string Nazwa
      {
        get { return _nazwa; }
        set { _nazwa = value; OnPropertyChanged(new PropertyChangedEventArgs("Nazwa")); }
      }
      public decimal Marza
      {
        get { return _marza; }
        set { _marza = value; OnPropertyChanged(new PropertyChangedEventArgs("Marza")); }
      }
      public decimal Zaokr
      {
        get { return _zaokr; }
        set { _zaokr = value; OnPropertyChanged(new PropertyChangedEventArgs("Zaokr")); }
      }
      public short Zaokr_typ
      {
        get { return _zaokr_typ; }
        set { _zaokr_typ = value; OnPropertyChanged(new PropertyChangedEventArgs("Zaokr_typ")); }
      }
      public bool Czy_brutto
      {
        get { return _czy_brutto; }
        set { _czy_brutto = value; OnPropertyChanged(new PropertyChangedEventArgs("Czy_brutto")); }
      }
      public bool Czy_detal
      {
        get { return _czy_detal; }
        set { _czy_detal = value; OnPropertyChanged(new PropertyChangedEventArgs("Czy_detal")); }
      }
      public bool Czy_towar
      {
        get { return _czy_towar; }
        set { _czy_towar = value; OnPropertyChanged(new PropertyChangedEventArgs("Czy_towar")); }
      }
      #region Notification
      private void OnPropertyChanged(PropertyChangedEventArgs e)
      {
        if (PropertyChanged != null)
          PropertyChanged(this, e);
      }
      public event PropertyChangedEventHandler PropertyChanged;
      #endregion
    }
    #endregion
    #region IEnumerable<SqlDataRecord> Members
    public IEnumerator<SqlDataRecord> GetEnumerator()
    {
      // By SQL decimal rules, marza (6,3) holds values up to 999.999 and zaokr (3,2) holds values
      // up to 9.99. Nazwa is declared as varchar(50).
      SqlDataRecord ret = new SqlDataRecord(
          new SqlMetaData("cennik_poz_id", SqlDbType.BigInt)
        , new SqlMetaData("rodzaj_id", SqlDbType.BigInt)
        , new SqlMetaData("nazwa", SqlDbType.VarChar, 50)
        , new SqlMetaData("marza", SqlDbType.Decimal, 6, 3)
        , new SqlMetaData("zaokr", SqlDbType.Decimal, 3, 2)
        , new SqlMetaData("zaokr_typ", SqlDbType.SmallInt)
        , new SqlMetaData("czy_brutto", SqlDbType.Bit)
        , new SqlMetaData("czy_detal", SqlDbType.Bit)
        , new SqlMetaData("czy_towar", SqlDbType.Bit));
      int i;
      // The cast picks the inherited Poz enumerator rather than this method, which has the same
      // signature.
      foreach (Poz po in (IEnumerable<Poz>)this)
      {
        i = 0;
        ret.SetValue(i++, po.Cennik_poz_id);
        ret.SetValue(i++, po.Rodzaj_id);
        ret.SetValue(i++, po.Nazwa);
        ret.SetValue(i++, po.Marza);
        ret.SetValue(i++, po.Zaokr);
        ret.SetValue(i++, po.Zaokr_typ);
        ret.SetValue(i++, po.Czy_brutto);
        ret.SetValue(i++, po.Czy_detal);
        ret.SetValue(i++, po.Czy_towar);
        yield return ret;
      }
    }
    #endregion
  }
  #endregion
  #region DDane
  /// <summary>
  /// A simple list of numeric keys with optional descriptions, exchanged with SQL Server as
  /// two-column records.
  /// </summary>
  public class DDane : BindingList<DDane.Poz>, IEnumerable<SqlDataRecord>, IEnumerable
  {
    #region Properties
    /// <summary>
    /// Besides holding a row, each instance can act as a comparer that orders rows by Dane_id
    /// alone.
    /// </summary>
    public class Poz : INotifyPropertyChanged, IComparer<Poz>
    {
      internal long _dane_id;
      internal string _opis = string.Empty;

      public long Dane_id
      {
        get { return _dane_id; }
        set { _dane_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Dane_id")); }
      }
      public string Opis
      {
        get { return _opis; }
        set { _opis = value; OnPropertyChanged(new PropertyChangedEventArgs("Opis")); }
      }

      /// <summary>
      /// Only Parse inside the class uses the parameterless constructor; other code must supply
      /// both values.
      /// </summary>
      private Poz()
      {
      }
      public Poz(long dane_id, string opis)
      {
        _dane_id = dane_id;
        _opis = opis;
      }
      /// <summary>
      /// Parse reads only dane_id and opis, fills a new DDane and returns it. NULL or missing
      /// values become 0 and an empty string.
      /// </summary>
      public static DDane Parse(IDataReader reader)
      {
        DDane ret = new DDane();
        int kln_dane_id = -1;
        int kln_opis = -1;
        // If two columns share a name, the last ordinal wins; names are compared case-sensitively.
        foreach (DataRow row in reader.GetSchemaTable().Rows)
          switch (row[0].ToString())
          {
            case "dane_id":
              kln_dane_id = (int)row[1];
              break;
            case "opis":
              kln_opis = (int)row[1];
              break;
          }
        while (reader.Read())
        {
          Poz po = new Poz();
          po._dane_id = kln_dane_id >= 0 && !reader.IsDBNull(kln_dane_id) ? (long)reader[kln_dane_id] : 0;
          po._opis = kln_opis >= 0 && !reader.IsDBNull(kln_opis) ? (string)reader[kln_opis] : "";
          ret.Add(po);
        }
        return ret;
      }

      #region Notification
      private void OnPropertyChanged(PropertyChangedEventArgs e)
      {
        if (PropertyChanged != null)
          PropertyChanged(this, e);
      }
      public event PropertyChangedEventHandler PropertyChanged;
      #endregion


      #region IComparer<Poz> Members

      /// <summary>
      /// Opis is ignored when comparing, so two rows with the same Dane_id compare as equal. For
      /// example, Dane_id 3 against 7 gives a negative result. A null argument throws
      /// NullReferenceException.
      /// </summary>
      public int Compare(Poz x, Poz y)
      {
        return x.Dane_id.CompareTo(y.Dane_id);
      }

      #endregion

      /// <summary>
      /// For example, Dane_id 5 with Opis "abc" gives "5; abc". With an empty or null Opis it gives
      /// just "5".
      /// </summary>
      public override string ToString()
      {
        return Dane_id.ToString() + (string.IsNullOrEmpty(Opis) ? "" : "; " + Opis);
      }

    }
    #endregion

    /// <summary>
    /// The Add overloads do not check for an existing Dane_id, so duplicates can be stored; use
    /// Contains first to avoid them.
    /// </summary>
    public void Add(long dane_id)
    {
      base.Add(new DDane.Poz(dane_id, ""));
    }
    public void Add(long dane_id, string opis)
    {
      base.Add(new Poz(dane_id, opis));
    }
    /// <summary>
    /// Contains is a linear scan that compares Dane_id only and returns on the first match.
    /// </summary>
    public bool Contains(long dane_id)
    {
      foreach (Poz p in this)
      {
        if (p.Dane_id.Equals(dane_id))
          return true;
      }
      return false;
    }
    // Sql

    public const string DbName = "dbo.dDane";

    public DDane() : base()
    { }
    /// <summary>
    /// Creates a list that already holds exactly one item.
    /// </summary>
    public DDane(long dane_id, string opis)
      : this()
    {
      base.Add(new DDane.Poz(dane_id, opis));
    }

    #region IEnumerable<SqlDataRecord> Members
    /// <summary>
    /// Because this is an explicit interface implementation, foreach over this inside the method
    /// still uses the inherited Poz enumerator. The SqlDataRecord form appears only when the list
    /// is used as IEnumerable&lt;SqlDataRecord&gt;.
    /// </summary>
    IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
    {
      // The second column is named dane but carries Opis. Table-valued parameters match columns by
      // position, so the order must match the server type.
      SqlDataRecord ret = new SqlDataRecord(
          new SqlMetaData("dane_id", SqlDbType.BigInt)
        , new SqlMetaData("dane", SqlDbType.VarChar, 100));
      foreach (Poz po in this)
      {
        ret.SetValue(0, po.Dane_id);
        ret.SetValue(1, po.Opis);
        // The same record instance is reused for every item, so each yielded record must be
        // consumed before moving on.
        yield return ret;
      }

    }
    #endregion
  }
  #endregion
  #region DDaneDod
  /// <summary>
  /// Rows with four keys, four amounts and four texts, sent as twelve-column records. Parse and the
  /// constructors fill only some of these fields.
  /// </summary>
  public class DDaneDod : BindingList<DDaneDod.Poz>, IEnumerable<SqlDataRecord>
  {
    #region Propsy
    public class Poz : INotifyPropertyChanged, IComparer<Poz>
    {
      internal long _dane1;
      internal long _dane2;
      internal long _dane3;
      internal long _dane4;
      internal decimal _wart1;
      internal decimal _wart2;
      internal decimal _wart3;
      internal decimal _wart4;
      public long Dane1
      {
        get { return _dane1; }
        set { _dane1 = value; OnPropertyChanged(new PropertyChangedEventArgs("Dane1")); }
      }
      public long Dane2
      {
        get { return _dane2; }
        set { _dane2 = value; OnPropertyChanged(new PropertyChangedEventArgs("Dane2")); }
      }
      public long Dane3
      {
        get { return _dane3; }
        set { _dane3 = value; OnPropertyChanged(new PropertyChangedEventArgs("Dane3")); }
      }
      public long Dane4
      {
        get { return _dane4; }
        set { _dane4 = value; OnPropertyChanged(new PropertyChangedEventArgs("Dane4")); }
      }
      public decimal Wart1
      {
        get { return _wart1; }
        set { _wart1 = value; OnPropertyChanged(new PropertyChangedEventArgs("Wart1")); }
      }
      public decimal Wart2
      {
        get { return _wart2; }
        set { _wart2 = value; OnPropertyChanged(new PropertyChangedEventArgs("Wart2")); }
      }
      public decimal Wart3
      {
        get { return _wart3; }
        set { _wart3 = value; OnPropertyChanged(new PropertyChangedEventArgs("Wart3")); }
      }
      public decimal Wart4
      {
        get { return _wart4; }
        set { _wart4 = value; OnPropertyChanged(new PropertyChangedEventArgs("Wart4")); }
      }
      public string Opis1
      {
        get { return _opis1; }
        set { _opis1 = value; OnPropertyChanged(new PropertyChangedEventArgs("Opis1")); }
      }
      public string Opis2
      {
        get { return _opis2; }
        set { _opis2 = value; OnPropertyChanged(new PropertyChangedEventArgs("Opis2")); }
      }
      public string Opis3
      {
        get { return _opis3; }
        set { _opis3 = value; OnPropertyChanged(new PropertyChangedEventArgs("Opis3")); }
      }
      public string Opis4
      {
        get { return _opis4; }
        set { _opis4 = value; OnPropertyChanged(new PropertyChangedEventArgs("Opis4")); }
      }

      /// <summary>
      /// Field initializers run before any constructor body, so these strings are empty even though
      /// they are declared after the properties.
      /// </summary>
      internal string _opis1 = string.Empty;
      internal string _opis2 = string.Empty;
      internal string _opis3 = string.Empty;
      internal string _opis4 = string.Empty;

      private Poz()
      {
      }
      /// <summary>
      /// Only Dane1 and Opis1 are set here; the other keys and amounts stay 0 and the other texts
      /// stay empty.
      /// </summary>
      public Poz(long dane_id, string opis)
      {
        _dane1 = dane_id;
        _opis1 = opis;
      }
      /// <summary>
      /// Reads only dane_id into Dane1 and opis into Opis1. Every other column of the result set is
      /// ignored, so Dane2 to Dane4, all Wart amounts and Opis2 to Opis4 keep their defaults.
      /// </summary>
      public static DDaneDod Parse(IDataReader reader)
      {
        DDaneDod ret = new DDaneDod();
        int kln_dane_id = -1;
        int kln_opis = -1;
        foreach (DataRow row in reader.GetSchemaTable().Rows)
          switch (row[0].ToString())
          {
            case "dane_id":
              kln_dane_id = (int)row[1];
              break;
            case "opis":
              kln_opis = (int)row[1];
              break;
          }
        while (reader.Read())
        {
          Poz po = new Poz();
          // Dane_id must be a bigint column, because unboxing to long fails for other integer
          // types.
          po._dane1 = kln_dane_id >= 0 && !reader.IsDBNull(kln_dane_id) ? (long)reader[kln_dane_id] : 0;
          po._opis1 = kln_opis >= 0 && !reader.IsDBNull(kln_opis) ? (string)reader[kln_opis] : "";
          ret.Add(po);
        }
        return ret;
      }

      #region Notification
      private void OnPropertyChanged(PropertyChangedEventArgs e)
      {
        if (PropertyChanged != null)
          PropertyChanged(this, e);
      }
      public event PropertyChangedEventHandler PropertyChanged;
      #endregion


      #region IComparer<Poz> Members

      public int Compare(Poz x, Poz y)
      {
        return x.Dane1.CompareTo(y.Dane1);
      }

      #endregion
    }
    #endregion
    /// <summary>
    /// None of the Add overloads sets the Wart amounts, so rows added this way send 0 in all four
    /// money columns.
    /// </summary>
    public void Add(long dane1, long dane2, long dane3, long dane4, string opis1, string opis2, string opis3, string opis4)
    {
      // The setters below raise PropertyChanged before the item joins the list, so no list event
      // fires until base.Add raises the item-added event.
      Poz p = new Poz(dane1, opis1); ;
      p.Dane2 = dane2;
      p.Dane3 = dane3;
      p.Dane4 = dane4;
      p.Opis1 = opis1;
      p.Opis2 = opis2;
      p.Opis3 = opis3;
      p.Opis4 = opis4;
      base.Add(p);
    }
    /// <summary>
    /// Fills all four texts with empty strings.
    /// </summary>
    public void Add(long dane1, long dane2, long dane3, long dane4)
    {
      Add(dane1, dane2, dane3, dane4, "", "", "", "");
    }
    /// <summary>
    /// Dane4 stays 0 and Opis4 stays empty.
    /// </summary>
    public void Add(long dane1, long dane2, long dane3, string opis1, string opis2, string opis3)
    {
      Poz p = new Poz(dane1, opis1);
      p.Dane2 = dane2;
      p.Dane3 = dane3;
      p.Opis1 = opis1;
      p.Opis2 = opis2;
      p.Opis3 = opis3;
      base.Add(p);
    }
    /// <summary>
    /// Adds a row whose keys and amounts are all 0 and whose texts are empty, and returns it. Later
    /// edits through its setters reach bound controls through BindingList's item-changed events.
    /// </summary>
    public Poz AddNew()
    {
      Poz po = new Poz(0, "");
      base.Add(po);
      return po;
    }
    // Sql
    public const string DbName = "dbo.dDaneDod";

    #region IEnumerable<SqlDataRecord> Members
    /// <summary>
    /// Explicit implementation, so foreach over this below uses the inherited Poz enumerator. The
    /// ordinals 0 to 11 must follow the metadata order.
    /// </summary>
    IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
    {
      SqlDataRecord ret = new SqlDataRecord(
          new SqlMetaData("dane1", SqlDbType.BigInt)
        , new SqlMetaData("dane2", SqlDbType.BigInt)
        , new SqlMetaData("dane3", SqlDbType.BigInt)
        , new SqlMetaData("dane4", SqlDbType.BigInt)
        , new SqlMetaData("wart1", SqlDbType.Money)
        , new SqlMetaData("wart2", SqlDbType.Money)
        , new SqlMetaData("wart3", SqlDbType.Money)
        , new SqlMetaData("wart4", SqlDbType.Money)
        , new SqlMetaData("opis1", SqlDbType.VarChar, 100)
        , new SqlMetaData("opis2", SqlDbType.VarChar, 100)
        , new SqlMetaData("opis3", SqlDbType.VarChar, 100)
        , new SqlMetaData("opis4", SqlDbType.VarChar, 100));
      // The one record is overwritten and yielded for each item. An empty list yields nothing.
      foreach (Poz po in this)
      {
        ret.SetValue(0, po.Dane1);
        ret.SetValue(1, po.Dane2);
        ret.SetValue(2, po.Dane3);
        ret.SetValue(3, po.Dane4);
        ret.SetValue(4, po.Wart1);
        ret.SetValue(5, po.Wart2);
        ret.SetValue(6, po.Wart3);
        ret.SetValue(7, po.Wart4);
        ret.SetValue(8, po.Opis1);
        ret.SetValue(9, po.Opis2);
        ret.SetValue(10, po.Opis3);
        ret.SetValue(11, po.Opis4);
        yield return ret;
      }
    }
    #endregion
  }
  #endregion
}
