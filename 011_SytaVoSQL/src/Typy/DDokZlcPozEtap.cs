/*
 * Keeps an ordered, bindable list of stage-position records and moves them between ADO.NET data
 * and SQL Server. Poz.Parse builds records from an IDataReader. Its DataTable overload first reads
 * the table through a reader and then reapplies the table's columns row by row. The outer list
 * streams its items out as SqlDataRecord rows in a fixed 18-column layout, the enumerable form
 * ADO.NET accepts for a structured (table-valued) parameter. Both classes implement CompareTo
 * field by field, and the list compares items at matching positions. Because Poz raises
 * PropertyChanged, BindingList can report item edits to bound controls.
 */
namespace SytaVo.SQL.Typy {
  
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.ComponentModel;

  using Microsoft.SqlServer.Server;
  
  /// <summary>
  /// The list is enumerable both as Poz items and as SqlDataRecord rows, so it can be handed
  /// directly to a SqlParameter of structured type or iterated as plain records.
  /// </summary>
  public class DDokZlcPozEtap : BindingList<DDokZlcPozEtap.Poz>, IEnumerable<SqlDataRecord>, System.Collections.IEnumerable, IEnumerable<DDokZlcPozEtap.Poz>, IComparable
  {
    /// <summary>
    /// Being private and declared with new, this locked Add hides the base method only for calls
    /// made inside this class. Code holding the list from outside still reaches BindingList's own
    /// Add, which takes no lock.
    /// </summary>
    new private void Add(Poz item)
    {
      lock (this)
      {
        base.Add(item);
      }
    }
    /// <summary>
    /// Builds one SqlDataRecord and reuses it for every item, overwriting its values before each
    /// yield. A consumer must read each row before advancing, because the next MoveNext changes the
    /// same object.
    /// </summary>
    IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
    {
      // The metadata order defines the row layout. The SetValue calls below rely on the same order
      // by ordinal, so adding, removing or reordering a column must change both places together.
      SqlDataRecord dr = new SqlDataRecord(
        new SqlMetaData("dokzlc_poz_etap_id", SqlDbType.BigInt),
        new SqlMetaData("dokzlc_poz_id", SqlDbType.BigInt),
        new SqlMetaData("dokzlc_id", SqlDbType.BigInt),
        new SqlMetaData("etap_id", SqlDbType.BigInt),
        new SqlMetaData("nrpoz", SqlDbType.SmallInt),
        new SqlMetaData("numer", SqlDbType.Int),
        new SqlMetaData("nazwa", SqlDbType.VarChar, 60),
        new SqlMetaData("opis", SqlDbType.VarChar, 500),
        new SqlMetaData("kontrahent_id", SqlDbType.BigInt),
        new SqlMetaData("kooperant", SqlDbType.VarChar, 250),
        new SqlMetaData("kooperant_adres", SqlDbType.VarChar, 250),
        new SqlMetaData("czas", SqlDbType.Int),
        new SqlMetaData("data_start", SqlDbType.SmallDateTime),
        new SqlMetaData("data_end", SqlDbType.SmallDateTime),
        new SqlMetaData("data_stop", SqlDbType.SmallDateTime),
        new SqlMetaData("jm_s", SqlDbType.Int),
        new SqlMetaData("jm_kg", SqlDbType.Decimal, 13, 4),
        new SqlMetaData("jm_dm2", SqlDbType.Decimal, 13, 4));
      int id = 0;
      foreach (Poz poz in this)
      {
        // The ordinal counter restarts at 0 for each item, so every pass fills columns 0 through
        // 17 in order.
        id = 0;
        dr.SetValue(id++, poz.Dokzlc_poz_etap_id);
        dr.SetValue(id++, poz.Dokzlc_poz_id);
        dr.SetValue(id++, poz.Dokzlc_id);
        // A missing stage id is sent as DBNull. The other values are passed as they stand.
        if (poz.Etap_id.HasValue) dr.SetValue(id++, poz.Etap_id);
        else dr.SetValue(id++, System.DBNull.Value);
        dr.SetValue(id++, poz.Nrpoz);
        dr.SetValue(id++, poz.Numer);
        dr.SetValue(id++, poz.Nazwa);
        dr.SetValue(id++, poz.Opis);
        dr.SetValue(id++, poz.Kontrahent_id);
        dr.SetValue(id++, poz.Kooperant);
        dr.SetValue(id++, poz.Kooperant_adres);
        dr.SetValue(id++, poz.Czas);
        dr.SetValue(id++, poz.Data_start);
        dr.SetValue(id++, poz.Data_end);
        dr.SetValue(id++, poz.Data_stop);
        dr.SetValue(id++, poz.Jm_s);
        dr.SetValue(id++, poz.Jm_kg);
        dr.SetValue(id++, poz.Jm_dm2);
        // Yielding inside the loop makes the method lazy. Nothing is read from the list until the
        // caller enumerates, and an empty list produces no rows.
        yield return dr;
      }
    }
    /// <summary>
    /// this.GetEnumerator binds to the public Collection&lt;T&gt; enumerator, not to these explicit
    /// implementations, so the call does not recurse.
    /// </summary>
    IEnumerator<Poz> IEnumerable<Poz>.GetEnumerator()
    {
      return this.GetEnumerator();
    }
    /// <summary>
    /// The non-generic enumerator also comes from the base collection, so plain foreach over the
    /// list yields Poz items rather than SqlDataRecord rows.
    /// </summary>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    #region IComparable Members
    /// <summary>
    /// Returns 0 for the same instance, or for two lists whose items compare equal pairwise.
    /// Returns -1 for anything that is not this type, including null, and for lists of different
    /// length. For example, lists of 2 and 3 items give -1 without looking at the items.
    /// </summary>
    public int CompareTo(object obj)
    {
      if (obj is DDokZlcPozEtap)
      {
        DDokZlcPozEtap poz = obj as DDokZlcPozEtap;
        if (poz != this)
        {
          if (poz.Count != this.Count) return -1;
          int id = 0;
          int ret = -1;
          for (; id < poz.Count; id++)
          {
            // The argument's item is compared against this list's item at the same index, and the
            // first nonzero result is returned. For example, if item 0 is equal and item 1
            // differs, the result is whatever item 1's CompareTo returns.
            ret = poz[id].CompareTo(this[id]);
            if (ret != 0) return ret;
          }
        }
        return 0;
      }
      return -1;
    }
    #endregion
    #region partial
    /// <summary>
    /// A single stage position. Each public property wraps a protected field and raises
    /// PropertyChanged on every set. The parsers, the copy constructor and Clone write the fields
    /// directly, so they raise no events.
    /// </summary>
    public class Poz : INotifyPropertyChanged, IComparable
    {
      protected long _dokzlc_poz_etap_id;
      protected long _dokzlc_poz_id;
      protected long _dokzlc_id;
      protected long? _etap_id;
      protected short _nrpoz;
      protected int _numer;
      /// <summary>
      /// The name starts as null, unlike the other text fields below. Only the reader parser
      /// guarantees an empty string when the column is absent or NULL.
      /// </summary>
      protected string _nazwa;
      /// <summary>
      /// Description, cooperating-party name and cooperating-party address start as empty strings,
      /// so a Poz built with the parameterless constructor holds non-null text in these three
      /// fields.
      /// </summary>
      protected string _opis = "";
      protected long _kontrahent_id;
      protected string _kooperant = "";
      protected string _kooperant_adres = "";
      protected int _czas;
      protected DateTime? _data_start;
      protected DateTime? _data_end;
      protected DateTime? _data_stop;
      protected int _jm_s;
      protected decimal _jm_kg;
      protected decimal _jm_dm2;
      protected bool _czy_jm_s;
      protected bool _czy_jm_kg;
      protected bool _czy_jm_dm2;
      /// <summary>
      /// A new record starts selected. The parsers also fall back to true for this and the other
      /// flags when their column is missing or NULL.
      /// </summary>
      protected bool _czy_zaznaczony = true;
      protected bool _czy_wymagany;

