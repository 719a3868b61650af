/*
 * Maps rows of one record kind between C# objects and SQL Server stored procedures. Instances hold
 * one record's values; pDokSprRodz sends a full set of values and reads back the id,
 * pDokSprRodz_del is called with an id, name and user name, pDokSprRodz_lst returns rows as a
 * DataTable, and Parse turns an open IDataReader into a list of instances. All three procedure
 * calls use the caller's connection inside the caller's transaction, and the save and delete calls
 * report status only through the @blad and @info outputs copied into ref arguments. Parse looks
 * columns up by name, so their order in the result does not matter.
 */
using System;
using System.Collections.Generic;
using ZenriBex;
using System.Data.SqlClient;
using System.Data;

namespace SytaVo.SQL
{
    /// <summary>
    /// Plain value holder: properties have no validation, so any value, including null strings and
    /// negative ids, is stored as given.
    /// </summary>
    public class DokSprRodz
    {
        /// <summary>
        /// pDokSprRodz does not read this from an instance; callers pass the id as a separate ref
        /// argument.
        /// </summary>
        private long _rodzaj_id;
        public long Rodzaj_id
        {
            get { return _rodzaj_id; }
            set { _rodzaj_id = value; }
        }

        private bool _aktywny;
        public bool Aktywny
        {
            get { return _aktywny; }
            set { _aktywny = value; }
        }

        private string _nazwa;
        public string Nazwa
        {
            get { return _nazwa; }
            set { _nazwa = value; }
        }

        private string _maska;
        public string Maska
        {
            get { return _maska; }
            set { _maska = value; }
        }
        
        /// <summary>
        /// Parse unboxes numer_dl with a (short) cast, so that column must be smallint for the read
        /// to succeed.
        /// </summary>
        private short _numer_dl;
        public short Numer_dl
        {
            get { return _numer_dl; }
            set { _numer_dl = value; }
        }

        private string _numer_zn;
        public string Numer_zn
        {
            get { return _numer_zn; }
            set { _numer_zn = value; }
        }

        private bool _czy_paragon;
        public bool Czy_paragon
        {
            get { return _czy_paragon; }
            set { _czy_paragon = value; }
        }

        private bool _czy_faktura;
        public bool Czy_faktura
        {
            get { return _czy_faktura; }
            set { _czy_faktura = value; }
        }

        private bool _czy_fv_paragon;
        public bool Czy_fv_paragon
        {
            get { return _czy_fv_paragon; }
            set { _czy_fv_paragon = value; }
        }

        public bool Czy_detal { get; set; }

        private bool _czy_korekta;
        public bool Czy_korekta
        {
            get { return _czy_korekta; }
            set { _czy_korekta = value; }
        }

        private bool _czy_brutto;
        public bool Czy_brutto
        {
            get { return _czy_brutto; }
            set { _czy_brutto = value; }
        }

        private bool _czy_zaliczka;
        public bool Czy_zaliczka
        {
            get { return _czy_zaliczka; }
            set { _czy_zaliczka = value; }
        }

        private bool _czy_zaliczka_rozl;
        public bool Czy_zaliczka_rozl
        {
            get { return _czy_zaliczka_rozl; }
            set { _czy_zaliczka_rozl = value; }
        }

        /// <summary>
        /// Like the other bool fields, these are read by Parse from bit columns; a missing or NULL
        /// column reads as false.
        /// </summary>
        private bool _czy_kraj;
        public bool Czy_kraj
        {
            get { return _czy_kraj; }
            set { _czy_kraj = value; }
        }

        private bool _czy_ue;
        public bool Czy_ue
        {
            get { return _czy_ue; }
            set { _czy_ue = value; }
        }

        private bool _czy_intrastat;
        public bool Czy_intrastat
        {
            get { return _czy_intrastat; }
            set { _czy_intrastat = value; }
        }

        /// <summary>
        /// Parse reads every id field from here to _magazyn_id with a (long) unbox, so those
        /// columns must be bigint; a missing or NULL column leaves 0.
        /// </summary>
        private long _typ_rej_id;
        public long Typ_rej_id
        {
            get { return _typ_rej_id; }
            set { _typ_rej_id = value; }
        }
        
        private long _typ_ksi_id;
        public long Typ_ksi_id
        {
            get { return _typ_ksi_id; }
            set { _typ_ksi_id = value; }
        }

