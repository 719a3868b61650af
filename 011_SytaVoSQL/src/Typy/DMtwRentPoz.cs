/*
 * Holds rental positions in a bindable list and streams them to SQL Server as records with 16
 * columns in a fixed order, for use as a table-valued parameter. It follows the same pattern as
 * the other list types here: a BindingList of Poz rows plus an explicit IEnumerable<SqlDataRecord>
 * implementation. Poz raises PropertyChanged from each setter. Its backing fields are internal, so
 * code in the same assembly can fill them without raising events.
 */
using System;
using System.Collections.Generic;
using Microsoft.SqlServer.Server;
using System.Data.SqlTypes;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.ComponentModel;

namespace SytaVo.SQL.Typy
{
  public class DMtwRentPoz : BindingList<DMtwRentPoz.Poz>, IEnumerable<SqlDataRecord>
  {
    #region IEnumerable<SqlDataRecord> Members

    /// <summary>
    /// Metadata order and SetValue order must stay identical, since values are set by position.
    /// Cena is declared with precision 10 and scale 2, and both stock columns with scale 3. An
    /// empty list yields no records.
    /// </summary>
    IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
    {
      SqlDataRecord ret;
      ret = new SqlDataRecord(
          new SqlMetaData("rent_id", SqlDbType.BigInt),
          new SqlMetaData("towar_id", SqlDbType.BigInt),
          new SqlMetaData("cennik_id", SqlDbType.BigInt),
          new SqlMetaData("czy_stala_cena", SqlDbType.Bit),
          new SqlMetaData("cena", SqlDbType.Decimal, 10, 2),
          new SqlMetaData("ilosc", SqlDbType.SmallInt),
          new SqlMetaData("czas_end", SqlDbType.SmallDateTime),
          new SqlMetaData("stan_przed", SqlDbType.Decimal, 10, 3),
          new SqlMetaData("stan_po", SqlDbType.Decimal, 10, 3),
          new SqlMetaData("kaucja", SqlDbType.Money),
          new SqlMetaData("wartosc", SqlDbType.Money),
          new SqlMetaData("mtw_karta_id", SqlDbType.BigInt),
          new SqlMetaData("mtw_symbol", SqlDbType.VarChar, 30),
          new SqlMetaData("mtw_klucz", SqlDbType.VarChar, 20),
          new SqlMetaData("mtw_nazwa", SqlDbType.VarChar, 150),
          new SqlMetaData("opis", SqlDbType.VarChar, 100)
      );
      int i;
      i = 0;
      foreach (Poz r in this)
      {
        // Starting at -1 and using pre-increment puts the first value at ordinal 0 and the last,
        // Opis, at 15.
        i = -1;

        ret.SetValue(++i, r.Rent_id);
        ret.SetValue(++i, r.Towar_id);
        ret.SetValue(++i, r.Cennik_id);
        ret.SetValue(++i, r.Czy_stala_cena);
        ret.SetValue(++i, r.Cena);
        ret.SetValue(++i, r.Ilosc);
        ret.SetValue(++i, r.Czas_end);
        ret.SetValue(++i, r.Stan_przed);
        ret.SetValue(++i, r.Stan_po);
        ret.SetValue(++i, r.Kaucja);
        ret.SetValue(++i, r.Wartosc);
        ret.SetValue(++i, r.MtwKarta_id);
        ret.SetValue(++i, r.MtwSymbol);
        ret.SetValue(++i, r.MtwKlucz);
        ret.SetValue(++i, r.MtwNazwa);
        ret.SetValue(++i, r.Opis);
        // The single SqlDataRecord is reused for every row, so each yielded record is valid only
        // until the enumerator moves on.
        yield return ret;
      }
    }

    #endregion

    /// <summary>
    /// A plain property bag. Each setter stores the value and then raises PropertyChanged with the
    /// property's name, whether or not the value changed.
    /// </summary>
    public class Poz : INotifyPropertyChanged
    {
      #region INotifyPropertyChanged Members
      private void OnPropertyChanged(PropertyChangedEventArgs e)
      {
        if (PropertyChanged != null)
        {
          PropertyChanged(this, e);
        }
      }