      /// <summary>
      /// Not copied by the copy constructor or by Clone, so copies start with false.
      /// </summary>
      public bool AutoCalculate { get; set; }
      /// <summary>
      /// Every setter raises PropertyChanged even when the new value equals the old one.
      /// </summary>
      public long Dokzlc_poz_etap_id
      {
        get { return _dokzlc_poz_etap_id; }
        set
        {
          _dokzlc_poz_etap_id = value;
          OnPropertyChanged("Dokzlc_poz_etap_id");
        }
      }
      public long Dokzlc_poz_id
      {
        get { return _dokzlc_poz_id; }
        set
        {
          _dokzlc_poz_id = value;
          OnPropertyChanged("Dokzlc_poz_id");
        }
      }
      public long Dokzlc_id
      {
        get { return _dokzlc_id; }
        set
        {
          _dokzlc_id = value;
          OnPropertyChanged("Dokzlc_id");
        }
      }
      public long? Etap_id
      {
        get { return _etap_id; }
        set
        {
          _etap_id = value;
          OnPropertyChanged("Etap_id");
        }
      }
      public short Nrpoz
      {
        get { return _nrpoz; }
        set
        {
          _nrpoz = value;
          OnPropertyChanged("Nrpoz");
        }
      }
      public int Numer
      {
        get { return _numer; }
        set
        {
          _numer = value;
          OnPropertyChanged("Numer");
        }
      }
      public string Nazwa
      {
        get { return _nazwa; }
        set
        {
          _nazwa = value;
          OnPropertyChanged("Nazwa");
        }
      }
      public string Opis
      {
        get { return _opis; }
        set
        {
          _opis = value;
          OnPropertyChanged("Opis");
        }
      }
      public long Kontrahent_id
      {
        get { return _kontrahent_id; }
        set
        {
          _kontrahent_id = value;
          OnPropertyChanged("Kontrahent_id");
        }
      }
      public string Kooperant
      {
        get { return _kooperant; }
        set
        {
          _kooperant = value;
          OnPropertyChanged("Kooperant");
        }
      }
      public string Kooperant_adres
      {
        get { return _kooperant_adres; }
        set
        {
          _kooperant_adres = value;
          OnPropertyChanged("Kooperant_adres");
        }
      }
      public int Czas
      {
        get { return _czas; }
        set
        {
          _czas = value;
          OnPropertyChanged("Czas");
        }
      }
      public DateTime? Data_start
      {
        get { return _data_start; }
        set
        {
          _data_start = value;
          OnPropertyChanged("Data_start");
        }
      }
      public DateTime? Data_end
      {
        get { return _data_end; }
        set
        {
          _data_end = value;
          OnPropertyChanged("Data_end");
        }
      }
      public DateTime? Data_stop
      {
        get { return _data_stop; }
        set
        {
          _data_stop = value;
          OnPropertyChanged("Data_stop");
        }
      }
      public int Jm_s
      {
        get { return _jm_s; }
        set
        {
          _jm_s = value;
          OnPropertyChanged("Jm_s");
        }
      }
      public decimal Jm_kg
      {
        get { return _jm_kg; }
        set
        {
          _jm_kg = value;
          OnPropertyChanged("Jm_kg");
        }
      }
      public decimal Jm_dm2
      {
        get { return _jm_dm2; }
        set
        {
          _jm_dm2 = value;
          OnPropertyChanged("Jm_dm2");
        }
      }
      public bool Czy_jm_s
      {
        get { return _czy_jm_s; }
        set
        {
          _czy_jm_s = value;
          OnPropertyChanged("Czy_jm_s");
        }
      }
      public bool Czy_jm_kg
      {
        get { return _czy_jm_kg; }
        set
        {
          _czy_jm_kg = value;
          OnPropertyChanged("Czy_jm_kg");
        }
      }
      public bool Czy_jm_dm2
      {
        get { return _czy_jm_dm2; }
        set
        {
          _czy_jm_dm2 = value;
          OnPropertyChanged("Czy_jm_dm2");
        }
      }
      public bool Czy_zaznaczony
      {
        get { return _czy_zaznaczony; }
        set
        {
          _czy_zaznaczony = value;
          OnPropertyChanged("Czy_zaznaczony");
        }
      }
      public bool Czy_wymagany
      {
        get { return _czy_wymagany; }
        set
        {
          _czy_wymagany = value;
          OnPropertyChanged("Czy_wymagany");
        }
      }