        private long _bank_id;
        public long Bank_id
        {
            get { return _bank_id; }
            set { _bank_id = value; }
        }

        private long _dokkas_rodz_id;
        public long Dokkas_rodz_id
        {
            get { return _dokkas_rodz_id; }
            set { _dokkas_rodz_id = value; }
        }

        private long _dokmag_rodz_id;
        public long Dokmag_rodz_id
        {
            get { return _dokmag_rodz_id; }
            set { _dokmag_rodz_id = value; }
        }

        private long _rodzaj_id_kor;
        public long Rodzaj_id_kor
        {
            get { return _rodzaj_id_kor; }
            set { _rodzaj_id_kor = value; }
        }

        private long _magazyn_id;
        public long Magazyn_id
        {
            get { return _magazyn_id; }
            set { _magazyn_id = value; }
        }

        private bool _czy_wydruk_dokkas;
        public bool Czy_wydruk_dokkas
        {
            get { return _czy_wydruk_dokkas; }
            set { _czy_wydruk_dokkas = value; }
        }

        private bool _czy_wydruk_dokmag;
        public bool Czy_wydruk_dokmag
        {
            get { return _czy_wydruk_dokmag; }
            set { _czy_wydruk_dokmag = value; }
        }

        private bool _czy_suma_vat_sum_poz;
        public bool Czy_suma_vat_sum_poz
        {
            get { return _czy_suma_vat_sum_poz; }
            set { _czy_suma_vat_sum_poz = value; }
        }

        /// <summary>
        /// _konto becomes an empty string in Parse when absent, but stays null after the
        /// two-argument constructor.
        /// </summary>
        private string _konto;
        public string Konto
        {
            get { return _konto; }
            set { _konto = value; }
        }

        /// <summary>
        /// Also read as long, so the wdrdok_id column must be bigint.
        /// </summary>
        private long _wdrdok_id;
        public long Wdrdok_id
        {
            get { return _wdrdok_id; }
            set { _wdrdok_id = value; }
        }

        /// <summary>
        /// These three have private setters, so outside the class they can be set only through the
        /// long constructor; Parse can set them because it is a member of the class.
        /// </summary>
        public string Prefiks { get; private set; }
        public string Mail_temat { get; private set; }
        public string Mail_tresc { get; private set; }

        private bool _czy_symtow_wdr;
        public bool Czy_symtow_wdr
        {
            get { return _czy_symtow_wdr; }
            set { _czy_symtow_wdr = value; }
        }

        /// <summary>
        /// Neither public constructor takes czy_ksef, so only Parse and the public setter fill it.
        /// </summary>
        private bool _czy_ksef;
        public bool Czy_ksef
        {
            get { return _czy_ksef; }
            set { _czy_ksef = value; }
        }

        /// <summary>
        /// IDWew has no constructor parameter either; after either public constructor it is null,
        /// while Parse gives an empty string for a missing column.
        /// </summary>
        public string IDWew { get; set; }

        /// <summary>
        /// Read as short in Parse, so the sort column must be smallint.
        /// </summary>
        private short _sort;
        public short Sort
        {
            get { return _sort; }
            set { _sort = value; }
        }

        /// <summary>
        /// Used only by Parse, which fills every field itself; keeping it private means outside
        /// code must supply at least rodzaj_id and nazwa.
        /// </summary>
        private DokSprRodz()
        {
        }

        /// <summary>
        /// Sets only the id and name; every other bool stays false, every number 0 and every string
        /// null.
        /// </summary>
        public DokSprRodz(long rodzaj_id, string nazwa)
        {
            _rodzaj_id = rodzaj_id;
            _nazwa = nazwa;
        }

