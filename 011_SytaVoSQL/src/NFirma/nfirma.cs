/*
 * Static helpers run SQL Server stored procedures for the pFirmaMpk, pFirmaBankOpe, pFirma and
 * pFirmaPodatnik families on a connection and transaction that the caller supplies, plus a
 * read-only Firma type built from the dbo.Firma table. Every save or delete method except
 * pFirmaPodatnik binds its arguments by name and adds @blad and @info output parameters. It runs
 * the procedure through a data reader that it closes at once, then hands the outputs back through
 * ref arguments. The _lst methods fill a new DataTable instead. Firma.Get chains Load,
 * DataTable.CreateDataReader and Parse, which maps columns by name and falls back to defaults for
 * anything missing or NULL. None of these methods commits or rolls back the transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.NFirma
{
    /// <summary>
    /// Holds no state, so each call depends only on its arguments and on the procedure it runs.
    /// </summary>
    public class FirmaMpk
    {
        public static void pFirmaMpk(ZenriBex.RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja, ref long mpk_id, long mpk_id_tmp, bool czy_podrzedny, string symbol, string nazwa, string konto, bool czy_aktywny, bool czy_sprzedaz, bool czy_zakupy, bool czy_personel, bool czy_majatek, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // With CommandType.StoredProcedure, CommandText is the bare procedure name and
                // SqlClient sends every parameter by name, so the order of the Add calls does not
                // matter.
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pFirmaMpk";
                // SqlClient rejects a command without this Transaction when the connection has a
                // local transaction pending, so a null transakcja works only if none is open.
                cmd.Transaction = transakcja;
                // AddWithValue infers bigint from the long. InputOutput sends the current id and
                // lets the procedure overwrite it; the new value is read back after the reader
                // closes.
                cmd.Parameters.AddWithValue("@mpk_id", mpk_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@mpk_id_tmp", mpk_id_tmp);
                cmd.Parameters.AddWithValue("@czy_podrzedny", czy_podrzedny);
                // Strings get a type inferred from the value. A null string is left as null rather
                // than turned into DBNull, so SqlClient treats that parameter as not supplied.
                cmd.Parameters.AddWithValue("@symbol", symbol);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@konto", konto);
                cmd.Parameters.AddWithValue("@czy_aktywny", czy_aktywny);
                cmd.Parameters.AddWithValue("@czy_sprzedaz", czy_sprzedaz);
                cmd.Parameters.AddWithValue("@czy_zakupy", czy_zakupy);
                cmd.Parameters.AddWithValue("@czy_personel", czy_personel);
                cmd.Parameters.AddWithValue("@czy_majatek", czy_majatek);
                // Output parameters carry no value to infer a type from, so SmallInt is stated
                // explicitly; the (Int16) cast below depends on it.
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                // The size 250 caps the message the procedure can pass back in @info at 250
                // characters.
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                // SqlClient fills output parameters only once the reader is closed, so the reads
                // below must stay after this block. Any row the procedure selects is read once and
                // dropped.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                // These are unboxing casts, so the values must be exactly bigint, smallint and a
                // string. If the procedure leaves any output NULL, Value is DBNull and the cast
                // throws InvalidCastException.
                mpk_id = (Int64)cmd.Parameters["@mpk_id"].Value;
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Asks pFirmaMpk_del to remove the row given by mpk_id and symbol, passing usr_id and
        /// usr_del along. Whether anything was removed is reported only through blad and info,
        /// which this method does not inspect.
        /// </summary>
        public static void pFirmaMpk_del(ZenriBex.RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja, long mpk_id, string symbol, long usr_id, string usr_del, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pFirmaMpk_del";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@mpk_id", mpk_id);
                cmd.Parameters.AddWithValue("@symbol", symbol);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_del", usr_del);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                // As in pFirmaMpk, the reader must be closed before @blad and @info hold their
                // values.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                // Both outputs must come back non-NULL for these casts to succeed.
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
        }
        /// <summary>
        /// Returns the result set of pFirmaMpk_lst for mpk_id as a new DataTable whose columns are
        /// named and typed by the procedure. When no rows come back, the table is empty rather than
        /// null.
        /// </summary>
        public static System.Data.DataTable pFirmaMpk_lst(ZenriBex.RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja, long mpk_id)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pFirmaMpk_lst";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@mpk_id", mpk_id);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    // Fill(DataTable) loads only the first result set. The adapter and command are
                    // disposed as the blocks end, while dt outlives them and is returned.
                    da.Fill(dt);
                }
            }
            return dt;
        }

    }

/// <summary>
/// Follows the same pattern as FirmaMpk, but no id is handed back to the caller.
/// </summary>
public class FirmaBankOpe
{
    /// <summary>
    /// Sends operacja_id, bank_id and symbol to pFirmaBankOpe. No parameter is InputOutput, so any
    /// id the procedure assigns is not returned; the only results are blad and info.
    /// </summary>
    public static void pFirmaBankOpe(ZenriBex.RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja, long operacja_id, long bank_id, string symbol, ref short blad, ref string info)
    {
        using (SqlCommand cmd = connection.CreateCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "pFirmaBankOpe";
            cmd.Transaction = transakcja;
            cmd.Parameters.AddWithValue("@operacja_id", operacja_id);
            cmd.Parameters.AddWithValue("@bank_id", bank_id);
            cmd.Parameters.AddWithValue("@symbol", symbol);
            cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
            cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
            cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
            cmd.Parameters["@info"].Direction = ParameterDirection.Output;
            // The outputs become readable only after this reader is closed.
            using (SqlDataReader dr = cmd.ExecuteReader())
            {
                dr.Read();
                dr.Close();
            }
            // A NULL @blad or @info makes these casts throw InvalidCastException.
            blad = (Int16)cmd.Parameters["@blad"].Value;
            info = (String)cmd.Parameters["@info"].Value;
        }
    }
    /// <summary>
    /// Lists what pFirmaBankOpe_lst returns for bank_id. Which rows match is decided entirely by
    /// the procedure.
    /// </summary>
    public static System.Data.DataTable pFirmaBankOpe_lst(ZenriBex.RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja, long bank_id)
    {
        System.Data.DataTable dt = new System.Data.DataTable();
        using (SqlCommand cmd = connection.CreateCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "pFirmaBankOpe_lst";
            cmd.Transaction = transakcja;
            cmd.Parameters.AddWithValue("@bank_id", bank_id);
            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
            {
                da.Fill(dt);
            }
        }
        return dt;
    }

}

/// <summary>
/// Values are set either by the public constructor or by Parse through the private constructor.
/// Every property has only a getter or a private setter, so nothing outside the class can change an
/// instance afterwards.
/// </summary>
public class Firma
{
    private long _firma_id;
    public long Firma_id
    {
        get { return _firma_id; }
    }

    private bool _czy_osfiz;
    public bool Czy_osfiz
    {
        get { return _czy_osfiz; }
    }

    private string _symbol;
    public string Symbol
    {
        get { return _symbol; }
    }

    private string _nazwa;
    public string Nazwa
    {
        get { return _nazwa; }
    }

    private string _kraj;
    public string Kraj
    {
        get { return _kraj; }
    }

    private string _wojewodztwo;
    public string Wojewodztwo
    {
        get { return _wojewodztwo; }
    }

    private string _powiat;
    public string Powiat
    {
        get { return _powiat; }
    }

    private string _gmina;
    public string Gmina
    {
        get { return _gmina; }
    }

    private string _ulica;
    public string Ulica
    {
        get { return _ulica; }
    }

    private string _nrdom;
    public string Nrdom
    {
        get { return _nrdom; }
    }

    private string _nrlokal;
    public string Nrlokal
    {
        get { return _nrlokal; }
    }

    private string _miejscowosc;
    public string Miejscowosc
    {
        get { return _miejscowosc; }
    }

    private string _kodpoczt;
    public string Kodpoczt
    {
        get { return _kodpoczt; }
    }

    private string _poczta;
    public string Poczta
    {
        get { return _poczta; }
    }

    private string _adres;
    public string Adres
    {
        get { return _adres; }
    }

    /// <summary>
    /// Load fills this with the value dbo.f_adres builds from the postal and street columns, not
    /// from a stored column.
    /// </summary>
    private string _adres_pelny;
    public string Adres_pelny
    {
        get { return _adres_pelny; }
    }

    private string _nip;
    public string Nip
    {
        get { return _nip; }
    }

    private string _pesel;
    public string Pesel
    {
        get { return _pesel; }
    }

    private string _regon;
    public string Regon
    {
        get { return _regon; }
    }

    private string _ekd;
    public string Ekd
    {
        get { return _ekd; }
    }

    public string BDO { get; private set; }


    private string _dokument_typ;
    public string Dokument_typ
    {
        get { return _dokument_typ; }
    }

    private string _dokument;
    public string Dokument
    {
        get { return _dokument; }
    }

    /// <summary>
    /// Only the public constructor sets this. Parse has no uskarbowy_id case, so objects from Load,
    /// Get or Parse keep 0 here.
    /// </summary>
    private long _uskarbowy_id;
    public long Uskarbowy_id
    {
        get { return _uskarbowy_id; }
    }

    private string _info1;
    public string Info1
    {
        get { return _info1; }
    }

    private string _info2;
    public string Info2
    {
        get { return _info2; }
    }

    private string _info3;
    public string Info3
    {
        get { return _info3; }
    }

    private string _konto;
    public string Konto
    {
        get { return _konto; }
    }

    /// <summary>
    /// Parse decodes this from the logo bytes. The public constructor has no logo argument, so
    /// objects built with it keep Logo null.
    /// </summary>
    public Image Logo { get; private set; }

    private string _krs;
    public string Krs
    {
        get { return _krs; }
    }

    public long Esprawozdanie { get; private set; }

    public bool Czy_zw_vat_podmiot { get; private set; }

    /// <summary>
    /// Parse unboxes this with (int), so the status_pod column must be int, not smallint or bigint.
    /// </summary>
    public int Status_pod { get; private set; }

    /// <summary>
    /// Only Parse uses this, filling the fields one by one after construction.
    /// </summary>
    private Firma() { }

    /// <summary>
    /// Copies each argument unchanged with no checks. Unlike Parse, it can therefore leave strings
    /// null.
    /// </summary>
    public Firma(long firma_id, bool czy_osfiz, string symbol, string nazwa, string kraj, string wojewodztwo, string powiat, string gmina, string ulica, string nrdom, string nrlokal, string miejscowosc, string kodpoczt, string poczta, string adres, string adres_pelny, string nip, string pesel, string regon, string ekd, string bdo, string dokument_typ, string dokument, long uskarbowy_id, string info1, string info2, string info3, string konto, string krs, long esprawozdanie, bool czy_zw_vat_podmiot, int status_pod)
    {
        _firma_id = firma_id;
        _czy_osfiz = czy_osfiz;
        _symbol = symbol;
        _nazwa = nazwa;
        _kraj = kraj;
        _wojewodztwo = wojewodztwo;
        _powiat = powiat;
        _gmina = gmina;
        _ulica = ulica;
        _nrdom = nrdom;
        _nrlokal = nrlokal;
        _miejscowosc = miejscowosc;
        _kodpoczt = kodpoczt;
        _poczta = poczta;
        _adres = adres;
        _adres_pelny = adres_pelny;
        _nip = nip;
        _pesel = pesel;
        _regon = regon;
        _ekd = ekd;
        _dokument_typ = dokument_typ;
        _dokument = dokument;
        _uskarbowy_id = uskarbowy_id;
        _info1 = info1;
        _info2 = info2;
        _info3 = info3;
        _konto = konto;
        _krs = krs;
        BDO = bdo;
        Esprawozdanie = esprawozdanie;
        Czy_zw_vat_podmiot = czy_zw_vat_podmiot;
        Status_pod = status_pod;
    }

    /// <summary>
    /// Saves the company record through pFirma. Several values sent here, such as the name parts,
    /// birth date, bank accounts and flags, have no matching property on Firma, so they are
    /// write-only from this class's point of view.
    /// </summary>
    public static void pFirma(ZenriBex.RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja, long firma_id, bool czy_osfiz, bool czy_zpchr, string symbol, string nazwa, string nazwisko, string imie, DateTime? data_ur, string kraj, string wojewodztwo, string powiat, string gmina, string ulica, string nrdom, string nrlokal, string miejscowosc, string kodpoczt, string poczta, string nip, string pesel, string regon, string ekd, string bdo, string dokument_typ, string dokument, long uskarbowy_id, string info1, string info2, string info3, string konto, byte[] logo, string krs, string konbanzus, string konbanvat, string konbanpit, string konbancit, long esprawozdanie, bool czy_zw_vat_podmiot, int status_pod, bool czy_met_kas, string nazwa_pelna, ref short blad, ref string info)
    {
        using (SqlCommand cmd = connection.CreateCommand())
        {
            // Parameters below are bound by name, which is why uskarbowy_id can be added after the
            // bank account values instead of in signature order.
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "pFirma";
            cmd.Transaction = transakcja;
            cmd.Parameters.AddWithValue("@firma_id", firma_id);
            cmd.Parameters.AddWithValue("@czy_osfiz", czy_osfiz);
            cmd.Parameters.AddWithValue("@czy_zpchr", czy_zpchr);
            cmd.Parameters.AddWithValue("@symbol", symbol);
            cmd.Parameters.AddWithValue("@nazwa", nazwa);
            cmd.Parameters.AddWithValue("@nazwisko", nazwisko);
            cmd.Parameters.AddWithValue("@imie", imie);
            // A DateTime? without a value is sent as DBNull.Value, giving SQL NULL. With a value,
            // the boxed DateTime makes AddWithValue infer datetime.
            if (data_ur.HasValue)
               cmd.Parameters.AddWithValue("@data_urodz", data_ur);
            else
                cmd.Parameters.AddWithValue("@data_urodz", System.DBNull.Value); 
            cmd.Parameters.AddWithValue("@kraj", kraj);
            cmd.Parameters.AddWithValue("@wojewodztwo", wojewodztwo);
            cmd.Parameters.AddWithValue("@powiat", powiat);
            cmd.Parameters.AddWithValue("@gmina", gmina);
            cmd.Parameters.AddWithValue("@ulica", ulica);
            cmd.Parameters.AddWithValue("@nrdom", nrdom);
            cmd.Parameters.AddWithValue("@nrlokal", nrlokal);
            cmd.Parameters.AddWithValue("@miejscowosc", miejscowosc);
            cmd.Parameters.AddWithValue("@kodpoczt", kodpoczt);
            cmd.Parameters.AddWithValue("@poczta", poczta);
            cmd.Parameters.AddWithValue("@nip", nip);
            cmd.Parameters.AddWithValue("@pesel", pesel);
            cmd.Parameters.AddWithValue("@regon", regon);
            cmd.Parameters.AddWithValue("@ekd", ekd);
            cmd.Parameters.AddWithValue("@bdo", bdo);
            cmd.Parameters.AddWithValue("@dokument_typ", dokument_typ);
            cmd.Parameters.AddWithValue("@dokument", dokument);
            cmd.Parameters.AddWithValue("@info1", info1);
            cmd.Parameters.AddWithValue("@info2", info2);
            cmd.Parameters.AddWithValue("@info3", info3);
            cmd.Parameters.AddWithValue("@konto", konto);
            // A null logo becomes SQL NULL, while any array, even an empty one, goes as varbinary.
            // Parse later treats an empty stored array the same as NULL.
            if (logo != null)
                cmd.Parameters.AddWithValue("@logo", logo);
            else
                cmd.Parameters.AddWithValue("@logo", System.DBNull.Value);
            cmd.Parameters.AddWithValue("@krs", krs);
            cmd.Parameters.AddWithValue("@konbanzus", konbanzus);
            cmd.Parameters.AddWithValue("@konbanvat", konbanvat);
            cmd.Parameters.AddWithValue("@konbanpit", konbanpit);
            cmd.Parameters.AddWithValue("@konbancit", konbancit);
            cmd.Parameters.AddWithValue("@uskarbowy_id", uskarbowy_id);
            cmd.Parameters.AddWithValue("@esprawozdanie", esprawozdanie);
            cmd.Parameters.AddWithValue("@czy_zw_vat_podmiot", czy_zw_vat_podmiot);
            cmd.Parameters.AddWithValue("@status_pod", status_pod);
            cmd.Parameters.AddWithValue("@czy_met_kas", czy_met_kas);
            cmd.Parameters.AddWithValue("@nazwa_pelna", nazwa_pelna);
            cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
            cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
            cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
            cmd.Parameters["@info"].Direction = ParameterDirection.Output;
            // The outputs are read only after this reader closes, for the same reason as in the
            // other save methods.
            using (SqlDataReader dr = cmd.ExecuteReader())
            {
                dr.Read();
                dr.Close();
            }
            // The procedure must set both outputs; a NULL in either makes its cast throw
            // InvalidCastException.
            blad = (Int16)cmd.Parameters["@blad"].Value;
            info = (String)cmd.Parameters["@info"].Value;
        }
    }

    /// <summary>
    /// Runs a plain text query with no Transaction on the command, so it can only run when the
    /// connection has no local transaction pending. It returns every dbo.Firma row in a new
    /// DataTable.
    /// </summary>
    public static DataTable Load(RalberiaSQLConnection connection)
    {
        DataTable dt = new DataTable();
        using (SqlCommand cmd = connection.CreateCommand())
        {
            // The * passes every table column through, so Parse can pick up any column it knows by
            // name; adres_pelny is added as a computed column.
            cmd.CommandText = "SELECT *, dbo.f_adres(kodpoczt, poczta, miejscowosc, ulica, nrdom, nrlokal) as adres_pelny FROM dbo.Firma";
            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
            {
                da.Fill(dt);
            }
        }
        return dt;
    }

    /// <summary>
    /// Takes the first Firma parsed from Load. Rows after the first are ignored, and an empty
    /// dbo.Firma makes the [0] index throw ArgumentOutOfRangeException.
    /// </summary>
    public static Firma Get(RalberiaSQLConnection connection)
    {
        return Parse(Load(connection).CreateDataReader())[0];
    }

    /// <summary>
    /// Maps each row of any IDataReader to a Firma by column name, so extra, missing or reordered
    /// columns are tolerated. It reads the schema once to find ordinals, then walks every row. The
    /// reader is left open after its last row, and the caller remains responsible for disposing it.
    /// </summary>
    public static List<Firma> Parse(IDataReader reader)
    {
        List<Firma> lista = new List<Firma>();
        // -1 means the reader has no such column. Every read below checks for it before indexing
        // the reader.
        int firma_id_ind = -1;
        int czy_osfiz_ind = -1;
        int symbol_ind = -1;
        int nazwa_ind = -1;
        int kraj_ind = -1;
        int wojewodztwo_ind = -1;
        int powiat_ind = -1;
        int gmina_ind = -1;
        int ulica_ind = -1;
        int nrdom_ind = -1;
        int nrlokal_ind = -1;
        int miejscowosc_ind = -1;
        int kodpoczt_ind = -1;
        int poczta_ind = -1;
        int adres_ind = -1;
        int adres_pelny_ind = -1;
        int nip_ind = -1;
        int pesel_ind = -1;
        int regon_ind = -1;
        int ekd_ind = -1;
        int dokument_typ_ind = -1;
        int dokument_ind = -1;
        int krs_ind = -1;
        int info1_ind = -1;
        int info2_ind = -1;
        int info3_ind = -1;
        int konto_ind = -1;
        int logo_ind = -1;
        int esprawozdanie_ind = -1;
        int czy_zw_vat_podmiot_ind = -1;
        int status_pod_ind = -1;
        int bdo_ind = -1;
        // In the schema table, column 0 holds the column name and column 1 its ordinal, which
        // dr[0] and dr[1] rely on. The switch matches names exactly and case-sensitively, so a
        // column named NIP would be missed and Nip left empty. Columns with no case are never
        // read.
        foreach (DataRow dr in reader.GetSchemaTable().Rows)
        {
            switch (dr[0].ToString())
            {
                case "firma_id":
                    firma_id_ind = (int)dr[1];
                    break;
                case "czy_osfiz":
                    czy_osfiz_ind = (int)dr[1];
                    break;
                case "symbol":
                    symbol_ind = (int)dr[1];
                    break;
                case "nazwa":
                    nazwa_ind = (int)dr[1];
                    break;
                case "kraj":
                    kraj_ind = (int)dr[1];
                    break;
                case "wojewodztwo":
                    wojewodztwo_ind = (int)dr[1];
                    break;
                case "powiat":
                    powiat_ind = (int)dr[1];
                    break;
                case "gmina":
                    gmina_ind = (int)dr[1];
                    break;
                case "ulica":
                    ulica_ind = (int)dr[1];
                    break;
                case "nrdom":
                    nrdom_ind = (int)dr[1];
                    break;
                case "nrlokal":
                    nrlokal_ind = (int)dr[1];
                    break;
                case "miejscowosc":
                    miejscowosc_ind = (int)dr[1];
                    break;
                case "kodpoczt":
                    kodpoczt_ind = (int)dr[1];
                    break;
                case "poczta":
                    poczta_ind = (int)dr[1];
                    break;
                case "adres":
                    adres_ind = (int)dr[1];
                    break;
                case "adres_pelny":
                    adres_pelny_ind = (int)dr[1];
                    break;
                case "nip":
                    nip_ind = (int)dr[1];
                    break;
                case "pesel":
                    pesel_ind = (int)dr[1];
                    break;
                case "regon":
                    regon_ind = (int)dr[1];
                    break;
                case "ekd":
                    ekd_ind = (int)dr[1];
                    break;
                case "dokument_typ":
                    dokument_typ_ind = (int)dr[1];
                    break;
                case "dokument":
                    dokument_ind = (int)dr[1];
                    break;
                case "krs":
                    krs_ind = (int)dr[1];
                    break;
                case "bdo":
                    bdo_ind = (int)dr[1];
                    break;
                case "info1":
                    info1_ind = (int)dr[1];
                    break;
                case "info2":
                    info2_ind = (int)dr[1];
                    break;
                case "info3":
                    info3_ind = (int)dr[1];
                    break;
                case "konto":
                    konto_ind = (int)dr[1];
                    break;
                case "logo":
                    logo_ind = (int)dr[1];
                    break;
                case "esprawozdanie":
                    esprawozdanie_ind = (int)dr[1];
                    break;
                case "czy_zw_vat_podmiot":
                    czy_zw_vat_podmiot_ind = (int)dr[1];
                    break;
                case "status_pod":
                    status_pod_ind = (int)dr[1];
                    break;
            }
        }
        // Each row becomes its own Firma. A missing column or a DB NULL yields 0, false or an
        // empty string, so parsed strings are never null, while Logo falls back to null.
        while (reader.Read())
        {
            Firma firma = new Firma();
            // Each cast unboxes the stored value, so the SQL type must map exactly. firma_id and
            // esprawozdanie must be bigint, the flags must be bit, status_pod must be int, and the
            // text columns must be character types; anything else throws InvalidCastException.
            firma._firma_id = firma_id_ind >= 0 && !reader.IsDBNull(firma_id_ind) ? (long)reader[firma_id_ind] : 0;
            firma._czy_osfiz = czy_osfiz_ind >= 0 && !reader.IsDBNull(czy_osfiz_ind) ? (bool)reader[czy_osfiz_ind] : false;
            firma._symbol = symbol_ind >= 0 && !reader.IsDBNull(symbol_ind) ? (string)reader[symbol_ind] : "";
            firma._nazwa = nazwa_ind >= 0 && !reader.IsDBNull(nazwa_ind) ? (string)reader[nazwa_ind] : "";
            firma._kraj = kraj_ind >= 0 && !reader.IsDBNull(kraj_ind) ? (string)reader[kraj_ind] : "";
            firma._wojewodztwo = wojewodztwo_ind >= 0 && !reader.IsDBNull(wojewodztwo_ind) ? (string)reader[wojewodztwo_ind] : "";
            firma._powiat = powiat_ind >= 0 && !reader.IsDBNull(powiat_ind) ? (string)reader[powiat_ind] : "";
            firma._gmina = gmina_ind >= 0 && !reader.IsDBNull(gmina_ind) ? (string)reader[gmina_ind] : "";
            firma._ulica = ulica_ind >= 0 && !reader.IsDBNull(ulica_ind) ? (string)reader[ulica_ind] : "";
            firma._nrdom = nrdom_ind >= 0 && !reader.IsDBNull(nrdom_ind) ? (string)reader[nrdom_ind] : "";
            firma._nrlokal = nrlokal_ind >= 0 && !reader.IsDBNull(nrlokal_ind) ? (string)reader[nrlokal_ind] : "";
            firma._miejscowosc = miejscowosc_ind >= 0 && !reader.IsDBNull(miejscowosc_ind) ? (string)reader[miejscowosc_ind] : "";
            firma._kodpoczt = kodpoczt_ind >= 0 && !reader.IsDBNull(kodpoczt_ind) ? (string)reader[kodpoczt_ind] : "";
            firma._poczta = poczta_ind >= 0 && !reader.IsDBNull(poczta_ind) ? (string)reader[poczta_ind] : "";
            // adres is read only from a column literally named adres. Load's query yields
            // adres_pelny, and yields adres only if dbo.Firma has that column.
            firma._adres = adres_ind >= 0 && !reader.IsDBNull(adres_ind) ? (string)reader[adres_ind] : "";
            firma._adres_pelny = adres_pelny_ind >= 0 && !reader.IsDBNull(adres_pelny_ind) ? (string)reader[adres_pelny_ind] : "";
            firma._nip = nip_ind >= 0 && !reader.IsDBNull(nip_ind) ? (string)reader[nip_ind] : "";
            firma._pesel = pesel_ind >= 0 && !reader.IsDBNull(pesel_ind) ? (string)reader[pesel_ind] : "";
            firma._regon = regon_ind >= 0 && !reader.IsDBNull(regon_ind) ? (string)reader[regon_ind] : "";
            firma._ekd = ekd_ind >= 0 && !reader.IsDBNull(ekd_ind) ? (string)reader[ekd_ind] : "";
            firma.BDO = bdo_ind >= 0 && !reader.IsDBNull(bdo_ind) ? (string)reader[bdo_ind] : "";
            firma._dokument_typ = dokument_typ_ind >= 0 && !reader.IsDBNull(dokument_typ_ind) ? (string)reader[dokument_typ_ind] : "";
            firma._dokument = dokument_ind >= 0 && !reader.IsDBNull(dokument_ind) ? (string)reader[dokument_ind] : "";
            firma._krs = krs_ind >= 0 && !reader.IsDBNull(krs_ind) ? (string)reader[krs_ind] : "";
            firma._info1 = info1_ind >= 0 && !reader.IsDBNull(info1_ind) ? (string)reader[info1_ind] : "";
            firma._info2 = info2_ind >= 0 && !reader.IsDBNull(info2_ind) ? (string)reader[info2_ind] : "";
            firma._info3 = info3_ind >= 0 && !reader.IsDBNull(info3_ind) ? (string)reader[info3_ind] : "";
            firma._konto = konto_ind >= 0 && !reader.IsDBNull(konto_ind) ? (string)reader[konto_ind] : "";
            // The bytes are decoded only when the column exists, is not NULL and is non-empty.
            // Bytes that are not a valid image make Image.FromStream throw ArgumentException. The
            // MemoryStream is not disposed, and GDI+ needs it to stay open as long as the Image is
            // in use.
            firma.Logo = logo_ind >= 0 && !reader.IsDBNull(logo_ind) && ((byte[])reader[logo_ind]).Length > 0 ? Image.FromStream(new MemoryStream((byte[])reader[logo_ind])) : null;
            firma.Esprawozdanie = (esprawozdanie_ind >= 0 && !reader.IsDBNull(esprawozdanie_ind)) ? (long)reader[esprawozdanie_ind] : 0;
            firma.Czy_zw_vat_podmiot = (czy_zw_vat_podmiot_ind >= 0 && !reader.IsDBNull(czy_zw_vat_podmiot_ind)) ? (bool)reader[czy_zw_vat_podmiot_ind] : false;
            firma.Status_pod = (status_pod_ind >= 0 && !reader.IsDBNull(status_pod_ind)) ? (int)reader[status_pod_ind] : 0;
            lista.Add(firma);
        }
        // A reader with no rows yields an empty list, never null.
        return lista;
    }
}

/// <summary>
/// Provides save, delete and list calls, each keyed by podatnik_id.
/// </summary>
public class FirmaPodatnik
{
    public static void pFirmaPodatnik(ZenriBex.RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja, long podatnik_id, string nazwa, string nip, string pesel, decimal procent)
    {
        using (SqlCommand cmd = connection.CreateCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "pFirmaPodatnik";
            cmd.Transaction = transakcja;
            cmd.Parameters.AddWithValue("@podatnik_id", podatnik_id);
            cmd.Parameters.AddWithValue("@nazwa", nazwa);
            cmd.Parameters.AddWithValue("@nip", nip);
            cmd.Parameters.AddWithValue("@pesel", pesel);
            cmd.Parameters.AddWithValue("@procent", procent);
            // Any selected row is read and dropped; with no output parameters, nothing is read
            // after the block.
            using (SqlDataReader dr = cmd.ExecuteReader())
            {
                dr.Read();
                dr.Close();
            }
        }
    }
    /// <summary>
    /// Deletes by podatnik_id and returns the procedure's blad and info. As elsewhere, both outputs
    /// must be non-NULL for the casts after the reader block to succeed.
    /// </summary>
    public static void pFirmaPodatnik_del(ZenriBex.RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja, long podatnik_id, ref short blad, ref string info)
    {
        using (SqlCommand cmd = connection.CreateCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "pFirmaPodatnik_del";
            cmd.Transaction = transakcja;
            cmd.Parameters.AddWithValue("@podatnik_id", podatnik_id);
            cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
            cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
            cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
            cmd.Parameters["@info"].Direction = ParameterDirection.Output;
            using (SqlDataReader dr = cmd.ExecuteReader())
            {
                dr.Read();
                dr.Close();
            }
            blad = (Int16)cmd.Parameters["@blad"].Value;
            info = (String)cmd.Parameters["@info"].Value;
        }
    }
    /// <summary>
    /// Fills a fresh DataTable with the first result set of pFirmaPodatnik_lst for podatnik_id. The
    /// table is empty when the procedure returns no rows.
    /// </summary>
    public static System.Data.DataTable pFirmaPodatnik_lst(ZenriBex.RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja, long podatnik_id)
    {
        System.Data.DataTable dt = new System.Data.DataTable();
        using (SqlCommand cmd = connection.CreateCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "pFirmaPodatnik_lst";
            cmd.Transaction = transakcja;
            cmd.Parameters.AddWithValue("@podatnik_id", podatnik_id);
            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
            {
                da.Fill(dt);
            }
        }
        return dt;
    }

}
}
