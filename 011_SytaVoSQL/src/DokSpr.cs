/*
 * Maps rows of dbo.DokSpr to DokSpr objects and wraps SQL Server stored procedures for these
 * documents as static methods. Each wrapper creates a command from the caller's connection,
 * enlists it in the caller's transaction, adds scalar, table-valued and output parameters, and
 * executes. It then copies output values back through ref arguments, or returns result sets as a
 * DataTable or DataSet. No method opens, commits or rolls back a connection or transaction, so the
 * caller owns both. Parse builds DokSpr objects from an open reader by matching column names,
 * UpdateOpisy is the one method that sends plain SQL text, and the nested ParametryXML turns a
 * small object tree into XML text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using ZenriBex;
using SytaVo.SQL.Typy;
using System.Xml.Serialization;
using System.IO;
using System.Xml;

namespace SytaVo.SQL
{
    /// <summary>
    /// Opis tabeli 'DokSpr'
    /// </summary>
    public class DokSpr
    {
        /// <summary>
        /// Nazwa tabeli 'DokSpr'
        /// </summary>
        public const string TABLENAME = "dbo.DokSpr";

        #region Fields
        /// <summary>
        /// Backing fields for most column properties. The full constructor and Parse write these
        /// fields directly and never go through the setters, so logic added to a setter would not
        /// run on those two paths. Status_id, KSeFNr and Waluta_id have no field here because they
        /// are auto-properties.
        /// </summary>
        private long _dokspr_id;
        private long _rodzaj_id;
        private bool _czy_paragon;
        private bool _czy_faktura;
        private bool _czy_korekta;
        private bool _czy_brutto;
        private bool _czy_zaliczka;
        private bool _czy_skoryg;
        private bool _czy_fisk;
        private long _dokspr_id_kor;
        private string _maska;
        private int _numer;
        private long _platnosc_typ_id;
        private string _firma_bank;
        private string _firma_konto;
        private long _kontrahent_id;
        private string _symbol;
        private DateTime _data_wys;
        private DateTime _data_spr;
        private DateTime _data_pla;
        private string _platnosc;
        private string _kontrahent_nazwa;
        private string _kontrahent_nip;
        private string _kontrahent_pesel;
        private decimal _netto;
        private decimal _vat;
        private decimal _brutto;
        private string _opis;
        private DateTime _data_ksi;
        private DateTime _data_rej;
        private string _kontrahent_adres;
        private string _komputer;
        private string _usr_ins;
        private DateTime _data_ins;
        private DateTime _fisk_data;
        private string _fisk_usr;
        private string _fisk_config;
        private string _paragony;
        #endregion Fields

        #region Properties
        /// <summary>
        /// 'dokspr_id' - (pole identity - autoinkrementacja)
        /// </summary>
        public long Dokspr_id
        {
            // After Parse this holds the dokspr_id column value, or 0 when the column is absent
            // from the reader or NULL in the row, so 0 means no id was read.
            get { return _dokspr_id; }
            set { _dokspr_id = value; }
        }

        /// <summary>
        /// 'rodzaj_id'
        /// </summary>
        public long Rodzaj_id
        {
            get { return _rodzaj_id; }
            set { _rodzaj_id = value; }
        }

        /// <summary>
        /// 'status_id'
        /// </summary>
        public long Status_id { get; set; }

        /// <summary>
        /// 'czy_paragon'
        /// </summary>
        public bool Czy_paragon
        {
            // Parse turns an absent column or a NULL value into false, so after Parse a false flag
            // cannot be told apart from a NULL in the database; the same holds for every other
            // boolean property of this class.
            get { return _czy_paragon; }
            set { _czy_paragon = value; }
        }

        /// <summary>
        /// 'czy_faktura'
        /// </summary>
        public bool Czy_faktura
        {
            get { return _czy_faktura; }
            set { _czy_faktura = value; }
        }

        /// <summary>
        /// 'czy_korekta'
        /// </summary>
        public bool Czy_korekta
        {
            get { return _czy_korekta; }
            set { _czy_korekta = value; }
        }

        /// <summary>
        /// 'czy_brutto' - czy ceny brutto
        /// </summary>
        public bool Czy_brutto
        {
            get { return _czy_brutto; }
            set { _czy_brutto = value; }
        }

        /// <summary>
        /// 'czy_zaliczka'
        /// </summary>
        public bool Czy_zaliczka
        {
            get { return _czy_zaliczka; }
            set { _czy_zaliczka = value; }
        }

        /// <summary>
        /// 'czy_skoryg' - czy zliczac do skoryg. sprzedazy
        /// </summary>
        public bool Czy_skoryg
        {
            get { return _czy_skoryg; }
            set { _czy_skoryg = value; }
        }

        /// <summary>
        /// 'czy_fisk' - czy podpiety do programu fiskalnego
        /// </summary>
        public bool Czy_fisk
        {
            get { return _czy_fisk; }
            set { _czy_fisk = value; }
        }

        /// <summary>
        /// 'dokspr_id_kor'
        /// </summary>
        public long Dokspr_id_kor
        {
            get { return _dokspr_id_kor; }
            set { _dokspr_id_kor = value; }
        }

        /// <summary>
        /// 'maska'
        /// </summary>
        public string Maska
        {
            // Objects built by Parse hold "" here for an absent column or a NULL value, while the
            // full constructor stores whatever it is given, null included; code reading string
            // properties must allow for either, depending on how the object was made.
            get { return _maska; }
            set { _maska = value; }
        }

        /// <summary>
        /// 'numer'
        /// </summary>
        public int Numer
        {
            // Parse reads this by unboxing to int, so the numer column must come back as a SQL
            // int; a smallint or bigint column would box as a different type and the cast would
            // throw InvalidCastException.
            get { return _numer; }
            set { _numer = value; }
        }

        /// <summary>
        /// 'platnosc_typ_id'
        /// </summary>
        public long Platnosc_typ_id
        {
            get { return _platnosc_typ_id; }
            set { _platnosc_typ_id = value; }
        }

        /// <summary>
        /// 'firma_bank'
        /// </summary>
        public string Firma_bank
        {
            get { return _firma_bank; }
            set { _firma_bank = value; }
        }

        /// <summary>
        /// 'firma_konto'
        /// </summary>
        public string Firma_konto
        {
            get { return _firma_konto; }
            set { _firma_konto = value; }
        }

        /// <summary>
        /// 'kontrahent_id'
        /// </summary>
        public long Kontrahent_id
        {
            get { return _kontrahent_id; }
            set { _kontrahent_id = value; }
        }

        /// <summary>
        /// 'symbol'
        /// </summary>
        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }

        /// <summary>
        /// Parse fills this from a column named ksefnr, not from a name that matches the property,
        /// and gives "" when that column is missing or NULL. The full constructor has no parameter
        /// for it, so it stays null there.
        /// </summary>
        public string KSeFNr { get; set; }

        /// <summary>
        /// 'data_wys' - data wystawienia dokumentu
        /// </summary>
        public DateTime Data_wys
        {
            // Parse stores DateTime.MinValue when the data_wys column is absent or NULL; the other
            // DateTime properties follow the same rule, so code must compare against MinValue and
            // not null to detect a missing date.
            get { return _data_wys; }
            set { _data_wys = value; }
        }

        /// <summary>
        /// 'data_spr' - data sprzedazy
        /// </summary>
        public DateTime Data_spr
        {
            get { return _data_spr; }
            set { _data_spr = value; }
        }

        /// <summary>
        /// 'data_pla' - data platnosci
        /// </summary>
        public DateTime Data_pla
        {
            get { return _data_pla; }
            set { _data_pla = value; }
        }

        /// <summary>
        /// 'platnosc' - platnosc slownie
        /// </summary>
        public string Platnosc
        {
            get { return _platnosc; }
            set { _platnosc = value; }
        }

        /// <summary>
        /// 'kontrahent_nazwa'
        /// </summary>
        public string Kontrahent_nazwa
        {
            get { return _kontrahent_nazwa; }
            set { _kontrahent_nazwa = value; }
        }

        /// <summary>
        /// 'kontrahent_nip'
        /// </summary>
        public string Kontrahent_nip
        {
            get { return _kontrahent_nip; }
            set { _kontrahent_nip = value; }
        }

        /// <summary>
        /// 'kontrahent_pesel'
        /// </summary>
        public string Kontrahent_pesel
        {
            get { return _kontrahent_pesel; }
            set { _kontrahent_pesel = value; }
        }

        /// <summary>
        /// 'netto'
        /// </summary>
        public decimal Netto
        {
            // Parse unboxes this to decimal, which works for SQL decimal, numeric and money
            // columns, since SqlClient returns all three as System.Decimal; a float column would
            // fail the cast. Vat and Brutto follow the same rule.
            get { return _netto; }
            set { _netto = value; }
        }

        /// <summary>
        /// 'vat'
        /// </summary>
        public decimal Vat
        {
            get { return _vat; }
            set { _vat = value; }
        }

        /// <summary>
        /// 'brutto'
        /// </summary>
        public decimal Brutto
        {
            get { return _brutto; }
            set { _brutto = value; }
        }

        /// <summary>
        /// 'waluta_id'
        /// </summary>
        public long Waluta_id { get; set; }

        /// <summary>
        /// 'opis'
        /// </summary>
        public string Opis
        {
            get { return _opis; }
            set { _opis = value; }
        }

        /// <summary>
        /// 'data_ksi'
        /// </summary>
        public DateTime Data_ksi
        {
            get { return _data_ksi; }
            set { _data_ksi = value; }
        }

        /// <summary>
        /// 'data_rej'
        /// </summary>
        public DateTime Data_rej
        {
            get { return _data_rej; }
            set { _data_rej = value; }
        }

        /// <summary>
        /// 'kontrahent_adres'
        /// </summary>
        public string Kontrahent_adres
        {
            get { return _kontrahent_adres; }
            set { _kontrahent_adres = value; }
        }

        /// <summary>
        /// 'komputer' - netname komputera
        /// </summary>
        public string Komputer
        {
            get { return _komputer; }
            set { _komputer = value; }
        }

        /// <summary>
        /// 'usr_ins'
        /// </summary>
        public string Usr_ins
        {
            get { return _usr_ins; }
            set { _usr_ins = value; }
        }

        /// <summary>
        /// 'data_ins'
        /// </summary>
        public DateTime Data_ins
        {
            get { return _data_ins; }
            set { _data_ins = value; }
        }

        /// <summary>
        /// 'fisk_data' - data wydruku paragonu fiskalnego
        /// </summary>
        public DateTime Fisk_data
        {
            get { return _fisk_data; }
            set { _fisk_data = value; }
        }

        /// <summary>
        /// 'fisk_usr' - login operatora programu fiskalnego
        /// </summary>
        public string Fisk_usr
        {
            get { return _fisk_usr; }
            set { _fisk_usr = value; }
        }

        /// <summary>
        /// 'fisk_config' - nazwa konfiguracji programu fiskalnego, gdzie ewentualnie mozna sprawdzic odpowiedz urzadzenia
        /// </summary>
        public string Fisk_config
        {
            get { return _fisk_config; }
            set { _fisk_config = value; }
        }

        /// <summary>
        /// 'paragony'
        /// </summary>
        public string Paragony
        {
            // Like the other string properties, Parse yields "" here for an absent column or a
            // NULL value.
            get { return _paragony; }
            set { _paragony = value; }
        }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Private, so objects can only be created inside this class; within the shown code only
        /// Parse calls it, building an empty object and then assigning each field from the reader.
        /// </summary>
        private DokSpr()
        {
        }

        /// <summary>
        /// Konstruktor pozwalaj¹cy zainicjowaæ wszystkie kolumny
        /// </summary>
        public DokSpr(long dokspr_id, long rodzaj_id, long status_id, bool czy_paragon, bool czy_faktura, bool czy_korekta, bool czy_brutto, bool czy_zaliczka, bool czy_skoryg, bool czy_fisk, long dokspr_id_kor, string maska, int numer, long platnosc_typ_id, string firma_bank, string firma_konto, long kontrahent_id, string symbol, DateTime data_wys, DateTime data_spr, DateTime data_pla, string platnosc, string kontrahent_nazwa, string kontrahent_nip, string kontrahent_pesel, decimal netto, decimal vat, decimal brutto, string opis, DateTime data_ksi, DateTime data_rej, string kontrahent_adres, string komputer, string usr_ins, DateTime data_ins, DateTime fisk_data, string fisk_usr, string fisk_config, string paragony)
        {
            // Copies each argument to its field one to one, with no validation, trimming or null
            // replacement; unlike Parse, null strings stay null. KSeFNr and Waluta_id are not
            // parameters, so they keep their defaults of null and 0.
            _dokspr_id = dokspr_id;
            _rodzaj_id = rodzaj_id;
            // Goes through the auto-property because Status_id has no explicit backing field to
            // assign.
            Status_id = status_id;
            _czy_paragon = czy_paragon;
            _czy_faktura = czy_faktura;
            _czy_korekta = czy_korekta;
            _czy_brutto = czy_brutto;
            _czy_zaliczka = czy_zaliczka;
            _czy_skoryg = czy_skoryg;
            _czy_fisk = czy_fisk;
            _dokspr_id_kor = dokspr_id_kor;
            _maska = maska;
            _numer = numer;
            _platnosc_typ_id = platnosc_typ_id;
            _firma_bank = firma_bank;
            _firma_konto = firma_konto;
            _kontrahent_id = kontrahent_id;
            _symbol = symbol;
            _data_wys = data_wys;
            _data_spr = data_spr;
            _data_pla = data_pla;
            _platnosc = platnosc;
            _kontrahent_nazwa = kontrahent_nazwa;
            _kontrahent_nip = kontrahent_nip;
            _kontrahent_pesel = kontrahent_pesel;
            _netto = netto;
            _vat = vat;
            _brutto = brutto;
            _opis = opis;
            _data_ksi = data_ksi;
            _data_rej = data_rej;
            _kontrahent_adres = kontrahent_adres;
            _komputer = komputer;
            _usr_ins = usr_ins;
            _data_ins = data_ins;
            _fisk_data = fisk_data;
            _fisk_usr = fisk_usr;
            _fisk_config = fisk_config;
            _paragony = paragony;
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// Procedura pDokSpr_add_zal
        /// </summary>
        public static System.Data.DataTable pDokSpr_add_zal(RalberiaSQLConnection connection, SqlTransaction transakcja, ref decimal brutto, string usr_ins, long usr_id, DDane DokZal, ref short blad, ref string info)
        {
            // Runs pDokSpr_add_zal and returns its first result set. Through ref arguments it also
            // hands back the procedure's @brutto, @blad and @info outputs, so the caller gets a
            // table and three values from one round trip.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_add_zal";
                // transakcja must be the local transaction currently open on this connection, or
                // null when none is open; with a pending transaction and a command left
                // unenlisted, SqlClient throws on execute. Every wrapper here sets Transaction the
                // same way.
                cmd.Transaction = transakcja;
                // @brutto is output only: the incoming value just lets AddWithValue infer a
                // decimal type and is never sent. After execution the procedure's value replaces
                // the caller's brutto, so an initial 0 and an initial 99 lead to the same call.
                cmd.Parameters.AddWithValue("@brutto", brutto).Direction = ParameterDirection.Output;
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                // The table-valued argument is attached only when it holds at least one row. A
                // null or empty DDane leaves @DokZal off the command entirely, so the procedure
                // runs with no rows for it.
                if (DokZal != null && DokZal.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokZal", DokZal);
                    // TypeName must name the server's user-defined table type, and the rows in
                    // DokZal must match that type's column layout, or the server rejects the call;
                    // Structured tells SqlClient to stream the collection as a table-valued
                    // parameter.
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                // @blad is declared output only with SmallInt, so it arrives back as a boxed
                // short. The caller's incoming blad value is never read or sent.
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                // The 250-character size bounds the text SqlClient returns for @info; a longer
                // message from the procedure comes back cut to 250 characters.
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    // Fill reads the first result set into dt and closes the reader it used.
                    // Output parameter values are only populated once that reader is closed, which
                    // is why the three reads below come after Fill and not before it.
                    adapter.Fill(dt);
                }
                // If the procedure leaves an output at NULL, Value holds DBNull and these direct
                // casts throw InvalidCastException, so pDokSpr_add_zal must assign @brutto, @blad
                // and @info on every path.
                brutto = (decimal)cmd.Parameters["@brutto"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
            // dt is a fresh table created per call, so the caller owns it; an empty first result
            // set yields a table with columns but no rows.
            return dt;
        }


        /// <summary>
        /// Procedura pDokSpr_add_zal_poz
        /// </summary>
        public static DataTable pDokSpr_add_zal_poz(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane DokZal, long dokzao_id)
        {
            // Runs pDokSpr_add_zal_poz with the optional @DokZal table and @dokzao_id, and returns
            // its first result set. It takes no output parameters, so any failure signal has to
            // come from the rows or from a SqlException.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_add_zal_poz";
                cmd.Transaction = transakcja;
                // As elsewhere, a null or empty DokZal leaves @DokZal off the command altogether.
                if (DokZal != null && DokZal.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokZal", DokZal);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                // Parameter order does not matter here: with CommandType.StoredProcedure SqlClient
                // binds by name, so adding @dokzao_id after the table parameter is fine.
                cmd.Parameters.AddWithValue("@dokzao_id", dokzao_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }

            }
            return dt;
        }

        /// <summary>
        /// Procedura pDokSprDokMagWzRodz - jakie rodzaje wz sa dostepne
        /// </summary>
        public static System.Data.DataTable pDokSprDokMagWzRodz(RalberiaSQLConnection connection, SqlTransaction transakcja, long usr_id)
        {
            // Calls pDokSprDokMagWzRodz for the given usr_id and returns the rows it selects. The
            // DataTable is built fresh, so repeated calls never share state.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprDokMagWzRodz";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@usr_id", usr_id);

                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Procedura pDokSprDokMagWz
        /// </summary>
        public static void pDokSprDokMagWz(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane DokNag, long dokmag_rodz_id, string usr_ins, long usr_id, ref short blad, ref string info)
        {
            // Runs pDokSprDokMagWz with an optional @DokNag table and returns nothing but the
            // @blad and @info outputs. Any result rows the procedure produces are read past and
            // discarded.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprDokMagWz";
                cmd.Transaction = transakcja;
                if (DokNag != null && DokNag.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokNag", DokNag);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@dokmag_rodz_id", dokmag_rodz_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                // Read moves at most onto the first row, and Close then drains whatever remains.
                // Outputs become readable only after the reader is closed, so this block must
                // finish before blad and info are read below. The same Read-then-Close pattern
                // recurs in every void wrapper here.
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // Both casts assume the procedure sets @blad and @info. A NULL would arrive as
                // DBNull and throw InvalidCastException here, after the procedure has already run
                // inside the caller's transaction.
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSprDokMagMatMag - materialy o rodzajach zalazniajacych magazyny i nie podpiete do zadnego magazynu
        /// </summary>
        public static System.Data.DataTable pDokSprDokMagMatMag(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dDokspr, long usr_id)
        {
            // Runs pDokSprDokMagMatMag for an optional set of rows and a user id, returning the
            // first result set as a new DataTable.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprDokMagMatMag";
                cmd.Transaction = transakcja;
                if (dDokspr != null && dDokspr.Count > 0)
                {
                    // The SQL parameter is named @dDokSpr while the C# argument is dDokspr. Only
                    // the quoted name has to match the procedure's declaration.
                    SqlParameter prm = cmd.Parameters.AddWithValue("@dDokSpr", dDokspr);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Procedura pDokSprDokMagMat - przypisanie materialow do magazynow
        /// </summary>
        public static System.Data.DataTable pDokSprDokMagMat(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dDokspr, long magazyn_id, ref short blad, ref string info)
        {
            // Runs pDokSprDokMagMat for the given rows and magazyn_id, returning both the first
            // result set and the @blad and @info outputs. Fill closing its reader is what lets the
            // outputs be read afterwards.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprDokMagMat";
                cmd.Transaction = transakcja;
                if (dDokspr != null && dDokspr.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@dDokSpr", dDokspr);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
                // Read after Fill has returned. Reading before Fill would give empty values,
                // because output parameters are only populated once the reader is closed.
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
            return dt;
        }

        /// <summary>
        /// Procedura pDokSpr_add
        /// </summary>
        public static void pDokSpr_add(
            RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dokspr_id, long rodzaj_id, bool czy_dokmag, bool czy_dokkas, bool czy_detal, bool czy_split_payment, bool czy_vat_marza, long? gtu, long? odp, long? ods, string ksefnr, string ksefozn, long obiekt_id, DateTime data_wys, DateTime data_spr, DateTime data_pla, DateTime data_ksi, DateTime data_rej, long platnosc_typ_id, long waluta_id, long kurs_id, decimal kurs, bool czy_kursc, decimal brutto, long cennik_rodzaj_id, string firma_bank, string firma_konto, long kontrahent_id, string kontrahent_nazwa, string kontrahent_adres, string kontrahent_nip, string kontrahent_pesel, long odbiorca_id, string odbiorca_nazwa, string odbiorca_adres, string odbiorca_nip, string odbiorca_info, string opis, string opis_ksi, string opis_korekty, string usr_ins, long usr_id, long kasa_id, DDokPoz DokPoz, DDokPozP DokPozP, DDokPlat DokPlat, DDane DokZao, DDane DokZal, bool czy_zaliczka_rozl, string parametry, ref short blad, ref string info)
        {
            // Runs pDokSpr_add with a long list of scalar arguments and up to five table-valued
            // parameters. dokspr_id goes both ways: the caller's value is sent and then replaced
            // by the procedure's @dokspr_id output. The method returns no rows, and any failure
            // reported by the procedure comes back only in blad and info.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_add";
                cmd.Transaction = transakcja;
                // InputOutput sends the caller's current dokspr_id and reads the procedure's value
                // back into the same ref argument.
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@czy_dokmag", czy_dokmag);
                cmd.Parameters.AddWithValue("@czy_dokkas", czy_dokkas);
                cmd.Parameters.AddWithValue("@czy_detal", czy_detal);
                cmd.Parameters.AddWithValue("@czy_split_payment", czy_split_payment);
                cmd.Parameters.AddWithValue("@czy_vat_marza", czy_vat_marza);
                // A null long? is turned into DBNull.Value, so the procedure receives SQL NULL. A
                // plain C# null would instead leave the argument unsent. With a value, for example
                // 5, it goes out as a bigint.
                if (gtu == null) cmd.Parameters.AddWithValue("@gtu", DBNull.Value); else cmd.Parameters.AddWithValue("@gtu", gtu);
                if (odp == null) cmd.Parameters.AddWithValue("@odp", DBNull.Value); else cmd.Parameters.AddWithValue("@odp", odp);
                if (ods == null) cmd.Parameters.AddWithValue("@ods", DBNull.Value); else cmd.Parameters.AddWithValue("@ods", ods);
                // Strings go through AddWithValue as is. A null string leaves the parameter
                // without a value, so SqlClient omits it and the procedure either uses its own
                // default or fails for a missing argument. Pass "" or DBNull to send a real value.
                cmd.Parameters.AddWithValue("@ksefnr", ksefnr);
                cmd.Parameters.AddWithValue("@ksefozn", ksefozn);
                cmd.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                // AddWithValue maps DateTime to SqlDbType.DateTime, which cannot hold dates before
                // 1753. Passing DateTime.MinValue, which Parse uses for a missing date, therefore
                // fails on execute with an overflow error. The same limit applies to every
                // DateTime argument in this class.
                cmd.Parameters.AddWithValue("@data_wys", data_wys);
                cmd.Parameters.AddWithValue("@data_spr", data_spr);
                cmd.Parameters.AddWithValue("@data_pla", data_pla);
                cmd.Parameters.AddWithValue("@data_ksi", data_ksi);
                cmd.Parameters.AddWithValue("@data_rej", data_rej);
                cmd.Parameters.AddWithValue("@platnosc_typ_id", platnosc_typ_id);
                cmd.Parameters.AddWithValue("@waluta_id", waluta_id);
                cmd.Parameters.AddWithValue("@kurs_id", kurs_id);
                // kurs and brutto are inferred as decimals whose precision and scale come from the
                // value passed, so the server receives exactly the digits supplied here.
                cmd.Parameters.AddWithValue("@kurs", kurs);
                cmd.Parameters.AddWithValue("@czy_kursc", czy_kursc);
                cmd.Parameters.AddWithValue("@brutto", brutto);
                cmd.Parameters.AddWithValue("@cennik_rodzaj_id", cennik_rodzaj_id);
                cmd.Parameters.AddWithValue("@firma_bank", firma_bank);
                cmd.Parameters.AddWithValue("@firma_konto", firma_konto);
                cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                cmd.Parameters.AddWithValue("@kontrahent_nazwa", kontrahent_nazwa);
                cmd.Parameters.AddWithValue("@kontrahent_adres", kontrahent_adres);
                cmd.Parameters.AddWithValue("@kontrahent_nip", kontrahent_nip);
                cmd.Parameters.AddWithValue("@kontrahent_pesel", kontrahent_pesel);
                cmd.Parameters.AddWithValue("@odbiorca_id", odbiorca_id);
                cmd.Parameters.AddWithValue("@odbiorca_nazwa", odbiorca_nazwa);
                cmd.Parameters.AddWithValue("@odbiorca_adres", odbiorca_adres);
                cmd.Parameters.AddWithValue("@odbiorca_nip", odbiorca_nip);
                cmd.Parameters.AddWithValue("@odbiorca_info", odbiorca_info);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@opis_ksi", opis_ksi);
                cmd.Parameters.AddWithValue("@opis_korekty", opis_korekty);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@kasa_id", kasa_id);
                // Each collection is attached only when non-null and non-empty, with the
                // user-defined type named per collection: dbo.dDokPoz, dbo.dDokPozP and
                // dbo.dDokPlat here, and dbo.dDane for the two id lists below.
                if (DokPoz != null && DokPoz.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokPoz", DokPoz);
                    prm.TypeName = "dbo.dDokPoz";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                if (DokPozP != null && DokPozP.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokPozP", DokPozP);
                    prm.TypeName = "dbo.dDokPozP";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                if (DokPlat != null && DokPlat.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokPlat", DokPlat);
                    prm.TypeName = "dbo.dDokPlat";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                // DokZao and DokZal share the dbo.dDane table type but go to separate parameters,
                // so swapping the two arguments would not be caught by type checking here.
                if (DokZao != null && DokZao.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokZao", DokZao);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                if (DokZal != null && DokZal.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokZal", DokZal);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                // Parameters are bound by name, so scalar arguments added after the tables are
                // matched just as well as the ones added before them.
                cmd.Parameters.AddWithValue("@czy_zaliczka_rozl", czy_zaliczka_rozl);
                cmd.Parameters.AddWithValue("@parametry", parametry);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                // Any rows pDokSpr_add selects are dropped; only the outputs are kept once the
                // reader has been closed.
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // Unboxing to long needs @dokspr_id to come back as bigint and non-NULL; this is
                // the new or updated id the caller receives.
                dokspr_id = (long)cmd.Parameters["@dokspr_id"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSpr_edit
        /// </summary>
        public static void pDokSpr_edit(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, short tryb, bool czy_edit_poz, long rodzaj_id, bool czy_dokmag, bool czy_dokkas, bool czy_detal, bool czy_split_payment, bool czy_vat_marza, long? gtu, long? odp, long? ods, string ksefnr, string ksefozn, long obiekt_id, DateTime data_wys, DateTime data_spr, DateTime data_pla, DateTime data_ksi, DateTime data_rej, long platnosc_typ_id, long waluta_id, long kurs_id, decimal kurs, bool czy_kursc, decimal brutto, long cennik_rodzaj_id, string firma_bank, string firma_konto, long kontrahent_id, string kontrahent_nazwa, string kontrahent_adres, string kontrahent_nip, string kontrahent_pesel, long odbiorca_id, string odbiorca_nazwa, string odbiorca_adres, string odbiorca_nip, string odbiorca_info, string opis, string opis_ksi, string opis_korekty, string usr_ins, long usr_id, long kasa_id, DDokPoz DokPoz, DDokPozP DokPozP, DDokPlat DokPlat, string parametry, ref short blad, ref string info)
        {
            // Runs pDokSpr_edit with most of pDokSpr_add's arguments plus tryb and czy_edit_poz,
            // but without the DokZao and DokZal tables or czy_zaliczka_rozl. Here dokspr_id is
            // input only, so the document id is fixed by the caller and not returned.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                SqlConnection con = new SqlConnection();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_edit";
                cmd.Transaction = transakcja;
                // Unlike pDokSpr_add, @dokspr_id has the default Input direction, so nothing is
                // read back into it.
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                // A short tryb is inferred as SmallInt, matching how tryb is passed in the other
                // wrappers that take it.
                cmd.Parameters.AddWithValue("@tryb", tryb);
                cmd.Parameters.AddWithValue("@czy_edit_poz", czy_edit_poz);
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@czy_dokmag", czy_dokmag);
                cmd.Parameters.AddWithValue("@czy_dokkas", czy_dokkas);
                cmd.Parameters.AddWithValue("@czy_detal", czy_detal);
                cmd.Parameters.AddWithValue("@czy_split_payment", czy_split_payment);
                cmd.Parameters.AddWithValue("@czy_vat_marza", czy_vat_marza);
                if (gtu == null) cmd.Parameters.AddWithValue("@gtu", DBNull.Value); else cmd.Parameters.AddWithValue("@gtu", gtu);
                if (odp == null) cmd.Parameters.AddWithValue("@odp", DBNull.Value); else cmd.Parameters.AddWithValue("@odp", odp);
                if (ods == null) cmd.Parameters.AddWithValue("@ods", DBNull.Value); else cmd.Parameters.AddWithValue("@ods", ods);
                cmd.Parameters.AddWithValue("@ksefnr", ksefnr);
                cmd.Parameters.AddWithValue("@ksefozn", ksefozn);
                cmd.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                cmd.Parameters.AddWithValue("@data_wys", data_wys);
                cmd.Parameters.AddWithValue("@data_spr", data_spr);
                cmd.Parameters.AddWithValue("@data_pla", data_pla);
                cmd.Parameters.AddWithValue("@data_ksi", data_ksi);
                cmd.Parameters.AddWithValue("@data_rej", data_rej);
                cmd.Parameters.AddWithValue("@platnosc_typ_id", platnosc_typ_id);
                cmd.Parameters.AddWithValue("@waluta_id", waluta_id);
                cmd.Parameters.AddWithValue("@kurs_id", kurs_id);
                cmd.Parameters.AddWithValue("@kurs", kurs);
                cmd.Parameters.AddWithValue("@czy_kursc", czy_kursc);
                cmd.Parameters.AddWithValue("@brutto", brutto);
                cmd.Parameters.AddWithValue("@cennik_rodzaj_id", cennik_rodzaj_id);
                cmd.Parameters.AddWithValue("@firma_bank", firma_bank);
                cmd.Parameters.AddWithValue("@firma_konto", firma_konto);
                cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                cmd.Parameters.AddWithValue("@kontrahent_nazwa", kontrahent_nazwa);
                cmd.Parameters.AddWithValue("@kontrahent_adres", kontrahent_adres);
                cmd.Parameters.AddWithValue("@kontrahent_nip", kontrahent_nip);
                cmd.Parameters.AddWithValue("@kontrahent_pesel", kontrahent_pesel);
                cmd.Parameters.AddWithValue("@odbiorca_id", odbiorca_id);
                cmd.Parameters.AddWithValue("@odbiorca_nazwa", odbiorca_nazwa);
                cmd.Parameters.AddWithValue("@odbiorca_adres", odbiorca_adres);
                cmd.Parameters.AddWithValue("@odbiorca_nip", odbiorca_nip);
                cmd.Parameters.AddWithValue("@odbiorca_info", odbiorca_info);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@opis_ksi", opis_ksi);
                cmd.Parameters.AddWithValue("@opis_korekty", opis_korekty);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@kasa_id", kasa_id);
                // The three collections follow the same rule: an empty or null one is simply not
                // sent, which the procedure has to treat as no rows for that table.
                if (DokPoz != null && DokPoz.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokPoz", DokPoz);
                    prm.TypeName = "dbo.dDokPoz";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                if (DokPozP != null && DokPozP.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokPozP", DokPozP);
                    prm.TypeName = "dbo.dDokPozP";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                if (DokPlat != null && DokPlat.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokPlat", DokPlat);
                    prm.TypeName = "dbo.dDokPlat";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@parametry", parametry);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSprPozGrupuj - zgrupowanie pozycji dokumentu
        /// </summary>
        public static void pDokSprPozGrupuj(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, ref short blad, ref string info)
        {
            // Runs pDokSprPozGrupuj for one document id and hands back only @blad and @info.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprPozGrupuj";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSpr_del
        /// </summary>
        public static void pDokSpr_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, string symbol, DateTime data_dok, short tryb, long usr_id, string usr_del, ref short blad, ref string info)
        {
            // Runs pDokSpr_del with the id, symbol, date, tryb and user data, returning only @blad
            // and @info. Because the command joins the caller's transaction, the deletion stays
            // reversible until the caller commits.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_del";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@symbol", symbol);
                // data_dok is bound as SQL datetime, so it has to fall within that type's range
                // (from 1753 on).
                cmd.Parameters.AddWithValue("@data_dok", data_dok);
                cmd.Parameters.AddWithValue("@tryb", tryb);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_del", usr_del);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSpr_kor
        /// </summary>
        public static void pDokSpr_kor(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dokspr_id, short tryb, long dokspr_id_kor, long rodzaj_id, bool czy_dokmag, bool czy_dokkas, bool czy_detal, bool czy_split_payment, bool czy_vat_marza, long? gtu, long? odp, long? ods, string ksefnr, string ksefozn, DateTime data_wys, DateTime data_spr, DateTime data_pla, DateTime data_ksi, DateTime data_rej, long platnosc_typ_id, long waluta_id, long kurs_id, decimal kurs, decimal brutto, long cennik_rodzaj_id, string firma_bank, string firma_konto, long kontrahent_id, string kontrahent_nazwa, string kontrahent_adres, string kontrahent_nip, string kontrahent_pesel, long odbiorca_id, string odbiorca_nazwa, string odbiorca_adres, string odbiorca_nip, string odbiorca_info, string opis, string opis_korekty, string usr_ins, long usr_id, long kasa_id, DDokPoz DokPoz, DDokPozP DokPozP, DDokPlat DokPlat, string parametry, ref short blad, ref string info)
        {
            // Runs pDokSpr_kor, which receives dokspr_id_kor as the related document id alongside
            // almost the same field set as pDokSpr_add. It has no obiekt_id, opis_ksi, czy_kursc,
            // DokZao or DokZal. The document id it returns comes back through ref dokspr_id.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_kor";
                cmd.Transaction = transakcja;
                // InputOutput: the caller's dokspr_id is sent and then overwritten with the
                // procedure's value.
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@tryb", tryb);
                // Plain input; the procedure gets the related document id and nothing is returned
                // through it.
                cmd.Parameters.AddWithValue("@dokspr_id_kor", dokspr_id_kor);
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@czy_dokmag", czy_dokmag);
                cmd.Parameters.AddWithValue("@czy_dokkas", czy_dokkas);
                cmd.Parameters.AddWithValue("@czy_detal", czy_detal);
                cmd.Parameters.AddWithValue("@czy_split_payment", czy_split_payment);
                cmd.Parameters.AddWithValue("@czy_vat_marza", czy_vat_marza);
                if (gtu == null) cmd.Parameters.AddWithValue("@gtu", DBNull.Value); else cmd.Parameters.AddWithValue("@gtu", gtu);
                if (odp == null) cmd.Parameters.AddWithValue("@odp", DBNull.Value); else cmd.Parameters.AddWithValue("@odp", odp);
                if (ods == null) cmd.Parameters.AddWithValue("@ods", DBNull.Value); else cmd.Parameters.AddWithValue("@ods", ods);
                cmd.Parameters.AddWithValue("@ksefnr", ksefnr);
                cmd.Parameters.AddWithValue("@ksefozn", ksefozn);
                cmd.Parameters.AddWithValue("@data_wys", data_wys);
                cmd.Parameters.AddWithValue("@data_spr", data_spr);
                cmd.Parameters.AddWithValue("@data_pla", data_pla);
                cmd.Parameters.AddWithValue("@data_ksi", data_ksi);
                cmd.Parameters.AddWithValue("@data_rej", data_rej);
                cmd.Parameters.AddWithValue("@platnosc_typ_id", platnosc_typ_id);
                cmd.Parameters.AddWithValue("@waluta_id", waluta_id);
                cmd.Parameters.AddWithValue("@kurs_id", kurs_id);
                cmd.Parameters.AddWithValue("@kurs", kurs);
                cmd.Parameters.AddWithValue("@brutto", brutto);
                cmd.Parameters.AddWithValue("@cennik_rodzaj_id", cennik_rodzaj_id);
                cmd.Parameters.AddWithValue("@firma_bank", firma_bank);
                cmd.Parameters.AddWithValue("@firma_konto", firma_konto);
                cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                cmd.Parameters.AddWithValue("@kontrahent_nazwa", kontrahent_nazwa);
                cmd.Parameters.AddWithValue("@kontrahent_adres", kontrahent_adres);
                cmd.Parameters.AddWithValue("@kontrahent_nip", kontrahent_nip);
                cmd.Parameters.AddWithValue("@kontrahent_pesel", kontrahent_pesel);
                cmd.Parameters.AddWithValue("@odbiorca_id", odbiorca_id);
                cmd.Parameters.AddWithValue("@odbiorca_nazwa", odbiorca_nazwa);
                cmd.Parameters.AddWithValue("@odbiorca_adres", odbiorca_adres);
                cmd.Parameters.AddWithValue("@odbiorca_nip", odbiorca_nip);
                cmd.Parameters.AddWithValue("@odbiorca_info", odbiorca_info);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@opis_korekty", opis_korekty);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@kasa_id", kasa_id);
                if (DokPoz != null && DokPoz.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokPoz", DokPoz);
                    prm.TypeName = "dbo.dDokPoz";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                if (DokPozP != null && DokPozP.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokPozP", DokPozP);
                    prm.TypeName = "dbo.dDokPozP";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                if (DokPlat != null && DokPlat.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokPlat", DokPlat);
                    prm.TypeName = "dbo.dDokPlat";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@parametry", parametry);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                dokspr_id = (long)cmd.Parameters["@dokspr_id"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSpr_kor_skonto
        /// </summary>
        public static void pDokSpr_kor_skonto(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dokspr_id, long dokspr_id_get, DateTime data_plat, long rodzaj_id, string usr_ins, long usr_id, ref short blad, ref string info)
        {
            // Runs pDokSpr_kor_skonto from a source id dokspr_id_get, a payment date and a
            // rodzaj_id, returning the resulting id through ref dokspr_id together with @blad and
            // @info.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_kor_skonto";
                cmd.Transaction = transakcja;
                // As in pDokSpr_add, the incoming dokspr_id is sent and then replaced by the
                // procedure's output.
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@dokspr_id_get", dokspr_id_get);
                cmd.Parameters.AddWithValue("@data_plat", data_plat);
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                dokspr_id = (long)cmd.Parameters["@dokspr_id"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSprKasa - wlasciwa sprzedaz i przypisanie kasy
        /// </summary>
        public static void pDokSprKasa(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, long kasa_id, string usr_ins, ref short blad, ref string info)
        {
            // Runs pDokSprKasa for one document and kasa_id, returning only @blad and @info.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprKasa";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@kasa_id", kasa_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSpr_fvat - wystawienie faktury vat na paragony
        /// </summary>
        public static void pDokSpr_fvat(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dokspr_id, long rodzaj_id, long kontrahent_id, string kontrahent_nazwa, string kontrahent_adres, string kontrahent_nip, string kontrahent_pesel, DDane dParagony, string parametry, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            // Runs pDokSpr_fvat with contractor data and an optional dParagony table, returning
            // the new id through ref dokspr_id.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_fvat";
                cmd.Transaction = transakcja;
                // @dokspr_id is declared Output only, unlike pDokSpr_add, so the caller's incoming
                // dokspr_id is never sent. Whatever value the caller passes in, it ends up holding
                // the procedure's BigInt output.
                cmd.Parameters.Add("@dokspr_id", System.Data.SqlDbType.BigInt);
                cmd.Parameters["@dokspr_id"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                cmd.Parameters.AddWithValue("@kontrahent_nazwa", kontrahent_nazwa);
                cmd.Parameters.AddWithValue("@kontrahent_adres", kontrahent_adres);
                cmd.Parameters.AddWithValue("@kontrahent_nip", kontrahent_nip);
                cmd.Parameters.AddWithValue("@kontrahent_pesel", kontrahent_pesel);
                // With no rows in dParagony the parameter is omitted, so the procedure gets an
                // empty list of source documents.
                if (dParagony != null && dParagony.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@dParagony", dParagony);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@parametry", parametry);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // The output must be non-NULL bigint; a NULL would throw InvalidCastException when
                // unboxing to long.
                dokspr_id = (long)cmd.Parameters["@dokspr_id"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSpr_fvwdr
        /// </summary>
        public static void pDokSpr_fvwdr(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, string usr_ins, ref short blad, ref string info)
        {
            // Runs pDokSpr_fvwdr for one id and usr_ins, returning only @blad and @info.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_fvwdr";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSpr_fisk - jak na paragonie sa zmiany typu kwot (np. nagroda dla klienta) to wystawienie faktury fiskalnej
        /// </summary>
        public static void pDokSpr_fisk(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, string usr_ins, ref short blad, ref string info)
        {
            // Runs pDokSpr_fisk for one document id and usr_ins, returning only @blad and @info;
            // no rows or ids come back to the caller.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_fisk";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSpr_close - zamykanie dokumentow
        /// </summary>
        public static void pDokSpr_close(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb, DDane DokNag, string usr_ins, long usr_id, long kasa_id, ref short blad, ref string info)
        {
            // Runs pDokSpr_close over an optional DokNag list with tryb, user and kasa_id,
            // returning @blad and @info.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // CommandTimeout is in seconds: 1200 allows this call 20 minutes instead of
                // SqlClient's 30-second default before it gives up and throws.
                cmd.CommandTimeout = 1200;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_close";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@tryb", tryb);
                // A null or empty DokNag leaves @DokNag off the command, so the procedure runs
                // with no rows for it and tryb plus the other scalars decide what it acts on.
                if (DokNag != null && DokNag.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokNag", DokNag);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@kasa_id", kasa_id);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSpr_close_undo - cofanie zamykania dokumentow
        /// </summary>
        public static void pDokSpr_close_undo(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb, DDane DokNag, long usr_id, string usr_del, ref short blad, ref string info)
        {
            // Runs pDokSpr_close_undo over an optional DokNag list with tryb and user data,
            // returning @blad and @info.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // 300 seconds, so this call may run for up to 5 minutes, a quarter of the 1200
                // seconds given to pDokSpr_close.
                cmd.CommandTimeout = 300;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_close_undo";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@tryb", tryb);
                if (DokNag != null && DokNag.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokNag", DokNag);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_del", usr_del);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSpr_close_EwdSpr
        /// </summary>
        public static void pDokSpr_close_EwdSpr(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, ref short blad, ref string info)
        {
            // Runs pDokSpr_close_EwdSpr for one document id, returning only @blad and @info.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_close_EwdSpr";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSprGetRabat - pobierz wartosc rabatu(marzy) dla produktu jezeli kontrahent ma wyliczana wedlug marzy/rabatow
        /// </summary>
        public static void pDokSprGetRabat(RalberiaSQLConnection connection, SqlTransaction transakcja, long kontrahent_id, long towar_id, ref decimal rabat)
        {
            // Runs pDokSprGetRabat for a kontrahent_id and towar_id, returning a single decimal
            // through ref rabat; there are no @blad or @info outputs here.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprGetRabat";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                // Declared as Decimal with no precision or scale set and Output direction, so the
                // caller's incoming rabat is never sent.
                cmd.Parameters.Add("@rabat", System.Data.SqlDbType.Decimal);
                cmd.Parameters["@rabat"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // A NULL @rabat would arrive as DBNull and throw InvalidCastException here, so the
                // procedure has to return a number for every kontrahent_id and towar_id pair
                // passed.
                rabat = (decimal)cmd.Parameters["@rabat"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSprPozP
        /// </summary>
        public static void pDokSprPozP(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, long dokspr_poz_id, string usr_ins, DDokPozP DokPozP, ref short blad, ref string info)
        {
            // Runs pDokSprPozP for one document and one position id, with an optional DokPozP
            // table, returning @blad and @info.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprPozP";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@dokspr_poz_id", dokspr_poz_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                if (DokPozP != null && DokPozP.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokPozP", DokPozP);
                    prm.TypeName = "dbo.dDokPozP";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSprFast
        /// </summary>
        public static void pDokSprFast(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dokspr_id_pa, ref long dokspr_id_fv, long rodzaj_id, bool czy_fvat, long kontrahent_id, string kontrahent_nazwa, string kontrahent_adres, string kontrahent_nip, string kontrahent_pesel, decimal brutto, string opis, long usr_id, string usr_ins, DDokPlat dDokPlat, DDokPoz dDokPoz, string parametry, ref short blad, ref string info)
        {
            // Runs pDokSprFast with contractor data, brutto, and optional payment and position
            // tables. It returns two ids, dokspr_id_pa and dokspr_id_fv, both through InputOutput
            // parameters.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprFast";
                cmd.Transaction = transakcja;
                // Both ids are sent with their incoming values and then replaced by the
                // procedure's outputs, so each ref argument ends up holding the server's value.
                cmd.Parameters.AddWithValue("@dokspr_id_pa", dokspr_id_pa).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@dokspr_id_fv", dokspr_id_fv).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@czy_fvat", czy_fvat);
                cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                cmd.Parameters.AddWithValue("@kontrahent_nazwa", kontrahent_nazwa);
                cmd.Parameters.AddWithValue("@kontrahent_adres", kontrahent_adres);
                cmd.Parameters.AddWithValue("@kontrahent_nip", kontrahent_nip);
                cmd.Parameters.AddWithValue("@kontrahent_pesel", kontrahent_pesel);
                cmd.Parameters.AddWithValue("@brutto", brutto);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                if (dDokPlat != null && dDokPlat.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@dDokPlat", dDokPlat);
                    prm.TypeName = "dbo.dDokPlat";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                if (dDokPoz != null && dDokPoz.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@dDokPoz", dDokPoz);
                    prm.TypeName = "dbo.dDokPoz";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@parametry", parametry);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // Both casts need non-NULL bigint outputs; if the procedure leaves one at NULL,
                // for instance when it creates only one of the two documents, the cast throws
                // InvalidCastException.
                dokspr_id_pa = (long)cmd.Parameters["@dokspr_id_pa"].Value;
                dokspr_id_fv = (long)cmd.Parameters["@dokspr_id_fv"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSprKasyFis - wystawienie dokumentu PA z ladowaniem
        /// </summary>
        public static void pDokSprKasyFis(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dokspr_id, long kasyfis_def_id, decimal brutto, string usr_ins, DDokPoz DokPoz, ref short blad, ref string info)
        {
            // Runs pDokSprKasyFis with kasyfis_def_id, brutto and an optional DokPoz table,
            // returning the id through ref dokspr_id along with @blad and @info.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprKasyFis";
                cmd.Transaction = transakcja;
                // InputOutput, so the caller's dokspr_id is sent and then overwritten with the
                // procedure's value.
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@kasyfis_def_id", kasyfis_def_id);
                cmd.Parameters.AddWithValue("@brutto", brutto);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                if (DokPoz != null && DokPoz.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokPoz", DokPoz);
                    prm.TypeName = "dbo.dDokPoz";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                dokspr_id = (long)cmd.Parameters["@dokspr_id"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Updates opis and opis_ksi of one dbo.DokSpr row with a parameterized UPDATE and returns
        /// true when at least one row changed. It takes no transaction, so it may only be called
        /// while no local transaction is pending on this connection, or SqlClient throws.
        /// </summary>
        public static bool UpdateOpisy(RalberiaSQLConnection connection, long dokspr_id, string opis, string opis_ksi)
        {
            using (var cmd = connection.CreateCommand())
            {
                // CommandType stays at its default, Text, so this string is sent as a
                // parameterized batch; values travel only as parameters and are never spliced into
                // the SQL.
                cmd.CommandText = @"UPDATE DokSpr
SET opis = @opis,
    opis_ksi = @opis_ksi
WHERE dokspr_id = @dokspr_id";

                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@opis_ksi", opis_ksi);

                // ExecuteNonQuery returns the affected row count, so an unknown dokspr_id gives 0
                // and false. Triggers or a NOCOUNT setting on the server can also change that
                // count.
                return cmd.ExecuteNonQuery() > 0;
            }
        }

        /// <summary>
        /// Procedura pDokSpr_infdod - dodaje informacje do pola DokSpr.infdod
        /// </summary>
        public static void pDokSpr_infdod(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, string infdod, string usr_ins, ref short blad, ref string info)
        {
            // Runs pDokSpr_infdod with a document id, the infdod text and usr_ins, returning @blad
            // and @info.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_infdod";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@infdod", infdod);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSpr_duplikat - tworzy duplikat dokumentu - nowy dokument sprzedazy na podstawie istniejacego
        /// </summary>
        public static void pDokSpr_duplikat(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, string usr_ins, ref short blad, ref string info)
        {
            // Runs pDokSpr_duplikat for a source document id. No new id is returned through this
            // wrapper, only @blad and @info.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_duplikat";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSprZysk
        /// </summary>
        public static void pDokSprZysk(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, ref decimal zysk_wrt, ref decimal zysk_prc)
        {
            // Runs pDokSprZysk for one document and returns two decimals, zysk_wrt and zysk_prc,
            // through ref arguments.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprZysk";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                // Money outputs come back as System.Decimal, which is why the casts below unbox to
                // decimal; Money keeps four decimal places, so 12.345678 would arrive as 12.3457.
                cmd.Parameters.Add("@zysk_wrt", System.Data.SqlDbType.Money);
                cmd.Parameters["@zysk_wrt"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@zysk_prc", System.Data.SqlDbType.Money);
                cmd.Parameters["@zysk_prc"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // Each value must be non-NULL; a NULL output would make its cast throw
                // InvalidCastException.
                zysk_wrt = (decimal)cmd.Parameters["@zysk_wrt"].Value;
                zysk_prc = (decimal)cmd.Parameters["@zysk_prc"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSprFisk
        /// </summary>
        public static void pDokSprFisk(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, bool czy_system, string usr_fisk, int usr_odp, string tresc)
        {
            // Runs pDokSprFisk with five input values and reads no outputs, so this wrapper never
            // reports a result to the caller. Only a SqlException signals failure.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprFisk";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@czy_system", czy_system);
                cmd.Parameters.AddWithValue("@usr_fisk", usr_fisk);
                cmd.Parameters.AddWithValue("@usr_odp", usr_odp);
                cmd.Parameters.AddWithValue("@tresc", tresc);
                // The reader is opened and drained only to run the procedure to completion;
                // nothing from it is kept.
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Procedura pDokSprEwd
        /// </summary>
        public static void pDokSprEwd(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane DokSpr, int typ_ewd_add, string usr_ins, long usr_id, ref short blad, ref string info)
        {
            // Runs pDokSprEwd with an optional table of rows, typ_ewd_add and user data, returning
            // @blad and @info. Inside this method the name DokSpr refers to the DDane argument,
            // not to this class.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprEwd";
                cmd.Transaction = transakcja;
                if (DokSpr != null && DokSpr.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokSpr", DokSpr);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                // typ_ewd_add is an int, so AddWithValue infers SQL int for it.
                cmd.Parameters.AddWithValue("@typ_ewd_add", typ_ewd_add);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSprDokZaoGet
        /// </summary>
        public static System.Data.DataTable pDokSprDokZaoGet(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id)
        {
            // Runs pDokSprDokZaoGet for one document id and returns the first result set as a new
            // DataTable.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprDokZaoGet";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Procedura pDokSprDokMagMM_lst
        /// </summary>
        public static System.Data.DataSet pDokSprDokMagMM_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, long dokzao_id, long magazyn_id_m, long magazyn_id_p, long magazyn_id_w)
        {
            // Runs pDokSprDokMagMM_lst and returns a DataSet holding every result set the
            // procedure emits, not just the first.
            System.Data.DataSet ds = new System.Data.DataSet();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprDokMagMM_lst";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@dokzao_id", dokzao_id);
                cmd.Parameters.AddWithValue("@magazyn_id_m", magazyn_id_m);
                cmd.Parameters.AddWithValue("@magazyn_id_p", magazyn_id_p);
                cmd.Parameters.AddWithValue("@magazyn_id_w", magazyn_id_w);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    // Filling a DataSet with no table mappings names the tables Table, Table1,
                    // Table2 and so on in result order, so callers index them by position or by
                    // those names.
                    adapter.Fill(ds);
                }
            }
            return ds;
        }

        /// <summary>
        /// Procedura pDokSprDokMagMM
        /// </summary>
        public static void pDokSprDokMagMM(RalberiaSQLConnection connection, SqlTransaction transakcja, long rodzaj_id, long dokspr_id, long dokzao_id, long magazyn_id_pw, DateTime data, long kontrahent_id, string kontrahent_nazwa, string kontrahent_adres, long odbiorca_id, string odbiorca_nazwa, string odbiorca_adres, string opis, string usr_ins, DDokPozP dDokPozP, ref short blad, ref string info)
        {
            // Runs pDokSprDokMagMM with ids, a date, contractor and receiver data, and an optional
            // dDokPozP table, returning @blad and @info.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprDokMagMM";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@dokzao_id", dokzao_id);
                cmd.Parameters.AddWithValue("@magazyn_id_pw", magazyn_id_pw);
                // data is bound as SQL datetime, so DateTime.MinValue or any date before 1753
                // fails on execute.
                cmd.Parameters.AddWithValue("@data", data);
                cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                cmd.Parameters.AddWithValue("@kontrahent_nazwa", kontrahent_nazwa);
                cmd.Parameters.AddWithValue("@kontrahent_adres", kontrahent_adres);
                cmd.Parameters.AddWithValue("@odbiorca_id", odbiorca_id);
                cmd.Parameters.AddWithValue("@odbiorca_nazwa", odbiorca_nazwa);
                cmd.Parameters.AddWithValue("@odbiorca_adres", odbiorca_adres);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                // The parameter goes out as @dDokPozP with type dbo.dDokPozP; with no rows it is
                // omitted.
                if (dDokPozP != null && dDokPozP.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@dDokPozP", dDokPozP);
                    prm.TypeName = "dbo.dDokPozP";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSprHandlowiec
        /// </summary>
        public static void pDokSprHandlowiec(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, long dokspr_poz_id, long handlowiec_id, string usr_ins, long usr_id, ref short blad, ref string info)
        {
            // Runs pDokSprHandlowiec for a document, a position and handlowiec_id, returning @blad
            // and @info.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprHandlowiec";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@dokspr_poz_id", dokspr_poz_id);
                cmd.Parameters.AddWithValue("@handlowiec_id", handlowiec_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Procedura pDokSpr_lst
        /// </summary>
        public static System.Data.DataTable pDokSpr_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, long usr_id = 0, long kontrahent_id = 0, long okres_id_pod = 0, long okres_id_vat = 0, DDane dRodzaj = null, bool? czy_paragon = null, bool? czy_faktura = null, bool? czy_paragon_fv = null, bool? czy_korekta = null, bool? czy_zaliczka = null, bool? czy_skoryg = null, bool? czy_fisk = null, DateTime? data_wys_od = null, DateTime? data_wys_do = null, DateTime? data_spr_od = null, DateTime? data_spr_do = null, DateTime? data_ksi_od = null, DateTime? data_ksi_do = null, DateTime? data_pla_od = null, DateTime? data_pla_do = null, long towar_id = 0, string towar = "", long towar_rodzaj_id = 0, long handlowiec_id = 0, long vat_id = 0, long typ_rej_id = 0, long magazyn_id = 0, string opis = "", long zmiana_id = 0, bool? czy_gotowka = null, bool? czy_trans = null, bool? czy_brak_wz = null, bool? czy_vat_marza = default(bool?), long? gtu = -1, long? odp = -1, long? ods = -1, bool? czy_ksefozn = default(bool?), bool? czy_ksefnr = default(bool?), bool czy_refresh = false)
        {
            // Runs pDokSpr_lst with many optional filters and returns the first result set.
            // Defaults let a caller pass only dokspr_id, with everything else taking the values in
            // the signature.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_lst";
                cmd.Transaction = transakcja;
                // Numeric filters default to 0 in the signature and are always sent as values; 0
                // is sent like any other number, and what it means is up to the procedure.
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                cmd.Parameters.AddWithValue("@okres_id_pod", okres_id_pod);
                cmd.Parameters.AddWithValue("@okres_id_vat", okres_id_vat);
                // dRodzaj is sent only when it has rows, so the default null leaves @dRodzaj off
                // the command.
                if (dRodzaj != null && dRodzaj.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@dRodzaj", dRodzaj);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                // These nullable flags are passed straight through. When null, the parameter value
                // is a null reference, so SqlClient omits the argument and the procedure's own
                // default applies. The block further down instead sends an explicit SQL NULL.
                cmd.Parameters.AddWithValue("@czy_paragon", czy_paragon);
                cmd.Parameters.AddWithValue("@czy_faktura", czy_faktura);
                cmd.Parameters.AddWithValue("@czy_paragon_fv", czy_paragon_fv);
                cmd.Parameters.AddWithValue("@czy_korekta", czy_korekta);
                cmd.Parameters.AddWithValue("@czy_zaliczka", czy_zaliczka);
                cmd.Parameters.AddWithValue("@czy_skoryg", czy_skoryg);
                cmd.Parameters.AddWithValue("@czy_fisk", czy_fisk);
                // Date filters follow the same pass-through rule: a null DateTime? leaves the
                // argument unsent, while a value goes out as SQL datetime and must fall within its
                // range.
                cmd.Parameters.AddWithValue("@data_wys_od", data_wys_od);
                cmd.Parameters.AddWithValue("@data_wys_do", data_wys_do);
                cmd.Parameters.AddWithValue("@data_spr_od", data_spr_od);
                cmd.Parameters.AddWithValue("@data_spr_do", data_spr_do);
                cmd.Parameters.AddWithValue("@data_ksi_od", data_ksi_od);
                cmd.Parameters.AddWithValue("@data_ksi_do", data_ksi_do);
                cmd.Parameters.AddWithValue("@data_pla_od", data_pla_od);
                cmd.Parameters.AddWithValue("@data_pla_do", data_pla_do);
                // towar and opis default to "", which is sent as an empty string and not as NULL;
                // a caller passing null instead would leave the argument unsent.
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                cmd.Parameters.AddWithValue("@towar", towar);
                cmd.Parameters.AddWithValue("@towar_rodzaj_id", towar_rodzaj_id);
                cmd.Parameters.AddWithValue("@handlowiec_id", handlowiec_id);
                cmd.Parameters.AddWithValue("@vat_id", vat_id);
                cmd.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@zmiana_id", zmiana_id);
                // For these filters null becomes DBNull.Value, so the procedure receives an
                // explicit SQL NULL rather than using its own default. This is the opposite of the
                // pass-through handling above.
                if (czy_gotowka != null) cmd.Parameters.AddWithValue("@czy_gotowka", czy_gotowka); else cmd.Parameters.AddWithValue("@czy_gotowka", DBNull.Value);
                if (czy_trans != null) cmd.Parameters.AddWithValue("@czy_trans", czy_trans); else cmd.Parameters.AddWithValue("@czy_trans", DBNull.Value);
                if (czy_brak_wz != null) cmd.Parameters.AddWithValue("@czy_brak_wz", czy_brak_wz); else cmd.Parameters.AddWithValue("@czy_brak_wz", DBNull.Value);
                if (czy_vat_marza != null) cmd.Parameters.AddWithValue("@czy_vat_marza", czy_vat_marza); else cmd.Parameters.AddWithValue("@czy_vat_marza", DBNull.Value);
                // gtu, odp and ods default to -1 in the signature, so an omitted argument sends
                // the number -1; only a caller who passes null explicitly gets SQL NULL.
                if (gtu != null) cmd.Parameters.AddWithValue("@gtu", gtu); else cmd.Parameters.AddWithValue("@gtu", DBNull.Value);
                if (odp != null) cmd.Parameters.AddWithValue("@odp", odp); else cmd.Parameters.AddWithValue("@odp", DBNull.Value);
                if (ods != null) cmd.Parameters.AddWithValue("@ods", ods); else cmd.Parameters.AddWithValue("@ods", DBNull.Value);
                if (czy_ksefozn != null) cmd.Parameters.AddWithValue("@czy_ksefozn", czy_ksefozn); else cmd.Parameters.AddWithValue("@czy_ksefozn", DBNull.Value);
                if (czy_ksefnr != null) cmd.Parameters.AddWithValue("@czy_ksefnr", czy_ksefnr); else cmd.Parameters.AddWithValue("@czy_ksefnr", DBNull.Value);
                // czy_refresh is a plain bool defaulting to false, so the procedure always
                // receives a value for it.
                cmd.Parameters.AddWithValue("@czy_refresh", czy_refresh);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    // Only the first result set is loaded into dt; any further result sets from
                    // pDokSpr_lst are ignored by Fill(DataTable).
                    adapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Procedura pDokSpr_lst_dok
        /// </summary>
        public static System.Data.DataTable pDokSpr_lst_dok(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id)
        {
            // Runs pDokSpr_lst_dok for one document id and returns its first result set.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_lst_dok";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Procedura pDokSpr_lst_fisk
        /// </summary>
        public static System.Data.DataTable pDokSpr_lst_fisk(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, DateTime data)
        {
            // Runs pDokSpr_lst_fisk for an id and a date, returning its first result set; the date
            // must lie within SQL datetime range.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_lst_fisk";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@data", data);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Procedura pDokSpr_lst_plat
        /// </summary>
        public static System.Data.DataTable pDokSpr_lst_plat(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id)
        {
            // Runs pDokSpr_lst_plat for one document id and returns its first result set.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_lst_plat";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Procedura pDokSpr_lst_poz
        /// </summary>
        public static System.Data.DataTable pDokSpr_lst_poz(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id)
        {
            // Runs pDokSpr_lst_poz for one document id and returns its first result set.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_lst_poz";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Procedura pDokSpr_lst_poz_partia
        /// </summary>
        public static System.Data.DataTable pDokSpr_lst_poz_partia(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, long dokspr_poz_id, long towar_id)
        {
            // Runs pDokSpr_lst_poz_partia for a document, a position and a towar_id, returning its
            // first result set.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_lst_poz_partia";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@dokspr_poz_id", dokspr_poz_id);
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Procedura pDokSpr_lst_sum
        /// </summary>
        public static System.Data.DataTable pDokSpr_lst_sum(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id)
        {
            // Runs pDokSpr_lst_sum for one document id and returns its first result set.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSpr_lst_sum";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Procedura pDokSprPozP_lst
        /// </summary>
        public static System.Data.DataTable pDokSprPozP_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, long dokspr_poz_id)
        {
            // Runs pDokSprPozP_lst for a document and a position id, returning its first result
            // set; DataTable here is the same System.Data type spelled out in full elsewhere.
            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprPozP_lst";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@dokspr_poz_id", dokspr_poz_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Procedura pDokSprPozP_lst_partia
        /// </summary>
        public static System.Data.DataTable pDokSprPozP_lst_partia(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, long dokspr_poz_id, long magazyn_id, long towar_id, DDokPozP partie)
        {
            // Runs pDokSprPozP_lst_partia with ids, magazyn_id, towar_id and an optional partie
            // table, returning the first result set.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprPozP_lst_partia";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@dokspr_poz_id", dokspr_poz_id);
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                // partie uses the dbo.dDokPozP table type and, like the other tables, is sent only
                // when it has at least one row.
                if (partie != null && partie.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@partie", partie);
                    prm.TypeName = "dbo.dDokPozP";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Procedura rDokSpr
        /// </summary>
        public static System.Data.DataSet rDokSpr(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, long usr_id)
        {
            // Runs rDokSpr and returns all of its result sets in a DataSet; the local is named dt
            // but holds a DataSet.
            System.Data.DataSet dt = new System.Data.DataSet();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // Setting Transaction before CommandType and CommandText changes nothing; all
                // three only need to be set before execution.
                cmd.Transaction = transakcja;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rDokSpr";
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }

            }
            return dt;
        }

        /// <summary>
        /// Procedura rDokSprDF - drukowanie faktury na DialFiscal
        /// </summary>
        public static System.Data.DataTable rDokSprDF(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, long komputer_df_id, long usr_id, string kwota, ref short blad, ref string info)
        {
            // Runs rDokSprDF and returns its first result set together with @blad and @info. Using
            // Fill means the outputs are read only after the adapter has closed its reader.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Transaction = transakcja;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rDokSprDF";
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@komputer_df_id", komputer_df_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                // kwota is a string, so it is sent as text (nvarchar) and any numeric conversion
                // happens inside the procedure.
                cmd.Parameters.AddWithValue("@kwota", kwota);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
                // Read after Fill; if the procedure fails early and leaves @blad NULL, this cast
                // throws InvalidCastException.
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
            return dt;
        }

        /// <summary>
        /// Procedura rDokSprTXT - wydruk faktury na drukarne epsona
        /// </summary>
        public static System.Data.DataTable rDokSprTXT(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, long usr_id, string kwota)
        {
            // Runs rDokSprTXT for a document, a user and a kwota string, returning its first
            // result set; unlike rDokSprDF it has no error outputs.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Transaction = transakcja;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rDokSprTXT";
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@kwota", kwota);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }

            }
            return dt;
        }

        /// <summary>
        /// Procedura rZesSpr01
        /// </summary>
        public static System.Data.DataTable rZesSpr01(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dane, long towar_id, string opis, long magazyn_id, long rodzaj_id, long typ_rej_id)
        {
            // Runs rZesSpr01 with an optional table of rows sent as @DokSpr and five scalar
            // filters, returning the first result set as a DataTable.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Transaction = transakcja;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rZesSpr01";
                // The C# argument is named dane but the SQL parameter is @DokSpr; it is omitted
                // when dane is null or empty.
                if (dane != null && dane.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokSpr", dane);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    // Registers a mapping from the adapter's default source name "Table" to
                    // "rZesSpr01" before the fill.
                    adapter.TableMappings.Add("Table", "rZesSpr01");
                    adapter.Fill(dt);
                }

            }
            return dt;
        }

        /// <summary>
        /// Procedura rZesSpr02
        /// </summary>
        public static System.Data.DataTable rZesSpr02(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dane, long towar_id, string opis, long magazyn_id, long rodzaj_id, long typ_rej_id)
        {
            // Runs rZesSpr02 with the same parameter set as rZesSpr01, returning the first result
            // set.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Transaction = transakcja;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rZesSpr02";
                if (dane != null && dane.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokSpr", dane);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    // Maps the default source name "Table" to "rZesSpr02" before filling.
                    adapter.TableMappings.Add("Table", "rZesSpr02");
                    adapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Procedura rZesSpr03
        /// </summary>
        public static System.Data.DataTable rZesSpr03(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dane, long towar_id, string opis, long magazyn_id, long rodzaj_id, long typ_rej_id)
        {
            // Runs rZesSpr03 with the same parameters as rZesSpr01 and returns the first result
            // set.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Transaction = transakcja;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rZesSpr03";
                if (dane != null && dane.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokSpr", dane);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    // The mapping here uses the name "rZesSpr01".
                    adapter.TableMappings.Add("Table", "rZesSpr01");
                    adapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Procedura rZesSpr04
        /// </summary>
        public static System.Data.DataTable rZesSpr04(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dane, long towar_id, string opis, long magazyn_id, long rodzaj_id, long typ_rej_id, long handlowiec_id)
        {
            // Runs rZesSpr04, which adds handlowiec_id to the usual filter set and registers no
            // table mapping before filling.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Transaction = transakcja;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rZesSpr04";
                if (dane != null && dane.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokSpr", dane);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
                cmd.Parameters.AddWithValue("@handlowiec_id", handlowiec_id);

                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Procedura rZesSpr05
        /// </summary>
        public static System.Data.DataTable rZesSpr05(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dane, long towar_id, string opis, long magazyn_id, long rodzaj_id, long typ_rej_id)
        {
            // Runs rZesSpr05 with the same filters as rZesSpr01, returning the first result set.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Transaction = transakcja;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rZesSpr05";
                if (dane != null && dane.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokSpr", dane);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    // The mapping here uses the name "rZesSpr02".
                    adapter.TableMappings.Add("Table", "rZesSpr02");
                    adapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Procedura rZesSpr06
        /// </summary>
        public static System.Data.DataSet rZesSpr06(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dane, long towar_id, string opis, long magazyn_id, long rodzaj_id, long typ_rej_id)
        {
            // Runs rZesSpr06 with the usual filters and returns every result set in a DataSet,
            // named Table, Table1 and so on.
            System.Data.DataSet ds = new System.Data.DataSet();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Transaction = transakcja;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rZesSpr06";
                if (dane != null && dane.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokSpr", dane);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(ds);
                }
            }
            return ds;
        }

        /// <summary>
        /// Procedura rZesSpr07
        /// </summary>
        public static System.Data.DataSet rZesSpr07(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dane, long towar_id, string opis, long magazyn_id, long rodzaj_id, long typ_rej_id)
        {
            // Runs rZesSpr07 with the same filters and returns all result sets in a DataSet.
            System.Data.DataSet ds = new System.Data.DataSet();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Transaction = transakcja;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rZesSpr07";
                if (dane != null && dane.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokSpr", dane);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(ds);
                }
            }
            return ds;
        }

        /// <summary>
        /// Procedura rZesSpr08
        /// </summary>
        public static System.Data.DataSet rZesSpr08(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dane, long towar_id, string opis, long magazyn_id, long rodzaj_id, long typ_rej_id, bool czy_uslugi)
        {
            // Runs rZesSpr08, which adds the czy_uslugi flag, and returns all result sets in a
            // DataSet.
            System.Data.DataSet ds = new System.Data.DataSet();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Transaction = transakcja;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rZesSpr08";
                if (dane != null && dane.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokSpr", dane);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
                // czy_uslugi is a plain bool, so a value is always sent and inferred as SQL bit.
                cmd.Parameters.AddWithValue("@czy_uslugi", czy_uslugi);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(ds);
                }
            }
            return ds;
        }

        /// <summary>
        /// Procedura rZesSpr09
        /// </summary>
        public static System.Data.DataSet rZesSpr09(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dane, long towar_id, string opis, long magazyn_id, long rodzaj_id, long typ_rej_id)
        {
            // Runs rZesSpr09 with the usual filters and returns all result sets in a DataSet.
            System.Data.DataSet ds = new System.Data.DataSet();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Transaction = transakcja;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rZesSpr09";
                if (dane != null && dane.Count > 0)
                {
                    SqlParameter prm = cmd.Parameters.AddWithValue("@DokSpr", dane);
                    prm.TypeName = "dbo.dDane";
                    prm.SqlDbType = System.Data.SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(ds);
                }

            }
            return ds;
        }

        /// <summary>
        /// Procedura rDokSprKor - raport drukujacy korekte
        /// </summary>
        public static System.Data.DataSet rDokSprKor(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, long usr_id)
        {
            // Runs rDokSprKor for a document and a user, returning every result set in a DataSet.
            System.Data.DataSet ds = new System.Data.DataSet();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Transaction = transakcja;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rDokSprKor";
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    adapter.Fill(ds);
                }

            }
            return ds;
        }

        /// <summary>
        /// Procedura pDokSprPlatTP
        /// </summary>
        public static void pDokSprPlatTP(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dokspr_plat_tp_id, long dokspr_id, long usr_id, decimal kwota, long komputer_tp_id, string platnosc_tid, bool czy_manual, bool czy_blad, ref short blad, ref string info)
        {
            // Runs pDokSprPlatTP for a payment of kwota on one document. It returns the record id
            // through InputOutput dokspr_plat_tp_id, plus @blad and @info.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprPlatTP";
                cmd.Transaction = transakcja;
                // The caller's dokspr_plat_tp_id is sent, then replaced by the procedure's value
                // once the reader is closed.
                cmd.Parameters.AddWithValue("@dokspr_plat_tp_id", dokspr_plat_tp_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@kwota", kwota);
                cmd.Parameters.AddWithValue("@komputer_tp_id", komputer_tp_id);
                // platnosc_tid is a string; a null here leaves the argument unsent rather than
                // sending SQL NULL.
                cmd.Parameters.AddWithValue("@platnosc_tid", platnosc_tid);
                cmd.Parameters.AddWithValue("@czy_manual", czy_manual);
                cmd.Parameters.AddWithValue("@czy_blad", czy_blad);
                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // The id output must be non-NULL bigint for this unboxing to succeed.
                dokspr_plat_tp_id = (long)cmd.Parameters["@dokspr_plat_tp_id"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        #endregion Methods

        /// <summary>
        /// Reads every remaining row of the current result set into DokSpr objects, matching
        /// columns by name so that column order and extra columns do not matter. The reader is
        /// neither closed nor advanced to a next result set; the caller owns it. A reader with no
        /// rows gives an empty list, not null.
        /// </summary>
        public static List<DokSpr> Parse(IDataReader reader)
        {
            // The list is created before any reading, so an empty result set still returns a
            // usable list.
            List<DokSpr> retList = new List<DokSpr>();

            //pobranie definicji tabeli z mapowaniem
            int pDokspr_id = -1;
            // Each ordinal starts at -1, meaning the column was not found; the row loop checks >=
            // 0 before touching the reader, so missing columns fall back to defaults instead of
            // throwing.
            int pRodzaj_id = -1;
            int pStatus_id = -1;
            int pCzy_paragon = -1;
            int pCzy_faktura = -1;
            int pCzy_korekta = -1;
            int pCzy_brutto = -1;
            int pCzy_zaliczka = -1;
            int pCzy_skoryg = -1;
            int pCzy_fisk = -1;
            int pDokspr_id_kor = -1;
            int pMaska = -1;
            int pNumer = -1;
            int pPlatnosc_typ_id = -1;
            int pFirma_bank = -1;
            int pFirma_konto = -1;
            int pKontrahent_id = -1;
            int pSymbol = -1;
            // This variable is set by the case "ksefnr" below, so the reader's column has to be
            // named ksefnr, in lowercase, for KSeFNr to be filled.
            int pKSeFNr = -1;
            int pData_wys = -1;
            int pData_spr = -1;
            int pData_pla = -1;
            int pPlatnosc = -1;
            int pKontrahent_nazwa = -1;
            int pKontrahent_nip = -1;
            int pKontrahent_pesel = -1;
            int pNetto = -1;
            int pVat = -1;
            int pBrutto = -1;
            int pWaluta_id = -1;
            int pOpis = -1;
            int pData_ksi = -1;
            int pData_rej = -1;
            int pKontrahent_adres = -1;
            int pKomputer = -1;
            int pUsr_ins = -1;
            int pData_ins = -1;
            int pFisk_data = -1;
            int pFisk_usr = -1;
            int pFisk_config = -1;
            int pParagony = -1;
            // GetSchemaTable returns one row per result column. The loop runs once, before any
            // data row is read, and turns names into ordinals so each data row is read by
            // position.
            foreach (DataRow dr in reader.GetSchemaTable().Rows)
            {
                // dr[0] is the schema's ColumnName. The switch compares exactly and is
                // case-sensitive, so a column named Dokspr_id or DOKSPR_ID is ignored and its
                // property gets the default.
                switch (dr[0].ToString())
                {
                    case "dokspr_id":
                        // dr[1] is the schema's ColumnOrdinal, an int. If two result columns share
                        // a name, the later one's ordinal overwrites the earlier one, because the
                        // loop just reassigns.
                        pDokspr_id = (int)dr[1];
                        break;
                    case "rodzaj_id":
                        pRodzaj_id = (int)dr[1];
                        break;
                    case "status_id":
                        pStatus_id = (int)dr[1];
                        break;
                    case "czy_paragon":
                        pCzy_paragon = (int)dr[1];
                        break;
                    case "czy_faktura":
                        pCzy_faktura = (int)dr[1];
                        break;
                    case "czy_korekta":
                        pCzy_korekta = (int)dr[1];
                        break;
                    case "czy_brutto":
                        pCzy_brutto = (int)dr[1];
                        break;
                    case "czy_zaliczka":
                        pCzy_zaliczka = (int)dr[1];
                        break;
                    case "czy_skoryg":
                        pCzy_skoryg = (int)dr[1];
                        break;
                    case "czy_fisk":
                        pCzy_fisk = (int)dr[1];
                        break;
                    case "dokspr_id_kor":
                        pDokspr_id_kor = (int)dr[1];
                        break;
                    case "maska":
                        pMaska = (int)dr[1];
                        break;
                    case "numer":
                        pNumer = (int)dr[1];
                        break;
                    case "platnosc_typ_id":
                        pPlatnosc_typ_id = (int)dr[1];
                        break;
                    case "firma_bank":
                        pFirma_bank = (int)dr[1];
                        break;
                    case "firma_konto":
                        pFirma_konto = (int)dr[1];
                        break;
                    case "kontrahent_id":
                        pKontrahent_id = (int)dr[1];
                        break;
                    case "symbol":
                        pSymbol = (int)dr[1];
                        break;
                    case "ksefnr":
                        pKSeFNr = (int)dr[1];
                        break;
                    case "data_wys":
                        pData_wys = (int)dr[1];
                        break;
                    case "data_spr":
                        pData_spr = (int)dr[1];
                        break;
                    case "data_pla":
                        pData_pla = (int)dr[1];
                        break;
                    case "platnosc":
                        pPlatnosc = (int)dr[1];
                        break;
                    case "kontrahent_nazwa":
                        pKontrahent_nazwa = (int)dr[1];
                        break;
                    case "kontrahent_nip":
                        pKontrahent_nip = (int)dr[1];
                        break;
                    case "kontrahent_pesel":
                        pKontrahent_pesel = (int)dr[1];
                        break;
                    case "netto":
                        pNetto = (int)dr[1];
                        break;
                    case "vat":
                        pVat = (int)dr[1];
                        break;
                    case "brutto":
                        pBrutto = (int)dr[1];
                        break;
                    case "waluta_id":
                        pWaluta_id = (int)dr[1];
                        break;
                    case "opis":
                        pOpis = (int)dr[1];
                        break;
                    case "data_ksi":
                        pData_ksi = (int)dr[1];
                        break;
                    case "data_rej":
                        pData_rej = (int)dr[1];
                        break;
                    case "kontrahent_adres":
                        pKontrahent_adres = (int)dr[1];
                        break;
                    case "komputer":
                        pKomputer = (int)dr[1];
                        break;
                    case "usr_ins":
                        pUsr_ins = (int)dr[1];
                        break;
                    case "data_ins":
                        pData_ins = (int)dr[1];
                        break;
                    case "fisk_data":
                        pFisk_data = (int)dr[1];
                        break;
                    case "fisk_usr":
                        pFisk_usr = (int)dr[1];
                        break;
                    case "fisk_config":
                        pFisk_config = (int)dr[1];
                        break;
                    case "paragony":
                        pParagony = (int)dr[1];
                        break;
                }
            }

            // Example: columns dokspr_id, symbol, brutto at ordinals 0 to 2, and a row (7, NULL,
            // 100.00). This gives Dokspr_id 7, Symbol "", Brutto 100.00, Waluta_id 1 and every
            // date DateTime.MinValue, with other numbers at 0.
            while (reader.Read())
            {
                // Uses the private constructor, so every field starts at its CLR default and is
                // then explicitly assigned below.
                DokSpr ob = new DokSpr();
                // IsDBNull is checked before reading, so NULL gives the fallback. Unboxing to long
                // needs the column to be bigint: an int column would box as Int32 and throw
                // InvalidCastException. The same exact-type rule holds for every cast in this
                // loop.
                ob._dokspr_id = pDokspr_id >= 0 && !reader.IsDBNull(pDokspr_id) ? (long)reader[pDokspr_id] : 0;
                ob._rodzaj_id = pRodzaj_id >= 0 && !reader.IsDBNull(pRodzaj_id) ? (long)reader[pRodzaj_id] : 0;
                // Goes through the auto-property, since Status_id has no backing field.
                ob.Status_id = pStatus_id >= 0 && !reader.IsDBNull(pStatus_id) ? (long)reader[pStatus_id] : 0;
                // Booleans need SQL bit columns so the value boxes as bool; NULL or a missing
                // column becomes false.
                ob._czy_paragon = pCzy_paragon >= 0 && !reader.IsDBNull(pCzy_paragon) ? (bool)reader[pCzy_paragon] : false;
                ob._czy_faktura = pCzy_faktura >= 0 && !reader.IsDBNull(pCzy_faktura) ? (bool)reader[pCzy_faktura] : false;
                ob._czy_korekta = pCzy_korekta >= 0 && !reader.IsDBNull(pCzy_korekta) ? (bool)reader[pCzy_korekta] : false;
                ob._czy_brutto = pCzy_brutto >= 0 && !reader.IsDBNull(pCzy_brutto) ? (bool)reader[pCzy_brutto] : false;
                ob._czy_zaliczka = pCzy_zaliczka >= 0 && !reader.IsDBNull(pCzy_zaliczka) ? (bool)reader[pCzy_zaliczka] : false;
                ob._czy_skoryg = pCzy_skoryg >= 0 && !reader.IsDBNull(pCzy_skoryg) ? (bool)reader[pCzy_skoryg] : false;
                ob._czy_fisk = pCzy_fisk >= 0 && !reader.IsDBNull(pCzy_fisk) ? (bool)reader[pCzy_fisk] : false;
                ob._dokspr_id_kor = pDokspr_id_kor >= 0 && !reader.IsDBNull(pDokspr_id_kor) ? (long)reader[pDokspr_id_kor] : 0;
                // Missing or NULL text becomes "", so objects from Parse never hold null in these
                // string fields.
                ob._maska = pMaska >= 0 && !reader.IsDBNull(pMaska) ? (string)reader[pMaska] : "";
                // numer needs a SQL int column; a NULL or missing value becomes 0.
                ob._numer = pNumer >= 0 && !reader.IsDBNull(pNumer) ? (int)reader[pNumer] : 0;
                ob._platnosc_typ_id = pPlatnosc_typ_id >= 0 && !reader.IsDBNull(pPlatnosc_typ_id) ? (long)reader[pPlatnosc_typ_id] : 0;
                ob._firma_bank = pFirma_bank >= 0 && !reader.IsDBNull(pFirma_bank) ? (string)reader[pFirma_bank] : "";
                ob._firma_konto = pFirma_konto >= 0 && !reader.IsDBNull(pFirma_konto) ? (string)reader[pFirma_konto] : "";
                ob._kontrahent_id = pKontrahent_id >= 0 && !reader.IsDBNull(pKontrahent_id) ? (long)reader[pKontrahent_id] : 0;
                ob._symbol = pSymbol >= 0 && !reader.IsDBNull(pSymbol) ? (string)reader[pSymbol] : "";
                // Filled from the ksefnr ordinal found above; missing or NULL gives "".
                ob.KSeFNr = pKSeFNr >= 0 && !reader.IsDBNull(pKSeFNr) ? (string)reader[pKSeFNr] : "";
                // Missing or NULL dates become DateTime.MinValue, the same marker used by every
                // DateTime field below.
                ob._data_wys = pData_wys >= 0 && !reader.IsDBNull(pData_wys) ? (DateTime)reader[pData_wys] : DateTime.MinValue;
                ob._data_spr = pData_spr >= 0 && !reader.IsDBNull(pData_spr) ? (DateTime)reader[pData_spr] : DateTime.MinValue;
                ob._data_pla = pData_pla >= 0 && !reader.IsDBNull(pData_pla) ? (DateTime)reader[pData_pla] : DateTime.MinValue;
                ob._platnosc = pPlatnosc >= 0 && !reader.IsDBNull(pPlatnosc) ? (string)reader[pPlatnosc] : "";
                ob._kontrahent_nazwa = pKontrahent_nazwa >= 0 && !reader.IsDBNull(pKontrahent_nazwa) ? (string)reader[pKontrahent_nazwa] : "";
                ob._kontrahent_nip = pKontrahent_nip >= 0 && !reader.IsDBNull(pKontrahent_nip) ? (string)reader[pKontrahent_nip] : "";
                ob._kontrahent_pesel = pKontrahent_pesel >= 0 && !reader.IsDBNull(pKontrahent_pesel) ? (string)reader[pKontrahent_pesel] : "";
                // Amounts fall back to decimal.Zero, so a NULL netto cannot be told apart from a
                // stored 0.
                ob._netto = pNetto >= 0 && !reader.IsDBNull(pNetto) ? (decimal)reader[pNetto] : decimal.Zero;
                ob._vat = pVat >= 0 && !reader.IsDBNull(pVat) ? (decimal)reader[pVat] : decimal.Zero;
                ob._brutto = pBrutto >= 0 && !reader.IsDBNull(pBrutto) ? (decimal)reader[pBrutto] : decimal.Zero;
                // Unlike the other numeric fallbacks, Waluta_id defaults to 1 rather than 0 when
                // the column is absent or NULL.
                ob.Waluta_id = pWaluta_id >= 0 && !reader.IsDBNull(pWaluta_id) ? (long)reader[pWaluta_id] : 1;
                ob._opis = pOpis >= 0 && !reader.IsDBNull(pOpis) ? (string)reader[pOpis] : "";
                ob._data_ksi = pData_ksi >= 0 && !reader.IsDBNull(pData_ksi) ? (DateTime)reader[pData_ksi] : DateTime.MinValue;
                ob._data_rej = pData_rej >= 0 && !reader.IsDBNull(pData_rej) ? (DateTime)reader[pData_rej] : DateTime.MinValue;
                ob._kontrahent_adres = pKontrahent_adres >= 0 && !reader.IsDBNull(pKontrahent_adres) ? (string)reader[pKontrahent_adres] : "";
                ob._komputer = pKomputer >= 0 && !reader.IsDBNull(pKomputer) ? (string)reader[pKomputer] : "";
                ob._usr_ins = pUsr_ins >= 0 && !reader.IsDBNull(pUsr_ins) ? (string)reader[pUsr_ins] : "";
                ob._data_ins = pData_ins >= 0 && !reader.IsDBNull(pData_ins) ? (DateTime)reader[pData_ins] : DateTime.MinValue;
                ob._fisk_data = pFisk_data >= 0 && !reader.IsDBNull(pFisk_data) ? (DateTime)reader[pFisk_data] : DateTime.MinValue;
                ob._fisk_usr = pFisk_usr >= 0 && !reader.IsDBNull(pFisk_usr) ? (string)reader[pFisk_usr] : "";
                ob._fisk_config = pFisk_config >= 0 && !reader.IsDBNull(pFisk_config) ? (string)reader[pFisk_config] : "";
                ob._paragony = pParagony >= 0 && !reader.IsDBNull(pParagony) ? (string)reader[pParagony] : "";
                // Each row adds a new object, so the list keeps the reader's row order and grows
                // by one per row read.
                retList.Add(ob);                
            }
            // At this point reader.Read() has returned false, so the current result set is used
            // up; reading any further result set is left to the caller.
            return retList;
        }

        /// <summary>
        /// XmlRoot names the root element DokSpr; public fields without attributes are written
        /// under their field names, so Ksef appears as a Ksef element.
        /// </summary>
        [XmlRoot("DokSpr")]
        public class ParametryXML
        {
            #region Fields
            /// <summary>
            /// Serialize returns "" whenever this is null, so it acts as a switch: without Ksef no
            /// XML is produced at all, whatever TypKorekty and RodzajKorekty hold.
            /// </summary>
            public TKsef Ksef;

            /// <summary>
            /// Written as typ_korekty. Being an int, it is always emitted when XML is produced, as
            /// 0 if never set.
            /// </summary>
            [XmlElement("typ_korekty")]
            public int TypKorekty;

            [XmlElement("rodzaj_korekty")]
            public int RodzajKorekty;
            #endregion Fields

            #region Methods
            /// <summary>
            /// Produces the XML text for this object, or "" when Ksef is null. The result is a
            /// single element with no declaration and no xmlns attributes.
            /// </summary>
            public string Serialize()
            {
                // An early return keeps the serializer from running at all in the common no-data
                // case.
                if (Ksef == null)
                    return "";

                var str = new StringBuilder();
                // A namespace table with one empty prefix mapped to an empty namespace stops
                // XmlSerializer from adding its default xsi and xsd declarations to the root.
                var namespaces = new XmlSerializerNamespaces();
                namespaces.Add("", ""); //pusty namespace

                // A new XmlSerializer is built on each call. That needs ParametryXML and every
                // nested type to stay public with a parameterless constructor, or construction
                // throws InvalidOperationException.
                var serializer = new XmlSerializer(typeof(ParametryXML));
                // The writer targets the StringBuilder, so the output is an in-memory .NET string;
                // the using block must end before str is read, because disposing the writer
                // flushes any buffered text.
                using (var sw = XmlWriter.Create(str, new XmlWriterSettings
                {
                    OmitXmlDeclaration = true, //nie ma naglowka xml
                    Encoding = Encoding.GetEncoding(1250) //trzeba jawnie podac kodowanie bo inaczej bedzie utf16 (taki mamy xmldeclaration bez sensu)
                }))
                {
                    // Passing the empty namespace table here is what keeps the output free of
                    // xmlns attributes.
                    serializer.Serialize(sw, this, namespaces);
                }
                // The writer was disposed when the using block ended, so str already holds the
                // complete document.
                return str.ToString();
            }
            #endregion Methods

            #region Typy zlozone
            /// <summary>
            /// Wrapper holding a single Faktura element; a null Faktura gives an empty Ksef
            /// element.
            /// </summary>
            public class TKsef
            {
                public TKsefFaktura Faktura;
            }

            /// <summary>
            /// Holds a repeated Podmiot3 list and one Fa element. Either may be null, in which case
            /// nothing is written for it.
            /// </summary>
            public class TKsefFaktura
            {
                /// <summary>
                /// XmlElement on an array writes each item as a sibling Podmiot3 element with no
                /// wrapping list element; a null or empty array writes none.
                /// </summary>
                [XmlElement("Podmiot3")]
                public TKsefFakturaPodmiot3[] Podmiot3Array;

                /// <summary>
                /// Written as element Fa; null leaves it out.
                /// </summary>
                public TKsefFakturaFa Fa;
            }

            /// <summary>
            /// One Podmiot3 entry: Index and Kontrahent_id become attributes, and the other fields
            /// become child elements in declaration order.
            /// </summary>
            public class TKsefFakturaPodmiot3
            {
                #region MyRegion
                /// <summary>
                /// Written as the index attribute; as an int it is always present, 0 if unset.
                /// </summary>
                [XmlAttribute("index")]
                public int Index;

                /// <summary>
                /// id kontrahenta z systemu
                /// </summary>
                [XmlAttribute("kontrahent_id")]
                public long Kontrahent_id;

                /// <summary>
                /// Rola and RolaInna are ints, so both are always written, as 0 when never set.
                /// </summary>
                public int Rola;
                public int RolaInna;
                public string OpisRoli;

                /// <summary>
                /// String fields that are null are left out of the XML; an empty string is still
                /// written as an empty element.
                /// </summary>
                public string IdNabywcy;
                public string NrEORI;

                /// <summary>
                /// Whether Udzial is written is decided by UdzialSpecified below, not by whether it
                /// was assigned.
                /// </summary>
                public decimal Udzial;

                public string NrKlienta;
                /// <summary>
                /// Nested objects that are null are omitted; when set, each becomes a child element
                /// with its own fields.
                /// </summary>
                public TKsefFakturaPodmiot3DaneIdentyfikacyjne DaneIdentyfikacyjne;
                public TKsefFakturaPodmiot3Adres Adres;
                public TKsefFakturaPodmiot3Adres AdresKoresp;
                public TKsefFakturaPodmiot3DaneKontaktowe DaneKontaktowe;
                #endregion MyRegion

                /// <summary>
                /// XmlSerializer reads a property named UdzialSpecified to decide whether to write
                /// Udzial, and XmlIgnore keeps it out of the output itself. A value of 0 or -5
                /// leaves Udzial out, while 25.5 writes it.
                /// </summary>
                [System.Xml.Serialization.XmlIgnore]
                public bool UdzialSpecified => Udzial > 0;
            }

            /// <summary>
            /// Address lines and codes, each written as a child element only when not null. Adres
            /// and AdresKoresp share this type.
            /// </summary>
            public class TKsefFakturaPodmiot3Adres
            {
                public string AdresL1;
                public string AdresL2;
                public string KodKraju;
                public string GLN;
            }

            /// <summary>
            /// Identification fields for a Podmiot3 entry. Null fields are skipped, so a caller
            /// sets only the identifiers that apply.
            /// </summary>
            public class TKsefFakturaPodmiot3DaneIdentyfikacyjne
            {
                public string Nazwa;
                public string NIP;
                public string IDWew;
                public string KodUE;
                public string NrVatUE;
                public string KodKraju;
                public string NrID;
            }

            /// <summary>
            /// Contact fields, each written only when not null.
            /// </summary>
            public class TKsefFakturaPodmiot3DaneKontaktowe
            {
                public string Email;
                public string Telefon;
            }

            /// <summary>
            /// Holds the P_6_Od and P_6_Do dates. Only P_6_Od has a Specified switch, so the two
            /// are handled differently on output.
            /// </summary>
            public class TKsefFakturaFa
            {
                #region MyRegion
                /// <summary>
                /// Written only when P_6_OdSpecified is true; otherwise it is left out even if
                /// assigned.
                /// </summary>
                public System.DateTime P_6_Od;
                /// <summary>
                /// With no Specified companion, P_6_Do is always written whenever Fa is present, as
                /// DateTime.MinValue in dateTime text if never set.
                /// </summary>
                public System.DateTime P_6_Do;

                /// <summary>
                /// Defaults to false, so a caller must set it to true after assigning P_6_Od for
                /// that element to appear; XmlIgnore keeps the flag out of the output.
                /// </summary>
                [XmlIgnore]
                public bool P_6_OdSpecified { get; set; }
                #endregion MyRegion
            }
            #endregion Typy zlozone
        }
    }
}