      /// <summary>
      /// Leaves every field at its initializer or type default: zero ids, null dates and a selected
      /// flag.
      /// </summary>
      public Poz()
      {
      }
      /// <summary>
      /// Copies every data field through the source's getters. PropertyChanged subscribers and
      /// AutoCalculate are not carried over, so the copy is detached from any binding on the
      /// source.
      /// </summary>
      public Poz(Poz poz)
      {
        _dokzlc_poz_etap_id = poz.Dokzlc_poz_etap_id;
        _dokzlc_poz_id = poz.Dokzlc_poz_id;
        _dokzlc_id = poz.Dokzlc_id;
        _etap_id = poz.Etap_id;
        _nrpoz = poz.Nrpoz;
        _numer = poz.Numer;
        _nazwa = poz.Nazwa;
        _opis = poz.Opis;
        _kontrahent_id = poz.Kontrahent_id;
        _kooperant = poz.Kooperant;
        _kooperant_adres = poz.Kooperant_adres;
        _czas = poz.Czas;
        _data_start = poz.Data_start;
        _data_end = poz.Data_end;
        _data_stop = poz.Data_stop;
        _jm_s = poz.Jm_s;
        _jm_kg = poz.Jm_kg;
        _jm_dm2 = poz.Jm_dm2;
        _czy_jm_s = poz.Czy_jm_s;
        _czy_jm_kg = poz.Czy_jm_kg;
        _czy_jm_dm2 = poz.Czy_jm_dm2;
        _czy_zaznaczony = poz.Czy_zaznaczony;
        _czy_wymagany = poz.Czy_wymagany;
      }