        /// <summary>
        /// Chains to the two-argument constructor for rodzaj_id and nazwa, then copies the
        /// remaining 32 arguments; czy_ksef and IDWew are not among them, so they keep false and
        /// null.
        /// </summary>
        public DokSprRodz(long rodzaj_id, bool aktywny, string nazwa, string maska,
            short numer_dl, string numer_zn, bool czy_paragon, bool czy_faktura,
            bool czy_fv_paragon, bool czy_detal, bool czy_korekta, bool czy_brutto,
            bool czy_zaliczka, bool czy_zaliczka_rozl, bool czy_kraj, bool czy_ue, bool czy_intrastat,
            long typ_rej_id, long typ_ksi_id, long bank_id, long dokkas_rodz_id, long dokmag_rodz_id, long rodzaj_id_kor,
            long magazyn_id, bool czy_wydruk_dokkas, bool czy_wydruk_dokmag, bool czy_suma_vat_sum_poz, string konto,
            long wdrdok_id, string prefiks, string mail_temat, string mail_tresc, 
            bool czy_symtow_wdr, short sort):this(rodzaj_id, nazwa)
        {
            _aktywny = aktywny;
            _maska = maska;
            _numer_dl = numer_dl;
            _numer_zn = numer_zn;
            _czy_paragon = czy_paragon;
            _czy_faktura = czy_faktura;
            _czy_fv_paragon = czy_fv_paragon;
            Czy_detal = czy_detal;
            _czy_korekta = czy_korekta;
            _czy_brutto = czy_brutto;
            _czy_zaliczka = czy_zaliczka;
            _czy_zaliczka_rozl = czy_zaliczka_rozl;
            _czy_kraj = czy_kraj;
            _czy_ue = czy_ue;
            _czy_intrastat = czy_intrastat;
            _typ_rej_id = typ_rej_id;
            _typ_ksi_id = typ_ksi_id;
            _bank_id = bank_id;
            _dokkas_rodz_id = dokkas_rodz_id;
            _dokmag_rodz_id = dokmag_rodz_id;
            _rodzaj_id_kor = rodzaj_id_kor;
            _magazyn_id = magazyn_id;
            _czy_wydruk_dokkas = czy_wydruk_dokkas;
            _czy_wydruk_dokmag = czy_wydruk_dokmag;
            _czy_suma_vat_sum_poz = czy_suma_vat_sum_poz;
            _konto = konto;
            _wdrdok_id = wdrdok_id;
            _czy_symtow_wdr = czy_symtow_wdr;
            _sort = sort;
            Prefiks = prefiks;
            Mail_temat = mail_temat;
            Mail_tresc = mail_tresc;
        }

