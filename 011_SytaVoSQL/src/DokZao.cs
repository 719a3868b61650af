/*
 * Maps rows of an order-document result set to plain objects, and wraps each stored procedure of
 * that document family in one static method. Each wrapper creates a command from the given
 * connection, marks it as a stored procedure and attaches the caller's transaction. It then adds
 * scalar inputs, adds table-valued inputs only when the collection is non-null and non-empty,
 * declares output parameters, executes, and copies the outputs into ref arguments. Procedures that
 * change data report through a smallint @blad and a varchar(250) @info, which the code here never
 * checks, so callers must inspect them. List and report procedures return a DataTable or DataSet
 * filled by a SqlDataAdapter, and Parse builds DokZao instances from an IDataReader by locating
 * columns through its schema table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using ZenriBex;
using SytaVo.SQL.Typy;

namespace SytaVo.SQL
{
  /// <summary>
  /// Instances carry one header row of an order document. The static methods below never read or
  /// write instance state, so creating or changing an object has no effect on the database.
  /// </summary>
  public class DokZao
  {
    #region private
    /// <summary>
    /// Document key. Parse stores 0 both when the column is missing and when it is NULL, so a 0
    /// here cannot be told apart from an absent value.
    /// </summary>
    private long _dokzao_id;
    private long _rodzaj_id;
    private string _maska;
    private int _numer;
    private long _platnosc_typ_id;
    private long _kontrahent_id;
    private long _status_id;
    private string _kolor;
    /// <summary>
    /// Parse unboxes this with an Int16 cast, so the source column must be smallint; an int column
    /// would throw InvalidCastException.
    /// </summary>
    private short _rezerwacja;
    private string _firma_konto;
    private string _status;
    private string _symbol;
    private string _kontrahent_nazwa;
    private string _kontrahent_nip;
    /// <summary>
    /// DateTime.MinValue stands for "no value" after Parse, whether the column was missing or NULL.
    /// </summary>
    private DateTime _data;
    private DateTime _data_kon;
    /// <summary>
    /// Uses the same DateTime.MinValue convention that pDokZao_add and pDokZao_edit turn into a
    /// database NULL, so a value read by Parse can be passed straight back.
    /// </summary>
    private DateTime _data_zak;
    private DateTime _data_pla;
    private string _platnosc;
    /// <summary>
    /// Netto, vat and brutto are stored independently. Nothing in this class computes one from the
    /// others or checks that they agree.
    /// </summary>
    private decimal _netto;
    private decimal _vat;
    private decimal _brutto;
    private string _rezerwacja_opis;
    private string _dokspr;
    private string _opis;
    private string _kontrahent_adres;
    private string _kontrahent_pesel;
    private string _komputer;
    private string _usr_ins;
    private DateTime _data_ins;
    #endregion
    #region Properties
    /// <summary>
    /// Every property below is a plain pass-through to its field, with no validation and no change
    /// tracking. None of the static methods takes a DokZao, so a changed object is never written
    /// back by this class.
    /// </summary>
    public long Dokzao_id
    {
      get
      {
        return this._dokzao_id;
      }
      set
      {
        this._dokzao_id = value;
      }
    }

    public long Rodzaj_id
    {
      get
      {
        return this._rodzaj_id;
      }
      set
      {
        this._rodzaj_id = value;
      }
    }

    public string Maska
    {
      get
      {
        return this._maska;
      }
      set
      {
        this._maska = value;
      }
    }

    /// <summary>
    /// Int32 is the same type as the int backing field, so no conversion happens in either
    /// accessor.
    /// </summary>
    public Int32 Numer
    {
      get
      {
        return this._numer;
      }
      set
      {
        this._numer = value;
      }
    }

    public long Platnosc_typ_id
    {
      get
      {
        return this._platnosc_typ_id;
      }
      set
      {
        this._platnosc_typ_id = value;
      }
    }

    public long Kontrahent_id
    {
      get
      {
        return this._kontrahent_id;
      }
      set
      {
        this._kontrahent_id = value;
      }
    }

    public long Status_id
    {
      get
      {
        return this._status_id;
      }
      set
      {
        this._status_id = value;
      }
    }

    public string Kolor
    {
      get
      {
        return this._kolor;
      }
      set
      {
        this._kolor = value;
      }
    }

    /// <summary>
    /// Kept as short to match the smallint column that Parse reads; widening it would also require
    /// changing the cast in Parse.
    /// </summary>
    public short Rezerwacja
    {
      get
      {
        return this._rezerwacja;
      }
      set
      {
        this._rezerwacja = value;
      }
    }

    public string Firma_konto
    {
      get
      {
        return this._firma_konto;
      }
      set
      {
        this._firma_konto = value;
      }
    }

    public string Status
    {
      get
      {
        return this._status;
      }
      set
      {
        this._status = value;
      }
    }

    public string Symbol
    {
      get
      {
        return this._symbol;
      }
      set
      {
        this._symbol = value;
      }
    }

    public string Kontrahent_nazwa
    {
      get
      {
        return this._kontrahent_nazwa;
      }
      set
      {
        this._kontrahent_nazwa = value;
      }
    }

    public string Kontrahent_nip
    {
      get
      {
        return this._kontrahent_nip;
      }
      set
      {
        this._kontrahent_nip = value;
      }
    }

    public DateTime Data
    {
      get
      {
        return this._data;
      }
      set
      {
        this._data = value;
      }
    }

    public DateTime Data_kon
    {
      get
      {
        return this._data_kon;
      }
      set
      {
        this._data_kon = value;
      }
    }

    /// <summary>
    /// DateTime.MinValue here means no purchase date, matching how Parse fills it and how the add
    /// and edit wrappers send it.
    /// </summary>
    public DateTime Data_zak
    {
      get
      {
        return this._data_zak;
      }
      set
      {
        this._data_zak = value;
      }
    }

    public DateTime Data_pla
    {
      get
      {
        return this._data_pla;
      }
      set
      {
        this._data_pla = value;
      }
    }

    public string Platnosc
    {
      get
      {
        return this._platnosc;
      }
      set
      {
        this._platnosc = value;
      }
    }

    public decimal Netto
    {
      get
      {
        return this._netto;
      }
      set
      {
        this._netto = value;
      }
    }

    public decimal Vat
    {
      get
      {
        return this._vat;
      }
      set
      {
        this._vat = value;
      }
    }

    public decimal Brutto
    {
      get
      {
        return this._brutto;
      }
      set
      {
        this._brutto = value;
      }
    }

    public string Rezerwacja_opis
    {
      get
      {
        return this._rezerwacja_opis;
      }
      set
      {
        this._rezerwacja_opis = value;
      }
    }

    public string Dokspr
    {
      get
      {
        return this._dokspr;
      }
      set
      {
        this._dokspr = value;
      }
    }

    public string Opis
    {
      get
      {
        return this._opis;
      }
      set
      {
        this._opis = value;
      }
    }

    public string Kontrahent_adres
    {
      get
      {
        return this._kontrahent_adres;
      }
      set
      {
        this._kontrahent_adres = value;
      }
    }

    public string Kontrahent_pesel
    {
      get
      {
        return this._kontrahent_pesel;
      }
      set
      {
        this._kontrahent_pesel = value;
      }
    }

    public string Komputer
    {
      get
      {
        return this._komputer;
      }
      set
      {
        this._komputer = value;
      }
    }

    public string Usr_ins
    {
      get
      {
        return this._usr_ins;
      }
      set
      {
        this._usr_ins = value;
      }
    }

    public DateTime Data_ins
    {
      get
      {
        return this._data_ins;
      }
      set
      {
        this._data_ins = value;
      }
    }

    #endregion

    /// <summary>
    /// Default constructor
    /// </summary>
    private DokZao()
    {
    }

    #region Constructors
    /// <summary>
    /// Copies all 30 fields from the parameters of the same name in declaration order, without any
    /// checks. Null strings stay null here, unlike Parse, which substitutes empty strings for NULL
    /// or missing columns.
    /// </summary>
    public DokZao(long dokzao_id, long rodzaj_id, string maska, int numer, long platnosc_typ_id, long kontrahent_id,
      long status_id, string kolor, short rezerwacja, string firma_konto, string status, string symbol, string kontrahent_nazwa,
      string kontrahent_nip, DateTime data, DateTime data_kon, DateTime data_zak, DateTime data_pla, string platnosc, decimal netto,
      decimal vat, decimal brutto, string rezerwacja_opis, string dokspr, string opis, string kontrahent_adres, string kontrahent_pesel,
      string komputer, string usr_ins, DateTime data_ins)
    {
      this._dokzao_id = dokzao_id;
      this._rodzaj_id = rodzaj_id;
      this._maska = maska;
      this._numer = numer;
      this._platnosc_typ_id = platnosc_typ_id;
      this._kontrahent_id = kontrahent_id;
      this._status_id = status_id;
      this._kolor = kolor;
      this._rezerwacja = rezerwacja;
      this._firma_konto = firma_konto;
      this._status = status;
      this._symbol = symbol;
      this._kontrahent_nazwa = kontrahent_nazwa;
      this._kontrahent_nip = kontrahent_nip;
      this._data = data;
      this._data_kon = data_kon;
      this._data_zak = data_zak;
      this._data_pla = data_pla;
      this._platnosc = platnosc;
      this._netto = netto;
      this._vat = vat;
      this._brutto = brutto;
      this._rezerwacja_opis = rezerwacja_opis;
      this._dokspr = dokspr;
      this._opis = opis;
      this._kontrahent_adres = kontrahent_adres;
      this._kontrahent_pesel = kontrahent_pesel;
      this._komputer = komputer;
      this._usr_ins = usr_ins;
      this._data_ins = data_ins;
    }

    /// <summary>
    /// Dodawanie zamówienia z pozycjami - zwraca dokzao_id
    /// </summary>
    public static void pDokZao_add(RalberiaSQLConnection connection, SqlTransaction transakcja, ref Int64 dokzao_id,
      long obiekt_id, long rodzaj_id, bool czy_split_payment, string symbol_zew, string symbol, DateTime data_dok, DateTime data_kon, DateTime data_zak, long dostawa_id,
      long platnosc_typ_id, DateTime data_pla, decimal brutto, long cennik_rodzaj_id, long waluta_id, long kurs_id, decimal kurs, string firma_bank, string firma_konto,
      long kontrahent_id, string kontrahent_nazwa, string kontrahent_adres, string kontrahent_nip, string kontrahent_pesel,
      long odbiorca_id, string odbiorca_nazwa, string odbiorca_adres, string odbiorca_nip, string odbiorca_info, long handlowiec_id,
      string opis, string usr_ins, long usr_id,
      DDokPoz DokPoz, DDokPozP DokPozP, DDokPlat DokPlat,
      ref Int16 blad, ref string info)
    {
      // Creates an order together with its positions, components and payments in a single
      // procedure call. The command is disposed when the using block ends, but the connection and
      // transaction stay with the caller, who must commit or roll back.
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        // With CommandType.StoredProcedure, SqlClient passes parameters by name, so the order in
        // which they are added below does not have to follow the procedure's declaration.
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_add";
        // SqlClient requires the command's Transaction to match any local transaction pending on
        // the connection, otherwise execution throws InvalidOperationException. A null transakcja
        // is accepted only when none is open.
        cmdSql.Transaction = transakcja;
        // Output-only, so the incoming value of the ref argument is never sent. After execution it
        // is replaced with the key the procedure assigns.
        cmdSql.Parameters.Add("@dokzao_id", System.Data.SqlDbType.BigInt);
        cmdSql.Parameters["@dokzao_id"].Direction = ParameterDirection.Output;
        // AddWithValue infers the SQL type from the CLR type: long becomes BigInt, bool becomes
        // Bit, string becomes NVarChar and decimal becomes Decimal. A null string argument leaves
        // Value null, which SqlClient treats as the parameter not being supplied, so the procedure
        // falls back to its default or fails.
        cmdSql.Parameters.AddWithValue("@obiekt_id", obiekt_id);
        cmdSql.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
        cmdSql.Parameters.AddWithValue("@czy_split_payment", czy_split_payment);
        // Symbole zew i wew
        cmdSql.Parameters.AddWithValue("@symbol_zew", symbol_zew);
        cmdSql.Parameters.AddWithValue("@symbol", symbol);
        // Daty
        cmdSql.Parameters.AddWithValue("@data_dok", data_dok);
        // Unlike data_zak, this date and data_dok and data_pla are sent unchanged. A
        // DateTime.MinValue passed here reaches SqlClient as a datetime value outside the SQL
        // datetime range and is rejected before the procedure runs.
        cmdSql.Parameters.AddWithValue("@data_kon", data_kon);
        // DateTime.MinValue is the "no date" marker and becomes DBNull.Value, so the procedure
        // receives NULL. For example, a caller without a purchase date passes DateTime.MinValue
        // and the column stays NULL, while any other value is sent as given.
        if (data_zak != DateTime.MinValue) cmdSql.Parameters.AddWithValue("@data_zak", data_zak);
        else cmdSql.Parameters.AddWithValue("@data_zak", DBNull.Value);
        // Dostawa
        cmdSql.Parameters.AddWithValue("@dostawa_id", dostawa_id);
        // Płatność
        cmdSql.Parameters.AddWithValue("@platnosc_typ_id", platnosc_typ_id);
        cmdSql.Parameters.AddWithValue("@data_pla", data_pla);
        // Precision and scale of a decimal added through AddWithValue are taken from the value
        // itself, so the procedure's declared type decides any rounding.
        cmdSql.Parameters.AddWithValue("@brutto", brutto);
        // Ceny i waluty
        cmdSql.Parameters.AddWithValue("@cennik_rodzaj_id", cennik_rodzaj_id);
        cmdSql.Parameters.AddWithValue("@waluta_id", waluta_id);
        cmdSql.Parameters.AddWithValue("@kurs_id", kurs_id);
        // Sent next to kurs_id as a separate decimal. This code does not relate the two or convert
        // brutto with it.
        cmdSql.Parameters.AddWithValue("@kurs", kurs);
        // Firma i konto
        cmdSql.Parameters.AddWithValue("@firma_bank", firma_bank);
        cmdSql.Parameters.AddWithValue("@firma_konto", firma_konto);
        // Kontrahent      
        cmdSql.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
        cmdSql.Parameters.AddWithValue("@kontrahent_nazwa", kontrahent_nazwa);
        cmdSql.Parameters.AddWithValue("@kontrahent_adres", kontrahent_adres);
        cmdSql.Parameters.AddWithValue("@kontrahent_nip", kontrahent_nip);
        cmdSql.Parameters.AddWithValue("@kontrahent_pesel", kontrahent_pesel);
        // Odbiorca
        cmdSql.Parameters.AddWithValue("@odbiorca_id", odbiorca_id);
        cmdSql.Parameters.AddWithValue("@odbiorca_nazwa", odbiorca_nazwa);
        cmdSql.Parameters.AddWithValue("@odbiorca_adres", odbiorca_adres);
        cmdSql.Parameters.AddWithValue("@odbiorca_nip", odbiorca_nip);
        cmdSql.Parameters.AddWithValue("@odbiorca_info", odbiorca_info);
        // Handlowiec
        cmdSql.Parameters.AddWithValue("@handlowiec_id", handlowiec_id);
        // Uwagi
        cmdSql.Parameters.AddWithValue("@opis", opis);
        // Użytkownik
        cmdSql.Parameters.AddWithValue("@usr_ins", usr_ins);
        // Both a user name string and a numeric user id are passed. They are independent arguments
        // and neither is derived from the other here.
        cmdSql.Parameters.AddWithValue("@usr_id", usr_id);       

        // Pozycje z parametrów
        if (DokPoz != null && DokPoz.Count > 0)
        {
          // The table is attached only when DokPoz holds rows, so null and empty collections reach
          // the procedure the same way, as an omitted parameter. Setting SqlDbType after
          // AddWithValue replaces the inferred type, and Structured values must be a DataTable,
          // DbDataReader or IEnumerable<SqlDataRecord>. TypeName must name the user-defined table
          // type in the database.
          SqlParameter sltDokPoz = cmdSql.Parameters.AddWithValue("@DokPoz", DokPoz);
          sltDokPoz.TypeName = "dbo.dDokPoz";
          sltDokPoz.SqlDbType = System.Data.SqlDbType.Structured;
        }
        // Komponenty z parametrów
        if (DokPozP != null && DokPozP.Count > 0)
        {
          // Components travel in their own table type, attached and omitted independently of the
          // positions. A call may therefore send positions without components or the reverse.
          SqlParameter sltDokPozP = cmdSql.Parameters.AddWithValue("@DokPozP", DokPozP);
          sltDokPozP.TypeName = "dbo.dDokPozP";
          sltDokPozP.SqlDbType = System.Data.SqlDbType.Structured;
        }
        // Płatności z parametrów
        if (DokPlat != null && DokPlat.Count > 0)
        {
          // Payments follow the same rule: sent only when non-empty, under the dbo.dDokPlat table
          // type.
          SqlParameter sltDokPlat = cmdSql.Parameters.AddWithValue("@DokPlat", DokPlat);
          sltDokPlat.TypeName = "dbo.dDokPlat";
          sltDokPlat.SqlDbType = System.Data.SqlDbType.Structured;
        }

        // Status outputs shared by most wrappers: @blad as smallint and @info declared as
        // varchar(250). Their values are read back only after execution finishes.
        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        // ExecuteReader requires an already open connection, unlike the adapter-based methods. The
        // first row, if any, is read and discarded. Closing the reader completes the remaining
        // results, and only then does SqlClient fill the output parameters, so reading them
        // earlier would give null.
        using (SqlDataReader rdrSql = cmdSql.ExecuteReader())
        {
          rdrSql.Read();
          rdrSql.Close();
        }
      
        // Each output is unboxed directly. If the procedure leaves one NULL its Value is DBNull
        // and the cast throws InvalidCastException. Because dokzao_id is assigned first, a failure
        // on a later line leaves dokzao_id already updated while blad and info keep their old
        // values.
        dokzao_id = (Int64)cmdSql.Parameters["@dokzao_id"].Value;
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        // A NULL @info throws here as well, so the procedure must always assign it, even on
        // success.
        info = (String)cmdSql.Parameters["@info"].Value;
      }
    }

    /// <summary>
    /// Aktualizacja zamówienia z pozycjami
    /// </summary>
    public static void pDokZao_edit(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzao_id,
      long obiekt_id, short tryb, bool czy_edit_poz, long rodzaj_id, bool czy_split_payment, string symbol_zew,
      string symbol, DateTime data_dok, DateTime data_kon, DateTime data_zak, long dostawa_id, long platnosc_typ_id,
      DateTime data_pla, decimal brutto, long cennik_rodzaj_id, long waluta_id, long kurs_id, decimal kurs,
      string firma_bank, string firma_konto, long kontrahent_id, string kontrahent_nazwa, string kontrahent_adres,
      string kontrahent_nip, string kontrahent_pesel, long odbiorca_id, string odbiorca_nazwa, string odbiorca_adres,
      string odbiorca_nip, string odbiorca_info, long handlowiec_id, string opis, 
      string usr_ins, long usr_id,
      DDokPoz DokPoz, DDokPozP DokPozP, DDokPlat DokPlat,
      ref Int16 blad, ref string info)
    {
      // Same parameter set as pDokZao_add, except that dokzao_id is an input naming the document
      // to change and tryb and czy_edit_poz are added. No key is returned.
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_edit";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);
        cmdSql.Parameters.AddWithValue("@obiekt_id", obiekt_id);
        // Passed through unchanged; what each tryb value does is decided entirely by the
        // procedure.
        cmdSql.Parameters.AddWithValue("@tryb", tryb);
        // Sent alongside the position tables. A missing DokPoz parameter and an empty one are
        // indistinguishable to the procedure, so this flag is the only separate signal about
        // positions.
        cmdSql.Parameters.AddWithValue("@czy_edit_poz", czy_edit_poz);
        // Dokument      
        cmdSql.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
        cmdSql.Parameters.AddWithValue("@czy_split_payment", czy_split_payment);
        // Symbole zew i wew
        cmdSql.Parameters.AddWithValue("@symbol_zew", symbol_zew);
        cmdSql.Parameters.AddWithValue("@symbol", symbol);
        // Daty
        cmdSql.Parameters.AddWithValue("@data_dok", data_dok);
        cmdSql.Parameters.AddWithValue("@data_kon", data_kon);
        // The same MinValue-to-NULL rule as in pDokZao_add. Edits and inserts treat a missing
        // purchase date identically.
        if (data_zak != DateTime.MinValue) cmdSql.Parameters.AddWithValue("@data_zak", data_zak);
        else cmdSql.Parameters.AddWithValue("@data_zak", DBNull.Value);
        // Dostawa
        cmdSql.Parameters.AddWithValue("@dostawa_id", dostawa_id);
        // Płatność
        cmdSql.Parameters.AddWithValue("@platnosc_typ_id", platnosc_typ_id);
        cmdSql.Parameters.AddWithValue("@data_pla", data_pla);
        cmdSql.Parameters.AddWithValue("@brutto", brutto);
        // Ceny i waluty
        cmdSql.Parameters.AddWithValue("@cennik_rodzaj_id", cennik_rodzaj_id);
        cmdSql.Parameters.AddWithValue("@waluta_id", waluta_id);
        cmdSql.Parameters.AddWithValue("@kurs_id", kurs_id);
        cmdSql.Parameters.AddWithValue("@kurs", kurs);
        // Firma i konto
        cmdSql.Parameters.AddWithValue("@firma_bank", firma_bank);
        cmdSql.Parameters.AddWithValue("@firma_konto", firma_konto);
        // Kontrahent      
        cmdSql.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
        cmdSql.Parameters.AddWithValue("@kontrahent_nazwa", kontrahent_nazwa);
        cmdSql.Parameters.AddWithValue("@kontrahent_adres", kontrahent_adres);
        cmdSql.Parameters.AddWithValue("@kontrahent_nip", kontrahent_nip);
        cmdSql.Parameters.AddWithValue("@kontrahent_pesel", kontrahent_pesel);
        // Odbiorca
        cmdSql.Parameters.AddWithValue("@odbiorca_id", odbiorca_id);
        cmdSql.Parameters.AddWithValue("@odbiorca_nazwa", odbiorca_nazwa);
        cmdSql.Parameters.AddWithValue("@odbiorca_adres", odbiorca_adres);
        cmdSql.Parameters.AddWithValue("@odbiorca_nip", odbiorca_nip);
        cmdSql.Parameters.AddWithValue("@odbiorca_info", odbiorca_info);
        // Handlowiec
        cmdSql.Parameters.AddWithValue("@handlowiec_id", handlowiec_id);
        // Uwagi
        cmdSql.Parameters.AddWithValue("@opis", opis);
        // Użytkownik
        cmdSql.Parameters.AddWithValue("@usr_ins", usr_ins);
        cmdSql.Parameters.AddWithValue("@usr_id", usr_id);
      
        // Pozycje z parametrów
        if (DokPoz != null && DokPoz.Count > 0)
        {
          // Omitted when null or empty, exactly like the insert path. The three tables are
          // attached independently.
          SqlParameter sltDokPoz = cmdSql.Parameters.AddWithValue("@DokPoz", DokPoz);
          sltDokPoz.TypeName = "dbo.dDokPoz";
          sltDokPoz.SqlDbType = System.Data.SqlDbType.Structured;
        }
        // Komponenty z parametrów
        if (DokPozP != null && DokPozP.Count > 0)
        {
          SqlParameter sltDokPozP = cmdSql.Parameters.AddWithValue("@DokPozP", DokPozP);
          sltDokPozP.TypeName = "dbo.dDokPozP";
          sltDokPozP.SqlDbType = System.Data.SqlDbType.Structured;
        }
        // Płatności z parametrów
        if (DokPlat != null && DokPlat.Count > 0)
        {
          SqlParameter sltDokPlat = cmdSql.Parameters.AddWithValue("@DokPlat", DokPlat);
          sltDokPlat.TypeName = "dbo.dDokPlat";
          sltDokPlat.SqlDbType = System.Data.SqlDbType.Structured;
        }

        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        // The reader is closed before the outputs are read, for the same reason as in pDokZao_add.
        using (SqlDataReader rdrSql = cmdSql.ExecuteReader())
        {
          rdrSql.Read();
          rdrSql.Close();
        }
        // Only the status outputs are returned. The edited row is not re-read, so callers that
        // need fresh values must list the document again.
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        info = (String)cmdSql.Parameters["@info"].Value;
      }
    }

    /// <summary>
    /// Usuwanie dokumentu zamówienia odbiorcy
    /// </summary>
    public static void pDokZao_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzao_id,
      string symbol, DateTime data_dok, short tryb, long usr_id, string usr_del, ref short blad, ref string info)
    {
      // Deletes one document identified by dokzao_id. The symbol and document date are passed
      // alongside, and tryb is forwarded for the procedure to interpret.
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_del";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);
        cmdSql.Parameters.AddWithValue("@symbol", symbol);
        // Sent without any sentinel mapping, so DateTime.MinValue here would be rejected by
        // SqlClient as out of range.
        cmdSql.Parameters.AddWithValue("@data_dok", data_dok);
        cmdSql.Parameters.AddWithValue("@tryb", tryb);
        cmdSql.Parameters.AddWithValue("@usr_id", usr_id);
        // Named usr_del rather than usr_ins, but like the other user strings a null value means
        // the parameter is not sent.
        cmdSql.Parameters.AddWithValue("@usr_del", usr_del);

        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        using (SqlDataReader rdrSql = cmdSql.ExecuteReader())
        {
          rdrSql.Read();
          rdrSql.Close();
        }
        // The status casts throw InvalidCastException if the procedure leaves either output NULL.
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        info = (String)cmdSql.Parameters["@info"].Value;
      }
    }

    /// <summary>
    /// Aktualizacja ceny zakupu pozycji zamówienia odbiorcy
    /// </summary>
    public static void pDokZaoPoz_cenaz(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzao_poz_id, decimal cenaz, bool czy_towar_mod, string usr_ins, ref short blad, ref string info)
    {
      // Works on a single position, keyed by dokzao_poz_id rather than by the document id, and
      // passes the new purchase price with a flag.
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZaoPoz_cenaz";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@dokzao_poz_id", dokzao_poz_id);
        // The decimal price is sent as given. Rounding to the column's scale happens on the server
        // side.
        cmdSql.Parameters.AddWithValue("@cenaz", cenaz);
        cmdSql.Parameters.AddWithValue("@czy_towar_mod", czy_towar_mod);
        cmdSql.Parameters.AddWithValue("@usr_ins", usr_ins);

        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        // Executed through a reader only so that the outputs can be collected after Close.
        using (SqlDataReader rdrSql = cmdSql.ExecuteReader())
        {
          rdrSql.Read();
          rdrSql.Close();
        }
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        info = (String)cmdSql.Parameters["@info"].Value;
      }
    }

    /// <summary>
    /// Edycja etapu zamówienia odbiorcy
    /// </summary>
    public static void pDokZao_edit_etap(RalberiaSQLConnection connection, SqlTransaction transakcja,
      long dokzao_id, long etap_id, string usr_ins, ref short blad, ref string info)
    {
      // Moves one document to the stage etap_id. Only the ids and the user name are sent, with the
      // usual status outputs.
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_edit_etap";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);
        cmdSql.Parameters.AddWithValue("@etap_id", etap_id);
        cmdSql.Parameters.AddWithValue("@usr_ins", usr_ins);

        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        using (SqlDataReader rdrSql = cmdSql.ExecuteReader())
        {
          rdrSql.Read();
          rdrSql.Close();
        }
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        info = (String)cmdSql.Parameters["@info"].Value;
      }
    }

    /// <summary>
    /// Pobiera zawartość logu etapu na podstawie dokzao_id
    /// </summary>
    public static void pDokZao_lst_etap(RalberiaSQLConnection connection, SqlTransaction transakcja,
      long dokzao_id, ref string etap_log)
    {
      // Has no status outputs. The single output is the stage log text for the document.
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_lst_etap";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);
        // Size 8000 fixes the declared length of the output parameter at the largest non-MAX
        // varchar.
        cmdSql.Parameters.Add("@etap_log", System.Data.SqlDbType.VarChar, 8000);
        cmdSql.Parameters["@etap_log"].Direction = ParameterDirection.Output;

        using (SqlDataReader rdrSql = cmdSql.ExecuteReader())
        {
          rdrSql.Read();
          rdrSql.Close();
        }
        // A document without a log makes the procedure return NULL unless it substitutes a value,
        // and the String cast would then throw.
        etap_log = (String)cmdSql.Parameters["@etap_log"].Value;
      }
    }

    /// <summary>
    /// Realizuje/Anuluje dokument Zamówienia odbiorcy
    /// </summary>
    public static DataTable pDokZao_close(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb, DDane DokNag, string usr_ins, long usr_id, ref short blad, ref string info)
    {
      // The table is created outside the using block so it survives disposal of the command and is
      // returned to the caller.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        // Raised to 300 seconds from SqlCommand's default of 30, since a single call may process
        // many documents listed in DokNag.
        cmdSql.CommandTimeout = 300;
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_close";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@tryb", tryb);

        // The list of document headers is sent as dbo.dDane. An empty list is omitted, leaving the
        // procedure to decide what an absent list means.
        if (DokNag != null && DokNag.Count > 0)
        {
          SqlParameter sltDokNag = cmdSql.Parameters.AddWithValue("@DokNag", DokNag);
          sltDokNag.TypeName = "dbo.dDane";
          sltDokNag.SqlDbType = System.Data.SqlDbType.Structured;
        }

        cmdSql.Parameters.AddWithValue("@usr_ins", usr_ins);
        cmdSql.Parameters.AddWithValue("@usr_id", usr_id);

        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        // Fill opens the connection if it is closed and closes it again afterwards. It loads only
        // the first result set into dt, and it closes its internal reader, which is what makes the
        // output parameters readable on the next lines.
        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
        // Outputs are taken after Fill returns. If Fill throws, neither ref argument is changed.
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        info = (String)cmdSql.Parameters["@info"].Value;
      }

      return dt;
    }

    /// <summary>
    /// Cofa realizacje/anulowanie dokumentu Zamówienia odbiorcy
    /// </summary>
    public static DataTable pDokZao_close_undo(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb, DDane DokNag, string usr_ins, long usr_id, ref short blad, ref string info)
    {
      // Mirror of pDokZao_close with the same parameters and table type, calling the undo
      // procedure instead.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        // Uses the same extended timeout as the forward operation, so undoing a batch has as much
        // time as closing it.
        cmdSql.CommandTimeout = 300;
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_close_undo";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@tryb", tryb);

        if (DokNag != null && DokNag.Count > 0)
        {
          SqlParameter sltDokNag = cmdSql.Parameters.AddWithValue("@DokNag", DokNag);
          sltDokNag.TypeName = "dbo.dDane";
          sltDokNag.SqlDbType = System.Data.SqlDbType.Structured;
        }

        cmdSql.Parameters.AddWithValue("@usr_ins", usr_ins);
        cmdSql.Parameters.AddWithValue("@usr_id", usr_id);

        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        info = (String)cmdSql.Parameters["@info"].Value;
      }

      return dt;
    }

    /// <summary>
    /// Realizuje element listy zamówień
    /// </summary>
    public static DataTable pDokZao_end(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb, DDane DokNag, DateTime data, long usr_id, ref short blad, ref string info)
    {
      // Same shape as the close methods, but it sends a date and no user name string. No timeout
      // is set, so the 30-second default applies.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_end";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@tryb", tryb);

        if (DokNag != null && DokNag.Count > 0)
        {
          SqlParameter sltDokNag = cmdSql.Parameters.AddWithValue("@DokNag", DokNag);
          sltDokNag.TypeName = "dbo.dDane";
          sltDokNag.SqlDbType = System.Data.SqlDbType.Structured;
        }

        // The date goes through AddWithValue unchanged, so it must be a valid SQL datetime value.
        cmdSql.Parameters.AddWithValue("@data", data);
        cmdSql.Parameters.AddWithValue("@usr_id", usr_id);

        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        info = (String)cmdSql.Parameters["@info"].Value;
      }

      return dt;
    }

    /// <summary>
    /// Cofa element listy zamówień
    /// </summary>
    public static DataTable pDokZao_end_undo(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb, DDane DokNag, long usr_id, ref short blad, ref string info)
    {
      // Undo counterpart of pDokZao_end. It takes no date and uses the default command timeout.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_end_undo";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@tryb", tryb);

        if (DokNag != null && DokNag.Count > 0)
        {
          SqlParameter sltDokNag = cmdSql.Parameters.AddWithValue("@DokNag", DokNag);
          sltDokNag.TypeName = "dbo.dDane";
          sltDokNag.SqlDbType = System.Data.SqlDbType.Structured;
        }

        cmdSql.Parameters.AddWithValue("@usr_id", usr_id);

        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        info = (String)cmdSql.Parameters["@info"].Value;
      }

      return dt;
    }

    /// <summary>
    /// Kasuje zamówienie odbiorcy
    /// </summary>
    public static DataTable pDokZao_cancel(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb, DDane DokNag, DateTime data, long usr_id, ref short blad, ref string info)
    {
      // Same parameter layout as pDokZao_end, including the date, but calls the cancelling
      // procedure.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_cancel";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@tryb", tryb);

        if (DokNag != null && DokNag.Count > 0)
        {
          SqlParameter sltDokNag = cmdSql.Parameters.AddWithValue("@DokNag", DokNag);
          sltDokNag.TypeName = "dbo.dDane";
          sltDokNag.SqlDbType = System.Data.SqlDbType.Structured;
        }

        // Sent without conversion. There is no MinValue-to-NULL mapping for this date.
        cmdSql.Parameters.AddWithValue("@data", data);
        cmdSql.Parameters.AddWithValue("@usr_id", usr_id);

        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        info = (String)cmdSql.Parameters["@info"].Value;
      }

      return dt;
    }

    /// <summary>
    /// Pobiera zysk wartościowy i procentowy ze sprzedaży w zamówieniu odbiorcy
    /// </summary>
    public static void pDokZaoZysk(RalberiaSQLConnection connection, SqlTransaction transakcja,
      long dokzao_id, ref decimal zysk_wrt, ref decimal zysk_prc)
    {
      // Reads two profit figures for one document through outputs only. There is no result table
      // and no status pair.
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZaoZysk";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);
        // Declared as Money. SqlClient returns money as System.Decimal, which is why the Decimal
        // unboxing below matches.
        cmdSql.Parameters.Add("@zysk_wrt", System.Data.SqlDbType.Money);
        cmdSql.Parameters["@zysk_wrt"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@zysk_prc", System.Data.SqlDbType.Money);
        cmdSql.Parameters["@zysk_prc"].Direction = ParameterDirection.Output;

        using (SqlDataReader rdrSql = cmdSql.ExecuteReader())
        {
          rdrSql.Read();
          rdrSql.Close();
        }
        // A NULL from the procedure, for example for a document it cannot evaluate, would make
        // this cast throw. Both ref arguments are then left as they were.
        zysk_wrt = (Decimal)cmdSql.Parameters["@zysk_wrt"].Value;
        zysk_prc = (Decimal)cmdSql.Parameters["@zysk_prc"].Value;
      }
    }

    /// <summary>
    /// Tworzy dokument RW lub PW na podstawie zamówienia odbiorcy
    /// </summary>
    public static void pDokZaoSklR_add(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb,
      ref long dokmag_id, long rodzaj_id, long dokzao_id, DateTime data, 
      long kontrahent_id, string kontrahent_nazwa, string kontrahent_adres,
      long odbiorca_id, string odbiorca_nazwa, string odbiorca_adres,
      long magazyn_id_rw, long magazyn_id_pw,
      string opis, string usr_ins, DDokPozP dDane,
      ref Int16 blad, ref string info)
    {
      // Creates one warehouse document from an order and returns its key through dokmag_id. Both
      // warehouse ids are always sent, and tryb selects the behaviour inside the procedure.
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZaoSklR_add";
        cmdSql.Transaction = transakcja;
      
        cmdSql.Parameters.AddWithValue("@tryb", tryb);
      
        // Output-only, so the incoming value of the ref argument is ignored and overwritten after
        // execution.
        cmdSql.Parameters.Add("@dokmag_id", System.Data.SqlDbType.BigInt);
        cmdSql.Parameters["@dokmag_id"].Direction = ParameterDirection.Output;

        cmdSql.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);
        cmdSql.Parameters.AddWithValue("@data", data);
        // Kontrahent rozchodu
        cmdSql.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
        cmdSql.Parameters.AddWithValue("@kontrahent_nazwa", kontrahent_nazwa);
        cmdSql.Parameters.AddWithValue("@kontrahent_adres", kontrahent_adres);
        // Odbiorca rozchodu
        cmdSql.Parameters.AddWithValue("@odbiorca_id", odbiorca_id);
        cmdSql.Parameters.AddWithValue("@odbiorca_nazwa", odbiorca_nazwa);
        cmdSql.Parameters.AddWithValue("@odbiorca_adres", odbiorca_adres);
        // Magazyny
        cmdSql.Parameters.AddWithValue("@magazyn_id_rw", magazyn_id_rw);
        cmdSql.Parameters.AddWithValue("@magazyn_id_pw", magazyn_id_pw);
        // Uwagi i użytkownik
        cmdSql.Parameters.AddWithValue("@opis", opis);
        cmdSql.Parameters.AddWithValue("@usr_ins", usr_ins);

        // Pozycje z parametrów
        if (dDane != null && dDane.Count > 0)
        {
          // The parameter is named @dDane but carries the dbo.dDokPozP table type, the same type
          // used for components in pDokZao_add.
          SqlParameter sltDDane = cmdSql.Parameters.AddWithValue("@dDane", dDane);
          sltDDane.TypeName = "dbo.dDokPozP";
          sltDDane.SqlDbType = System.Data.SqlDbType.Structured;
        }

        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        using (SqlDataReader rdrSql = cmdSql.ExecuteReader())
        {
          rdrSql.Read();
          rdrSql.Close();
        }
        // dokmag_id is unboxed before the status outputs. A NULL key therefore throws before blad
        // and info are set.
        dokmag_id = (Int64)cmdSql.Parameters["@dokmag_id"].Value;
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        info = (String)cmdSql.Parameters["@info"].Value;
      }
    }

    /// <summary>
    /// Grupuje pozycje w zamówieniu odbiorcy
    /// </summary>
    public static void pDokZaoPozGrupuj(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzao_id, ref Int16 blad, ref string info)
    {
      // Sends only the document id and returns the status outputs; the grouping itself happens
      // entirely on the server.
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZaoPozGrupuj";
        cmdSql.Transaction = transakcja;

        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);

        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        using (SqlDataReader rdrSql = cmdSql.ExecuteReader())
        {
          rdrSql.Read();
          rdrSql.Close();
        }
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        info = (String)cmdSql.Parameters["@info"].Value;
      }
    }   
    
    /// <summary>
    /// Dzieli pozycje zamówienia odbiorcy na nowe dokumenty
    /// </summary>
    public static void pDokZaoPodziel(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dokzao_id,
      DDokPoz DokPoz, string usr_ins, ref Int16 blad, ref string info)
    {
      // Splits positions of a document. dokzao_id is both sent and returned, so the caller's
      // variable may point to a different document afterwards.
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZaoPodziel";
        cmdSql.Transaction = transakcja;

        // AddWithValue returns the new parameter, so its direction is set in the same expression.
        // The current value is sent, and whatever the procedure leaves in it is read back at the
        // end.
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id).Direction = ParameterDirection.InputOutput;

        // Pozycje z parametrów
        if (DokPoz != null && DokPoz.Count > 0)
        {
          // Positions to move are sent as dbo.dDokPoz. With an empty or null list the parameter is
          // omitted entirely.
          SqlParameter sltDokPoz = cmdSql.Parameters.AddWithValue("@DokPoz", DokPoz);
          sltDokPoz.TypeName = "dbo.dDokPoz";
          sltDokPoz.SqlDbType = System.Data.SqlDbType.Structured;
        }

        cmdSql.Parameters.AddWithValue("@usr_ins", usr_ins);

        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        using (SqlDataReader rdrSql = cmdSql.ExecuteReader())
        {
          rdrSql.Read();
          rdrSql.Close();
        }
        // If the procedure does not assign @dokzao_id, the read-back value is the one sent, so the
        // caller's id stays unchanged.
        dokzao_id = (Int64)cmdSql.Parameters["@dokzao_id"].Value;
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        info = (String)cmdSql.Parameters["@info"].Value;
      }
    }
      
    /// <summary>
    /// Rezerwuje lub anuluje rezerwację zamówienia odbiorcy
    /// </summary>
    public static void pDokZao_rez(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb,
      DDane DokNag, DDane DokPoz, string usr_ins, long usr_id, ref Int16 blad, ref string info)
    {
      // Reserves or releases stock according to tryb. Document headers and positions go as two
      // independent tables.
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_rez";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@tryb", tryb);

        // Nagłówki z parametrów
        if (DokNag != null && DokNag.Count > 0)
        {
          // Headers and positions both use dbo.dDane. Each is attached only when it has rows, so
          // either may be absent on its own.
          SqlParameter sltDokNag = cmdSql.Parameters.AddWithValue("@DokNag", DokNag);
          sltDokNag.TypeName = "dbo.dDane";
          sltDokNag.SqlDbType = System.Data.SqlDbType.Structured;
        }
      
        // Pozycje z parametrów
        if (DokPoz != null && DokPoz.Count > 0)
        {
          SqlParameter sltDokPoz = cmdSql.Parameters.AddWithValue("@DokPoz", DokPoz);
          sltDokPoz.TypeName = "dbo.dDane";
          sltDokPoz.SqlDbType = System.Data.SqlDbType.Structured;
        }

        cmdSql.Parameters.AddWithValue("@usr_ins", usr_ins);
        cmdSql.Parameters.AddWithValue("@usr_id", usr_id);      

        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        using (SqlDataReader rdrSql = cmdSql.ExecuteReader())
        {
          rdrSql.Read();
          rdrSql.Close();
        }
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        info = (String)cmdSql.Parameters["@info"].Value;
      }
    }

    /// <summary>
    /// Ustawia partię dla pozycji z zamówienia
    /// </summary>
    public static void pDokZaoPozP(RalberiaSQLConnection connection, SqlTransaction transakcja,
      long dokzao_pozp_id, long towar_id, long partia_id, decimal ilosc, string usr_nazwa, ref Int16 blad, ref string info)
    {
      // Assigns a batch and quantity to one component row. Every argument is scalar and sent as
      // given.
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZaoPozP";
        cmdSql.Transaction = transakcja;

        cmdSql.Parameters.AddWithValue("@dokzao_pozp_id", dokzao_pozp_id);
        cmdSql.Parameters.AddWithValue("@towar_id", towar_id);
        cmdSql.Parameters.AddWithValue("@partia_id", partia_id);
        cmdSql.Parameters.AddWithValue("@ilosc", ilosc);
        // The user is passed as @usr_nazwa here rather than @usr_ins. Only the parameter name
        // differs; it is still a plain string.
        cmdSql.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);

        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        using (SqlDataReader rdrSql = cmdSql.ExecuteReader())
        {
          rdrSql.Read();
          rdrSql.Close();
        }
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        info = (String)cmdSql.Parameters["@info"].Value;
      }
    }

    /// <summary>
    /// Same call shape as pDokZaoPozP but keyed by dokzao_sklp_id, carrying a second quantity
    /// iloscMM next to ilosc. Both decimals are passed unchanged and results come back through blad
    /// and info.
    /// </summary>
    public static void pDokZaoSklP(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzao_sklp_id, 
      long towar_id, long partia_id, decimal ilosc, decimal iloscMM, string usr_nazwa, ref Int16 blad, ref string info)
    {
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZaoSklP";
        cmdSql.Transaction = transakcja;

        cmdSql.Parameters.AddWithValue("@dokzao_sklp_id", dokzao_sklp_id);
        cmdSql.Parameters.AddWithValue("@towar_id", towar_id);
        cmdSql.Parameters.AddWithValue("@partia_id", partia_id);
        cmdSql.Parameters.AddWithValue("@ilosc", ilosc);
        // Sent as its own decimal. This code neither compares it with ilosc nor derives either one
        // from the other.
        cmdSql.Parameters.AddWithValue("@iloscMM", iloscMM);      
        cmdSql.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);

        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        using (SqlDataReader rdrSql = cmdSql.ExecuteReader())
        {
          rdrSql.Read();
          rdrSql.Close();
        }
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        info = (String)cmdSql.Parameters["@info"].Value;
      }
    }

    /// <summary>
    /// Tworzenie nowych dokumentów sprzedaży na podstawie serii zamówień (cyklicznie)
    /// </summary>
    public static DataTable pDokZaoDokSprCykl(RalberiaSQLConnection connection, SqlTransaction transakcja,
      DDane dZamowienia, long okres_id, DateTime data, long usr_id, string usr_ins,
      ref Int16 blad, ref string info)
    {
      // Creates sales documents for a list of orders in one call and returns the procedure's first
      // result set together with the status outputs.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZaoDokSprCykl";
        cmdSql.Transaction = transakcja;
        // The period id and date are scalar inputs that apply to every order in dZamowienia.
        cmdSql.Parameters.AddWithValue("@okres_id", okres_id);
        cmdSql.Parameters.AddWithValue("@data", data);

        // Pozycje z parametrów
        if (dZamowienia != null && dZamowienia.Count > 0)
        {
          // Orders are listed as dbo.dDane. An empty list is omitted, so the call then carries
          // only the scalar arguments.
          SqlParameter sltDokZao = cmdSql.Parameters.AddWithValue("@dZamowienia", dZamowienia);
          sltDokZao.TypeName = "dbo.dDane";
          sltDokZao.SqlDbType = System.Data.SqlDbType.Structured;
        }

        cmdSql.Parameters.AddWithValue("@usr_ins", usr_ins);
        cmdSql.Parameters.AddWithValue("@usr_id", usr_id);

        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        info = (String)cmdSql.Parameters["@info"].Value;
      }

      return dt;
    }

    /// <summary>
    /// Pobiera listę dokzao
    /// </summary>    
    public static DataTable pDokZao_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
      Int64 dokzao_id, Int64 usr_id = 0, Int64 kontrahent_id = 0, Int64 rodzaj_id = 0, DDane dStatus = null,
      DateTime? data_dok_od = null, DateTime? data_dok_do = null, DateTime? data_kon_od = null, DateTime? data_kon_do = null, DateTime? data_zak_od = null, DateTime? data_zak_do = null,
      DateTime? data_pla_od = null, DateTime? data_pla_do = null, bool? czy_material = null, Int64 towar_id = 0, string towar = "", bool? czy_rozliczone = null, string opis = "",
      Int64 etap_id = 0, Int32 etap_warunek = 0, bool czy_refresh = false)
    {
      // Every filter except dokzao_id is optional. Defaults are 0 for ids, null for dates and
      // booleans and an empty string for text, and no status outputs are read.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_lst";
        cmdSql.Transaction = transakcja;
        // Always sent, even when 0. Whether 0 means all documents is decided by the procedure.
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);
        cmdSql.Parameters.AddWithValue("@usr_id", usr_id);
        cmdSql.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
        cmdSql.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);

        // Status filter as a dbo.dDane table, omitted when null or empty.
        if (dStatus != null && dStatus.Count > 0)
        {
          SqlParameter sltStatus = cmdSql.Parameters.AddWithValue("@dStatus", dStatus);
          sltStatus.TypeName = "dbo.dDane";
          sltStatus.SqlDbType = System.Data.SqlDbType.Structured;
        }

        // Nullable filters become an explicit NULL. For example, pDokZao_lst(conn, tx, 0) sends
        // all eight date bounds as NULL, with czy_material and czy_rozliczone also NULL and towar
        // and opis as empty strings.
        if (data_dok_od != null) cmdSql.Parameters.AddWithValue("@data_dok_od", data_dok_od);
        else cmdSql.Parameters.AddWithValue("@data_dok_od", DBNull.Value);
        if (data_dok_do != null) cmdSql.Parameters.AddWithValue("@data_dok_do", data_dok_do);
        else cmdSql.Parameters.AddWithValue("@data_dok_do", DBNull.Value);
        if (data_kon_od != null) cmdSql.Parameters.AddWithValue("@data_kon_od", data_kon_od);
        else cmdSql.Parameters.AddWithValue("@data_kon_od", DBNull.Value);
        if (data_kon_do != null) cmdSql.Parameters.AddWithValue("@data_kon_do", data_kon_do);
        else cmdSql.Parameters.AddWithValue("@data_kon_do", DBNull.Value);
        if (data_zak_od != null) cmdSql.Parameters.AddWithValue("@data_zak_od", data_zak_od);
        else cmdSql.Parameters.AddWithValue("@data_zak_od", DBNull.Value);
        if (data_zak_do != null) cmdSql.Parameters.AddWithValue("@data_zak_do", data_zak_do);
        else cmdSql.Parameters.AddWithValue("@data_zak_do", DBNull.Value);
        if (data_pla_od != null) cmdSql.Parameters.AddWithValue("@data_pla_od", data_pla_od);
        else cmdSql.Parameters.AddWithValue("@data_pla_od", DBNull.Value);
        if (data_pla_do != null) cmdSql.Parameters.AddWithValue("@data_pla_do", data_pla_do);
        else cmdSql.Parameters.AddWithValue("@data_pla_do", DBNull.Value);
        // A bool? with a value boxes as a plain bool, so the parameter is inferred as Bit; null
        // becomes DBNull.
        if (czy_material != null) cmdSql.Parameters.AddWithValue("@czy_material", czy_material);
        else cmdSql.Parameters.AddWithValue("@czy_material", DBNull.Value);
        cmdSql.Parameters.AddWithValue("@towar_id", towar_id);
        // The default is an empty string, not null, so the parameter is normally sent. An explicit
        // null argument would leave the parameter out of the call instead.
        cmdSql.Parameters.AddWithValue("@towar", towar);
        if (czy_rozliczone != null) cmdSql.Parameters.AddWithValue("@czy_rozliczone", czy_rozliczone);
        else cmdSql.Parameters.AddWithValue("@czy_rozliczone", DBNull.Value);
        cmdSql.Parameters.AddWithValue("@opis", opis);
        cmdSql.Parameters.AddWithValue("@etap_id", etap_id);
        // Int32 infers as Int, unlike the id filters, which are Int64 and infer as BigInt.
        cmdSql.Parameters.AddWithValue("@etap_warunek", etap_warunek);      
        cmdSql.Parameters.AddWithValue("@czy_refresh", czy_refresh);
      
        // Fill runs without the timeout override, so a large listing is subject to the 30-second
        // default.
        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
      }
      return dt;
    }

    /// <summary>
    /// Pobiera listę rozliczeń zamówienia odbiorcy
    /// </summary>
    public static DataTable pDokZao_lst_plat(RalberiaSQLConnection connection, SqlTransaction transakcja, Int64 dokzao_id)
    {
      // Plain single-key query: the document id in, the first result set out.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_lst_plat";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
      }
      return dt;
    }

    /// <summary>
    /// Pobiera listę pozycji zamowienia
    /// </summary>
    public static DataTable pDokZao_lst_poz(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dokzao_id)
    {
      // Despite its name, dokzao_id here is a list of ids sent as a dbo.dDane table under
      // @dokzao_id.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_lst_poz";
        cmdSql.Transaction = transakcja;

        // Pozycje z parametrów
        if (dokzao_id != null && dokzao_id.Count > 0)
        {
          // When the list is null or empty the procedure is called with no arguments at all.
          SqlParameter sltDokZao = cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);
          sltDokZao.TypeName = "dbo.dDane";
          sltDokZao.SqlDbType = System.Data.SqlDbType.Structured;
        }

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
      }
      return dt;
    }

    /// <summary>
    /// Pobiera listę partii na podstawie pozycji zamówienia odbiorcy
    /// </summary>
    public static DataTable pDokZao_lst_poz_partia(RalberiaSQLConnection connection, SqlTransaction transakcja,
      long dokzao_id, long dokzao_poz_id, long towar_id)
    {
      // Three scalar keys narrow the batch list. They are sent even when 0, and the procedure
      // interprets them.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_lst_poz_partia";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);
        cmdSql.Parameters.AddWithValue("@dokzao_poz_id", dokzao_poz_id);
        cmdSql.Parameters.AddWithValue("@towar_id", towar_id);      

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
      }
      return dt;
    }

    /// <summary>
    /// Pobiera listę poprzednich dostaw na podstawie pozycji zamówienia odbiorcy
    /// </summary>
    public static DataTable pDokZao_lst_poz_tdost(RalberiaSQLConnection connection, SqlTransaction transakcja,
      long dokzao_id, long dokzao_poz_id, long dokzao_pozt_id)
    {
      // Same three-key pattern as the batch list, with dokzao_pozt_id as the third key.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_lst_poz_tdost";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);
        cmdSql.Parameters.AddWithValue("@dokzao_poz_id", dokzao_poz_id);
        cmdSql.Parameters.AddWithValue("@dokzao_pozt_id", dokzao_pozt_id);
      
        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
      }
      return dt;
    }

    /// <summary>
    /// Pobiera liste zwrotów na podstawie pozycji zamówienia odbiorcy
    /// </summary>
    public static DataTable pDokZao_lst_poz_zwot(RalberiaSQLConnection connection, SqlTransaction transakcja,
      long dokzao_id, long dokzao_poz_id, long dokzao_pozz_id)
    {
      // Same pattern again, with dokzao_pozz_id as the third key and the procedure name spelled as
      // shown.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_lst_poz_zwot";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);
        cmdSql.Parameters.AddWithValue("@dokzao_poz_id", dokzao_poz_id);
        cmdSql.Parameters.AddWithValue("@dokzao_pozz_id", dokzao_pozz_id);
      
        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
      }
      return dt;
    }  

    /// <summary>
    /// Pobiera listę magazynów w której zamówienie posiada materiały
    /// </summary>
    public static DataTable pDokZao_lst_mag(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzao_id)
    {
      // Single-key query returning the first result set.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_lst_mag";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
      }
      return dt;
    }

    /// <summary>
    /// Pobiera pozycje zamówienia dla wybranych magazynów
    /// </summary>
    public static DataTable pDokZao_lst_mag_poz(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzao_id, DDane dMagazyn)
    {
      // The document id is always sent, while the warehouse filter table is attached only when it
      // holds rows.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_lst_mag_poz";
        cmdSql.Transaction = transakcja;      
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);

        if (dMagazyn != null && dMagazyn.Count > 0)
        {
          SqlParameter sltMagazyn = cmdSql.Parameters.AddWithValue("@dMagazyn", dMagazyn);
          sltMagazyn.TypeName = "dbo.dDane";
          sltMagazyn.SqlDbType = System.Data.SqlDbType.Structured;
        }

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
      }
      return dt;
    }

    /// <summary>
    /// Wydruk wyselekcjonowanych dokumentów
    /// </summary>
    public static DataTable pDokZaoDokWyd(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dDokZao)
    {
      // The only parameter is the table of documents, so an empty or null list calls the procedure
      // without arguments.
      DataTable dt = new DataTable();
      using (SqlCommand cmd = connection.CreateCommand())
      {
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "pDokZaoDokWyd";
        cmd.Transaction = transakcja;

        if (dDokZao != null && dDokZao.Count > 0)
        {
          SqlParameter sltDokZao = cmd.Parameters.AddWithValue("@dDokZao", dDokZao);
          sltDokZao.TypeName = "dbo.dDane";
          sltDokZao.SqlDbType = System.Data.SqlDbType.Structured;
        }

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmd))
        {
          aptSql.Fill(dt);
        }
      }
      return dt;
    }

    /// <summary>
    /// Aktualizuje status pozycji zamówienia sprzedaży na podstawie dokumentu sprzedaży
    /// </summary>
    public static DataTable pDokSprDokZaoPoz(RalberiaSQLConnection connection, SqlTransaction transakcja,
      DDane DokZao, Int16 pozrodzaj, string usr_ins, long usr_id, ref Int16 blad, ref string info)
    {
      // Updates position statuses for the listed documents and returns the first result set plus
      // the status outputs.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokSprDokZaoPoz";
        cmdSql.Transaction = transakcja;

        if (DokZao != null && DokZao.Count > 0)
        {
          // The local variable is named sltDokSpr, but the parameter it adds is @DokZao.
          SqlParameter sltDokSpr = cmdSql.Parameters.AddWithValue("@DokZao", DokZao);
          sltDokSpr.TypeName = "dbo.dDane";
          sltDokSpr.SqlDbType = System.Data.SqlDbType.Structured;
        }

        // Int16 is inferred as SmallInt.
        cmdSql.Parameters.AddWithValue("@pozrodzaj", pozrodzaj);
        cmdSql.Parameters.AddWithValue("@usr_ins", usr_ins);
        cmdSql.Parameters.AddWithValue("@usr_id", usr_id);

        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        info = (String)cmdSql.Parameters["@info"].Value;
      }

      return dt;
    }

    /// <summary>
    /// Pobiera listę materiałów/półproduktów/składników na potrzeby zamówienia odbiorcy
    /// </summary>
    public static DataTable pDokZao_lst_skl(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzao_id, bool czy_pozycje)
    {
      // The boolean is inferred as Bit and sent with the document id. Whether rows come per
      // position is left to the procedure.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_lst_skl";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);            
        cmdSql.Parameters.AddWithValue("@czy_pozycje", czy_pozycje);

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
      }
      return dt;
    }

    /// <summary>
    /// Pobiera listę załadowanych pozycji z DokMag podłączonych pod skladnika zamowienia
    /// </summary>
    public static DataTable pDokZao_lst_skl_dokmag(RalberiaSQLConnection connection, SqlTransaction transakcja,
      long dokzao_id, long dokzao_poz_id, long dokzao_skl_id, long skladnik_id)
    {
      // Four scalar keys are sent unchanged. The skladnik id travels separately from the
      // dokzao_skl_id row key.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_lst_skl_dokmag";
        cmdSql.Transaction = transakcja;            
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);
        cmdSql.Parameters.AddWithValue("@dokzao_poz_id", dokzao_poz_id);
        cmdSql.Parameters.AddWithValue("@dokzao_skl_id", dokzao_skl_id);
        cmdSql.Parameters.AddWithValue("@skladnik_id", skladnik_id);

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
      }
      return dt;
    }

    /// <summary>
    /// Pobiera listę rezerwacji skladnika zamowienia
    /// </summary>
    public static DataTable pDokZao_lst_skl_rezerwacje(RalberiaSQLConnection connection, SqlTransaction transakcja,
      long dokzao_id, long dokzao_poz_id, long dokzao_skl_id, long skladnik_id)
    {
      // Same four keys as the warehouse-position query, sent to the reservation listing procedure.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_lst_skl_rezerwacje";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);
        cmdSql.Parameters.AddWithValue("@dokzao_poz_id", dokzao_poz_id);
        cmdSql.Parameters.AddWithValue("@dokzao_skl_id", dokzao_skl_id);
        cmdSql.Parameters.AddWithValue("@skladnik_id", skladnik_id);

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
      }
      return dt;
    }

    /// <summary>
    /// Łaczy dwa dokumenty z zamówienia dla min_jm lub wys_jm
    /// </summary>
    public static DataTable pDokZaoDokMagMag(RalberiaSQLConnection connection, SqlTransaction transakcja,
      long dokzao_id, DDane dPoz, bool czy_nad, long usr_id)
    {
      // Returns the first result set with no status outputs, so failures reach the caller only as
      // a SqlException.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZaoDokMagMag";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);
        // Sent before the position table. Since parameters are matched by name, the order of
        // addition does not matter.
        cmdSql.Parameters.AddWithValue("@czy_nad", czy_nad);

        // Pozycje z parametrów
        if (dPoz != null && dPoz.Count > 0)
        {
          SqlParameter sltPoz = cmdSql.Parameters.AddWithValue("@dPoz", dPoz);
          sltPoz.TypeName = "dbo.dDane";
          sltPoz.SqlDbType = System.Data.SqlDbType.Structured;
        }

        cmdSql.Parameters.AddWithValue("@usr_id", usr_id);

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
      }
      return dt;
    }

    /// <summary>
    /// Łączy dwa dokumenty z zamówienia
    /// </summary>
    public static DataTable pDokZaoDokMag(RalberiaSQLConnection connection, SqlTransaction transakcja,
      long dokzao_id, DDane dPoz, long magazyn_id, bool czy_nad, string usr_ins, long usr_id, ref Int16 blad, ref string info)
    {
      // Same inputs as pDokZaoDokMagMag plus a warehouse id and a user name, and it also returns
      // blad and info.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZaoDokMag";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);

        // Pozycje z parametrów
        if (dPoz != null && dPoz.Count > 0)
        {
          SqlParameter sltPoz = cmdSql.Parameters.AddWithValue("@dPoz", dPoz);
          sltPoz.TypeName = "dbo.dDane";
          sltPoz.SqlDbType = System.Data.SqlDbType.Structured;
        }

        cmdSql.Parameters.AddWithValue("@magazyn_id", magazyn_id);
        cmdSql.Parameters.AddWithValue("@czy_nad", czy_nad);
        cmdSql.Parameters.AddWithValue("@usr_ins", usr_ins);
        cmdSql.Parameters.AddWithValue("@usr_id", usr_id);

        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        info = (String)cmdSql.Parameters["@info"].Value;
      }

      return dt;
    }  

    /// <summary>
    /// Pobiera listę dokumentów dla okna Dodaj zamówienie
    /// </summary>
    public static DataSet pDokZaoSklR_add_lista(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzao_id, long magazyn_id)
    {
      // Returns every result set. Fill(DataSet) names them Table, Table1, Table2 and so on,
      // because no mappings are set.
      DataSet ds = new DataSet();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZaoSklR_add_lista";
        cmdSql.Transaction = transakcja;

        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);
        cmdSql.Parameters.AddWithValue("@magazyn_id", magazyn_id);

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(ds);
        }
      }
      return ds;
    }

    /// <summary>
    /// Pobiera sumę wybranego zamówienia odbiorcy
    /// </summary>
    public static DataTable pDokZao_lst_sum(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzao_id)
    {
      // Single-key query whose first result set is returned.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZao_lst_sum";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
      }
      return dt;
    }

    /// <summary>
    /// Brakujące komponenty w magazynach tabela DokZaoMagBrak
    /// </summary>
    public static void pDokZaoMagBrak(RalberiaSQLConnection connection, SqlTransaction transakcja,
      long dokzao_id, System.Data.DataSet ds)
    {
      // Fills a DataSet supplied by the caller instead of returning one. The caller keeps
      // ownership of ds and of any tables it already holds.
      using (SqlCommand cmd = connection.CreateCommand())
      {
        cmd.Transaction = transakcja;
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "pDokZaoMagBrak";
        cmd.Parameters.AddWithValue("@dokzao_id", dokzao_id);

        using (SqlDataAdapter adp = new SqlDataAdapter(cmd))
        {
          // The first result set lands in a table named DokZaoMagBrak. If ds already contains that
          // table, rows are added to it, or merged by key when it has a primary key; a second
          // result set would go to Table1.
          adp.TableMappings.Add("Table", "DokZaoMagBrak");
          adp.Fill(ds);
        }
      }
    }

    /// <summary>
    /// Tworzenie dokumentu zlecenia na podstawie zamówienia
    /// </summary>
    public static DataTable pDokZaoDokZlc(RalberiaSQLConnection connection, SqlTransaction transakcja,
      Int16 tryb, long dokzao_id, DDane dDokZaoPoz, long rodzaj_id, string usr_ins, long usr_id,
      ref Int16 blad, ref string info)
    {
      // Creates an order-fulfilment document from the selected positions and returns the first
      // result set with blad and info.
      DataTable dt = new DataTable();
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "pDokZaoDokZlc";
        cmdSql.Transaction = transakcja;
        cmdSql.Parameters.AddWithValue("@tryb", tryb);
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);

        // Pozycje z parametrów
        if (dDokZaoPoz != null && dDokZaoPoz.Count > 0)
        {
          // Positions are sent as dbo.dDane and omitted when null or empty.
          SqlParameter sltDokZaoPoz = cmdSql.Parameters.AddWithValue("@dDokZaoPoz", dDokZaoPoz);
          sltDokZaoPoz.TypeName = "dbo.dDane";
          sltDokZaoPoz.SqlDbType = System.Data.SqlDbType.Structured;
        }

        cmdSql.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
        cmdSql.Parameters.AddWithValue("@usr_ins", usr_ins);
        cmdSql.Parameters.AddWithValue("@usr_id", usr_id);

        cmdSql.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmdSql.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmdSql.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmdSql.Parameters["@info"].Direction = ParameterDirection.Output;

        using (SqlDataAdapter aptSql = new SqlDataAdapter(cmdSql))
        {
          aptSql.Fill(dt);
        }
        blad = (Int16)cmdSql.Parameters["@blad"].Value;
        info = (String)cmdSql.Parameters["@info"].Value;
      }

      return dt;
    }  

    /// <summary>
    /// Raport z dokumentu DokZao
    /// </summary>
    public static DataSet rDokZao(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzao_id, long usr_id)
    {
      // Report data for one document. Each result set becomes its own table named Table, Table1
      // and so on.
      DataSet ds = new DataSet();
      using (SqlCommand cmd = connection.CreateCommand())
      {
        cmd.Transaction = transakcja;
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "rDokZao";
        cmd.Parameters.AddWithValue("@dokzao_id", dokzao_id);
        cmd.Parameters.AddWithValue("@usr_id", usr_id);
              
        using (SqlDataAdapter adp = new SqlDataAdapter(cmd))
        {
          adp.Fill(ds);
        }
      }
      return ds;
    }

    /// <summary>
    /// Wydruk txt dokumentu zamówienia odbiorcy
    /// </summary>
    public static DataTable rDokZaoTXT(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzao_id, long usr_id, string kwota)
    {
      // The amount is passed as a string, not a decimal, so its formatting is whatever the caller
      // supplies.
      DataTable dt = new DataTable();
      using (SqlCommand cmd = connection.CreateCommand())
      {
        cmd.Transaction = transakcja;
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "rDokZaoTXT";
        cmd.Parameters.AddWithValue("@dokzao_id", dokzao_id);
        cmd.Parameters.AddWithValue("@usr_id", usr_id);
        cmd.Parameters.AddWithValue("@kwota", kwota);

        using (SqlDataAdapter adp = new SqlDataAdapter(cmd))
        {
          adp.Fill(dt);
        }
      }
      return dt;
    }  

    /// <summary>
    /// Wydruk docelowej drukarki fiskalnej
    /// </summary>
    public static DataTable rDokZaoDF(RalberiaSQLConnection connection, SqlTransaction transakcja,
      Int64 dokzao_id, Int64 komputer_df_id, long usr_id, string kwota, ref Int16 blad, ref string info)
    {
      // Same inputs as rDokZaoTXT plus a device id, and unlike it this wrapper returns status
      // outputs.
      DataTable dt = new DataTable();
      using (SqlCommand cmd = connection.CreateCommand())
      {
        cmd.Transaction = transakcja;
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "rDokZaoDF";
        cmd.Parameters.AddWithValue("@dokzao_id", dokzao_id);
        cmd.Parameters.AddWithValue("@komputer_df_id", komputer_df_id);
        cmd.Parameters.AddWithValue("@usr_id", usr_id);
        cmd.Parameters.AddWithValue("@kwota", kwota);
        cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
        cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
        cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
        cmd.Parameters["@info"].Direction = ParameterDirection.Output;

        using (SqlDataAdapter adp = new SqlDataAdapter(cmd))
        {
          adp.Fill(dt);
        }

        // Read after Fill closes its reader. A NULL output throws InvalidCastException.
        blad = (Int16)cmd.Parameters["@blad"].Value;
        info = (String)cmd.Parameters["@info"].Value;
      }

      return dt;
    }       

    /// <summary>
    /// Raport z dokumentu oraz z pozycji magazynowych z dokmagPoz
    /// </summary>
    public static void DokZaoDokMag(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzao_id, System.Data.DataSet ds)
    {
      // The method name lacks the leading r, but the command runs rDokZaoDokMag, so search by the
      // procedure name when tracing calls.
      using (SqlCommand cmdSql = connection.CreateCommand())
      {
        cmdSql.Transaction = transakcja;
        cmdSql.CommandType = CommandType.StoredProcedure;
        cmdSql.CommandText = "rDokZaoDokMag";
        cmdSql.Parameters.AddWithValue("@dokzao_id", dokzao_id);

        using (SqlDataAdapter adp = new SqlDataAdapter(cmdSql))
        {
          // The first result set is mapped to DokMagPoz in the caller's DataSet, and further
          // result sets keep default names.
          adp.TableMappings.Add("Table", "DokMagPoz");
          adp.Fill(ds);
        }
      }
    }

    /// <summary>
    /// Pobiera pozycje wycen zamowienia odbiorcy
    /// </summary>
    public static DataSet rDokZaoWyc(RalberiaSQLConnection connection, SqlTransaction transakcja, long zaowyc_id, long usr_id)
    {
      // Keyed by zaowyc_id rather than a document id, and returns all result sets.
      DataSet ds = new DataSet();
      using (SqlCommand cmd = connection.CreateCommand())
      {
        cmd.Transaction = transakcja;
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "rDokZaoWyc";
        cmd.Parameters.AddWithValue("@zaowyc_id", zaowyc_id);
        cmd.Parameters.AddWithValue("@usr_id", usr_id);

        using (SqlDataAdapter adp = new SqlDataAdapter(cmd))
        {
          adp.Fill(ds);
        }
      }
      return ds;
    }

    /// <summary>
    /// Pobiera stany magazynowe wg. listy zamowien dDane
    /// </summary>
    public static void rDokZaoSklStan(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dane, System.Data.DataSet ds)
    {
      using (SqlCommand cmd = connection.CreateCommand())
      {
        cmd.Transaction = transakcja;
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "rDokZaoSklStan";
        if (dane != null && dane.Count > 0)
        {
          // The order list is sent as @dDokZaoLista. When it is empty the procedure runs without
          // arguments.
          SqlParameter sltParam = cmd.Parameters.AddWithValue("@dDokZaoLista", dane);
          sltParam.TypeName = "dbo.dDane";
          sltParam.SqlDbType = System.Data.SqlDbType.Structured;
        }

        using (SqlDataAdapter adp = new SqlDataAdapter(cmd))
        {
          // Two mappings split the output: the first result set goes to zamowienia and the second
          // to stany. A third one would appear as Table2.
          adp.TableMappings.Add("Table", "zamowienia");
          adp.TableMappings.Add("Table1", "stany");
          adp.Fill(ds);
        }
      }
    }

    /// <summary>
    /// Pobiera stany magazynowe według wszystkich zamówień
    /// </summary>
    public static void rDokZaoSklStanAll(RalberiaSQLConnection connection, SqlTransaction transakcja, 
      DDane dane, System.Data.DataSet ds)
    {
      // Identical to rDokZaoSklStan in parameters and table mappings. Only the procedure name
      // differs.
      using (SqlCommand cmd = connection.CreateCommand())
      {
        cmd.Transaction = transakcja;
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "rDokZaoSklStanAll";
        if (dane != null && dane.Count > 0)
        {
          SqlParameter sltParam = cmd.Parameters.AddWithValue("@dDokZaoLista", dane);
          sltParam.TypeName = "dbo.dDane";
          sltParam.SqlDbType = System.Data.SqlDbType.Structured;
        }

        using (SqlDataAdapter adp = new SqlDataAdapter(cmd))
        {
          adp.TableMappings.Add("Table", "zamowienia");
          adp.TableMappings.Add("Table1", "stany");
          adp.Fill(ds);
        }
      }
    }

    #endregion

    /// <summary>
    /// Create a list of DokZao objects
    /// </summary>
    public static List<DokZao> Parse(IDataReader reader)
    {
      // The result is created before anything is read, so a reader with no rows yields an empty
      // list, never null.
      List<DokZao> DokZaoList = new List<DokZao>();
      // -1 marks a column that is not in the result. Each field then keeps its default without the
      // reader being touched.
      int ordinal_dokzao_id = -1;
      int ordinal_rodzaj_id = -1;
      int ordinal_maska = -1;
      int ordinal_numer = -1;
      int ordinal_platnosc_typ_id = -1;
      int ordinal_kontrahent_id = -1;
      int ordinal_status_id = -1;
      int ordinal_kolor = -1;
      int ordinal_rezerwacja = -1;
      int ordinal_firma_konto = -1;
      int ordinal_status = -1;
      int ordinal_symbol = -1;
      int ordinal_kontrahent_nazwa = -1;
      int ordinal_kontrahent_nip = -1;
      int ordinal_data = -1;
      int ordinal_data_kon = -1;
      int ordinal_data_zak = -1;
      int ordinal_data_pla = -1;
      int ordinal_platnosc = -1;
      int ordinal_netto = -1;
      int ordinal_vat = -1;
      int ordinal_brutto = -1;
      int ordinal_rezerwacja_opis = -1;
      int ordinal_dokspr = -1;
      int ordinal_opis = -1;
      int ordinal_kontrahent_adres = -1;
      int ordinal_kontrahent_pesel = -1;
      int ordinal_komputer = -1;
      int ordinal_usr_ins = -1;
      int ordinal_data_ins = -1;
      
      // Each schema row describes one column. Index 0 is the column name and index 1 its ordinal,
      // read by position.
      foreach (DataRow row in reader.GetSchemaTable().Rows)
      {
        // Matching is exact and case-sensitive, and unknown columns are ignored. If a name appears
        // twice the later ordinal wins. For example, a schema row ("numer", 3) sets ordinal_numer
        // to 3.
        switch (row[0].ToString())
        {
          case "dokzao_id":
            // ColumnOrdinal is stored as an int in the schema table, so this unboxing matches.
            ordinal_dokzao_id = (int)row[1];
            break;
          case "rodzaj_id":
            ordinal_rodzaj_id = (int)row[1];
            break;
          case "maska":
            ordinal_maska = (int)row[1];
            break;
          case "numer":
            ordinal_numer = (int)row[1];
            break;
          case "platnosc_typ_id":
            ordinal_platnosc_typ_id = (int)row[1];
            break;
          case "kontrahent_id":
            ordinal_kontrahent_id = (int)row[1];
            break;
          case "status_id":
            ordinal_status_id = (int)row[1];
            break;
          case "kolor":
            ordinal_kolor = (int)row[1];
            break;
          case "rezerwacja":
            ordinal_rezerwacja = (int)row[1];
            break;
          case "firma_konto":
            ordinal_firma_konto = (int)row[1];
            break;
          case "status":
            ordinal_status = (int)row[1];
            break;
          case "symbol":
            ordinal_symbol = (int)row[1];
            break;
          case "kontrahent_nazwa":
            ordinal_kontrahent_nazwa = (int)row[1];
            break;
          case "kontrahent_nip":
            ordinal_kontrahent_nip = (int)row[1];
            break;
          case "data":
            ordinal_data = (int)row[1];
            break;
          case "data_kon":
            ordinal_data_kon = (int)row[1];
            break;
          case "data_zak":
            ordinal_data_zak = (int)row[1];
            break;
          case "data_pla":
            ordinal_data_pla = (int)row[1];
            break;
          case "platnosc":
            ordinal_platnosc = (int)row[1];
            break;
          case "netto":
            ordinal_netto = (int)row[1];
            break;
          case "vat":
            ordinal_vat = (int)row[1];
            break;
          case "brutto":
            ordinal_brutto = (int)row[1];
            break;
          case "rezerwacja_opis":
            ordinal_rezerwacja_opis = (int)row[1];
            break;
          case "dokspr":
            ordinal_dokspr = (int)row[1];
            break;
          case "opis":
            ordinal_opis = (int)row[1];
            break;
          case "kontrahent_adres":
            ordinal_kontrahent_adres = (int)row[1];
            break;
          case "kontrahent_pesel":
            ordinal_kontrahent_pesel = (int)row[1];
            break;
          case "komputer":
            ordinal_komputer = (int)row[1];
            break;
          case "usr_ins":
            ordinal_usr_ins = (int)row[1];
            break;
          case "data_ins":
            ordinal_data_ins = (int)row[1];
            break;
        }
      }
      // Reads only the current result set, from the reader's current position. The reader is
      // neither advanced to the next result nor closed, so the caller keeps ownership.
      while(reader.Read())
      {
        // Uses the private parameterless constructor and then sets the fields directly, bypassing
        // the properties.
        DokZao DokZao = new DokZao();
        // Takes the column only when it exists and is not NULL, otherwise 0. For example, with
        // ordinal -1 the reader is never touched and the result is 0. The Int64 unboxing requires
        // a bigint column; an int column throws InvalidCastException.
        DokZao._dokzao_id = ordinal_dokzao_id >= 0 && !reader.IsDBNull(ordinal_dokzao_id) ? (Int64)reader[ordinal_dokzao_id] : 0;
        DokZao._rodzaj_id = ordinal_rodzaj_id >= 0 && !reader.IsDBNull(ordinal_rodzaj_id) ? (Int64)reader[ordinal_rodzaj_id] : 0;
        // Missing or NULL text becomes an empty string, so objects from Parse never hold null
        // strings.
        DokZao._maska = ordinal_maska >= 0 && !reader.IsDBNull(ordinal_maska) ? (String)reader[ordinal_maska] : "";
        // Requires an int column. A bigint or smallint value would not unbox to Int32.
        DokZao._numer = ordinal_numer >= 0 && !reader.IsDBNull(ordinal_numer) ? (Int32)reader[ordinal_numer] : 0;
        DokZao._platnosc_typ_id = ordinal_platnosc_typ_id >= 0 && !reader.IsDBNull(ordinal_platnosc_typ_id) ? (Int64)reader[ordinal_platnosc_typ_id] : 0;
        DokZao._kontrahent_id = ordinal_kontrahent_id >= 0 && !reader.IsDBNull(ordinal_kontrahent_id) ? (Int64)reader[ordinal_kontrahent_id] : 0;
        DokZao._status_id = ordinal_status_id >= 0 && !reader.IsDBNull(ordinal_status_id) ? (Int64)reader[ordinal_status_id] : 0;
        DokZao._kolor = ordinal_kolor >= 0 && !reader.IsDBNull(ordinal_kolor) ? (String)reader[ordinal_kolor] : "";
        // The (Int16)0 cast gives both branches the type short. With a bare 0 the conditional
        // would be an int expression and could not be assigned to the field.
        DokZao._rezerwacja = ordinal_rezerwacja >= 0 && !reader.IsDBNull(ordinal_rezerwacja) ? (Int16)reader[ordinal_rezerwacja] : (Int16)0;
        DokZao._firma_konto = ordinal_firma_konto >= 0 && !reader.IsDBNull(ordinal_firma_konto) ? (String)reader[ordinal_firma_konto] : "";
        DokZao._status = ordinal_status >= 0 && !reader.IsDBNull(ordinal_status) ? (String)reader[ordinal_status] : "";
        DokZao._symbol = ordinal_symbol >= 0 && !reader.IsDBNull(ordinal_symbol) ? (String)reader[ordinal_symbol] : "";
        DokZao._kontrahent_nazwa = ordinal_kontrahent_nazwa >= 0 && !reader.IsDBNull(ordinal_kontrahent_nazwa) ? (String)reader[ordinal_kontrahent_nazwa] : "";
        DokZao._kontrahent_nip = ordinal_kontrahent_nip >= 0 && !reader.IsDBNull(ordinal_kontrahent_nip) ? (String)reader[ordinal_kontrahent_nip] : "";
        // Missing or NULL dates become DateTime.MinValue, the same marker the add and edit
        // wrappers turn back into NULL.
        DokZao._data = ordinal_data >= 0 && !reader.IsDBNull(ordinal_data) ? (DateTime)reader[ordinal_data] : DateTime.MinValue;
        DokZao._data_kon = ordinal_data_kon >= 0 && !reader.IsDBNull(ordinal_data_kon) ? (DateTime)reader[ordinal_data_kon] : DateTime.MinValue;
        DokZao._data_zak = ordinal_data_zak >= 0 && !reader.IsDBNull(ordinal_data_zak) ? (DateTime)reader[ordinal_data_zak] : DateTime.MinValue;
        DokZao._data_pla = ordinal_data_pla >= 0 && !reader.IsDBNull(ordinal_data_pla) ? (DateTime)reader[ordinal_data_pla] : DateTime.MinValue;
        DokZao._platnosc = ordinal_platnosc >= 0 && !reader.IsDBNull(ordinal_platnosc) ? (String)reader[ordinal_platnosc] : "";
        // Decimal unboxing accepts decimal, numeric and money columns, since SqlClient returns all
        // of them as System.Decimal.
        DokZao._netto = ordinal_netto >= 0 && !reader.IsDBNull(ordinal_netto) ? (Decimal)reader[ordinal_netto] : 0.0m;
        DokZao._vat = ordinal_vat >= 0 && !reader.IsDBNull(ordinal_vat) ? (Decimal)reader[ordinal_vat] : 0.0m;
        DokZao._brutto = ordinal_brutto >= 0 && !reader.IsDBNull(ordinal_brutto) ? (Decimal)reader[ordinal_brutto] : 0.0m;
        DokZao._rezerwacja_opis = ordinal_rezerwacja_opis >= 0 && !reader.IsDBNull(ordinal_rezerwacja_opis) ? (String)reader[ordinal_rezerwacja_opis] : "";
        DokZao._dokspr = ordinal_dokspr >= 0 && !reader.IsDBNull(ordinal_dokspr) ? (String)reader[ordinal_dokspr] : "";
        DokZao._opis = ordinal_opis >= 0 && !reader.IsDBNull(ordinal_opis) ? (String)reader[ordinal_opis] : "";
        DokZao._kontrahent_adres = ordinal_kontrahent_adres >= 0 && !reader.IsDBNull(ordinal_kontrahent_adres) ? (String)reader[ordinal_kontrahent_adres] : "";
        DokZao._kontrahent_pesel = ordinal_kontrahent_pesel >= 0 && !reader.IsDBNull(ordinal_kontrahent_pesel) ? (String)reader[ordinal_kontrahent_pesel] : "";
        DokZao._komputer = ordinal_komputer >= 0 && !reader.IsDBNull(ordinal_komputer) ? (String)reader[ordinal_komputer] : "";
        DokZao._usr_ins = ordinal_usr_ins >= 0 && !reader.IsDBNull(ordinal_usr_ins) ? (String)reader[ordinal_usr_ins] : "";
        DokZao._data_ins = ordinal_data_ins >= 0 && !reader.IsDBNull(ordinal_data_ins) ? (DateTime)reader[ordinal_data_ins] : DateTime.MinValue;

        // Rows are added in reader order, so the list follows whatever ordering the query
        // produced.
        DokZaoList.Add(DokZao);
      }
      return DokZaoList;
    }
  }
}