      /// <summary>
      /// Produces one Poz per row in two passes. The first pass runs the reader overload over the
      /// table. The second pass overwrites fields from the table's own columns, matched by exact,
      /// case-sensitive name.
      /// </summary>
      public static List<Poz> Parse(DataTable dt)
      {
        List<Poz> ret = new List<Poz>();
        // Each parsed item is copied again through the copy constructor before it is stored.
        foreach (Poz poz in Parse(dt.CreateDataReader()))
        {
          ret.Add(new Poz(poz));
        }
        // An ordinal of -1 marks a column the table does not have. The lookups below test for it
        // before indexing.
        int dokzlc_poz_etap_id = -1;
        int dokzlc_poz_id = -1;
        int dokzlc_id = -1;
        int etap_id = -1;
        int nrpoz = -1;
        int numer = -1;
        int nazwa = -1;
        int opis = -1;
        int kontrahent_id = -1;
        int kooperant = -1;
        int kooperant_adres = -1;
        int czas = -1;
        int data_start = -1;
        int data_end = -1;
        int data_stop = -1;
        int jm_s = -1;
        int jm_kg = -1;
        int jm_dm2 = -1;
        int czy_jm_s = -1;
        int czy_jm_kg = -1;
        int czy_jm_dm2 = -1;
        int czy_zaznaczony = -1;
        int czy_wymagany = -1;
        // Later columns with a duplicate name overwrite an earlier match, so the last column with
        // a given name wins.
        foreach (DataColumn dc in dt.Columns)
        {
          if (dc.ColumnName == "dokzlc_poz_etap_id") dokzlc_poz_etap_id = dc.Ordinal;
          else if (dc.ColumnName == "dokzlc_poz_id") dokzlc_poz_id = dc.Ordinal;
          else if (dc.ColumnName == "dokzlc_id") dokzlc_id = dc.Ordinal;
          else if (dc.ColumnName == "etap_id") etap_id = dc.Ordinal;
          else if (dc.ColumnName == "nrpoz") nrpoz = dc.Ordinal;
          else if (dc.ColumnName == "numer") numer = dc.Ordinal;
          else if (dc.ColumnName == "nazwa") nazwa = dc.Ordinal;
          else if (dc.ColumnName == "opis") opis = dc.Ordinal;
          else if (dc.ColumnName == "kontrahent_id") kontrahent_id = dc.Ordinal;
          else if (dc.ColumnName == "kooperant") kooperant = dc.Ordinal;
          else if (dc.ColumnName == "kooperant_adres") kooperant_adres = dc.Ordinal;
          else if (dc.ColumnName == "czas") czas = dc.Ordinal;
          else if (dc.ColumnName == "data_start") data_start = dc.Ordinal;
          else if (dc.ColumnName == "data_end") data_end = dc.Ordinal;
          else if (dc.ColumnName == "data_stop") data_stop = dc.Ordinal;
          else if (dc.ColumnName == "jm_s") jm_s = dc.Ordinal;
          else if (dc.ColumnName == "jm_kg") jm_kg = dc.Ordinal;
          else if (dc.ColumnName == "jm_dm2") jm_dm2 = dc.Ordinal;
          else if (dc.ColumnName == "czy_jm_s") czy_jm_s = dc.Ordinal;
          else if (dc.ColumnName == "czy_jm_kg") czy_jm_kg = dc.Ordinal;
          else if (dc.ColumnName == "czy_jm_dm2") czy_jm_dm2 = dc.Ordinal;
          else if (dc.ColumnName == "czy_zaznaczony") czy_zaznaczony = dc.Ordinal;
          else if (dc.ColumnName == "czy_wymagany") czy_wymagany = dc.Ordinal;
        }
        // Row index id is used to address both the table rows and the list built in the first
        // pass, so this pass relies on the two having the same count and order.
        for (int id = 0; id < dt.Rows.Count; id++)
        {
          // Where the column is absent or NULL, ids, numbers, text and measures keep the value
          // from the reader pass. Otherwise the value is unboxed with an exact cast, so the
          // column's type must match, for example long for bigint.
          ret[id]._dokzlc_poz_etap_id = (dokzlc_poz_etap_id < 0 || dt.Rows[id].IsNull(dokzlc_poz_etap_id)) ? ret[id]._dokzlc_poz_etap_id : (long)dt.Rows[id].ItemArray[dokzlc_poz_etap_id];
          ret[id]._dokzlc_poz_etap_id = (dokzlc_poz_etap_id < 0 || dt.Rows[id].IsNull(dokzlc_poz_etap_id)) ? ret[id]._dokzlc_poz_etap_id : (long)dt.Rows[id].ItemArray[dokzlc_poz_etap_id];
          ret[id]._dokzlc_poz_id = (dokzlc_poz_id < 0 || dt.Rows[id].IsNull(dokzlc_poz_id)) ? ret[id]._dokzlc_poz_id : (long)dt.Rows[id].ItemArray[dokzlc_poz_id];
          ret[id]._dokzlc_id = (dokzlc_id < 0 || dt.Rows[id].IsNull(dokzlc_id)) ? ret[id]._dokzlc_id : (long)dt.Rows[id].ItemArray[dokzlc_id];
          ret[id]._etap_id = (etap_id < 0 || dt.Rows[id].IsNull(etap_id)) ? ret[id]._etap_id : (long)dt.Rows[id].ItemArray[etap_id];
          ret[id]._nrpoz = (nrpoz < 0 || dt.Rows[id].IsNull(nrpoz)) ? ret[id]._nrpoz : (short)dt.Rows[id].ItemArray[nrpoz];
          ret[id]._numer = (numer < 0 || dt.Rows[id].IsNull(numer)) ? ret[id]._numer : (int)dt.Rows[id].ItemArray[numer];
          ret[id]._nazwa = (nazwa < 0 || dt.Rows[id].IsNull(nazwa)) ? ret[id]._nazwa : (string)dt.Rows[id].ItemArray[nazwa];
          ret[id]._opis = (opis < 0 || dt.Rows[id].IsNull(opis)) ? ret[id]._opis : (string)dt.Rows[id].ItemArray[opis];
          ret[id]._kontrahent_id = (kontrahent_id < 0 || dt.Rows[id].IsNull(kontrahent_id)) ? ret[id]._kontrahent_id : (long)dt.Rows[id].ItemArray[kontrahent_id];
          ret[id]._kooperant = (kooperant < 0 || dt.Rows[id].IsNull(kooperant)) ? ret[id]._kooperant : (string)dt.Rows[id].ItemArray[kooperant];
          ret[id]._kooperant_adres = (kooperant_adres < 0 || dt.Rows[id].IsNull(kooperant_adres)) ? ret[id]._kooperant_adres : (string)dt.Rows[id].ItemArray[kooperant_adres];
          ret[id]._czas = (czas < 0 || dt.Rows[id].IsNull(czas)) ? ret[id]._czas : (int)dt.Rows[id].ItemArray[czas];
          // Unlike the fields above, a date whose column is absent or NULL is set to null here
          // rather than kept from the first pass.
          ret[id]._data_start = (data_start < 0 || dt.Rows[id].IsNull(data_start)) ? (DateTime?)null : (DateTime)dt.Rows[id].ItemArray[data_start];
          ret[id]._data_end = (data_end < 0 || dt.Rows[id].IsNull(data_end)) ? (DateTime?)null : (DateTime)dt.Rows[id].ItemArray[data_end];
          ret[id]._data_stop = (data_stop < 0 || dt.Rows[id].IsNull(data_stop)) ? (DateTime?)null : (DateTime)dt.Rows[id].ItemArray[data_stop];
          ret[id]._jm_s = (jm_s < 0 || dt.Rows[id].IsNull(jm_s)) ? ret[id]._jm_s : (int)dt.Rows[id].ItemArray[jm_s];
          ret[id]._jm_kg = (jm_kg < 0 || dt.Rows[id].IsNull(jm_kg)) ? ret[id]._jm_kg : (decimal)dt.Rows[id].ItemArray[jm_kg];
          ret[id]._jm_dm2 = (jm_dm2 < 0 || dt.Rows[id].IsNull(jm_dm2)) ? ret[id]._jm_dm2 : (decimal)dt.Rows[id].ItemArray[jm_dm2];
          // Flags default to true when their column is absent or NULL, matching the reader
          // overload.
          ret[id]._czy_jm_s = (czy_jm_s < 0 || dt.Rows[id].IsNull(czy_jm_s)) ? true : (bool)dt.Rows[id].ItemArray[czy_jm_s];
          ret[id]._czy_jm_kg = (czy_jm_kg < 0 || dt.Rows[id].IsNull(czy_jm_kg)) ? true : (bool)dt.Rows[id].ItemArray[czy_jm_kg];
          ret[id]._czy_jm_dm2 = (czy_jm_dm2 < 0 || dt.Rows[id].IsNull(czy_jm_dm2)) ? true : (bool)dt.Rows[id].ItemArray[czy_jm_dm2];
          ret[id]._czy_zaznaczony = (czy_zaznaczony < 0 || dt.Rows[id].IsNull(czy_zaznaczony)) ? true : (bool)dt.Rows[id].ItemArray[czy_zaznaczony];
          ret[id]._czy_wymagany = (czy_wymagany < 0 || dt.Rows[id].IsNull(czy_wymagany)) ? true : (bool)dt.Rows[id].ItemArray[czy_wymagany];
        }
        return ret;
      }
      /// <summary>
      /// Reads every remaining row of the reader into new Poz records. The reader is left at its
      /// end and is not closed here.
      /// </summary>
      public static List<Poz> Parse(IDataReader reader)
      {
        List<Poz> ret = new List<Poz>();
        int dokzlc_poz_etap_id = -1;
        int dokzlc_poz_id = -1;
        int dokzlc_id = -1;
        int etap_id = -1;
        int nrpoz = -1;
        int numer = -1;
        int nazwa = -1;
        int opis = -1;
        int kontrahent_id = -1;
        int kooperant = -1;
        int kooperant_adres = -1;
        int czas = -1;
        int data_start = -1;
        int data_end = -1;
        int data_stop = -1;
        int jm_s = -1;
        int jm_kg = -1;
        int jm_dm2 = -1;
        int czy_jm_s = -1;
        int czy_jm_kg = -1;
        int czy_jm_dm2 = -1;
        int czy_zaznaczony = -1;
        int czy_wymagany = -1;
        // Maps known column names to ordinals from the reader's schema table, reading each schema
        // row's first value as the name and its second as the ordinal. Names not listed are
        // ignored, and an unmatched field keeps -1.
        foreach (DataRow row in reader.GetSchemaTable().Rows)
        {
          // The match is exact and case-sensitive, so a column named Nazwa would not be picked up.
          switch (row[0].ToString())
          {
            case "dokzlc_poz_etap_id":
              dokzlc_poz_etap_id = (int)row[1];
              break;
            case "dokzlc_poz_id":
              dokzlc_poz_id = (int)row[1];
              break;
            case "dokzlc_id":
              dokzlc_id = (int)row[1];
              break;
            case "etap_id":
              etap_id = (int)row[1];
              break;
            case "nrpoz":
              nrpoz = (int)row[1];
              break;
            case "numer":
              numer = (int)row[1];
              break;
            case "nazwa":
              nazwa = (int)row[1];
              break;
            case "opis":
              opis = (int)row[1];
              break;
            case "kontrahent_id":
              kontrahent_id = (int)row[1];
              break;
            case "kooperant":
              kooperant = (int)row[1];
              break;
            case "kooperant_adres":
              kooperant_adres = (int)row[1];
              break;
            case "czas":
              czas = (int)row[1];
              break;
            case "data_start":
              data_start = (int)row[1];
              break;
            case "data_end":
              data_end = (int)row[1];
              break;
            case "data_stop":
              data_stop = (int)row[1];
              break;
            case "jm_s":
              jm_s = (int)row[1];
              break;
            case "jm_kg":
              jm_kg = (int)row[1];
              break;
            case "jm_dm2":
              jm_dm2 = (int)row[1];
              break;
            case "czy_jm_s":
              czy_jm_s = (int)row[1];
              break;
            case "czy_jm_kg":
              czy_jm_kg = (int)row[1];
              break;
            case "czy_jm_dm2":
              czy_jm_dm2 = (int)row[1];
              break;
            case "czy_zaznaczony":
              czy_zaznaczony = (int)row[1];
              break;
            case "czy_wymagany":
              czy_wymagany = (int)row[1];
              break;
          }
        }
        // Each value is unboxed with an exact cast, so database types must line up: bigint as
        // long, smallint as short, int, bit as bool, decimal, and date/time values as DateTime. A
        // different type throws InvalidCastException.
        while (reader.Read())
        {
          Poz struct_poz = new Poz();
          // An absent or NULL id becomes 0. For example, a result with only dokzlc_id (7) and
          // nazwa (NULL) gives _dokzlc_id 7, every other id 0, _nazwa "", null dates and every
          // flag true.
          struct_poz._dokzlc_poz_etap_id = dokzlc_poz_etap_id >= 0 && !(reader.IsDBNull(dokzlc_poz_etap_id)) ? (long)reader[dokzlc_poz_etap_id] : 0;
          struct_poz._dokzlc_poz_id = dokzlc_poz_id >= 0 && !(reader.IsDBNull(dokzlc_poz_id)) ? (long)reader[dokzlc_poz_id] : 0;
          struct_poz._dokzlc_id = dokzlc_id >= 0 && !(reader.IsDBNull(dokzlc_id)) ? (long)reader[dokzlc_id] : 0;
          // Stage id and the three dates stay nullable, so an absent or NULL column yields null
          // rather than a default value.
          struct_poz._etap_id = etap_id < 0 || reader.IsDBNull(etap_id) ? (long?)null : (long?)reader[etap_id];
          struct_poz._nrpoz = nrpoz >= 0 && !(reader.IsDBNull(nrpoz)) ? (short)reader[nrpoz] : (short)0;
          struct_poz._numer = numer >= 0 && !(reader.IsDBNull(numer)) ? (int)reader[numer] : 0;
          // Text fields fall back to an empty string, so records from this overload never hold
          // null text.
          struct_poz._nazwa = nazwa >= 0 && !(reader.IsDBNull(nazwa)) ? (string)reader[nazwa] : "";
          struct_poz._opis = opis >= 0 && !(reader.IsDBNull(opis)) ? (string)reader[opis] : "";
          struct_poz._kontrahent_id = kontrahent_id >= 0 && !(reader.IsDBNull(kontrahent_id)) ? (long)reader[kontrahent_id] : 0;
          struct_poz._kooperant = kooperant >= 0 && !(reader.IsDBNull(kooperant)) ? (string)reader[kooperant] : "";
          struct_poz._kooperant_adres = kooperant_adres >= 0 && !(reader.IsDBNull(kooperant_adres)) ? (string)reader[kooperant_adres] : "";
          struct_poz._czas = czas >= 0 && !(reader.IsDBNull(czas)) ? (int)reader[czas] : 0;
          struct_poz._data_start = data_start < 0 || reader.IsDBNull(data_start) ? (DateTime?)null : (DateTime?)reader[data_start];
          struct_poz._data_end = data_end < 0 || reader.IsDBNull(data_end) ? (DateTime?)null : (DateTime?)reader[data_end];
          struct_poz._data_stop = data_stop < 0 || reader.IsDBNull(data_stop) ? (DateTime?)null : (DateTime?)reader[data_stop];
          struct_poz._jm_s = jm_s >= 0 && !(reader.IsDBNull(jm_s)) ? (int)reader[jm_s] : 0;
          // Measure values fall back to 0 when the column is missing or NULL.
          struct_poz._jm_kg = jm_kg >= 0 && !(reader.IsDBNull(jm_kg)) ? (decimal)reader[jm_kg] : 0.00M;
          struct_poz._jm_dm2 = jm_dm2 >= 0 && !(reader.IsDBNull(jm_dm2)) ? (decimal)reader[jm_dm2] : 0.00M;
          // Flags fall back to true when the column is missing or NULL.
          struct_poz._czy_jm_s = czy_jm_s >= 0 && !(reader.IsDBNull(czy_jm_s)) ? (bool)reader[czy_jm_s] : true;
          struct_poz._czy_jm_kg = czy_jm_kg >= 0 && !(reader.IsDBNull(czy_jm_kg)) ? (bool)reader[czy_jm_kg] : true;
          struct_poz._czy_jm_dm2 = czy_jm_dm2 >= 0 && !(reader.IsDBNull(czy_jm_dm2)) ? (bool)reader[czy_jm_dm2] : true;
          struct_poz._czy_zaznaczony = czy_zaznaczony >= 0 && !(reader.IsDBNull(czy_zaznaczony)) ? (bool)reader[czy_zaznaczony] : true;
          struct_poz._czy_wymagany = czy_wymagany >= 0 && !(reader.IsDBNull(czy_wymagany)) ? (bool)reader[czy_wymagany] : true;
          ret.Add(struct_poz);
        }
        return ret;
      }
      /// <summary>
      /// Copies the fields directly, with the same coverage as the copy constructor. The new
      /// instance starts with no PropertyChanged subscribers.
      /// </summary>
      public Poz Clone()
      {
        return new Poz()
        {
          _dokzlc_poz_etap_id = this._dokzlc_poz_etap_id,
          _dokzlc_poz_id = this._dokzlc_poz_id,
          _dokzlc_id = this._dokzlc_id,
          _etap_id = this._etap_id,
          _nrpoz = this._nrpoz,
          _numer = this._numer,
          _nazwa = this._nazwa,
          _opis = this._opis,
          _kontrahent_id = this._kontrahent_id,
          _kooperant = this._kooperant,
          _kooperant_adres = this._kooperant_adres,
          _czas = this._czas,
          _data_start = this._data_start,
          _data_end=  this._data_end,
          _data_stop = this._data_stop,
          _jm_s = this._jm_s,
          _jm_kg = this._jm_kg,
          _jm_dm2 = this._jm_dm2,
          _czy_jm_s = this._czy_jm_s,
          _czy_jm_kg = this._czy_jm_kg,
          _czy_jm_dm2 = this._czy_jm_dm2,
          _czy_zaznaczony = this._czy_zaznaczony,
          _czy_wymagany = this._czy_wymagany
        };
      }
      
