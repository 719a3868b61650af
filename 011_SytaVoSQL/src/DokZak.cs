/*
 * Holds one DokZak record as a plain object and gathers static helpers that call SQL Server stored
 * procedures, plus one inline UPDATE, on the DokZak data. Most helpers that change data follow one
 * path: build a SqlCommand on the given connection, attach the caller's transaction, bind scalar
 * and optional table-valued inputs, run it through a reader that is read once and closed, then
 * copy the blad and info outputs into the caller's ref arguments. Query helpers instead fill a new
 * DataTable, or the caller's DataSet under four named tables, through a SqlDataAdapter. Parse maps
 * any reader with matching column names into a list of objects, using defaults for absent or NULL
 * columns. No static state is kept, and the caller owns the connection and the transaction,
 * including commit and rollback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// A flat data holder: each instance carries the values of one row and has no validation, lazy
    /// loading or change tracking. Objects come either from Parse, through the private constructor,
    /// or from the public constructor with every value given. Apart from Parse, the static methods
    /// below never build or read instances; they work only on plain parameters, DataTables and
    /// DataSets.
    /// </summary>
    public class DokZak
    {
        #region Pola
        /// <summary>
        /// Each field backs the property of the same name one to one. In objects built by Parse, a
        /// field whose column is absent or NULL holds 0, false, an empty string or
        /// DateTime.MinValue, never null. Objects built by the public constructor hold whatever the
        /// caller passed, nulls included.
        /// </summary>
        private long _dokzak_id;
        private long _rodzaj_id;
        private long _grupa_id;
        /// <summary>
        /// _czy_korekta and _dokzak_id_kor are stored independently; nothing in this class ties a
        /// true flag to a non-zero _dokzak_id_kor, or the reverse.
        /// </summary>
        private bool _czy_korekta;
        private long _dokzak_id_kor;
        private bool _czy_brutto;
        /// <summary>
        /// _maska and _numer are kept as separate values next to _symbol; the class neither builds
        /// one from the others nor checks that they agree.
        /// </summary>
        private string _maska;
        private int _numer;
        private long _platnosc_typ_id;
        private long _pracownik_id;
        /// <summary>
        /// All of the id fields are plain longs with no link to the text fields beside them, so
        /// _kontrahent_id and _kontrahent_nazwa, for example, can disagree without anything here
        /// noticing.
        /// </summary>
        private long _kontrahent_id;
        private long _waluta_id;
        private string _symbol;
        private string _symbol_zew;
        private string _kontrahent_nazwa;
        private string _kontrahent_nip;
        /// <summary>
        /// The DateTime fields use DateTime.MinValue as the marker for a missing or NULL date when
        /// Parse fills them. That value lies below the lower bound of the SQL Server datetime type,
        /// which AddWithValue infers for a DateTime. Such a value therefore cannot be sent back
        /// unchanged through the procedure wrappers below.
        /// </summary>
        private DateTime _data_prz;
        private DateTime _data_wys;
        private DateTime _data_dok;
        private DateTime _data_pla;
        private string _platnosc;
        /// <summary>
        /// _netto, _vat and _brutto are stored as given or as read. The class never checks that
        /// brutto equals netto plus vat, so 100.00, 23.00 and 123.00 is held exactly like an
        /// inconsistent triple.
        /// </summary>
        private decimal _netto;
        private decimal _vat;
        private decimal _brutto;
        private string _opis;
        private string _kontrahent_adres;
        private string _kontrahent_pesel;
        private string _kontrahent_bank;
        private string _kontrahent_konto;
        private string _pracownik;
        private DateTime _data_ksi;
        private DateTime _data_rej;
        private string _waluta;
        /// <summary>
        /// _kurs is a plain decimal with no link inside this class to _waluta or _waluta_id. Parse
        /// leaves it at 0 when the kurs column is absent or NULL, and dividing a decimal by that 0
        /// throws DivideByZeroException.
        /// </summary>
        private decimal _kurs;
        private string _komputer;
        private string _usr_ins;
        private DateTime _data_ins;

        #endregion

        #region Właściwości
        /// <summary>
        /// Every property below is a plain pass-through to its field, with no validation, trimming
        /// or change notification. Setting one changes only this object and nothing in the
        /// database.
        /// </summary>
        public long Dokzak_id
        {
            get { return _dokzak_id; }
            set { this._dokzak_id = value; }
        }

        public long Rodzaj_id
        {
            get { return _rodzaj_id; }
            set { this._rodzaj_id = value; }
        }

        public long Grupa_id
        {
            get { return _grupa_id; }
            set { this._grupa_id = value; }
        }

        public bool Czy_korekta
        {
            get { return _czy_korekta; }
            set { this._czy_korekta = value; }
        }

        public long Dokzak_id_kor
        {
            get { return _dokzak_id_kor; }
            set { this._dokzak_id_kor = value; }
        }

        public bool Czy_brutto
        {
            get { return _czy_brutto; }
            set { this._czy_brutto = value; }
        }

        public string Maska
        {
            get { return _maska; }
            set { this._maska = value; }
        }

        public int Numer
        {
            get { return _numer; }
            set { this._numer = value; }
        }

        public long Platnosc_typ_id
        {
            get { return _platnosc_typ_id; }
            set { this._platnosc_typ_id = value; }
        }

        public long Pracownik_id
        {
            get { return _pracownik_id; }
            set { this._pracownik_id = value; }
        }

        public long Kontrahent_id
        {
            get { return _kontrahent_id; }
            set { this._kontrahent_id = value; }
        }

        public long Waluta_id
        {
            get { return _waluta_id; }
            set { this._waluta_id = value; }
        }

        public string Symbol
        {
            get { return _symbol; }
            set { this._symbol = value; }
        }

        public string Symbol_zew
        {
            get { return _symbol_zew; }
            set { this._symbol_zew = value; }
        }

        /// <summary>
        /// KSeFNr is the one auto-property with no field in the list above and no constructor
        /// parameter. After the public constructor it is null, while Parse sets it from the ksefnr
        /// column or to an empty string.
        /// </summary>
        public string KSeFNr
        {
            get; set;
        }

        public string Kontrahent_nazwa
        {
            get { return _kontrahent_nazwa; }
            set { this._kontrahent_nazwa = value; }
        }

        public string Kontrahent_nip
        {
            get { return _kontrahent_nip; }
            set { this._kontrahent_nip = value; }
        }

        public DateTime Data_prz
        {
            get { return _data_prz; }
            set { this._data_prz = value; }
        }

        public DateTime Data_wys
        {
            get { return _data_wys; }
            set { this._data_wys = value; }
        }

        public DateTime Data_dok
        {
            get { return _data_dok; }
            set { this._data_dok = value; }
        }

        public DateTime Data_pla
        {
            get { return _data_pla; }
            set { this._data_pla = value; }
        }

        public string Platnosc
        {
            get { return _platnosc; }
            set { this._platnosc = value; }
        }

        public decimal Netto
        {
            get { return _netto; }
            set { this._netto = value; }
        }

        public decimal Vat
        {
            get { return _vat; }
            set { this._vat = value; }
        }

        public decimal Brutto
        {
            get { return _brutto; }
            set { this._brutto = value; }
        }

        public string Opis
        {
            get { return _opis; }
            set { this._opis = value; }
        }

        public string Kontrahent_adres
        {
            get { return _kontrahent_adres; }
            set { this._kontrahent_adres = value; }
        }

        public string Kontrahent_pesel
        {
            get { return _kontrahent_pesel; }
            set { this._kontrahent_pesel = value; }
        }

        public string Kontrahent_bank
        {
            get { return _kontrahent_bank; }
            set { this._kontrahent_bank = value; }
        }

        public string Kontrahent_konto
        {
            get { return _kontrahent_konto; }
            set { this._kontrahent_konto = value; }
        }

        public string Pracownik
        {
            get { return _pracownik; }
            set { this._pracownik = value; }
        }

        public DateTime Data_ksi
        {
            get { return _data_ksi; }
            set { this._data_ksi = value; }
        }

        public DateTime Data_rej
        {
            get { return _data_rej; }
            set { this._data_rej = value; }
        }

        public string Waluta
        {
            get { return _waluta; }
            set { this._waluta = value; }
        }

        public decimal Kurs
        {
            get { return _kurs; }
            set { this._kurs = value; }
        }

        public string Komputer
        {
            get { return _komputer; }
            set { this._komputer = value; }
        }

        public string Usr_ins
        {
            get { return _usr_ins; }
            set { this._usr_ins = value; }
        }

        public DateTime Data_ins
        {
            get { return _data_ins; }
            set { this._data_ins = value; }
        }

        #endregion

        #region Konstruktory
        /// <summary>
        /// Used by Parse, which creates an empty object and then writes each field directly.
        /// Because it is private, outside code gets an instance only from Parse or through the full
        /// constructor.
        /// </summary>
        private DokZak() { }

        /// <summary>
        /// Copies each of the 37 arguments into its field in declaration order without any checks,
        /// so null strings, zero keys and DateTime.MinValue are all accepted as they are. KSeFNr
        /// has no parameter here and stays null. The parameters share types in long runs, such as
        /// several long ids and four DateTimes in a row, so swapped arguments still compile; named
        /// arguments make calls easier to verify.
        /// </summary>
        public DokZak(long dokzak_id, long rodzaj_id, long grupa_id, bool czy_korekta, long dokzak_id_kor, bool czy_brutto, string maska, int numer, long platnosc_typ_id, long pracownik_id, long kontrahent_id, long waluta_id, string symbol, string symbol_zew, string kontrahent_nazwa, string kontrahent_nip, DateTime data_prz, DateTime data_wys, DateTime data_dok, DateTime data_pla, string platnosc, decimal netto, decimal vat, decimal brutto, string opis, string kontrahent_adres, string kontrahent_pesel, string kontrahent_bank, string kontrahent_konto, string pracownik, DateTime data_ksi, DateTime data_rej, string waluta, decimal kurs, string komputer, string usr_ins, DateTime data_ins)
        {
            this._dokzak_id = dokzak_id;
            this._rodzaj_id = rodzaj_id;
            this._grupa_id = grupa_id;
            this._czy_korekta = czy_korekta;
            this._dokzak_id_kor = dokzak_id_kor;
            this._czy_brutto = czy_brutto;
            this._maska = maska;
            this._numer = numer;
            this._platnosc_typ_id = platnosc_typ_id;
            this._pracownik_id = pracownik_id;
            this._kontrahent_id = kontrahent_id;
            this._waluta_id = waluta_id;
            this._symbol = symbol;
            this._symbol_zew = symbol_zew;
            this._kontrahent_nazwa = kontrahent_nazwa;
            this._kontrahent_nip = kontrahent_nip;
            this._data_prz = data_prz;
            this._data_wys = data_wys;
            this._data_dok = data_dok;
            this._data_pla = data_pla;
            this._platnosc = platnosc;
            this._netto = netto;
            this._vat = vat;
            this._brutto = brutto;
            this._opis = opis;
            this._kontrahent_adres = kontrahent_adres;
            this._kontrahent_pesel = kontrahent_pesel;
            this._kontrahent_bank = kontrahent_bank;
            this._kontrahent_konto = kontrahent_konto;
            this._pracownik = pracownik;
            this._data_ksi = data_ksi;
            this._data_rej = data_rej;
            this._waluta = waluta;
            this._kurs = kurs;
            this._komputer = komputer;
            this._usr_ins = usr_ins;
            this._data_ins = data_ins;
        }
        #endregion

        #region Metody pobierania i zapisu danych
        /// <summary>
        /// Calls pDokZak_add inside the caller's transaction and returns the key the procedure
        /// produces in dokzak_id, along with the procedure's blad and info. The method performs no
        /// checks of its own; what gets validated or written is decided by the procedure.
        /// Positions, payments and sums travel in the same call as table-valued parameters, so the
        /// header and its details go in one round trip. The connection must already be open and
        /// transakcja must belong to it, or SqlClient throws before anything is sent.
        /// </summary>
        public static void pDokZak_add(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dokzak_id, long obiekt_id, long rodzaj_id, bool czy_dokmag, bool czy_dokkas, bool czy_dokwew, long dokzak_id_kor, bool? czy_vat_marza, bool? czy_mpp, bool? czy_imp, long? odn, bool czy_brutto, string ksefnr, string ksefozn, string symbol_zew, DateTime data_prz, DateTime data_wys, DateTime data_dok, DateTime data_pla, DateTime data_ksi, DateTime data_rej, long platnosc_typ_id, string kontrahent_bank, string kontrahent_konto, long pracownik_id, long kontrahent_id, long sprzedawca_id, string sprzedawca_info, long waluta_id, long kurs_id, decimal kurs, decimal netto, decimal vat, decimal brutto, decimal split_netto, decimal split_vat, decimal split_brutto, string opis, string opis_ksi, string usr_ins, long usr_id, long kasa_id, Typy.DDokZakPoz DokPoz, Typy.DDokPlat DokPlat, Typy.DDokSum DokSum, ref short blad, ref string info)
        {
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                polecenie.CommandType = CommandType.StoredProcedure;
                polecenie.CommandText = "pDokZak_add";
                polecenie.Transaction = transakcja;
                // @dokzak_id is output only, so no value goes in. Its BigInt type is what lets the
                // cast at the end unbox the result straight into the ref argument.
                polecenie.Parameters.Add("@dokzak_id", SqlDbType.BigInt);
                polecenie.Parameters["@dokzak_id"].Direction = ParameterDirection.Output;
                // AddWithValue picks the SQL type from the CLR type: long becomes BigInt, bool
                // becomes Bit, string becomes NVarChar, DateTime becomes DateTime and decimal
                // becomes Decimal. Changing a parameter's C# type therefore changes what the
                // procedure receives.
                polecenie.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                polecenie.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                polecenie.Parameters.AddWithValue("@czy_dokmag", czy_dokmag);
                polecenie.Parameters.AddWithValue("@czy_dokkas", czy_dokkas);
                polecenie.Parameters.AddWithValue("@czy_dokwew", czy_dokwew);
                polecenie.Parameters.AddWithValue("@dokzak_id_kor", dokzak_id_kor);
                // Each nullable flag is sent as its bit value when set and as SQL NULL when not,
                // so the procedure can tell an unset flag from false. For example, czy_vat_marza =
                // true arrives as 1, false arrives as 0 and null arrives as NULL.
                if (czy_vat_marza.HasValue) {
                    polecenie.Parameters.AddWithValue("@czy_vat_marza", czy_vat_marza); 
                } else { 
                    polecenie.Parameters.AddWithValue("@czy_vat_marza", DBNull.Value);
                }
                if (czy_mpp.HasValue) {
                    polecenie.Parameters.AddWithValue("@czy_mpp", czy_mpp); 
                } else { 
                    polecenie.Parameters.AddWithValue("@czy_mpp", DBNull.Value);
                }
                if (czy_imp.HasValue) {
                    polecenie.Parameters.AddWithValue("@czy_imp", czy_imp); 
                } else { 
                    polecenie.Parameters.AddWithValue("@czy_imp", DBNull.Value);
                }
                // odn follows the same rule as the flags above: a value goes out as BigInt and a
                // missing one as SQL NULL.
                if (odn.HasValue) {
                    polecenie.Parameters.AddWithValue("@odn", odn);
                } else {
                    polecenie.Parameters.AddWithValue("@odn", DBNull.Value);
                }
                polecenie.Parameters.AddWithValue("@czy_brutto", czy_brutto);
                // The two KSeF strings and symbol_zew are passed exactly as given; no trimming or
                // length check happens on this side.
                polecenie.Parameters.AddWithValue("@ksefnr", ksefnr);
                polecenie.Parameters.AddWithValue("@ksefozn", ksefozn);
                polecenie.Parameters.AddWithValue("@symbol_zew", symbol_zew);
                // Six separate dates go out unchanged. None of them is derived from another here,
                // so the caller must supply each one.
                polecenie.Parameters.AddWithValue("@data_prz", data_prz);
                polecenie.Parameters.AddWithValue("@data_wys", data_wys);
                polecenie.Parameters.AddWithValue("@data_dok", data_dok);
                polecenie.Parameters.AddWithValue("@data_pla", data_pla);
                polecenie.Parameters.AddWithValue("@data_ksi", data_ksi);
                polecenie.Parameters.AddWithValue("@data_rej", data_rej);
                polecenie.Parameters.AddWithValue("@platnosc_typ_id", platnosc_typ_id);
                polecenie.Parameters.AddWithValue("@kontrahent_bank", kontrahent_bank);
                polecenie.Parameters.AddWithValue("@kontrahent_konto", kontrahent_konto);
                polecenie.Parameters.AddWithValue("@pracownik_id", pracownik_id);
                polecenie.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                polecenie.Parameters.AddWithValue("@sprzedawca_id", sprzedawca_id);
                polecenie.Parameters.AddWithValue("@sprzedawca_info", sprzedawca_info);
                polecenie.Parameters.AddWithValue("@waluta_id", waluta_id);
                polecenie.Parameters.AddWithValue("@kurs_id", kurs_id);
                polecenie.Parameters.AddWithValue("@kurs", kurs);
                // Amounts are sent as supplied, with their own precision. The method does not
                // round them or check that netto plus vat equals brutto, and the split_ amounts
                // are independent values sent alongside.
                polecenie.Parameters.AddWithValue("@netto", netto);
                polecenie.Parameters.AddWithValue("@vat", vat);
                polecenie.Parameters.AddWithValue("@brutto", brutto);
                polecenie.Parameters.AddWithValue("@split_netto", split_netto);
                polecenie.Parameters.AddWithValue("@split_vat", split_vat);
                polecenie.Parameters.AddWithValue("@split_brutto", split_brutto);
                polecenie.Parameters.AddWithValue("@opis", opis);
                polecenie.Parameters.AddWithValue("@opis_ksi", opis_ksi);
                polecenie.Parameters.AddWithValue("@usr_ins", usr_ins);
                polecenie.Parameters.AddWithValue("@usr_id", usr_id);
                polecenie.Parameters.AddWithValue("@kasa_id", kasa_id);
                // Each detail collection is attached as a table-valued parameter only when it is
                // non-null and has at least one element; a null or empty collection leaves the
                // parameter out of the call entirely. TypeName must name the user-defined table
                // type on the server, and the collection's columns must match that type in order
                // and kind, or execution fails.
                if (DokPoz != null && DokPoz.Count > 0)
                {
                    SqlParameter param = polecenie.Parameters.AddWithValue("@DokPoz", DokPoz);
                    param.TypeName = "dbo.dDokZakPoz";
                    param.SqlDbType = SqlDbType.Structured;
                }
                if (DokPlat != null && DokPlat.Count > 0)
                {
                    SqlParameter param = polecenie.Parameters.AddWithValue("@DokPlat", DokPlat);
                    param.TypeName = "dbo.dDokPlat";
                    param.SqlDbType = SqlDbType.Structured;
                }
                if (DokSum != null && DokSum.Count > 0)
                {
                    SqlParameter param = polecenie.Parameters.AddWithValue("@DokSum", DokSum);
                    param.TypeName = "dbo.dDokSum";
                    param.SqlDbType = SqlDbType.Structured;
                }
                // blad and info are declared as outputs after all the inputs. @info is sized at
                // 250 characters, so a longer message set by the procedure reaches the caller cut
                // to that length.
                polecenie.Parameters.Add("@blad", SqlDbType.SmallInt);
                polecenie.Parameters["@blad"].Direction = ParameterDirection.Output;
                polecenie.Parameters.Add("@info", SqlDbType.VarChar, 250);
                polecenie.Parameters["@info"].Direction = ParameterDirection.Output;
                // The reader is opened and closed before the outputs are read because SqlClient
                // fills output parameters only once the reader is closed. Any rows the procedure
                // returns are read at most once and then discarded.
                using (SqlDataReader odczyt = polecenie.ExecuteReader())
                {
                    odczyt.Read();
                    odczyt.Close();
                }
                // These unboxing casts match the BigInt and SmallInt output types declared above.
                // The key, blad and info are written back to the ref arguments in that order.
                dokzak_id = (long)polecenie.Parameters["@dokzak_id"].Value;
                blad = (short)polecenie.Parameters["@blad"].Value;
                info = (string)polecenie.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Calls pDokZak_del inside the caller's transaction. Besides the key, it sends the symbol
        /// and document date, a tryb value and the user id and name, all passed through unchanged.
        /// No key or row comes back; the outcome reaches the caller only through blad and info.
        /// </summary>
        public static void pDokZak_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzak_id, string symbol, DateTime data_dok, short tryb, long usr_id, string usr_del, ref short blad, ref string info)
        {
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                polecenie.CommandType = CommandType.StoredProcedure;
                polecenie.CommandText = "pDokZak_del";
                polecenie.Transaction = transakcja;
                polecenie.Parameters.AddWithValue("@dokzak_id", dokzak_id);
                polecenie.Parameters.AddWithValue("@symbol", symbol);
                polecenie.Parameters.AddWithValue("@data_dok", data_dok);
                polecenie.Parameters.AddWithValue("@tryb", tryb);
                polecenie.Parameters.AddWithValue("@usr_id", usr_id);
                polecenie.Parameters.AddWithValue("@usr_del", usr_del);
                // Same output pair as in pDokZak_add, read only after the reader below has been
                // closed.
                polecenie.Parameters.Add("@blad", SqlDbType.SmallInt);
                polecenie.Parameters["@blad"].Direction = ParameterDirection.Output;
                polecenie.Parameters.Add("@info", SqlDbType.VarChar, 250);
                polecenie.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader odczyt = polecenie.ExecuteReader())
                {
                    odczyt.Read();
                    odczyt.Close();
                }
                blad = (short)polecenie.Parameters["@blad"].Value;
                info = (string)polecenie.Parameters["@info"].Value;
            }
        }

        public static void pDokZak_edit(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzak_id, short tryb, bool czy_edit_poz, long rodzaj_id, bool czy_dokmag, bool czy_dokkas, bool czy_dokwew, long dokzak_id_kor, bool? czy_vat_marza, bool? czy_mpp, bool? czy_imp, long? odn, bool czy_brutto, string ksefnr, string ksefozn, string symbol_zew, DateTime data_prz, DateTime data_wys, DateTime data_dok, DateTime data_pla, DateTime data_ksi, DateTime data_rej, long platnosc_typ_id, string kontrahent_bank, string kontrahent_konto, long pracownik_id, long kontrahent_id, long sprzedawca_id, string sprzedawca_info, long waluta_id, long kurs_id, decimal kurs, decimal netto, decimal vat, decimal brutto, decimal split_netto, decimal split_vat, decimal split_brutto, string opis, string opis_ksi, string usr_ins, long usr_id, long kasa_id, Typy.DDokZakPoz DokPoz, Typy.DDokPlat DokPlat, Typy.DDokSum DokSum, ref short blad, ref string info)
        {
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                polecenie.CommandType = CommandType.StoredProcedure;
                polecenie.CommandText = "pDokZak_edit";
                polecenie.Transaction = transakcja;
                polecenie.Parameters.AddWithValue("@dokzak_id", dokzak_id);
                polecenie.Parameters.AddWithValue("@tryb", tryb);
                // czy_edit_poz travels as a Bit next to the DokPoz table; what the procedure then
                // changes is decided on the server.
                polecenie.Parameters.AddWithValue("@czy_edit_poz", czy_edit_poz);
                polecenie.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                polecenie.Parameters.AddWithValue("@czy_dokmag", czy_dokmag);
                polecenie.Parameters.AddWithValue("@czy_dokkas", czy_dokkas);
                polecenie.Parameters.AddWithValue("@czy_dokwew", czy_dokwew);
                polecenie.Parameters.AddWithValue("@dokzak_id_kor", dokzak_id_kor);
                // The flags and odn below use the same NULL handling as in pDokZak_add.
                if (czy_vat_marza.HasValue) {
                    polecenie.Parameters.AddWithValue("@czy_vat_marza", czy_vat_marza);
                } else {
                    polecenie.Parameters.AddWithValue("@czy_vat_marza", DBNull.Value);
                }
                if (czy_mpp.HasValue) {
                    polecenie.Parameters.AddWithValue("@czy_mpp", czy_mpp); 
                } else { 
                    polecenie.Parameters.AddWithValue("@czy_mpp", DBNull.Value);
                }
                if (czy_imp.HasValue) {
                    polecenie.Parameters.AddWithValue("@czy_imp", czy_imp); 
                } else { 
                    polecenie.Parameters.AddWithValue("@czy_imp", DBNull.Value);
                }
                if (odn.HasValue) {
                    polecenie.Parameters.AddWithValue("@odn", odn);
                } else {
                    polecenie.Parameters.AddWithValue("@odn", DBNull.Value);
                }
                polecenie.Parameters.AddWithValue("@czy_brutto", czy_brutto);
                polecenie.Parameters.AddWithValue("@ksefnr", ksefnr);
                polecenie.Parameters.AddWithValue("@ksefozn", ksefozn);
                polecenie.Parameters.AddWithValue("@symbol_zew", symbol_zew);
                polecenie.Parameters.AddWithValue("@data_prz", data_prz);
                polecenie.Parameters.AddWithValue("@data_wys", data_wys);
                polecenie.Parameters.AddWithValue("@data_dok", data_dok);
                polecenie.Parameters.AddWithValue("@data_pla", data_pla);
                polecenie.Parameters.AddWithValue("@data_ksi", data_ksi);
                polecenie.Parameters.AddWithValue("@data_rej", data_rej);
                polecenie.Parameters.AddWithValue("@platnosc_typ_id", platnosc_typ_id);
                polecenie.Parameters.AddWithValue("@kontrahent_bank", kontrahent_bank);
                polecenie.Parameters.AddWithValue("@kontrahent_konto", kontrahent_konto);
                polecenie.Parameters.AddWithValue("@pracownik_id", pracownik_id);
                polecenie.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                polecenie.Parameters.AddWithValue("@sprzedawca_id", sprzedawca_id);
                polecenie.Parameters.AddWithValue("@sprzedawca_info", sprzedawca_info);
                polecenie.Parameters.AddWithValue("@waluta_id", waluta_id);
                polecenie.Parameters.AddWithValue("@kurs_id", kurs_id);
                polecenie.Parameters.AddWithValue("@kurs", kurs);
                polecenie.Parameters.AddWithValue("@netto", netto);
                polecenie.Parameters.AddWithValue("@vat", vat);
                polecenie.Parameters.AddWithValue("@brutto", brutto);
                polecenie.Parameters.AddWithValue("@split_netto", split_netto);
                polecenie.Parameters.AddWithValue("@split_vat", split_vat);
                polecenie.Parameters.AddWithValue("@split_brutto", split_brutto);
                polecenie.Parameters.AddWithValue("@opis", opis);
                polecenie.Parameters.AddWithValue("@opis_ksi", opis_ksi);
                polecenie.Parameters.AddWithValue("@usr_ins", usr_ins);
                polecenie.Parameters.AddWithValue("@usr_id", usr_id);
                polecenie.Parameters.AddWithValue("@kasa_id", kasa_id);
                // Detail tables are attached exactly as in pDokZak_add, including the TypeName
                // values, which must match the server's table types.
                if (DokPoz != null && DokPoz.Count > 0)
                {
                    SqlParameter param = polecenie.Parameters.AddWithValue("@DokPoz", DokPoz);
                    param.TypeName = "dbo.dDokZakPoz";
                    param.SqlDbType = SqlDbType.Structured;
                }
                if (DokPlat != null && DokPlat.Count > 0)
                {
                    SqlParameter param = polecenie.Parameters.AddWithValue("@DokPlat", DokPlat);
                    param.TypeName = "dbo.dDokPlat";
                    param.SqlDbType = SqlDbType.Structured;
                }
                if (DokSum != null && DokSum.Count > 0)
                {
                    SqlParameter param = polecenie.Parameters.AddWithValue("@DokSum", DokSum);
                    param.TypeName = "dbo.dDokSum";
                    param.SqlDbType = SqlDbType.Structured;
                }
                polecenie.Parameters.Add("@blad", SqlDbType.SmallInt);
                polecenie.Parameters["@blad"].Direction = ParameterDirection.Output;
                polecenie.Parameters.Add("@info", SqlDbType.VarChar, 250);
                polecenie.Parameters["@info"].Direction = ParameterDirection.Output;
                // Closing the reader before the casts below is what makes the output values
                // available.
                using (SqlDataReader odczyt = polecenie.ExecuteReader())
                {
                    odczyt.Read();
                    odczyt.Close();
                }
                dokzak_id = (long)polecenie.Parameters["@dokzak_id"].Value;
                blad = (short)polecenie.Parameters["@blad"].Value;
                info = (string)polecenie.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Calls pDokZak_kor with a header, flags and detail tables like those of pDokZak_add, but
        /// with a smaller set: it sends no obiekt_id, czy_dokwew or opis_ksi, and none of the three
        /// split_ amounts. dokzak_id is both sent and returned, and dokzak_id_kor is a separate
        /// input. The caller passes the keys it has and reads back the key the procedure leaves.
        /// </summary>
        public static void pDokZak_kor(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dokzak_id, long rodzaj_id, bool czy_dokmag, bool czy_dokkas, long dokzak_id_kor, bool? czy_vat_marza, bool? czy_mpp, bool? czy_imp, long? odn, bool czy_brutto, string ksefnr, string ksefozn, string symbol_zew, DateTime data_prz, DateTime data_wys, DateTime data_dok, DateTime data_pla, DateTime data_ksi, DateTime data_rej, long platnosc_typ_id, string kontrahent_bank, string kontrahent_konto, long pracownik_id, long kontrahent_id, long sprzedawca_id, string sprzedawca_info, long waluta_id, long kurs_id, decimal kurs, decimal netto, decimal vat, decimal brutto, string opis, string usr_ins, long usr_id, long kasa_id, Typy.DDokZakPoz DokPoz, Typy.DDokPlat DokPlat, Typy.DDokSum DokSum, ref short blad, ref string info)
        {
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                polecenie.CommandType = CommandType.StoredProcedure;
                polecenie.CommandText = "pDokZak_kor";
                polecenie.Transaction = transakcja;
                // InputOutput sends the caller's current dokzak_id as a BigInt and later replaces
                // it with whatever the procedure leaves in @dokzak_id. If the procedure does not
                // assign it, the caller gets the same number back, for example 57 in and 57 out.
                polecenie.Parameters.AddWithValue("@dokzak_id", dokzak_id).Direction = ParameterDirection.InputOutput;
                polecenie.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                polecenie.Parameters.AddWithValue("@czy_dokmag", czy_dokmag);
                polecenie.Parameters.AddWithValue("@czy_dokkas", czy_dokkas);
                polecenie.Parameters.AddWithValue("@dokzak_id_kor", dokzak_id_kor);
                if (czy_vat_marza.HasValue) {
                    polecenie.Parameters.AddWithValue("@czy_vat_marza", czy_vat_marza); 
                } else { 
                    polecenie.Parameters.AddWithValue("@czy_vat_marza", DBNull.Value);
                }
                if (czy_mpp.HasValue) {
                    polecenie.Parameters.AddWithValue("@czy_mpp", czy_mpp); 
                } else { 
                    polecenie.Parameters.AddWithValue("@czy_mpp", DBNull.Value);
                }
                if (czy_imp.HasValue) {
                    polecenie.Parameters.AddWithValue("@czy_imp", czy_imp); 
                } else { 
                    polecenie.Parameters.AddWithValue("@czy_imp", DBNull.Value);
                }
                if (odn.HasValue) {
                    polecenie.Parameters.AddWithValue("@odn", odn);
                } else {
                    polecenie.Parameters.AddWithValue("@odn", DBNull.Value);
                }
                polecenie.Parameters.AddWithValue("@czy_brutto", czy_brutto);
                polecenie.Parameters.AddWithValue("@ksefnr", ksefnr);
                polecenie.Parameters.AddWithValue("@ksefozn", ksefozn);
                polecenie.Parameters.AddWithValue("@symbol_zew", symbol_zew);
                polecenie.Parameters.AddWithValue("@data_prz", data_prz);
                polecenie.Parameters.AddWithValue("@data_wys", data_wys);
                polecenie.Parameters.AddWithValue("@data_dok", data_dok);
                polecenie.Parameters.AddWithValue("@data_pla", data_pla);
                polecenie.Parameters.AddWithValue("@data_ksi", data_ksi);
                polecenie.Parameters.AddWithValue("@data_rej", data_rej);
                polecenie.Parameters.AddWithValue("@platnosc_typ_id", platnosc_typ_id);
                polecenie.Parameters.AddWithValue("@kontrahent_bank", kontrahent_bank);
                polecenie.Parameters.AddWithValue("@kontrahent_konto", kontrahent_konto);
                polecenie.Parameters.AddWithValue("@pracownik_id", pracownik_id);
                polecenie.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                polecenie.Parameters.AddWithValue("@sprzedawca_id", sprzedawca_id);
                polecenie.Parameters.AddWithValue("@sprzedawca_info", sprzedawca_info);
                polecenie.Parameters.AddWithValue("@waluta_id", waluta_id);
                polecenie.Parameters.AddWithValue("@kurs_id", kurs_id);
                polecenie.Parameters.AddWithValue("@kurs", kurs);
                // Only netto, vat and brutto are sent here; this call has no split_ amounts.
                polecenie.Parameters.AddWithValue("@netto", netto);
                polecenie.Parameters.AddWithValue("@vat", vat);
                polecenie.Parameters.AddWithValue("@brutto", brutto);
                polecenie.Parameters.AddWithValue("@opis", opis);
                polecenie.Parameters.AddWithValue("@usr_ins", usr_ins);
                polecenie.Parameters.AddWithValue("@usr_id", usr_id);
                polecenie.Parameters.AddWithValue("@kasa_id", kasa_id);
                // Same table-valued parameter rule as above: null or empty collections are left
                // out.
                if (DokPoz != null && DokPoz.Count > 0)
                {
                    SqlParameter param = polecenie.Parameters.AddWithValue("@DokPoz", DokPoz);
                    param.TypeName = "dbo.dDokZakPoz";
                    param.SqlDbType = SqlDbType.Structured;
                }
                if (DokPlat != null && DokPlat.Count > 0)
                {
                    SqlParameter param = polecenie.Parameters.AddWithValue("@DokPlat", DokPlat);
                    param.TypeName = "dbo.dDokPlat";
                    param.SqlDbType = SqlDbType.Structured;
                }
                if (DokSum != null && DokSum.Count > 0)
                {
                    SqlParameter param = polecenie.Parameters.AddWithValue("@DokSum", DokSum);
                    param.TypeName = "dbo.dDokSum";
                    param.SqlDbType = SqlDbType.Structured;
                }
                polecenie.Parameters.Add("@blad", SqlDbType.SmallInt);
                polecenie.Parameters["@blad"].Direction = ParameterDirection.Output;
                polecenie.Parameters.Add("@info", SqlDbType.VarChar, 250);
                polecenie.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader odczyt = polecenie.ExecuteReader())
                {
                    odczyt.Read();
                    odczyt.Close();
                }
                // Copies the possibly changed key back into the caller's variable before blad and
                // info, to match the InputOutput direction set above.
                dokzak_id = (long)polecenie.Parameters["@dokzak_id"].Value;
                blad = (short)polecenie.Parameters["@blad"].Value;
                info = (string)polecenie.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Calls pDokZakSymZewTest with a key, an external symbol, a date and a kontrahent id. It
        /// has no return value and reports only through blad and info, so the caller must inspect
        /// those two values to act on the outcome.
        /// </summary>
        public static void pDokZakSymZewTest(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzak_id, string symbol_zew, DateTime data_dok, long kontrahent_id, ref short blad, ref string info)
        {
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                polecenie.CommandType = CommandType.StoredProcedure;
                polecenie.CommandText = "pDokZakSymZewTest";
                polecenie.Transaction = transakcja;
                polecenie.Parameters.AddWithValue("@dokzak_id", dokzak_id);
                polecenie.Parameters.AddWithValue("@symbol_zew", symbol_zew);
                polecenie.Parameters.AddWithValue("@data_dok", data_dok);
                polecenie.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                polecenie.Parameters.Add("@blad", SqlDbType.SmallInt);
                polecenie.Parameters["@blad"].Direction = ParameterDirection.Output;
                polecenie.Parameters.Add("@info", SqlDbType.VarChar, 250);
                polecenie.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader odczyt = polecenie.ExecuteReader())
                {
                    odczyt.Read();
                    odczyt.Close();
                }
                blad = (short)polecenie.Parameters["@blad"].Value;
                info = (string)polecenie.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Calls pDokZak_close for the documents listed in DokNag, together with a tryb value and
        /// the user and kasa ids. The timeout is raised to 300 seconds, ten times the 30-second
        /// SqlCommand default. A slow call therefore gets five minutes before SqlClient gives up
        /// with a timeout exception. blad and info carry the result.
        /// </summary>
        public static void pDokZak_close(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb, Typy.DDane DokNag, string usr_ins, long usr_id, long kasa_id, ref short blad, ref string info)
        {
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                polecenie.CommandTimeout = 300;
                polecenie.CommandType = CommandType.StoredProcedure;
                polecenie.CommandText = "pDokZak_close";
                polecenie.Transaction = transakcja;
                polecenie.Parameters.AddWithValue("@tryb", tryb);
                // With a null or empty DokNag, the table parameter is not added and the procedure
                // runs without a list.
                if (DokNag != null && DokNag.Count > 0)
                {
                    SqlParameter param = polecenie.Parameters.AddWithValue("@DokNag", DokNag);
                    param.TypeName = "dbo.dDane";
                    param.SqlDbType = SqlDbType.Structured;
                }
                polecenie.Parameters.AddWithValue("@usr_ins", usr_ins);
                polecenie.Parameters.AddWithValue("@usr_id", usr_id);
                polecenie.Parameters.AddWithValue("@kasa_id", kasa_id);
                polecenie.Parameters.Add("@blad", SqlDbType.SmallInt);
                polecenie.Parameters["@blad"].Direction = ParameterDirection.Output;
                polecenie.Parameters.Add("@info", SqlDbType.VarChar, 250);
                polecenie.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader odczyt = polecenie.ExecuteReader())
                {
                    odczyt.Read();
                    odczyt.Close();
                }
                blad = (short)polecenie.Parameters["@blad"].Value;
                // Read here because the reader above has already been closed, which is when
                // SqlClient fills these outputs.
                info = (string)polecenie.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Calls pDokZak_close_undo with the same tryb and DokNag table as pDokZak_close, but sends
        /// usr_id and usr_del instead of usr_ins, usr_id and kasa_id. It uses the same 300-second
        /// timeout and reports through blad and info.
        /// </summary>
        public static void pDokZak_close_undo(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb, Typy.DDane DokNag, long usr_id, string usr_del, ref short blad, ref string info)
        {
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                polecenie.CommandTimeout = 300;
                polecenie.CommandType = CommandType.StoredProcedure;
                polecenie.CommandText = "pDokZak_close_undo";
                polecenie.Transaction = transakcja;
                polecenie.Parameters.AddWithValue("@tryb", tryb);
                if (DokNag != null && DokNag.Count > 0)
                {
                    SqlParameter param = polecenie.Parameters.AddWithValue("@DokNag", DokNag);
                    param.TypeName = "dbo.dDane";
                    param.SqlDbType = SqlDbType.Structured;
                }
                polecenie.Parameters.AddWithValue("@usr_id", usr_id);
                polecenie.Parameters.AddWithValue("@usr_del", usr_del);
                polecenie.Parameters.Add("@blad", SqlDbType.SmallInt);
                polecenie.Parameters["@blad"].Direction = ParameterDirection.Output;
                polecenie.Parameters.Add("@info", SqlDbType.VarChar, 250);
                polecenie.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader odczyt = polecenie.ExecuteReader())
                {
                    odczyt.Read();
                    odczyt.Close();
                }
                blad = (short)polecenie.Parameters["@blad"].Value;
                info = (string)polecenie.Parameters["@info"].Value;
            }
        }

        public static void pDokZak_close_EwdZak(RalberiaSQLConnection connection, SqlTransaction transakcja, Typy.DDane dDokZak, ref short blad, ref string info)
        {
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                polecenie.CommandType = CommandType.StoredProcedure;
                polecenie.CommandText = "pDokZak_close_EwdZak";
                polecenie.Transaction = transakcja;
                if (dDokZak != null && dDokZak.Count > 0)
                {
                    SqlParameter param = polecenie.Parameters.AddWithValue("@dDokZak", dDokZak);
                    param.TypeName = "dbo.dDane";
                    param.SqlDbType = SqlDbType.Structured;
                }
                polecenie.Parameters.Add("@blad", SqlDbType.SmallInt);
                polecenie.Parameters["@blad"].Direction = ParameterDirection.Output;
                polecenie.Parameters.Add("@info", SqlDbType.VarChar, 250);
                polecenie.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader odczyt = polecenie.ExecuteReader())
                {
                    odczyt.Read();
                    odczyt.Close();
                }
                blad = (short)polecenie.Parameters["@blad"].Value;
                info = (string)polecenie.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Calls pDokZakKontrahent with a document key, a kontrahent id and usr_ins inside the
        /// caller's transaction. The outcome is available only through blad and info.
        /// </summary>
        public static void pDokZakKontrahent(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzak_id, long kontrahent_id, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                polecenie.CommandType = CommandType.StoredProcedure;
                polecenie.CommandText = "pDokZakKontrahent";
                polecenie.Transaction = transakcja;
                polecenie.Parameters.AddWithValue("@dokzak_id", dokzak_id);
                polecenie.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                polecenie.Parameters.AddWithValue("@usr_ins", usr_ins);
                polecenie.Parameters.Add("@blad", SqlDbType.SmallInt);
                polecenie.Parameters["@blad"].Direction = ParameterDirection.Output;
                polecenie.Parameters.Add("@info", SqlDbType.VarChar, 250);
                polecenie.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader odczyt = polecenie.ExecuteReader())
                {
                    odczyt.Read();
                    odczyt.Close();
                }
                blad = (short)polecenie.Parameters["@blad"].Value;
                info = (string)polecenie.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Calls pDokZakDokZew with a document key, an external symbol and usr_ins. The only
        /// results are blad and info, so a caller that ignores them cannot tell one outcome from
        /// another.
        /// </summary>
        public static void pDokZakDokZew(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzak_id, string symbol_zew, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                polecenie.CommandType = CommandType.StoredProcedure;
                polecenie.CommandText = "pDokZakDokZew";
                polecenie.Transaction = transakcja;
                polecenie.Parameters.AddWithValue("@dokzak_id", dokzak_id);
                polecenie.Parameters.AddWithValue("@symbol_zew", symbol_zew);
                polecenie.Parameters.AddWithValue("@usr_ins", usr_ins);
                polecenie.Parameters.Add("@blad", SqlDbType.SmallInt);
                polecenie.Parameters["@blad"].Direction = ParameterDirection.Output;
                polecenie.Parameters.Add("@info", SqlDbType.VarChar, 250);
                polecenie.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader odczyt = polecenie.ExecuteReader())
                {
                    odczyt.Read();
                    odczyt.Close();
                }
                blad = (short)polecenie.Parameters["@blad"].Value;
                info = (string)polecenie.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Calls pDokZakDokMag with a document key, a magazyn id and the user, and returns the
        /// procedure's first result set as a DataTable along with blad and info. When the procedure
        /// returns no result set, the table comes back with no columns and no rows.
        /// </summary>
        public static DataTable pDokZakDokMag(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzak_id, long magazyn_id, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            DataTable dataTable = new DataTable();
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                polecenie.CommandType = CommandType.StoredProcedure;
                polecenie.CommandText = "pDokZakDokMag";
                polecenie.Transaction = transakcja;
                polecenie.Parameters.AddWithValue("@dokzak_id", dokzak_id);
                polecenie.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                polecenie.Parameters.AddWithValue("@usr_id", usr_id);
                polecenie.Parameters.AddWithValue("@usr_ins", usr_ins);
                polecenie.Parameters.Add("@blad", SqlDbType.SmallInt);
                polecenie.Parameters["@blad"].Direction = ParameterDirection.Output;
                polecenie.Parameters.Add("@info", SqlDbType.VarChar, 250);
                polecenie.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataAdapter adapter = new SqlDataAdapter(polecenie))
                {
                    // Fill runs the command and closes its own reader before returning, which is
                    // why the outputs can be read right after it without an explicit Read and
                    // Close.
                    adapter.Fill(dataTable);
                }
                // The outputs are read after the adapter is disposed; they belong to the command,
                // which is still alive inside the outer using.
                blad = (short)polecenie.Parameters["@blad"].Value;
                info = (string)polecenie.Parameters["@info"].Value;
            }
            return dataTable;
        }

        /// <summary>
        /// Calls pDokZakDokMagMag for one document and user inside the caller's transaction and
        /// returns its first result set. There are no output parameters, so an empty table is all
        /// the caller gets when no rows come back.
        /// </summary>
        public static DataTable pDokZakDokMagMag(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzak_id, long usr_id)
        {
            DataTable dataTable = new DataTable();
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                polecenie.CommandType = CommandType.StoredProcedure;
                polecenie.CommandText = "pDokZakDokMagMag";
                polecenie.Transaction = transakcja;
                polecenie.Parameters.AddWithValue("@dokzak_id", dokzak_id);
                polecenie.Parameters.AddWithValue("@usr_id", usr_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(polecenie))
                {
                    adapter.Fill(dataTable);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Sets opis and opis_ksi on one DokZak row with an inline UPDATE instead of a stored
        /// procedure. It returns true when ExecuteNonQuery reports at least one affected row, and
        /// false for a key that matches no row. The values are bound as parameters, so their text
        /// is never spliced into the SQL. No transaction is attached, so the connection must have
        /// no pending local transaction, because SqlClient rejects a command that lacks the
        /// transaction its connection has open.
        /// </summary>
        public static bool UpdateOpisy(RalberiaSQLConnection connection, long dokzak_id, string opis, string opis_ksi)
        {
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                // CommandType stays at its default Text, so this string is run as a batch with
                // three named parameters.
                polecenie.CommandText = @"UPDATE DokZak
SET opis = @opis,
    opis_ksi = @opis_ksi
WHERE dokzak_id = @dokzak_id";
                polecenie.Parameters.AddWithValue("@dokzak_id", dokzak_id);
                polecenie.Parameters.AddWithValue("@opis", opis);
                polecenie.Parameters.AddWithValue("@opis_ksi", opis_ksi);
                return (polecenie.ExecuteNonQuery() > 0);
            }
        }

        /// <summary>
        /// Runs rDokZakKor inside the caller's transaction and fills the caller's DataSet with its
        /// result sets under the names naglowek, pozycje, podsumowanie and platnosc. Nothing is
        /// returned; afterwards the data lives in ds.
        /// </summary>
        public static void rDokZakKor(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzak_id, long usr_id, DataSet ds)
        {
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                polecenie.Transaction = transakcja;
                polecenie.CommandType = CommandType.StoredProcedure;
                polecenie.CommandText = "rDokZakKor";
                polecenie.Parameters.AddWithValue("@dokzak_id", dokzak_id);
                polecenie.Parameters.AddWithValue("@usr_id", usr_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(polecenie))
                {
                    // TableMappings rename the adapter's default result-set names in order: the
                    // first result set (Table) lands in naglowek, the second (Table1) in pozycje,
                    // and so on. A fifth result set would keep the default name Table4. If ds
                    // already holds tables with these names, Fill adds the new rows to them, so a
                    // DataSet reused for a second call needs clearing first.
                    adapter.TableMappings.Add("Table", "naglowek");
                    adapter.TableMappings.Add("Table1", "pozycje");
                    adapter.TableMappings.Add("Table2", "podsumowanie");
                    adapter.TableMappings.Add("Table3", "platnosc");
                    adapter.Fill(ds);
                }
            }
        }

        /// <summary>
        /// Calls pDokZak_lst with a required dokzak_id and a long list of optional filters, and
        /// returns the first result set as a DataTable. Defaults are 0 for ids, an empty string for
        /// towar, false for czy_refresh and null for the flags and date bounds. Every value is
        /// passed on unchanged, and what a 0 or null filter means is left to the procedure. For
        /// example, pDokZak_lst(conn, 0, usr_id: 5, kontrahent_id: 7) sends 0, 5 and 7 for those
        /// three and the defaults for everything else.
        /// </summary>
        public static DataTable pDokZak_lst(RalberiaSQLConnection connection, long dokzak_id, long usr_id = 0, 
            long kontrahent_id = 0, long okres_id_pod = 0, long okres_id_vat = 0, 
            long rodzaj_id = 0, long grupa_id = 0, 
            bool? czy_korekta = null, bool? czy_nota = null, 
            DateTime? data_prz_od = null, DateTime? data_prz_do = null, 
            DateTime? data_wys_od = null, DateTime? data_wys_do = null, 
            DateTime? data_dok_od = null, DateTime? data_dok_do = null, 
            DateTime? data_pla_od = null, DateTime? data_pla_do = null, 
            long towar_id = 0, string towar = "", 
            long typ_id = 0, long typ_ksi_id = 0, long typ_vat_id = 0, long typ_rej_id = 0, 
            long magazyn_id = 0, bool? czy_vat_wsp_pre = null, bool? czy_vat_wsp = null, bool? czy_vat_marza = null, 
            bool? czy_mpp = null, bool? czy_imp = null, long? odn = null, 
            bool? czy_ksefozn = null, bool? czy_ksefnr = null, 
            bool czy_refresh = false)
        {
            DataTable dataTable = new DataTable();
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                polecenie.CommandType = CommandType.StoredProcedure;
                polecenie.CommandText = "pDokZak_lst";
                // No transaction is attached here, so the list is read outside any transaction the
                // caller may have started. The same precondition as in UpdateOpisy applies: the
                // connection must not have a pending local transaction.
                polecenie.Parameters.AddWithValue("@dokzak_id", dokzak_id);
                polecenie.Parameters.AddWithValue("@usr_id", usr_id);
                polecenie.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                polecenie.Parameters.AddWithValue("@okres_id_pod", okres_id_pod);
                polecenie.Parameters.AddWithValue("@okres_id_vat", okres_id_vat);
                polecenie.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                polecenie.Parameters.AddWithValue("@grupa_id", grupa_id);
                // These nullable values go straight to AddWithValue; a value that is set is sent
                // as its underlying bool or DateTime.
                polecenie.Parameters.AddWithValue("@czy_korekta", czy_korekta);
                polecenie.Parameters.AddWithValue("@czy_nota", czy_nota);
                polecenie.Parameters.AddWithValue("@data_prz_od", data_prz_od);
                polecenie.Parameters.AddWithValue("@data_prz_do", data_prz_do);
                polecenie.Parameters.AddWithValue("@data_wys_od", data_wys_od);
                polecenie.Parameters.AddWithValue("@data_wys_do", data_wys_do);
                polecenie.Parameters.AddWithValue("@data_dok_od", data_dok_od);
                polecenie.Parameters.AddWithValue("@data_dok_do", data_dok_do);
                polecenie.Parameters.AddWithValue("@data_pla_od", data_pla_od);
                polecenie.Parameters.AddWithValue("@data_pla_do", data_pla_do);
                polecenie.Parameters.AddWithValue("@towar_id", towar_id);
                polecenie.Parameters.AddWithValue("@towar", towar);
                polecenie.Parameters.AddWithValue("@typ_id", typ_id);
                polecenie.Parameters.AddWithValue("@typ_ksi_id", typ_ksi_id);
                polecenie.Parameters.AddWithValue("@typ_vat_id", typ_vat_id);
                polecenie.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
                polecenie.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                polecenie.Parameters.AddWithValue("@czy_vat_wsp_pre", czy_vat_wsp_pre);
                polecenie.Parameters.AddWithValue("@czy_vat_wsp", czy_vat_wsp);
                // From here on, each nullable filter is spelled out: a set value goes out as a bit
                // or BigInt and a missing one as SQL NULL. For example, czy_ksefnr = false sends 0
                // and null sends NULL.
                if (czy_vat_marza.HasValue) {
                    polecenie.Parameters.AddWithValue("@czy_vat_marza", czy_vat_marza);
                } else {
                    polecenie.Parameters.AddWithValue("@czy_vat_marza", DBNull.Value);
                }
                if (czy_mpp.HasValue) {
                    polecenie.Parameters.AddWithValue("@czy_mpp", czy_mpp);
                } else {
                    polecenie.Parameters.AddWithValue("@czy_mpp", DBNull.Value);
                }
                if (czy_imp.HasValue) {
                    polecenie.Parameters.AddWithValue("@czy_imp", czy_imp);
                } else {
                    polecenie.Parameters.AddWithValue("@czy_imp", DBNull.Value);
                }
                if (odn.HasValue) {
                    polecenie.Parameters.AddWithValue("@odn", odn);
                } else {
                    polecenie.Parameters.AddWithValue("@odn", DBNull.Value);
                }
                if (czy_ksefozn.HasValue) {
                    polecenie.Parameters.AddWithValue("@czy_ksefozn", czy_ksefozn);
                } else {
                    polecenie.Parameters.AddWithValue("@czy_ksefozn", DBNull.Value);
                }
                if (czy_ksefnr.HasValue) {
                    polecenie.Parameters.AddWithValue("@czy_ksefnr", czy_ksefnr);
                } else {
                    polecenie.Parameters.AddWithValue("@czy_ksefnr", DBNull.Value);
                }
                // czy_refresh is a plain bool with default false and is sent as a Bit on every
                // call.
                polecenie.Parameters.AddWithValue("@czy_refresh", czy_refresh);
                using (SqlDataAdapter adapter = new SqlDataAdapter(polecenie))
                {
                    // Fill opens no transaction of its own and adds the rows of the first result
                    // set to the new, empty table.
                    adapter.Fill(dataTable);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Calls pDokZak_lst_poz for one key with no transaction attached and returns its first
        /// result set. An unknown key yields whatever the procedure returns for it.
        /// </summary>
        public static DataTable pDokZak_lst_poz(RalberiaSQLConnection connection, long dokzak_id)
        {
            DataTable dataTable = new DataTable();
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                polecenie.CommandType = CommandType.StoredProcedure;
                polecenie.CommandText = "pDokZak_lst_poz";
                polecenie.Parameters.AddWithValue("@dokzak_id", dokzak_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(polecenie))
                {
                    adapter.Fill(dataTable);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Calls pDokZak_lst_plat for one key. Unlike pDokZak_lst_poz, it runs inside the caller's
        /// transaction, so it can see rows that transaction has written but not yet committed.
        /// </summary>
        public static DataTable pDokZak_lst_plat(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzak_id)
        {
            DataTable dataTable = new DataTable();
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                polecenie.CommandType = CommandType.StoredProcedure;
                polecenie.CommandText = "pDokZak_lst_plat";
                polecenie.Transaction = transakcja;
                polecenie.Parameters.AddWithValue("@dokzak_id", dokzak_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(polecenie))
                {
                    adapter.Fill(dataTable);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Calls pDokZak_lst_sum for one key inside the caller's transaction. czy_waluta_przelicz
        /// is sent as a Bit, and its effect on the returned rows is decided by the procedure.
        /// </summary>
        public static DataTable pDokZak_lst_sum(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzak_id, bool czy_waluta_przelicz)
        {
            DataTable dataTable = new DataTable();
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                polecenie.CommandType = CommandType.StoredProcedure;
                polecenie.CommandText = "pDokZak_lst_sum";
                polecenie.Transaction = transakcja;
                polecenie.Parameters.AddWithValue("@dokzak_id", dokzak_id);
                polecenie.Parameters.AddWithValue("@czy_waluta_przelicz", czy_waluta_przelicz);
                using (SqlDataAdapter adapter = new SqlDataAdapter(polecenie))
                {
                    adapter.Fill(dataTable);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Calls pDokZak_infdod with a key, an infdod string and usr_ins inside the caller's
        /// transaction. Like the other writers, it reports only through blad and info.
        /// </summary>
        public static void pDokZak_infdod(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokzak_id, string infdod, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                polecenie.CommandType = CommandType.StoredProcedure;
                polecenie.CommandText = "pDokZak_infdod";
                polecenie.Transaction = transakcja;
                polecenie.Parameters.AddWithValue("@dokzak_id", dokzak_id);
                polecenie.Parameters.AddWithValue("@infdod", infdod);
                polecenie.Parameters.AddWithValue("@usr_ins", usr_ins);
                polecenie.Parameters.Add("@blad", SqlDbType.SmallInt);
                polecenie.Parameters["@blad"].Direction = ParameterDirection.Output;
                polecenie.Parameters.Add("@info", SqlDbType.VarChar, 250);
                polecenie.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader odczyt = polecenie.ExecuteReader())
                {
                    odczyt.Read();
                    odczyt.Close();
                }
                // Read after the reader above is closed, since only then does SqlClient fill the
                // outputs.
                blad = (short)polecenie.Parameters["@blad"].Value;
                info = (string)polecenie.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Uses the same mapping of four result sets into ds as rDokZakKor, but calls rDokZak and
        /// attaches no transaction. It therefore reads outside any transaction in progress and
        /// needs a connection without a pending one.
        /// </summary>
        public static void rDokZak(RalberiaSQLConnection connection, long dokzak_id, long usr_id, DataSet ds)
        {
            using (SqlCommand polecenie = connection.CreateCommand())
            {
                polecenie.CommandType = CommandType.StoredProcedure;
                polecenie.CommandText = "rDokZak";
                polecenie.Parameters.AddWithValue("@dokzak_id", dokzak_id);
                polecenie.Parameters.AddWithValue("@usr_id", usr_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(polecenie))
                {
                    adapter.TableMappings.Add("Table", "naglowek");
                    adapter.TableMappings.Add("Table1", "pozycje");
                    adapter.TableMappings.Add("Table2", "podsumowanie");
                    adapter.TableMappings.Add("Table3", "platnosc");
                    adapter.Fill(ds);
                }
            }
        }

        //Parsowanie wszystkich danych
        public static List<DokZak> Parse(IDataReader reader)
        {
            // Builds one DokZak per row of the reader's current result set, in two passes. The
            // first pass looks up the ordinal of each known column by name; the second reads every
            // row using those ordinals. Columns may come in any order and any of them may be
            // missing, so results with different column sets can share this method.
            List<DokZak> lista = new List<DokZak>();
            // -1 marks a column the reader does not have; every read below tests for it before
            // touching the reader.
            int ord_dokzak_id = -1;
            int ord_rodzaj_id = -1;
            int ord_grupa_id = -1;
            int ord_czy_korekta = -1;
            int ord_dokzak_id_kor = -1;
            int ord_czy_brutto = -1;
            int ord_maska = -1;
            int ord_numer = -1;
            int ord_platnosc_typ_id = -1;
            int ord_pracownik_id = -1;
            int ord_kontrahent_id = -1;
            int ord_waluta_id = -1;
            int ord_symbol = -1;
            int ord_symbol_zew = -1;
            int ord_ksefnr = -1;
            int ord_kontrahent_nazwa = -1;
            int ord_kontrahent_nip = -1;
            int ord_data_prz = -1;
            int ord_data_wys = -1;
            int ord_data_dok = -1;
            int ord_data_pla = -1;
            int ord_platnosc = -1;
            int ord_netto = -1;
            int ord_vat = -1;
            int ord_brutto = -1;
            int ord_opis = -1;
            int ord_kontrahent_adres = -1;
            int ord_kontrahent_pesel = -1;
            int ord_kontrahent_bank = -1;
            int ord_kontrahent_konto = -1;
            int ord_pracownik = -1;
            int ord_data_ksi = -1;
            int ord_data_rej = -1;
            int ord_waluta = -1;
            int ord_kurs = -1;
            int ord_komputer = -1;
            int ord_usr_ins = -1;
            int ord_data_ins = -1;
            // In the schema table that SqlDataReader produces, each row describes one column, with
            // the column name at index 0 and its zero-based ordinal at index 1. For a result whose
            // first columns are dokzak_id and symbol, this loop sets ord_dokzak_id to 0 and
            // ord_symbol to 1.
            foreach (DataRow row in reader.GetSchemaTable().Rows)
            {
                // The match is exact and case-sensitive, so a column named Symbol or DOKZAK_ID is
                // ignored and its field keeps the default. Unknown columns are skipped, and if a
                // name appears twice, the later ordinal wins.
                switch (row[0].ToString())
                {
                    case "dokzak_id":
                        // The ordinal is unboxed as int, which matches the Int32 type of the
                        // ordinal column in the SqlDataReader schema table.
                        ord_dokzak_id = (int)row[1];
                        break;
                    case "rodzaj_id":
                        ord_rodzaj_id = (int)row[1];
                        break;
                    case "grupa_id":
                        ord_grupa_id = (int)row[1];
                        break;
                    case "czy_korekta":
                        ord_czy_korekta = (int)row[1];
                        break;
                    case "dokzak_id_kor":
                        ord_dokzak_id_kor = (int)row[1];
                        break;
                    case "czy_brutto":
                        ord_czy_brutto = (int)row[1];
                        break;
                    case "maska":
                        ord_maska = (int)row[1];
                        break;
                    case "numer":
                        ord_numer = (int)row[1];
                        break;
                    case "platnosc_typ_id":
                        ord_platnosc_typ_id = (int)row[1];
                        break;
                    case "pracownik_id":
                        ord_pracownik_id = (int)row[1];
                        break;
                    case "kontrahent_id":
                        ord_kontrahent_id = (int)row[1];
                        break;
                    case "waluta_id":
                        ord_waluta_id = (int)row[1];
                        break;
                    case "symbol":
                        ord_symbol = (int)row[1];
                        break;
                    case "symbol_zew":
                        ord_symbol_zew = (int)row[1];
                        break;
                    case "ksefnr":
                        ord_ksefnr = (int)row[1];
                        break;
                    case "kontrahent_nazwa":
                        ord_kontrahent_nazwa = (int)row[1];
                        break;
                    case "kontrahent_nip":
                        ord_kontrahent_nip = (int)row[1];
                        break;
                    case "data_prz":
                        ord_data_prz = (int)row[1];
                        break;
                    case "data_wys":
                        ord_data_wys = (int)row[1];
                        break;
                    case "data_dok":
                        ord_data_dok = (int)row[1];
                        break;
                    case "data_pla":
                        ord_data_pla = (int)row[1];
                        break;
                    case "platnosc":
                        ord_platnosc = (int)row[1];
                        break;
                    case "netto":
                        ord_netto = (int)row[1];
                        break;
                    case "vat":
                        ord_vat = (int)row[1];
                        break;
                    case "brutto":
                        ord_brutto = (int)row[1];
                        break;
                    case "opis":
                        ord_opis = (int)row[1];
                        break;
                    case "kontrahent_adres":
                        ord_kontrahent_adres = (int)row[1];
                        break;
                    case "kontrahent_pesel":
                        ord_kontrahent_pesel = (int)row[1];
                        break;
                    case "kontrahent_bank":
                        ord_kontrahent_bank = (int)row[1];
                        break;
                    case "kontrahent_konto":
                        ord_kontrahent_konto = (int)row[1];
                        break;
                    case "pracownik":
                        ord_pracownik = (int)row[1];
                        break;
                    case "data_ksi":
                        ord_data_ksi = (int)row[1];
                        break;
                    case "data_rej":
                        ord_data_rej = (int)row[1];
                        break;
                    case "waluta":
                        ord_waluta = (int)row[1];
                        break;
                    case "kurs":
                        ord_kurs = (int)row[1];
                        break;
                    case "komputer":
                        ord_komputer = (int)row[1];
                        break;
                    case "usr_ins":
                        ord_usr_ins = (int)row[1];
                        break;
                    case "data_ins":
                        ord_data_ins = (int)row[1];
                        break;
                }
            }
            // Reads forward through the current result set only. The reader is left after its last
            // row, and any further result sets are not visited.
            while (reader.Read())
            {
                // Uses the private constructor, so every field starts at its type default (0,
                // false, null or DateTime.MinValue) until the assignments below replace it.
                DokZak dokzak = new DokZak();

                // Each field follows the same rule: if the column exists and is not NULL, its
                // value is unboxed straight to the field's type; otherwise a default is used.
                // Unboxing needs the exact CLR type, so dokzak_id must come back as bigint. An int
                // column here would throw InvalidCastException even though the value would fit.
                dokzak._dokzak_id = ord_dokzak_id >= 0 && !reader.IsDBNull(ord_dokzak_id) ? (long)reader[ord_dokzak_id] : 0;
                dokzak._rodzaj_id = ord_rodzaj_id >= 0 && !reader.IsDBNull(ord_rodzaj_id) ? (long)reader[ord_rodzaj_id] : 0;
                dokzak._grupa_id = ord_grupa_id >= 0 && !reader.IsDBNull(ord_grupa_id) ? (long)reader[ord_grupa_id] : 0;
                // bit columns unbox to bool. A NULL or missing flag becomes false, so after Parse
                // an unset flag cannot be told apart from a false one.
                dokzak._czy_korekta = ord_czy_korekta >= 0 && !reader.IsDBNull(ord_czy_korekta) ? (bool)reader[ord_czy_korekta] : false;
                dokzak._dokzak_id_kor = ord_dokzak_id_kor >= 0 && !reader.IsDBNull(ord_dokzak_id_kor) ? (long)reader[ord_dokzak_id_kor] : 0;
                dokzak._czy_brutto = ord_czy_brutto >= 0 && !reader.IsDBNull(ord_czy_brutto) ? (bool)reader[ord_czy_brutto] : false;
                // A NULL or absent string column becomes an empty string, never null.
                dokzak._maska = ord_maska >= 0 && !reader.IsDBNull(ord_maska) ? (string)reader[ord_maska] : "";
                // numer is the one int field, so its column must arrive as int; a bigint column
                // would fail the unbox.
                dokzak._numer = ord_numer >= 0 && !reader.IsDBNull(ord_numer) ? (int)reader[ord_numer] : 0;
                dokzak._platnosc_typ_id = ord_platnosc_typ_id >= 0 && !reader.IsDBNull(ord_platnosc_typ_id) ? (long)reader[ord_platnosc_typ_id] : 0;
                dokzak._pracownik_id = ord_pracownik_id >= 0 && !reader.IsDBNull(ord_pracownik_id) ? (long)reader[ord_pracownik_id] : 0;
                dokzak._kontrahent_id = ord_kontrahent_id >= 0 && !reader.IsDBNull(ord_kontrahent_id) ? (long)reader[ord_kontrahent_id] : 0;
                dokzak._waluta_id = ord_waluta_id >= 0 && !reader.IsDBNull(ord_waluta_id) ? (long)reader[ord_waluta_id] : 0;
                // Like every string below, symbol must arrive as a character type; any other
                // column type fails the string cast.
                dokzak._symbol = ord_symbol >= 0 && !reader.IsDBNull(ord_symbol) ? (string)reader[ord_symbol] : "";
                dokzak._symbol_zew = ord_symbol_zew >= 0 && !reader.IsDBNull(ord_symbol_zew) ? (string)reader[ord_symbol_zew] : "";
                // KSeFNr has no field, so it is set through its property, with the same
                // empty-string default as the other strings.
                dokzak.KSeFNr = ord_ksefnr >= 0 && !reader.IsDBNull(ord_ksefnr) ? (string)reader[ord_ksefnr] : "";
                dokzak._kontrahent_nazwa = ord_kontrahent_nazwa >= 0 && !reader.IsDBNull(ord_kontrahent_nazwa) ? (string)reader[ord_kontrahent_nazwa] : "";
                dokzak._kontrahent_nip = ord_kontrahent_nip >= 0 && !reader.IsDBNull(ord_kontrahent_nip) ? (string)reader[ord_kontrahent_nip] : "";
                // Missing or NULL dates become DateTime.MinValue, the marker described at the
                // field declarations.
                dokzak._data_prz = ord_data_prz >= 0 && !reader.IsDBNull(ord_data_prz) ? (DateTime)reader[ord_data_prz] : DateTime.MinValue;
                dokzak._data_wys = ord_data_wys >= 0 && !reader.IsDBNull(ord_data_wys) ? (DateTime)reader[ord_data_wys] : DateTime.MinValue;
                dokzak._data_dok = ord_data_dok >= 0 && !reader.IsDBNull(ord_data_dok) ? (DateTime)reader[ord_data_dok] : DateTime.MinValue;
                dokzak._data_pla = ord_data_pla >= 0 && !reader.IsDBNull(ord_data_pla) ? (DateTime)reader[ord_data_pla] : DateTime.MinValue;
                dokzak._platnosc = ord_platnosc >= 0 && !reader.IsDBNull(ord_platnosc) ? (string)reader[ord_platnosc] : "";
                // decimal and money columns both unbox to decimal; a float or real column would
                // not.
                dokzak._netto = ord_netto >= 0 && !reader.IsDBNull(ord_netto) ? (decimal)reader[ord_netto] : 0;
                dokzak._vat = ord_vat >= 0 && !reader.IsDBNull(ord_vat) ? (decimal)reader[ord_vat] : 0;
                dokzak._brutto = ord_brutto >= 0 && !reader.IsDBNull(ord_brutto) ? (decimal)reader[ord_brutto] : 0;
                // opis gets the same empty-string default, so code reading Opis after Parse never
                // meets null.
                dokzak._opis = ord_opis >= 0 && !reader.IsDBNull(ord_opis) ? (string)reader[ord_opis] : "";
                dokzak._kontrahent_adres = ord_kontrahent_adres >= 0 && !reader.IsDBNull(ord_kontrahent_adres) ? (string)reader[ord_kontrahent_adres] : "";
                dokzak._kontrahent_pesel = ord_kontrahent_pesel >= 0 && !reader.IsDBNull(ord_kontrahent_pesel) ? (string)reader[ord_kontrahent_pesel] : "";
                dokzak._kontrahent_bank = ord_kontrahent_bank >= 0 && !reader.IsDBNull(ord_kontrahent_bank) ? (string)reader[ord_kontrahent_bank] : "";
                dokzak._kontrahent_konto = ord_kontrahent_konto >= 0 && !reader.IsDBNull(ord_kontrahent_konto) ? (string)reader[ord_kontrahent_konto] : "";
                dokzak._pracownik = ord_pracownik >= 0 && !reader.IsDBNull(ord_pracownik) ? (string)reader[ord_pracownik] : "";
                dokzak._data_ksi = ord_data_ksi >= 0 && !reader.IsDBNull(ord_data_ksi) ? (DateTime)reader[ord_data_ksi] : DateTime.MinValue;
                dokzak._data_rej = ord_data_rej >= 0 && !reader.IsDBNull(ord_data_rej) ? (DateTime)reader[ord_data_rej] : DateTime.MinValue;
                dokzak._waluta = ord_waluta >= 0 && !reader.IsDBNull(ord_waluta) ? (string)reader[ord_waluta] : "";
                // A missing or NULL kurs is stored as 0, not 1.
                dokzak._kurs = ord_kurs >= 0 && !reader.IsDBNull(ord_kurs) ? (decimal)reader[ord_kurs] : 0;
                dokzak._komputer = ord_komputer >= 0 && !reader.IsDBNull(ord_komputer) ? (string)reader[ord_komputer] : "";
                dokzak._usr_ins = ord_usr_ins >= 0 && !reader.IsDBNull(ord_usr_ins) ? (string)reader[ord_usr_ins] : "";
                dokzak._data_ins = ord_data_ins >= 0 && !reader.IsDBNull(ord_data_ins) ? (DateTime)reader[ord_data_ins] : DateTime.MinValue;
                // Objects are appended in reader order, so the list keeps the row order the
                // procedure returned.
                lista.Add(dokzak);
            }
            // An empty result set gives an empty list rather than null. The reader is neither
            // closed nor disposed here; that stays with the caller.
            return lista;
        }

        #endregion
    }
}