        /// <summary>
        /// Besides the values an instance holds, this also sends czy_z_dokmag, odp, wdr_opis and
        /// wdr_opis_spr, which no DokSprRodz property stores, so callers pass them separately.
        /// rodzaj_id goes in and is replaced by the procedure's value; blad and info are
        /// overwritten from the outputs.
        /// </summary>
        public static void pDokSprRodz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long rodzaj_id, bool aktywny, string nazwa, string maska, short numer_dl, string numer_zn, 
            bool czy_paragon, bool czy_faktura, bool czy_fv_paragon, bool czy_detal, bool czy_korekta, bool czy_brutto, bool czy_zaliczka, bool czy_zaliczka_rozl, bool czy_kraj, bool czy_ue, bool czy_intrastat, bool czy_z_dokmag,
            long typ_rej_id, long typ_ksi_id, long? odp, long bank_id, long dokkas_rodz_id, long dokmag_rodz_id, long rodzaj_id_kor, bool czy_wydruk_dokkas, bool czy_wydruk_dokmag,
            bool czy_suma_vat_sum_poz, string konto, long magazyn_id, long wdrdok_id, string prefiks, string mail_temat, string mail_tresc,
            string wdr_opis, string wdr_opis_spr, bool czy_symtow_wdr, bool czy_ksef, string idwew, short sort, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprRodz";
                cmd.Transaction = transakcja;
                // InputOutput lets one parameter carry the caller's id in and the procedure's id
                // back; the chained Direction assignment works because AddWithValue returns the
                // SqlParameter it created.
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@aktywny", aktywny);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                // Strings are passed as given: a null string is not turned into DBNull the way odp
                // is, so its parameter counts as not supplied.
                cmd.Parameters.AddWithValue("@maska", maska);
                cmd.Parameters.AddWithValue("@numer_dl", numer_dl);
                cmd.Parameters.AddWithValue("@numer_zn", numer_zn);
                cmd.Parameters.AddWithValue("@czy_paragon", czy_paragon);
                cmd.Parameters.AddWithValue("@czy_faktura", czy_faktura);
                cmd.Parameters.AddWithValue("@czy_fv_paragon", czy_fv_paragon);
                cmd.Parameters.AddWithValue("@czy_detal", czy_detal);
                cmd.Parameters.AddWithValue("@czy_korekta", czy_korekta);
                cmd.Parameters.AddWithValue("@czy_brutto", czy_brutto);
                cmd.Parameters.AddWithValue("@czy_zaliczka", czy_zaliczka);
                cmd.Parameters.AddWithValue("@czy_zaliczka_rozl", czy_zaliczka_rozl);
                cmd.Parameters.AddWithValue("@czy_kraj", czy_kraj);
                cmd.Parameters.AddWithValue("@czy_ue", czy_ue);
                cmd.Parameters.AddWithValue("@czy_intrastat", czy_intrastat);
                cmd.Parameters.AddWithValue("@czy_z_dokmag", czy_z_dokmag);
                cmd.Parameters.AddWithValue("@typ_rej_id", typ_rej_id);
                cmd.Parameters.AddWithValue("@typ_ksi_id", typ_ksi_id);
                // odp is the only nullable input here; null becomes DBNull.Value so the procedure
                // receives SQL NULL.
                if (odp != null) { cmd.Parameters.AddWithValue("@odp", odp); } else { cmd.Parameters.AddWithValue("@odp", DBNull.Value); }
                cmd.Parameters.AddWithValue("@bank_id", bank_id);
                cmd.Parameters.AddWithValue("@dokkas_rodz_id", dokkas_rodz_id);
                cmd.Parameters.AddWithValue("@dokmag_rodz_id", dokmag_rodz_id);
                cmd.Parameters.AddWithValue("@rodzaj_id_kor", rodzaj_id_kor);
                cmd.Parameters.AddWithValue("@czy_wydruk_dokkas", czy_wydruk_dokkas);
                cmd.Parameters.AddWithValue("@czy_wydruk_dokmag", czy_wydruk_dokmag);
                cmd.Parameters.AddWithValue("@czy_suma_vat_sum_poz", czy_suma_vat_sum_poz);
                cmd.Parameters.AddWithValue("@konto", konto);
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                cmd.Parameters.AddWithValue("@wdrdok_id", wdrdok_id);
                cmd.Parameters.AddWithValue("@prefiks", prefiks);
                cmd.Parameters.AddWithValue("@mail_temat", mail_temat);
                cmd.Parameters.AddWithValue("@mail_tresc", mail_tresc);
                cmd.Parameters.AddWithValue("@wdr_opis", wdr_opis);
                cmd.Parameters.AddWithValue("@wdr_opis_spr", wdr_opis_spr);
                cmd.Parameters.AddWithValue("@czy_symtow_wdr", czy_symtow_wdr);
                cmd.Parameters.AddWithValue("@czy_ksef", czy_ksef);
                cmd.Parameters.AddWithValue("@idwew", idwew);
                cmd.Parameters.AddWithValue("@sort", sort);