      public event PropertyChangedEventHandler PropertyChanged;
      #endregion

      public long Rent_id
      {
        get
        {
          return _rent_id;
        }
        set
        {
          _rent_id = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Rent_id"));
        }
      }

      public long Towar_id
      {
        get
        {
          return _towar_id;
        }
        set
        {
          _towar_id = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Towar_id"));
        }
      }

      public long Cennik_id
      {
        get
        {
          return _cennik_id;
        }
        set
        {
          _cennik_id = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Cennik_id"));
        }
      }

      public decimal Kaucja
      {
        get
        {
          return _kaucja;
        }
        set
        {
          _kaucja = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Kaucja"));
        }
      }

      /// <summary>
      /// Stored as short to match the SmallInt column, so values outside -32768 to 32767 cannot be
      /// assigned.
      /// </summary>
      public short Ilosc
      {
        get
        {
          return this._ilosc;
        }
        set
        {
          this._ilosc = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Ilosc"));
        }
      }

      public decimal Cena
      {
        get
        {
          return _cena;
        }
        set
        {
          _cena = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Cena"));
        }
      }

      public bool Czy_stala_cena
      {
        get
        {
          return this._czy_stala_cena;
        }
        set
        {
          _czy_stala_cena = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Czy_stala_cena"));
        }
      }

      /// <summary>
      /// Defaults to DateTime.MinValue unless set, and is sent as-is to the SmallDateTime column.
      /// </summary>
      public DateTime Czas_end
      {
        get
        {
          return _czas_end;
        }
        set
        {
          _czas_end = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Czas_end"));
        }
      }

      public decimal Stan_przed
      {
        get
        {
          return _stan_przed;
        }
        set
        {
          _stan_przed = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Stan_przed"));
        }
      }

      public decimal Stan_po
      {
        get
        {
          return this._stan_po;
        }
        set
        {
          _stan_po = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Stan_po"));
        }
      }

      public decimal Wartosc
      {
        get
        {
          return this._wartosc;
        }
        set
        {
          _wartosc = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Wartosc"));
        }
      }

      public long MtwKarta_id
      {
        get
        {
          return this._mtwKarta_id;
        }
        set
        {
          this._mtwKarta_id = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("MtwKarta_id"));
        }
      }

      public String MtwSymbol
      {
        get
        {
          return this._mtwSymbol;
        }
        set
        {
          this._mtwSymbol = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("MtwSymbol"));
        }
      }

      public String MtwKlucz
      {
        get
        {
          return this._mtwKlucz;
        }
        set
        {
          this._mtwKlucz = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("MtwKlucz"));
        }
      }

      public String MtwNazwa
      {
        get
        {
          return this._mtwNazwa;
        }
        set
        {
          this._mtwNazwa = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("MtwNazwa"));
        }
      }

      public String Opis
      {
        get
        {
          return this._opis;
        }
        set
        {
          this._opis = value;
          this.OnPropertyChanged(new PropertyChangedEventArgs("Opis"));
        }
      }

      /// <summary>
      /// These fields are internal rather than private, so assembly code can set them directly and
      /// bypass the change notifications the properties raise.
      /// </summary>
      internal long _rent_id;
      internal long _towar_id;
      internal long _cennik_id;
      internal decimal _kaucja;
      internal short _ilosc;
      internal decimal _cena;
      internal bool _czy_stala_cena;
      internal DateTime _czas_end;
      internal decimal _stan_przed;
      internal decimal _stan_po;
      internal decimal _wartosc;
      internal long _mtwKarta_id;
      /// <summary>
      /// Text fields start as empty strings, so a new Poz sends empty text rather than null unless
      /// they are set.
      /// </summary>
      internal String _mtwSymbol = "";
      internal String _mtwKlucz = "";
      internal String _mtwNazwa = "";
      internal String _opis = "";
    }
  }
}