      /// <summary>
      /// Raises one PropertyChanged event per name given, in order. It does nothing when there are
      /// no subscribers.
      /// </summary>
      protected virtual void OnPropertyChanged(params string[] propertyNames)
      {
        if (PropertyChanged != null)
        {
          foreach (string propertyName in propertyNames)
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
      }
      public event PropertyChangedEventHandler PropertyChanged;

      #region IComparable Members
      /// <summary>
      /// Compares the argument's fields against this instance in a fixed order and returns at the
      /// first difference. A positive result means the argument's value is larger. Ids, position
      /// number, number, name, description, contractor id, cooperating party and time are compared
      /// by order. The remaining fields are only tested for equality, and any difference returns 1.
      /// A non-Poz argument, including null, returns -1.
      /// </summary>
      public int CompareTo(object obj)
      {
        if (obj is Poz)
        {
          Poz struct_poz = obj as Poz;
          // The same reference is equal at once, which skips every field check.
          if (struct_poz == this) return 0;
          int ret = -1;
          ret = struct_poz._dokzlc_poz_etap_id.CompareTo(_dokzlc_poz_etap_id);
          if (ret != 0) return ret;
          ret = -1;
          ret = struct_poz._dokzlc_poz_id.CompareTo(_dokzlc_poz_id);
          if (ret != 0) return ret;
          ret = -1;
          ret = struct_poz._dokzlc_id.CompareTo(_dokzlc_id);
          if (ret != 0) return ret;
          ret = -1;
          // If only one side has a stage id, the result is -1 regardless of which side has it.
          if (struct_poz._etap_id.HasValue != _etap_id.HasValue) return ret;
          if (struct_poz._etap_id.HasValue)
          {
            // Reached only when both sides have a stage id, so _etap_id is boxed as its long value
            // for the comparison.
            ret = struct_poz._etap_id.Value.CompareTo(_etap_id);
            if (ret != 0) return ret;
          }
          ret = -1;
          ret = struct_poz._nrpoz.CompareTo(_nrpoz);
          if (ret != 0) return ret;
          ret = -1;
          ret = struct_poz._numer.CompareTo(_numer);
          if (ret != 0) return ret;
          ret = -1;
          // string.Compare accepts null names. The description and cooperating-party comparisons
          // below call CompareTo on the argument's string, so that string must be non-null.
          ret = string.Compare(struct_poz._nazwa, _nazwa);
          if (ret != 0) return ret;
          ret = -1;
          // For example, with equal ids, numbers and names, an argument description "a" against
          // this instance's "b" returns a negative value.
          ret = struct_poz._opis.CompareTo(_opis);
          if (ret != 0) return ret;
          ret = -1;
          ret = struct_poz._kontrahent_id.CompareTo(_kontrahent_id);
          if (ret != 0) return ret;
          ret = -1;
          ret = struct_poz._kooperant.CompareTo(_kooperant);
          if (ret != 0) return ret;
          ret = -1;
          // From here on each field is tested for inequality only, so a difference returns 1
          // whichever side holds the larger value.
          if (struct_poz._kooperant_adres != _kooperant_adres) return 1;
          ret = -1;
          ret = struct_poz._czas.CompareTo(_czas);
          if (ret != 0) return ret;
          ret = -1;
          // Nullable dates compare equal when both are null or both hold the same value, so a null
          // on only one side returns 1.
          if (struct_poz._data_start != _data_start) return 1;
          ret = -1;
          if (struct_poz._data_end != _data_end) return 1;
          ret = -1;
          if (struct_poz._data_stop != _data_stop) return 1;
          ret = -1;
          if (struct_poz._jm_s != _jm_s) return 1;
          ret = -1;
          if (struct_poz._jm_kg != _jm_kg) return 1;
          ret = -1;
          if (struct_poz._jm_dm2 != _jm_dm2) return 1;
          ret = -1;
          if (struct_poz._czy_jm_s != _czy_jm_s) return 1;
          ret = -1;
          if (struct_poz._czy_jm_kg != _czy_jm_kg) return 1;
          ret = -1;
          if (struct_poz._czy_jm_dm2 != _czy_jm_dm2) return 1;
          ret = -1;
          if (struct_poz._czy_zaznaczony != _czy_zaznaczony) return 1;
          ret = -1;
          if (struct_poz._czy_wymagany != _czy_wymagany) return 1;
          // Every compared field matched. AutoCalculate takes no part in the comparison.
          return 0;
        }
        return -1;
      }
      #endregion
    }
    #endregion
  }
}