                // Outputs are added by type without a value; @info is sized at 250 characters,
                // which bounds the message that can come back in info.
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                // The single Read discards any row the procedure returns; closing the reader is
                // what makes the output values available, so this block must finish before they
                // are read.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                // Unboxing casts: if the procedure leaves @rodzaj_id, @blad or @info NULL, Value
                // is DBNull and the cast throws InvalidCastException instead of yielding a
                // default.
                rodzaj_id = (long)cmd.Parameters["@rodzaj_id"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Unlike the save call, rodzaj_id is input only here, and nothing but blad and info comes
        /// back.
        /// </summary>
        public static void pDokSprRodz_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long rodzaj_id, string nazwa, string usr_nazwa, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprRodz_del";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                // Same read-then-close step as in pDokSprRodz, required before the output values
                // below can be read.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Returns the procedure's rows for rodzaj_id as an untyped DataTable; these rows are not
        /// passed through Parse, so callers work with raw columns.
        /// </summary>
        public static DataTable pDokSprRodz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long rodzaj_id)
        {
            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprRodz_lst";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                {
                    sda.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Builds one DokSprRodz for each remaining row of the reader. It maps each known column
        /// name to its ordinal once, then reads rows until Read returns false, leaving the reader
        /// after its last row; it neither closes the reader nor moves to a next result set.
        /// </summary>
        public static List<DokSprRodz> Parse(IDataReader reader)
        {
            List<DokSprRodz> rodzaje = new List<DokSprRodz>();
            // -1 marks a column absent from the result; every read below checks ordinal >= 0
            // first, so a missing column gives a default instead of an exception.
            int ordRodzaj_id = -1;
            int ordAktywny = -1;
            int ordNazwa = -1;
            int ordMaska = -1;
            int ordNumer_dl = -1;
            int ordNumer_zn = -1;
            int ordCzy_paragon = -1;
            int ordCzy_faktura = -1;
            int ordCzy_fv_paragon = -1;
            int ordCzy_detal = -1;
            int ordCzy_korekta = -1;
            int ordCzy_brutto = -1;
            int ordCzy_zaliczka = -1;
            int ordCzy_zaliczka_rozl = -1;
            int ordCzy_kraj = -1;
            int ordCzy_ue = -1;
            int ordCzy_intrastat = -1;
            int ordTyp_rej_id = -1;
            int ordTyp_ksi_id = -1;
            int ordBank_id = -1;
            int ordDokkas_rodz_id = -1;
            int ordDokmag_rodz_id = -1;
            int ordRodzaj_id_kor = -1;
            int ordMagazyn_id = -1;
            int ordCzy_wydruk_dokkas = -1;
            int ordCzy_wydruk_dokmag = -1;
            int ordCzy_suma_vat_sum_poz = -1;
            int ordKonto = -1;
            int ordWdrdok_id =-1;
            int ordPrefiks = -1;
            int ordMail_temat = -1;
            int ordMail_tresc = -1;
            int ordCzy_symtow_wdr = -1;
            int ordCzy_ksef = -1;
            int ordIDWew = -1;
            int ordSort = -1;

            // Each schema row describes one result column; the switch takes its first field as the
            // column name and its second as the ordinal, which is the ColumnName then
            // ColumnOrdinal layout of the SqlClient schema table.
            foreach (DataRow dr in reader.GetSchemaTable().Rows)
            {
                // Matching is exact and case-sensitive, so a column named Nazwa or NAZWA is
                // ignored; unlisted columns are skipped, and if a name appears twice the later
                // ordinal wins.
                switch (dr[0].ToString())
                {
                    case "rodzaj_id":
                        // Unboxed as int, so the ordinal schema field must hold an Int32.
                        ordRodzaj_id = (int)dr[1];
                        break;
                    case "aktywny":
                        ordAktywny = (int)dr[1];
                        break;
                    case "nazwa":
                        ordNazwa = (int)dr[1];
                        break;
                    case "maska":
                        ordMaska = (int)dr[1];
                        break;
                    case "numer_dl":
                        ordNumer_dl = (int)dr[1];
                        break;
                    case "numer_zn":
                        ordNumer_zn = (int)dr[1];
                        break;
                    case "czy_paragon":
                        ordCzy_paragon = (int)dr[1];
                        break;
                    case "czy_faktura":
                        ordCzy_faktura = (int)dr[1];
                        break;
                    case "czy_fv_paragon":
                        ordCzy_fv_paragon = (int)dr[1];
                        break;
                    case "czy_detal":
                        ordCzy_detal = (int)dr[1];
                        break;
                    case "czy_korekta":
                        ordCzy_korekta = (int)dr[1];
                        break;
                    case "czy_brutto":
                        ordCzy_brutto = (int)dr[1];
                        break;
                    case "czy_zaliczka":
                        ordCzy_zaliczka = (int)dr[1];
                        break;
                    case "czy_zaliczka_rozl":
                        ordCzy_zaliczka_rozl = (int)dr[1];
                        break;
                    case "czy_kraj":
                        ordCzy_kraj = (int)dr[1];
                        break;
                    case "czy_ue":
                        ordCzy_ue = (int)dr[1];
                        break;
                    case "czy_intrastat":
                        ordCzy_intrastat = (int)dr[1];
                        break;
                    case "typ_rej_id":
                        ordTyp_rej_id = (int)dr[1];
                        break;
                    case "typ_ksi_id":
                        ordTyp_ksi_id = (int)dr[1];
                        break;
                    case "bank_id":
                        ordBank_id = (int)dr[1];
                        break;
                    case "dokkas_rodz_id":
                        ordDokkas_rodz_id = (int)dr[1];
                        break;
                    case "dokmag_rodz_id":
                        ordDokmag_rodz_id = (int)dr[1];
                        break;
                    case "rodzaj_id_kor":
                        ordRodzaj_id_kor = (int)dr[1];
                        break;
                    case "magazyn_id":
                        ordMagazyn_id = (int)dr[1];
                        break;
                    case "czy_wydruk_dokkas":
                        ordCzy_wydruk_dokkas = (int)dr[1];
                        break;
                    case "czy_wydruk_dokmag":
                        ordCzy_wydruk_dokmag = (int)dr[1];
                        break;
                    case "czy_suma_vat_sum_poz":
                        ordCzy_suma_vat_sum_poz = (int)dr[1];
                        break;
                    case "konto":
                        ordKonto = (int)dr[1];
                        break;
                    case "wdrdok_id":
                        ordWdrdok_id = (int)dr[1];
                        break;
                    case "prefiks":
                        ordPrefiks = (int)dr[1];
                        break;
                    case "mail_temat":
                        ordMail_temat = (int)dr[1];
                        break;
                    case "mail_tresc":
                        ordMail_tresc = (int)dr[1];
                        break;
                    case "czy_symtow_wdr":
                        ordCzy_symtow_wdr = (int)dr[1];
                        break;
                    case "czy_ksef":
                        ordCzy_ksef = (int)dr[1];
                        break;
                    case "idwew":
                        ordIDWew = (int)dr[1];
                        break;
                    case "sort":
                        ordSort = (int)dr[1];
                        break;
                }
            }
            // Example: a result with only rodzaj_id (bigint 5) and nazwa ('A') yields rodzaj_id 5
            // and nazwa "A", with every other string "", every bool false and every number 0.
            while (reader.Read())
            {
                // The private constructor leaves every field at its default, and each is then set
                // one by one below.
                DokSprRodz rodzaj = new DokSprRodz();
                // Each line unboxes a present, non-NULL column and otherwise falls back to a
                // default. Unboxing needs the exact CLR type, so a column of another SQL type,
                // such as int instead of bigint here, throws InvalidCastException rather than
                // being converted.
                rodzaj._rodzaj_id = ordRodzaj_id >= 0 && !reader.IsDBNull(ordRodzaj_id) ? (long)reader[ordRodzaj_id] : 0;
                rodzaj._aktywny = ordAktywny >= 0 && !reader.IsDBNull(ordAktywny) ? (bool)reader[ordAktywny] : false;
                // Strings fall back to an empty string rather than null, unlike objects built by
                // the public constructors.
                rodzaj._nazwa = ordNazwa >= 0 && !reader.IsDBNull(ordNazwa) ? (string)reader[ordNazwa] : "";
                rodzaj._maska = ordMaska >= 0 && !reader.IsDBNull(ordMaska) ? (string)reader[ordMaska] : "";
                rodzaj._numer_dl = ordNumer_dl >= 0 && !reader.IsDBNull(ordNumer_dl) ? (short)reader[ordNumer_dl] : (short)0;
                rodzaj._numer_zn = ordNumer_zn >= 0 && !reader.IsDBNull(ordNumer_zn) ? (string)reader[ordNumer_zn] : "";
                rodzaj._czy_paragon = ordCzy_paragon >= 0 && !reader.IsDBNull(ordCzy_paragon) ? (bool)reader[ordCzy_paragon] : false;
                rodzaj._czy_faktura = ordCzy_faktura >= 0 && !reader.IsDBNull(ordCzy_faktura) ? (bool)reader[ordCzy_faktura] : false;
                rodzaj._czy_fv_paragon = ordCzy_fv_paragon >= 0 && !reader.IsDBNull(ordCzy_fv_paragon) ? (bool)reader[ordCzy_fv_paragon] : false;
                // Czy_detal is an auto-property, so it is set through its setter rather than a
                // backing field.
                rodzaj.Czy_detal = ordCzy_detal >= 0 && !reader.IsDBNull(ordCzy_detal) ? (bool)reader[ordCzy_detal] : false;
                rodzaj._czy_korekta = ordCzy_korekta >= 0 && !reader.IsDBNull(ordCzy_korekta) ? (bool)reader[ordCzy_korekta] : false;
                rodzaj._czy_brutto = ordCzy_brutto >= 0 && !reader.IsDBNull(ordCzy_brutto) ? (bool)reader[ordCzy_brutto] : false;
                rodzaj._czy_zaliczka = ordCzy_zaliczka >= 0 && !reader.IsDBNull(ordCzy_zaliczka) ? (bool)reader[ordCzy_zaliczka] : false;
                rodzaj._czy_zaliczka_rozl = ordCzy_zaliczka_rozl >= 0 && !reader.IsDBNull(ordCzy_zaliczka_rozl) ? (bool)reader[ordCzy_zaliczka_rozl] : false;
                rodzaj._czy_kraj = ordCzy_kraj >= 0 && !reader.IsDBNull(ordCzy_kraj) ? (bool)reader[ordCzy_kraj] : false;
                rodzaj._czy_ue = ordCzy_ue >= 0 && !reader.IsDBNull(ordCzy_ue) ? (bool)reader[ordCzy_ue] : false;
                rodzaj._czy_intrastat = ordCzy_intrastat >= 0 && !reader.IsDBNull(ordCzy_intrastat) ? (bool)reader[ordCzy_intrastat] : false;
                rodzaj._typ_rej_id = ordTyp_rej_id >= 0 && !reader.IsDBNull(ordTyp_rej_id) ? (long)reader[ordTyp_rej_id] : 0;
                rodzaj._typ_ksi_id = ordTyp_ksi_id >= 0 && !reader.IsDBNull(ordTyp_ksi_id) ? (long)reader[ordTyp_ksi_id] : 0;
                rodzaj._bank_id = ordBank_id >= 0 && !reader.IsDBNull(ordBank_id) ? (long)reader[ordBank_id] : 0;
                rodzaj._dokkas_rodz_id = ordDokkas_rodz_id >= 0 && !reader.IsDBNull(ordDokkas_rodz_id) ? (long)reader[ordDokkas_rodz_id] : 0;
                rodzaj._dokmag_rodz_id = ordDokmag_rodz_id >= 0 && !reader.IsDBNull(ordDokmag_rodz_id) ? (long)reader[ordDokmag_rodz_id] : 0;
                rodzaj._rodzaj_id_kor = ordRodzaj_id_kor >= 0 && !reader.IsDBNull(ordRodzaj_id_kor) ? (long)reader[ordRodzaj_id_kor] : 0;
                rodzaj._magazyn_id = ordMagazyn_id >= 0 && !reader.IsDBNull(ordMagazyn_id) ? (long)reader[ordMagazyn_id] : 0;
                rodzaj._czy_wydruk_dokkas = ordCzy_wydruk_dokkas >= 0 && !reader.IsDBNull(ordCzy_wydruk_dokkas) ? (bool)reader[ordCzy_wydruk_dokkas] : false;
                rodzaj._czy_wydruk_dokmag = ordCzy_wydruk_dokmag >= 0 && !reader.IsDBNull(ordCzy_wydruk_dokmag) ? (bool)reader[ordCzy_wydruk_dokmag] : false;
                rodzaj._czy_suma_vat_sum_poz = ordCzy_suma_vat_sum_poz >= 0 && !reader.IsDBNull(ordCzy_suma_vat_sum_poz) ? (bool)reader[ordCzy_suma_vat_sum_poz] : false;
                rodzaj._konto = ordKonto >= 0 && !reader.IsDBNull(ordKonto) ? (string)reader[ordKonto] : "";
                rodzaj._wdrdok_id = ordWdrdok_id >= 0 && !reader.IsDBNull(ordWdrdok_id) ? (long)reader[ordWdrdok_id] : 0;
                // These go through private setters, which Parse can reach because it is a member
                // of the class.
                rodzaj.Prefiks = ordPrefiks >= 0 && !reader.IsDBNull(ordPrefiks) ? (string)reader[ordPrefiks] : "";
                rodzaj.Mail_temat = ordMail_temat >= 0 && !reader.IsDBNull(ordMail_temat) ? (string)reader[ordMail_temat] : "";
                rodzaj.Mail_tresc = ordMail_tresc >= 0 && !reader.IsDBNull(ordMail_tresc) ? (string)reader[ordMail_tresc] : "";
                rodzaj._czy_symtow_wdr = ordCzy_symtow_wdr >= 0 && !reader.IsDBNull(ordCzy_symtow_wdr) ? (bool)reader[ordCzy_symtow_wdr] : false;
                rodzaj._czy_ksef = ordCzy_ksef >= 0 && !reader.IsDBNull(ordCzy_ksef) ? (bool)reader[ordCzy_ksef] : false;
                rodzaj.IDWew = ordIDWew >= 0 && !reader.IsDBNull(ordIDWew) ? (string)reader[ordIDWew] : "";
                rodzaj._sort = ordSort >= 0 && !reader.IsDBNull(ordSort) ? (short)reader[ordSort] : (short)0;
                rodzaje.Add(rodzaj);
            }
            // An empty result gives an empty list, not null.
            return rodzaje;
        }
    }
}
