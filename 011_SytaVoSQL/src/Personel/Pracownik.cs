/*
 * Holds one employee's personal, employment, document and tax data, and groups the static calls to
 * the employee stored procedures. pPracownik, pPracownik_del and pPracownikOOP each build a
 * stored-procedure command on the caller's connection and transaction and declare @blad and @info
 * as outputs. Each then runs the command through a reader, closes the reader, and only then copies
 * the outputs into the ref arguments. The list calls fill a DataTable or DataSet through a
 * SqlDataAdapter, and GetPracownikByNrEwid runs one parameterised query. Parse turns a reader's
 * rows into objects by finding the column ordinals once and then converting row by row, giving
 * defaults for missing or NULL columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using ZenriBex;

using SytaVo.SQL.Typy;

namespace SytaVo.SQL.Personel
{
    /// <summary>
    /// Employee record as read back from the database by Parse. The pPracownik and pPracownik_del
    /// methods take loose parameters instead of an instance, so this class is not what gets saved.
    /// </summary>
    public class Pracownik
    {
        /// <summary>
        /// Ids of related records. After Parse, 0 stands for a missing or NULL id column.
        /// </summary>
        private long _pracownik_id;
        private long _wyplata_id;
        private long _kraj_id;
        private long _uskarbowy_id;
        private long _grupa_id;
        private long _komorka_id;
        /// <summary>
        /// Text fields are never null after Parse, which stores "" for missing or NULL columns. The
        /// short constructor leaves them null.
        /// </summary>
        private string _nazwisko;
        private string _imie;
        private bool _czy_pracownik;
        private bool _czy_kierowca;
        private bool _czy_handlowiec;
        /// <summary>
        /// _nrakt is text while _nrewid is an int. GetPracownikByNrEwid searches by nrewid as a
        /// long.
        /// </summary>
        private string _nrakt;
        private int _nrewid;
        private string _pracownik;
        private string _pesel;
        private string _kraj;
        private string _nip;
        private string _plec;
        /// <summary>
        /// Dates are plain DateTime, not nullable. Parse stores DateTime.MinValue for a missing or
        /// NULL date.
        /// </summary>
        private DateTime _data_zatr;
        private DateTime _data_zwol;
        private string _grupa;
        private string _komorka;
        private string _imie2;
        private string _nazwrod;
        private string _urodzm;
        private DateTime _urodzd;
        private string _imieo;
        private string _imiem;
        private string _nazwrodm;
        private string _stancyw;
        private string _dowod;
        private string _dowodm;
        private DateTime _dowodd;
        private DateTime _dowodw;
        private string _dowodp;
        private string _paszport;
        private string _obywatel;
        private string _bank;
        private string _nr_konta;
        private string _us_symbol;
        private string _us_nazwa;
        /// <summary>
        /// Boolean flags read from bit columns; a missing or NULL column gives false.
        /// </summary>
        private bool _czy_nip;
        private bool _czy_staz;
        /// <summary>
        /// Int32 is the same type as the int that the Staz_pop and Staz_zak properties expose.
        /// </summary>
        private Int32 _staz_pop;
        private Int32 _staz_zak;
        private string _opis;

        #region Wlasciwosci

        /// <summary>
        /// Plain get/set wrappers over the fields. Nothing here validates, trims or converts a
        /// value.
        /// </summary>
        public long Pracownik_id { get { return _pracownik_id; } set { _pracownik_id = value; } }
        public long Wyplata_id { get { return _wyplata_id; } set { _wyplata_id = value; } }
        public long Kraj_id { get { return _kraj_id; } set { _kraj_id = value; } }
        public long Uskarbowy_id { get { return _uskarbowy_id; } set { _uskarbowy_id = value; } }
        public long Grupa_id { get { return _grupa_id; } set { _grupa_id = value; } }
        public long Komorka_id { get { return _komorka_id; } set { _komorka_id = value; } }
        public string Nazwisko { get { return _nazwisko; } set { _nazwisko = value; } }
        public string Imie { get { return _imie; } set { _imie = value; } }
        public bool Czy_pracownik { get { return _czy_pracownik; } set { _czy_pracownik = value; } }
        public bool Czy_kierowca { get { return _czy_kierowca; } set { _czy_kierowca = value; } }
        public bool Czy_handlowiec { get { return _czy_handlowiec; } set { _czy_handlowiec = value; } }
        public string Nrakt { get { return _nrakt; } set { _nrakt = value; } }
        public int Nrewid { get { return _nrewid; } set { _nrewid = value; } }
        /// <summary>
        /// Nazwa is backed by _pracownik, so the property name, the field name and the Parse column
        /// name pracownik all differ.
        /// </summary>
        public string Nazwa { get { return _pracownik; } set { _pracownik = value; } }
        public string Pesel { get { return _pesel; } set { _pesel = value; } }
        public string Kraj { get { return _kraj; } set { _kraj = value; } }
        public string Nip { get { return _nip; } set { _nip = value; } }
        /// <summary>
        /// ZNip and the members after it that have no field of their own are auto-properties. The
        /// constructors and Parse set them through the property instead of a field.
        /// </summary>
        public string ZNip { get; set; }
        /// <summary>
        /// A short, so Parse expects a smallint column for it.
        /// </summary>
        public short ZNip_rodzaj { get; set; }
        public long ZNip_kraj_id { get; set; }
        public bool Czy_oop { get; set; }
        public string Plec { get { return _plec; } set { _plec = value; } }
        public DateTime Data_zatr { get { return _data_zatr; } set { _data_zatr = value; } }
        public DateTime Data_zwol { get { return _data_zwol; } set { _data_zwol = value; } }
        public string Grupa { get { return _grupa; } set { _grupa = value; } }
        public string Komorka { get { return _komorka; } set { _komorka = value; } }
        public string Imie2 { get { return _imie2; } set { _imie2 = value; } }
        public string Nazwrod { get { return _nazwrod; } set { _nazwrod = value; } }
        public string Urodzm { get { return _urodzm; } set { _urodzm = value; } }
        public DateTime Urodzd { get { return _urodzd; } set { _urodzd = value; } }
        public string Imieo { get { return _imieo; } set { _imieo = value; } }
        public string Imiem { get { return _imiem; } set { _imiem = value; } }
        public string Nazwrodm { get { return _nazwrodm; } set { _nazwrodm = value; } }
        public string Stancyw { get { return _stancyw; } set { _stancyw = value; } }
        public string Dowod { get { return _dowod; } set { _dowod = value; } }
        public string Dowodm { get { return _dowodm; } set { _dowodm = value; } }
        public DateTime Dowodd { get { return _dowodd; } set { _dowodd = value; } }
        public DateTime Dowodw { get { return _dowodw; } set { _dowodw = value; } }
        public string Dowodp { get { return _dowodp; } set { _dowodp = value; } }
        public string Paszport { get { return _paszport; } set { _paszport = value; } }
        public string Obywatel { get { return _obywatel; } set { _obywatel = value; } }
        public string Bank { get { return _bank; } set { _bank = value; } }
        public string Nr_konta { get { return _nr_konta; } set { _nr_konta = value; } }
        public string Us_symbol { get { return _us_symbol; } set { _us_symbol = value; } }
        public string Us_nazwa { get { return _us_nazwa; } set { _us_nazwa = value; } }
        public bool Czy_nip { get { return _czy_nip; } set { _czy_nip = value; } }
        public bool Czy_staz { get { return _czy_staz; } set { _czy_staz = value; } }
        public int Staz_pop { get { return _staz_pop; } set { _staz_pop = value; } }
        public int Staz_zak { get { return _staz_zak; } set { _staz_zak = value; } }
        public string Zawod { get; set; }
        public string Opis { get { return _opis; } set { _opis = value; } }

        #endregion

        #region Konstruktory
        /// <summary>
        /// Used only by Parse, which fills the fields directly; every field not set there keeps its
        /// type default.
        /// </summary>
        private Pracownik() { }
        /// <summary>
        /// Konstruktor klasy, inicjujący tylko pola indeksowe
        /// </summary>
        /// <param name="pracownik_id">ID pracownika</param>
        /// <param name="nazwisko">Nazwisko</param>
        /// <param name="imie">Imię</param>
        public Pracownik(long pracownik_id, string nazwisko, string imie)
        {
            // Only the id and the two names are set. Every other string stays null and every date
            // stays DateTime.MinValue, unlike Parse, which puts "" into strings.
            _pracownik_id = pracownik_id;
            _nazwisko = nazwisko;
            _imie = imie;
        }
        
        /// <summary>
        /// Konstruktor klasy inicjujący wszytkie pola.
        /// </summary>
        /// <param name="pracownik_id">ID pracownika</param>
        /// <param name="wyplata_id">ID wypłaty</param>
        /// <param name="kraj_id">ID kraju</param>
        /// <param name="uskarbowy_id">ID urzędu skarbowego</param>
        /// <param name="grupa_id">ID grupy</param>
        /// <param name="komorka_id">ID komórki</param>
        /// <param name="nazwisko">Nazwisko</param>
        /// <param name="imie">Imię</param>
        /// <param name="czy_pracownik">Czy pracownik</param>
        /// <param name="czy_kierowca">Czy kierowca</param>
        /// <param name="czy_handlowiec">Czy handlowiec</param>
        /// <param name="nrewid">Numer ewidencyjny</param>
        /// <param name="pracownik">Pracownik</param>
        /// <param name="pesel">PESEL</param>
        /// <param name="kraj">Kraj</param>
        /// <param name="nip">NIP</param>
        /// <param name="plec">Płeć</param>
        /// <param name="data_zatr">Data zatrudnienia</param>
        /// <param name="data_zwol">Data zwolnienia</param>
        /// <param name="grupa">Grupa pracownika</param>
        /// <param name="komorka">Komórka organizacyjna</param>
        /// <param name="imie2">Drugie imię</param>
        /// <param name="nazwrod">Nazwisko rodowe</param>
        /// <param name="urodzm">Miejsce urodzenia</param>
        /// <param name="urodzd">Data urodzenia</param>
        /// <param name="imieo">Imię ojca</param>
        /// <param name="imiem">Imię matki</param>
        /// <param name="nazwrodm">Nazwisko rodowe matki</param>
        /// <param name="stancyw">Stan cywilny</param>
        /// <param name="dowod">Numer dokumentu tożsamości</param>
        /// <param name="dowodm">Miejsce wydania dokumentu</param>
        /// <param name="dowodd">Data wydania dokumentu</param>
        /// <param name="dowodw">Data ważności dokumentu</param>
        /// <param name="paszport">Paszport</param>
        /// <param name="obywatel">Obywatelstwo</param>
        /// <param name="bank">Bank</param>
        /// <param name="nr_konta">Numer konta bankowego</param>
        /// <param name="us_symbol">Symbol urzędu skarbowego</param>
        /// <param name="us_nazwa">Nazwa urzędu skarbowego</param>
        /// <param name="czy_nip">Czy nip</param>
        /// <param name="czy_staz">Czy staż</param>
        public Pracownik(long pracownik_id, long wyplata_id, long kraj_id, long uskarbowy_id, long grupa_id, long komorka_id, string nazwisko, string imie, bool czy_pracownik, bool czy_kierowca, bool czy_handlowiec, string nrakt, int nrewid, string pracownik, string pesel, string kraj, string nip, string znip, short znip_rodzaj, long znip_kraj_id, bool czy_oop, string plec, DateTime data_zatr, DateTime data_zwol, string grupa, string komorka, string imie2, string nazwrod, string urodzm, DateTime urodzd, string imieo, string imiem, string nazwrodm, string stancyw, string dowod, string dowodm, DateTime dowodd, DateTime dowodw, string dowodp, string paszport, string obywatel, string bank, string nr_konta, string us_symbol, string us_nazwa, bool czy_nip, bool czy_staz, int staz_pop, int staz_zak, string zawod, string opis)
        {
            // Each field or auto-property takes the argument of the matching name. The arguments
            // are positional and many share a type, so swapping two string arguments at a call
            // site still compiles and silently stores them in the wrong fields.
            _pracownik_id =pracownik_id;
            _wyplata_id = wyplata_id;
            _kraj_id = kraj_id;
            _uskarbowy_id = uskarbowy_id;
            _grupa_id = grupa_id;
            _komorka_id = komorka_id;
            _nazwisko = nazwisko;
            _imie = imie;
            _czy_pracownik = czy_pracownik;
            _czy_kierowca = czy_kierowca;
            _czy_handlowiec = czy_handlowiec;
            _nrakt = nrakt;
            _nrewid = nrewid;
            // The pracownik argument becomes _pracownik, which is what Nazwa returns.
            _pracownik = pracownik;
            _pesel = pesel;
            _kraj = kraj;
            _nip = nip;
            ZNip = znip;
            ZNip_rodzaj = znip_rodzaj;
            ZNip_kraj_id = znip_kraj_id;
            Czy_oop = czy_oop;
            _plec = plec;
            _data_zatr = data_zatr;
            _data_zwol = data_zwol;
            _grupa = grupa;
            _komorka = komorka;
            _imie2 = imie2;
            _nazwrod = nazwrod;
            _urodzm = urodzm;
            _urodzd = urodzd;
            _imieo = imieo;
            _imiem = imiem;
            _nazwrodm = nazwrodm;
            _stancyw = stancyw;
            _dowod = dowod;
            _dowodm =dowodm;
            _dowodd = dowodd;
            _dowodw =dowodw;
            _dowodp = dowodp;
            _paszport = paszport;
            _obywatel = obywatel;
            _bank = bank;
            _nr_konta = nr_konta;
            _us_symbol = us_symbol;
            _us_nazwa = us_nazwa;
            _czy_nip = czy_nip;
            _czy_staz = czy_staz;
            _staz_pop = staz_pop;
            _staz_zak = staz_zak;
            Zawod = zawod;
            _opis = opis;
        }

        /// <summary>
        /// Konstruktor klasy inicjujący pola za pomocą obiektu tej klasy
        /// </summary>
        /// <param name="pracownik">Obiekt klasy Pracownik</param>
        public Pracownik(Pracownik pracownik)
        {
            // Reads the other instance's private fields directly and throws NullReferenceException
            // if pracownik is null. Every member is a string or a value type, so the copy shares
            // nothing that can be changed through the original.
            _pracownik_id = pracownik._pracownik_id;
            _wyplata_id = pracownik._wyplata_id;
            _kraj_id = pracownik._kraj_id;
            _uskarbowy_id = pracownik._uskarbowy_id;
            _grupa_id = pracownik._grupa_id;
            _komorka_id = pracownik._komorka_id;
            _nazwisko = pracownik._nazwisko;
            _imie = pracownik._imie;
            _czy_pracownik = pracownik._czy_pracownik;
            _czy_kierowca = pracownik._czy_kierowca;
            _czy_handlowiec = pracownik._czy_handlowiec;
            _nrakt = pracownik._nrakt;
            _nrewid = pracownik._nrewid;
            _pracownik = pracownik._pracownik;
            _pesel = pracownik._pesel;
            _kraj = pracownik._kraj;
            _nip = pracownik._nip;
            ZNip = pracownik.ZNip;
            ZNip_rodzaj = pracownik.ZNip_rodzaj;
            ZNip_kraj_id = pracownik.ZNip_kraj_id;
            Czy_oop = pracownik.Czy_oop;
            _plec = pracownik._plec;
            _data_zatr = pracownik._data_zatr;
            _data_zwol = pracownik._data_zwol;
            _grupa = pracownik._grupa;
            _komorka = pracownik._komorka;
            _imie2 = pracownik._imie2;
            _nazwrod = pracownik._nazwrod;
            _urodzm = pracownik._urodzm;
            _urodzd = pracownik._urodzd;
            _imieo = pracownik._imieo;
            _imiem = pracownik._imiem;
            _nazwrodm = pracownik._nazwrodm;
            _stancyw = pracownik._stancyw;
            _dowod = pracownik._dowod;
            _dowodm = pracownik._dowodm;
            _dowodd = pracownik._dowodd;
            _dowodw = pracownik._dowodw;
            _dowodp = pracownik._dowodp;
            _paszport = pracownik._paszport;
            _obywatel = pracownik._obywatel;
            _bank = pracownik._bank;
            _nr_konta = pracownik._nr_konta;
            _us_symbol = pracownik._us_symbol;
            _us_nazwa = pracownik._us_nazwa;
            _czy_nip = pracownik._czy_nip;
            _czy_staz = pracownik._czy_staz;
            _staz_pop = pracownik._staz_pop;
            _staz_zak = pracownik._staz_zak;
            Zawod = pracownik.Zawod;
            _opis = pracownik._opis;
        }
        #endregion


        /// <summary>
        /// Inserts or updates an employee through the pPracownik procedure; the procedure
        /// interprets tryb. The id is passed in and read back because the procedure may assign it,
        /// for example on insert. Errors are reported through blad and info instead of exceptions,
        /// so callers must check blad.
        /// </summary>
        public static void pPracownik(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb, ref long pracownik_id,
            long pracownik_id_nad,
            long kierownik_id, bool czy_pracownik, bool czy_kierowca, bool czy_handlowiec, bool czy_tymczasowy, bool czy_uczen, string uczen_klasa, string uczen_umowa, long grupa_id, long wyplata_id, long komorka_id,
            long grafik_id, string nrakt, int nrewid, string identyfikator, string nazwisko, string imie, string imie2,
            string pesel, string tytnauk, long kraj_id, string nip, string znip, short znip_rodzaj, long znip_kraj_id, bool czy_oop, string plec,
            Nullable<DateTime> data_zatr, Nullable<DateTime> data_zwol, string nazwrod, string urodzm, Nullable<DateTime> urodzd,
            string imieo, string imiem, string nazwrodm, string stancyw, string dowod, string dowodm, Nullable<DateTime> dowodd,
            Nullable<DateTime> dowodw, string dowodp, string paszport, string obywatel, string telefon, bool czy_sms_blokada, string emails, string email, string haslo, bool czy_email_blokada,
            bool czy_przelew, string bank, string nr_konta, long uskarbowy_id, bool czy_nip, bool czy_staz, int staz_pop,
            int staz_zak, int staz_min, bool czy_update_staz_hist, string opis, string usr_ins, ref short blad, ref string info)
        {
            // The command is created on the caller's connection. A non-null transakcja has to
            // belong to that same connection for SqlClient to run the command.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // In stored-procedure mode parameters are matched by name, so their order below
                // does not matter. Every name must exist in pPracownik, or the call fails.
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pPracownik";
                cmd.Transaction = transakcja;
                // definicja paramterów
                cmd.Parameters.AddWithValue("@tryb", tryb);
                // InputOutput makes the procedure's final value of @pracownik_id come back here.
                // The unboxing cast at the end needs that value to be bigint and not NULL.
                cmd.Parameters.AddWithValue("@pracownik_id",pracownik_id).Direction = ParameterDirection.InputOutput;
                // AddWithValue infers the SQL type from the .NET type: long gives bigint, int
                // gives int, short gives smallint and bool gives bit.
                cmd.Parameters.AddWithValue("@pracownik_id_nad", pracownik_id_nad);
                cmd.Parameters.AddWithValue("@kierownik_id", kierownik_id);
                cmd.Parameters.AddWithValue("@czy_pracownik", czy_pracownik);
                cmd.Parameters.AddWithValue("@czy_kierowca", czy_kierowca);
                cmd.Parameters.AddWithValue("@czy_handlowiec", czy_handlowiec);
                cmd.Parameters.AddWithValue("@czy_tymczasowy", czy_tymczasowy);
                cmd.Parameters.AddWithValue("@czy_uczen", czy_uczen);
                // A null string reference, unlike DBNull.Value, leaves the parameter without a
                // value. The procedure then needs a default for it or the call fails.
                cmd.Parameters.AddWithValue("@uczen_klasa", uczen_klasa);
                cmd.Parameters.AddWithValue("@uczen_umowa", uczen_umowa);
                cmd.Parameters.AddWithValue("@grupa_id", grupa_id);
                cmd.Parameters.AddWithValue("@wyplata_id", wyplata_id);
                cmd.Parameters.AddWithValue("@komorka_id", komorka_id);
                cmd.Parameters.AddWithValue("@grafik_id", grafik_id);
                // Strings are sent as nvarchar, and their size is inferred from the value.
                cmd.Parameters.AddWithValue("@nrakt", nrakt);
                cmd.Parameters.AddWithValue("@nrewid", nrewid);
                cmd.Parameters.AddWithValue("@identyfikator", identyfikator);
                cmd.Parameters.AddWithValue("@nazwisko", nazwisko);
                cmd.Parameters.AddWithValue("@imie", imie);
                cmd.Parameters.AddWithValue("@imie2", imie2);
                cmd.Parameters.AddWithValue("@pesel",pesel);
                cmd.Parameters.AddWithValue("@tytnauk", tytnauk);
                cmd.Parameters.AddWithValue("@kraj_id", kraj_id);
                cmd.Parameters.AddWithValue("@nip",nip);
                cmd.Parameters.AddWithValue("@znip", znip);
                cmd.Parameters.AddWithValue("@znip_rodzaj", znip_rodzaj);
                cmd.Parameters.AddWithValue("@znip_kraj_id", znip_kraj_id);
                cmd.Parameters.AddWithValue("@czy_oop", czy_oop);
                cmd.Parameters.AddWithValue("@plec", plec);

                // A null date becomes DBNull.Value so the column is stored as NULL. An unset
                // Nullable would otherwise add no value and leave the parameter without a value.
                // This branch passes .Value; the following branches pass the boxed Nullable, which
                // boxes to the same DateTime when it has a value.
                if (data_zatr != null)
                    cmd.Parameters.AddWithValue("@data_zatr", data_zatr.Value);
                else
                    cmd.Parameters.AddWithValue("@data_zatr", DBNull.Value);
                if (data_zwol != null)
                    cmd.Parameters.AddWithValue("@data_zwol", data_zwol);
                else
                    cmd.Parameters.AddWithValue("@data_zwol", DBNull.Value);
                cmd.Parameters.AddWithValue("@nazwrod", nazwrod);
                cmd.Parameters.AddWithValue("@urodzm", urodzm);
                
                // Birth date and the two document dates follow the same rule as the employment
                // dates: null becomes DBNull.Value.
                if (urodzd != null)
                    cmd.Parameters.AddWithValue("@urodzd", urodzd);
                else
                    cmd.Parameters.AddWithValue("@urodzd", DBNull.Value);
                cmd.Parameters.AddWithValue("@imieo", imieo);
                cmd.Parameters.AddWithValue("@imiem", imiem);
                cmd.Parameters.AddWithValue("@nazwrodm", nazwrodm);
                cmd.Parameters.AddWithValue("@stancyw", stancyw);
                cmd.Parameters.AddWithValue("@dowod", dowod);
                cmd.Parameters.AddWithValue("@dowodm", dowodm);

                if (dowodd != null)
                    cmd.Parameters.AddWithValue("@dowodd", dowodd);
                else
                    cmd.Parameters.AddWithValue("@dowodd", DBNull.Value);
                if (dowodw != null)
                    cmd.Parameters.AddWithValue("@dowodw", dowodw);
                else
                    cmd.Parameters.AddWithValue("@dowodw", DBNull.Value);
                cmd.Parameters.AddWithValue("@dowodp", dowodp);
                cmd.Parameters.AddWithValue("@paszport", paszport);
                cmd.Parameters.AddWithValue("@obywatel", obywatel);
                cmd.Parameters.AddWithValue("@telefon", telefon);
                cmd.Parameters.AddWithValue("@czy_sms_blokada", czy_sms_blokada);
                cmd.Parameters.AddWithValue("@emails", emails);
                cmd.Parameters.AddWithValue("@email", email);
                cmd.Parameters.AddWithValue("@haslo", haslo);
                cmd.Parameters.AddWithValue("@czy_email_blokada", czy_email_blokada);
                cmd.Parameters.AddWithValue("@czy_przelew", czy_przelew);
                cmd.Parameters.AddWithValue("@bank", bank);
                cmd.Parameters.AddWithValue("@nr_konta", nr_konta);
                cmd.Parameters.AddWithValue("@uskarbowy_id", uskarbowy_id);
                cmd.Parameters.AddWithValue("@czy_nip", czy_nip);
                cmd.Parameters.AddWithValue("@czy_staz", czy_staz);
                cmd.Parameters.AddWithValue("@staz_pop", staz_pop);
                cmd.Parameters.AddWithValue("@staz_zak", staz_zak);
                cmd.Parameters.AddWithValue("@staz_min", staz_min);
                // staz_min, czy_update_staz_hist and several other arguments have no field in
                // Pracownik. They reach the database only through this call.
                cmd.Parameters.AddWithValue("@czy_update_staz_hist", czy_update_staz_hist);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                // Output parameters have no value on input. Only their type, and for @info the
                // size, are declared. A message longer than 250 characters is cut to that length.
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                // Setting Direction to Output means @blad is sent with no input value and is only
                // read back.
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                // wykonanie zapytania
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // Output parameters are filled only after the reader is closed. Reading them
                    // before Close would give null, so this block must stay ahead of the reads
                    // below.
                    dr.Read();
                    dr.Close();
                }
                // odczytanie parametrów
                pracownik_id = (long)cmd.Parameters["@pracownik_id"].Value;
                // Both casts need the procedure to assign @blad and @info. A NULL output comes
                // back as DBNull, which neither cast accepts. For example, blad = -100 and info
                // "..." arrive as short and string, and the caller then checks blad.
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }
        /// <summary>
        /// Deletes an employee through pPracownik_del. The result is reported only through blad and
        /// info, in the same way as pPracownik.
        /// </summary>
        public static void pPracownik_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long pracownik_id, short tryb,
            long usr_id, string usr_del, ref short blad, ref string info)
        {
            // Follows the same steps as pPracownik: a stored procedure on the caller's
            // transaction, two outputs, and the reader closed before they are read.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pPracownik_del";
                cmd.Transaction = transakcja;
                // definicja paramterów
                cmd.Parameters.AddWithValue("@pracownik_id", pracownik_id);
                // tryb is passed straight through, and its meaning lives in the procedure.
                cmd.Parameters.AddWithValue("@tryb", tryb);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_del", usr_del);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                // wykonanie zapytania
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // The reader is closed before the output parameters are read, because they
                    // hold no value until then.
                    dr.Read();
                    dr.Close();
                }
                // odczytanie parametrów
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }
        /// <summary>
        /// Sets the OOP flag and its date range for one employee through pPracownikOOP. The dates
        /// are sent as given, so DateTime.MinValue is passed on unchanged rather than converted to
        /// NULL.
        /// </summary>
        public static void pPracownikOOP(RalberiaSQLConnection connection, SqlTransaction transakcja, long pracownik_id,
             bool czy_oop, DateTime oop_od, DateTime oop_do, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pPracownikOOP";
                cmd.Transaction = transakcja;
                // definicja paramterów
                cmd.Parameters.AddWithValue("@pracownik_id", pracownik_id);
                cmd.Parameters.AddWithValue("@czy_oop",czy_oop);
                // AddWithValue maps DateTime to the SQL datetime type, whose range starts in 1753.
                // DateTime.MinValue, which is year 1, is below that range, so passing it makes the
                // call fail before the procedure runs.
                cmd.Parameters.AddWithValue("@oop_od", oop_od);
                cmd.Parameters.AddWithValue("@oop_do", oop_do);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                // wykonanie zapytania
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // The reader is closed first so that @blad and @info are filled before they
                    // are read.
                    dr.Read();
                    dr.Close();
                }
                // odczytanie parametrów
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }
        /// <summary>
        /// Calls f_prc_nrewid with a starting registration number and returns the procedure's
        /// return value.
        /// </summary>
        public static int f_prc_nrewid(RalberiaSQLConnection connection, SqlTransaction transakcja, long nrewid_start)
        {
            // result is declared outside the using block so that the command is disposed before
            // the value is returned.
            int result;
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "f_prc_nrewid";
                cmd.Transaction = transakcja;
                // definicja paramterów
                cmd.Parameters.AddWithValue("@nrewid_start", nrewid_start);
                // The return value comes back through a ReturnValue-direction parameter, not
                // through the result set.
                cmd.Parameters.Add("@out", SqlDbType.BigInt).Direction = ParameterDirection.ReturnValue;
                // wykonanie zapytania
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // The return value becomes readable only after the reader is closed.
                    dr.Read();
                    dr.Close();
                }
                // odczytanie wartości zwracanej
                result = (int)cmd.Parameters["@out"].Value;
            }
            return result;
        }
        #region Listy
        /// <summary>
        /// Returns the pPracownik_lst result set as a DataTable. Columns follow whatever the
        /// procedure returns; an empty result gives a table with no rows.
        /// </summary>
        public static DataTable pPracownik_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long pracownik_id, long usr_id, long lista_osob_id)
        {
            // A new table per call. Fill creates its columns from the result set and adds one row
            // per record, so no match gives zero rows.
            DataTable lst = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pPracownik_lst";
                cmd.Transaction = transakcja;
                // definicja paramterów
                cmd.Parameters.AddWithValue("@pracownik_id", pracownik_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@lista_osob_id", lista_osob_id);
                // wykonanie zapytania
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    da.Fill(lst);
            }
            return lst;
        }
        /// <summary>
        /// Returns the pPracownik_staz rows for one employee.
        /// </summary>
        public static DataTable pPracownik_staz(RalberiaSQLConnection connection, SqlTransaction transakcja, long pracownik_id)
        {
            DataTable lst = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pPracownik_staz";
                cmd.Transaction = transakcja;
                // definicja paramterów
                cmd.Parameters.AddWithValue("@pracownik_id", pracownik_id);
                // wykonanie zapytania
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    da.Fill(lst);
            }
            return lst;
        }
        /// <summary>
        /// Fills a table from pPracownik_exp for a period and user, optionally passing dPracownik
        /// as a table-valued parameter.
        /// </summary>
        public static DataTable pPracownik_exp(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dPracownik, long okres_id, long usr_id)
        {
            DataTable lst = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pPracownik_exp";
                cmd.Transaction = transakcja;
                // When dPracownik is null or its Count is 0, @dPracownik is not added at all, so
                // the procedure's default for that parameter applies.
                if (dPracownik != null && dPracownik.Count > 0)
                {
                    SqlParameter param = cmd.Parameters.AddWithValue("@dPracownik", dPracownik);
                    // TypeName must match the user-defined table type dbo.dDane on the server, and
                    // the DDane columns must match that type in order and type, or the call fails.
                    param.TypeName = "dbo.dDane";
                    // Structured marks the value as a table-valued parameter, and TypeName names
                    // the server type it is checked against.
                    param.SqlDbType = SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@okres_id", okres_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                // wykonanie zapytania
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    da.Fill(lst);
            }
            return lst;
        }
        /// <summary>
        /// Returns the pPracownikInfo rows for the given user id.
        /// </summary>
        public static DataTable pPracownikInfo(RalberiaSQLConnection connection, SqlTransaction transakcja, long usr_id)
        {
            DataTable lst = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pPracownikInfo";
                cmd.Transaction = transakcja;
                // definicja paramterów
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                // wykonanie zapytania
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    da.Fill(lst);
            }
            return lst;
        }
        #endregion
        /// <summary>
        /// Fills a DataSet, so every result set returned by pPracownikWybor becomes its own table
        /// (Table, Table1, …) in the order returned.
        /// </summary>
        public static DataSet pPracownikWybor(RalberiaSQLConnection connection, SqlTransaction transakcja, long pracownik_id,
            long usr_id, bool czy_kierowca, bool czy_handlowiec, long lista_osob_id)
        {
            // Starts empty. An empty result still gives a DataSet, with an empty table if the
            // procedure returns a result set with no rows.
            DataSet ds = new DataSet();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pPracownikWybor";
                cmd.Transaction = transakcja;
                // definicja paramterów
                cmd.Parameters.AddWithValue("@pracownik_id", pracownik_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                // Both flags are sent as bit values, and how they narrow the list is defined by
                // the procedure.
                cmd.Parameters.AddWithValue("@czy_kierowca", czy_kierowca);
                cmd.Parameters.AddWithValue("@czy_handlowiec", czy_handlowiec);
                cmd.Parameters.AddWithValue("@lista_osob_id", lista_osob_id);
                // wykonanie zapytania
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    da.Fill(ds);
            }
            return ds;
        }
        /// <summary>
        /// Looks up an employee id by registration number. Returns 0 when no row matches, because
        /// ExecuteScalar then returns null, which is not long. If several rows match, ExecuteScalar
        /// returns the first column of the first row.
        /// </summary>
        public static long GetPracownikByNrEwid(RalberiaSQLConnection connection, SqlTransaction transakcja, long nrewid)
        {
            // The return inside the using block still disposes the command before the method
            // exits.
            using (SqlCommand cmdPrc = connection.CreateCommand())
            {
                // Plain text command; CommandType keeps its default of Text. The number is passed
                // as a parameter, not concatenated into the SQL.
                cmdPrc.CommandText = "SELECT pracownik_id FROM dbo.Pracownik WHERE nrewid=@nrewid";
                cmdPrc.Transaction = transakcja;
                // nrewid is a long here, so the parameter goes out as bigint. SQL Server converts
                // types for the comparison with the nrewid column.
                cmdPrc.Parameters.AddWithValue("@nrewid", nrewid);


                // Example: for nrewid 15 with one matching row whose pracownik_id is 42 as bigint,
                // ExecuteScalar returns a boxed long 42 and the method returns 42. With no row, it
                // returns 0.
                object obj = cmdPrc.ExecuteScalar();

                // The type test also returns 0 for a NULL or a non-bigint value, so 0 means "not
                // found" to callers.
                if (obj is long)
                    return (long)obj;
            }

            return 0;
        }

        /// <summary>
        /// Maps every row of the reader to a Pracownik, matching columns by name. Columns that are
        /// absent keep ordinal -1 and get a default. Unknown columns are ignored. The reader is
        /// read to its end but not closed here.
        /// </summary>
        public static List<Pracownik> Parse(IDataReader reader)
        {
            // An empty reader gives an empty list, never null.
            List<Pracownik> l = new List<Pracownik>();
            // -1 means the column is absent. The schema loop below replaces the value for each
            // column it finds, and the row loop checks >= 0 before touching the reader.
            int ordpracownik_id=-1, ordwyplata_id=-1, ordkraj_id=-1, orduskarbowy_id=-1, ordgrupa_id=-1, ordkomorka_id=-1, ordnazwisko=-1, ordimie=-1, ordczy_pracownik=-1, ordczy_kierowca=-1, ordczy_handlowiec=-1, ordnrakt=-1, ordnrewid=-1, ordpracownik=-1, ordpesel=-1, ordkraj=-1, ordnip=-1, ordznip=-1, ordznip_rodzaj=-1, ordznip_kraj_id=-1, ordczy_oop=-1, ordplec=-1, orddata_zatr=-1, orddata_zwol=-1, ordgrupa=-1, ordkomorka=-1, ordimie2=-1, ordnazwrod=-1, orddowod=-1, ordurodzm=-1, ordurodzd=-1, ordimieo=-1, ordimiem=-1, ordnazwrodm=-1, ordstancyw=-1, orddowodm=-1, orddowodd=-1, orddowodw=-1, orddowodp=-1, ordpaszport=-1, ordobywatel=-1, ordbank=-1, ordnr_konta=-1, ordus_symbol=-1, ordus_nazwa=-1, ordczy_nip=-1, ordczy_staz=-1, ordstaz_pop=-1, ordstaz_zak=-1, ordzawod=-1, ordopis=-1;
            // In the schema table, column 0 is ColumnName and column 1 is ColumnOrdinal. Name
            // matching is case-sensitive. If a name appears twice, the later ordinal wins.
            foreach (DataRow rowSchema in reader.GetSchemaTable().Rows)
                switch (rowSchema[0].ToString())
                {
                    // Each case binds a column name to the ordinal used for one field. Adding a
                    // field needs a variable above, a case here and a read in the row loop.
                    case("pracownik_id"):
                        ordpracownik_id=(int)rowSchema[1];
                        break;
                    case("wyplata_id"):
                        ordwyplata_id =(int)rowSchema[1];
					    break;
                    case("kraj_id"):
                        ordkraj_id =(int)rowSchema[1];
					    break;
                    case("uskarbowy_id"):
                        orduskarbowy_id =(int)rowSchema[1];
					    break;
                    case("grupa_id"):
                        ordgrupa_id =(int)rowSchema[1];
					    break;
                    case("komorka_id"):
                        ordkomorka_id =(int)rowSchema[1];
					    break;
                    case("nazwisko"):
                        ordnazwisko =(int)rowSchema[1];
					    break;
                    case("imie"):
                        ordimie =(int)rowSchema[1];
					    break;
                    case("czy_pracownik"):
                        ordczy_pracownik =(int)rowSchema[1];
					    break;
                    case("czy_kierowca"):
                        ordczy_kierowca =(int)rowSchema[1];
					    break;
                    case("czy_handlowiec"):
                        ordczy_handlowiec =(int)rowSchema[1];
					    break;
                    case("nrakt"):
                        ordnrakt =(int)rowSchema[1];
					    break;
                    case("nrewid"):
                        ordnrewid =(int)rowSchema[1];
					    break;
                    // The column is named pracownik but fills _pracownik, which the class exposes
                    // as Nazwa.
                    case("pracownik"):
                        ordpracownik =(int)rowSchema[1];
					    break;
                    case("pesel"):
                        ordpesel =(int)rowSchema[1];
					    break;
                    case("kraj"):
                        ordkraj =(int)rowSchema[1];
					    break;
                    case("nip"):
                        ordnip =(int)rowSchema[1];
					    break;
                    case("znip"):
                        ordznip =(int)rowSchema[1];
					    break;
                    case("znip_rodzaj"):
                        ordznip_rodzaj =(int)rowSchema[1];
					    break;
                    case("znip_kraj_id"):
                        ordznip_kraj_id =(int)rowSchema[1];
					    break;
                    case("czy_oop"):
                        ordczy_oop =(int)rowSchema[1];
					    break;
                    case("plec"):
                        ordplec =(int)rowSchema[1];
					    break;
                    case("data_zatr"):
                        orddata_zatr =(int)rowSchema[1];
					    break;
                    case("data_zwol"):
                        orddata_zwol =(int)rowSchema[1];
					    break;
                    case("grupa"):
                        ordgrupa =(int)rowSchema[1];
					    break;
                    case("komorka"):
                        ordkomorka =(int)rowSchema[1];
					    break;
                    case("imie2"):
                        ordimie2 =(int)rowSchema[1];
					    break;
                    case("nazwrod"):
                        ordnazwrod =(int)rowSchema[1];
					    break;
                    // dowod sits between nazwrod and urodzm instead of beside the other document
                    // columns. The order of cases has no effect, because each case matches by
                    // name.
                    case("dowod"):
                        orddowod =(int)rowSchema[1];
					    break;
                    case("urodzm"):
                        ordurodzm =(int)rowSchema[1];
					    break;
                    case("urodzd"):
                        ordurodzd =(int)rowSchema[1];
					    break;
                    case("imieo"):
                        ordimieo =(int)rowSchema[1];
					    break;
                    case("imiem"):
                        ordimiem =(int)rowSchema[1];
					    break;
                    case("nazwrodm"):
                        ordnazwrodm =(int)rowSchema[1];
					    break;
                    case("stancyw"):
                        ordstancyw =(int)rowSchema[1];
					    break;
                    case("dowodm"):
                        orddowodm =(int)rowSchema[1];
					    break;
                    case("dowodd"):
                        orddowodd =(int)rowSchema[1];
					    break;
                    case("dowodw"):
                        orddowodw =(int)rowSchema[1];
					    break;
                    case("dowodp"):
                        orddowodp =(int)rowSchema[1];
					    break;
                    case("paszport"):
                        ordpaszport =(int)rowSchema[1];
					    break;
                    case("obywatel"):
                        ordobywatel =(int)rowSchema[1];
					    break;
                    case("bank"):
                        ordbank =(int)rowSchema[1];
					    break;
                    case("nr_konta"):
                        ordnr_konta =(int)rowSchema[1];
					    break;
                    case("us_symbol"):
                        ordus_symbol =(int)rowSchema[1];
					    break;
                    case("us_nazwa"):
                        ordus_nazwa =(int)rowSchema[1];
					    break;
                    case("czy_nip"):
                        ordczy_nip =(int)rowSchema[1];
					    break;
                    case("czy_staz"):
                        ordczy_staz =(int)rowSchema[1];
					    break;
                    case("staz_pop"):
                        ordstaz_pop =(int)rowSchema[1];
					    break;
                    case("staz_zak"):
                        ordstaz_zak =(int)rowSchema[1];
					    break;
                    case("zawod"):
                        ordzawod =(int)rowSchema[1];
					    break;
                    case("opis"):
                        ordopis =(int)rowSchema[1];
					    break;

                }
            // Reading only moves forward, so Parse consumes the current result set. A second call
            // on the same reader without NextResult returns no rows.
            while (reader.Read())
            {
                // Every field is assigned below, so none of the private constructor's defaults
                // survive and no string ends up null.
                Pracownik tmp = new Pracownik();
                // Each field checks first whether the column exists (ordinal >= 0), then whether
                // the value is NULL. Both cases give the default: 0, "", false, (short)0 or
                // DateTime.MinValue. The casts are unboxing, so the SQL types must match exactly:
                // bigint for long, int for int, smallint for short, bit for bool, and char or
                // varchar for string. For example, an int column read as long throws
                // InvalidCastException.
                tmp._pracownik_id = ordpracownik_id>=0 ? reader.IsDBNull(ordpracownik_id) ? 0 : (long)reader[ordpracownik_id] : 0;
                // Example: if the reader has no wyplata_id column, the outer test gives 0 without
                // touching the reader. If the column exists but holds NULL, IsDBNull gives 0. Only
                // a real bigint is unboxed.
                tmp._wyplata_id = ordwyplata_id>=0 ? reader.IsDBNull(ordwyplata_id) ? 0 : (long)reader[ordwyplata_id] : 0;
                tmp._kraj_id = ordkraj_id>=0 ? reader.IsDBNull(ordkraj_id) ? 0 : (long)reader[ordkraj_id] : 0;
                tmp._uskarbowy_id = orduskarbowy_id>=0 ? reader.IsDBNull(orduskarbowy_id) ? 0 : (long)reader[orduskarbowy_id] : 0;
                tmp._grupa_id = ordgrupa_id>=0 ? reader.IsDBNull(ordgrupa_id) ? 0 : (long)reader[ordgrupa_id] : 0;
                tmp._komorka_id = ordkomorka_id>=0 ? reader.IsDBNull(ordkomorka_id) ? 0 : (long)reader[ordkomorka_id] : 0;
                tmp._nazwisko = ordnazwisko>=0 ? reader.IsDBNull(ordnazwisko) ? "" : (string)reader[ordnazwisko] : "";
                tmp._imie = ordimie>=0 ? reader.IsDBNull(ordimie) ? "" : (string)reader[ordimie] : "";
                tmp._czy_pracownik = ordczy_pracownik>=0 ? reader.IsDBNull(ordczy_pracownik) ? false : (bool)reader[ordczy_pracownik] : false;
                tmp._czy_kierowca = ordczy_kierowca>=0 ? reader.IsDBNull(ordczy_kierowca) ? false : (bool)reader[ordczy_kierowca] : false;
                tmp._czy_handlowiec = ordczy_handlowiec>=0 ? reader.IsDBNull(ordczy_handlowiec) ? false : (bool)reader[ordczy_handlowiec] : false;
                tmp._nrakt = ordnrakt>=0 ? reader.IsDBNull(ordnrakt) ? "" : (string)reader[ordnrakt] : "";
                // nrewid is unboxed to int, so the column has to be int. A bigint column throws
                // here.
                tmp._nrewid = ordnrewid>=0 ? reader.IsDBNull(ordnrewid) ? 0 : (int)reader[ordnrewid] : 0;
                tmp._pracownik = ordpracownik>=0 ? reader.IsDBNull(ordpracownik) ? "" : (string)reader[ordpracownik] : "";
                tmp._pesel = ordpesel>=0 ? reader.IsDBNull(ordpesel) ? "" : (string)reader[ordpesel] : "";
                tmp._kraj = ordkraj>=0 ? reader.IsDBNull(ordkraj) ? "" : (string)reader[ordkraj] : "";
                tmp._nip = ordnip>=0 ? reader.IsDBNull(ordnip) ? "" : (string)reader[ordnip] : "";
                tmp.ZNip = ordznip>=0 ? reader.IsDBNull(ordznip) ? "" : (string)reader[ordznip] : "";
                // Unboxed to short, so znip_rodzaj has to come back as smallint.
                tmp.ZNip_rodzaj = ordznip_rodzaj>=0 ? reader.IsDBNull(ordznip_rodzaj) ? (short)0 : (short)reader[ordznip_rodzaj] : (short)0;
                tmp.ZNip_kraj_id = ordznip_kraj_id>=0 ? reader.IsDBNull(ordznip_kraj_id) ? 0 : (long)reader[ordznip_kraj_id] : 0;
                tmp.Czy_oop = ordczy_oop>=0 ? reader.IsDBNull(ordczy_oop) ? false : (bool)reader[ordczy_oop] : false;
                tmp._plec = ordplec>=0 ? reader.IsDBNull(ordplec) ? "" : (string)reader[ordplec] : "";
                // NULL dates become DateTime.MinValue, so code reading these fields has to treat
                // MinValue as "no date".
                tmp._data_zatr = orddata_zatr>=0 ? reader.IsDBNull(orddata_zatr) ? DateTime.MinValue : (DateTime)reader[orddata_zatr] : DateTime.MinValue;
                tmp._data_zwol = orddata_zwol>=0 ? reader.IsDBNull(orddata_zwol) ? DateTime.MinValue : (DateTime)reader[orddata_zwol] : DateTime.MinValue;
                tmp._grupa = ordgrupa>=0 ? reader.IsDBNull(ordgrupa) ? "" : (string)reader[ordgrupa] : "";
                tmp._komorka = ordkomorka>=0 ? reader.IsDBNull(ordkomorka) ? "" : (string)reader[ordkomorka] : "";
                tmp._imie2 = ordimie2>=0 ? reader.IsDBNull(ordimie2) ? "" : (string)reader[ordimie2] : "";
                tmp._nazwrod = ordnazwrod>=0 ? reader.IsDBNull(ordnazwrod) ? "" : (string)reader[ordnazwrod] : "";
                tmp._urodzm = ordurodzm>=0 ? reader.IsDBNull(ordurodzm) ? "" : (string)reader[ordurodzm] : "";
                // Birth date and both document dates also default to DateTime.MinValue when
                // missing or NULL.
                tmp._urodzd = ordurodzd>=0 ? reader.IsDBNull(ordurodzd) ? DateTime.MinValue : (DateTime)reader[ordurodzd] : DateTime.MinValue;
                tmp._imieo = ordimieo>=0 ? reader.IsDBNull(ordimieo) ? "" : (string)reader[ordimieo] : "";
                tmp._imiem = ordimiem>=0 ? reader.IsDBNull(ordimiem) ? "" : (string)reader[ordimiem] : "";
                tmp._nazwrodm = ordnazwrodm>=0 ? reader.IsDBNull(ordnazwrodm) ? "" : (string)reader[ordnazwrodm] : "";
                tmp._stancyw = ordstancyw>=0 ? reader.IsDBNull(ordstancyw) ? "" : (string)reader[ordstancyw] : "";
                tmp._dowod = orddowod>=0 ? reader.IsDBNull(orddowod) ? "" : (string)reader[orddowod] : "";
                tmp._dowodm = orddowodm>=0 ? reader.IsDBNull(orddowodm) ? "" : (string)reader[orddowodm] : "";
                tmp._dowodd = orddowodd>=0 ? reader.IsDBNull(orddowodd) ? DateTime.MinValue : (DateTime)reader[orddowodd] : DateTime.MinValue;
                tmp._dowodw = orddowodw>=0 ? reader.IsDBNull(orddowodw) ? DateTime.MinValue : (DateTime)reader[orddowodw] : DateTime.MinValue;
                tmp._dowodp = orddowodp>=0 ? reader.IsDBNull(orddowodp) ? "" : (string)reader[orddowodp] : "";
                tmp._paszport = ordpaszport>=0 ? reader.IsDBNull(ordpaszport) ? "" : (string)reader[ordpaszport] : "";
                tmp._obywatel = ordobywatel>=0 ? reader.IsDBNull(ordobywatel) ? "" : (string)reader[ordobywatel] : "";
                tmp._bank = ordbank>=0 ? reader.IsDBNull(ordbank) ? "" : (string)reader[ordbank] : "";
                tmp._nr_konta = ordnr_konta>=0 ? reader.IsDBNull(ordnr_konta) ? "" : (string)reader[ordnr_konta] : "";
                tmp._us_symbol = ordus_symbol>=0 ? reader.IsDBNull(ordus_symbol) ? "" : (string)reader[ordus_symbol] : "";
                tmp._us_nazwa = ordus_nazwa>=0 ? reader.IsDBNull(ordus_nazwa) ? "" : (string)reader[ordus_nazwa] : "";
                tmp._czy_nip = ordczy_nip>=0 ? reader.IsDBNull(ordczy_nip) ? false : (bool)reader[ordczy_nip] : false;
                tmp._czy_staz = ordczy_staz>=0 ? reader.IsDBNull(ordczy_staz) ? false : (bool)reader[ordczy_staz] : false;
                // Both stażowe fields are unboxed to int and need int columns.
                tmp._staz_pop = ordstaz_pop>=0 ? reader.IsDBNull(ordstaz_pop) ? 0 : (int)reader[ordstaz_pop] : 0;
                tmp._staz_zak = ordstaz_zak>=0 ? reader.IsDBNull(ordstaz_zak) ? 0 : (int)reader[ordstaz_zak] : 0;
                tmp._opis = ordopis>=0 ? reader.IsDBNull(ordopis) ? "" : (string)reader[ordopis] : "";
                // Zawod is set through its property and gets "" when the result set has no zawod
                // column.
                tmp.Zawod = ordzawod>=0 ? reader.IsDBNull(ordzawod) ? "" : (string)reader[ordzawod] : "";
                
                // Objects are added in the reader's row order, one per row.
                l.Add(tmp);
            }
            return l;        
        }
    }
}
