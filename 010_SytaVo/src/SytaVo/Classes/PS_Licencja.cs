/*
 * Represents the application licence: it decodes a licence key and exposes the data through
 * overridden getters, which switch to fixed demo values while the DEMO flag is set. Init reads the
 * stored key, builds the licence, checks the version date and the company match, writes the
 * decoded values back, and registers a uid when none is stored. Wczytaj inserts a new key row.
 * PrzepiszOstatni copies the newest row into the other databases listed in SysBaza.
 */
using Konfigurator.Objects;
using System.Data.SqlClient;
using SytaVo.SQL;

namespace SytaVo.Classes
{
    public class PS_Licencja : osBiznesLicencjaV2
    {
        /// <summary>
        /// Every overridden getter except CzyBiuroRach reads this flag. The parameterless
        /// constructor and SetDEMO set it, and only a successful key parse clears it.
        /// </summary>
        private bool _czyDEMO;
        public bool DEMO { get { return _czyDEMO; } }

        public string Klucz { get; private set; }
        public string KluczUid { get; private set; }

        public override string Nazwa
        {
            get { return _czyDEMO ? "Firma Przykładowa" : base.Nazwa; }
        }

        public override string Adres
        {
            get { return _czyDEMO ? "" : base.Adres; }
        }

        public override string NIP
        {
            get { return _czyDEMO ? "" : base.NIP; }
        }

        public override string WydrukText
        {
            get { return _czyDEMO ? "Licencja DEMO" : base.WydrukText; }
        }

        public override string Numer
        {
            get { return _czyDEMO ? "DEMO" : base.Numer; }
        }

        /// <summary>
        /// In DEMO mode all four date properties return DateTime.MinValue.
        /// </summary>
        public override System.DateTime DataZakupu
        {
            get { return _czyDEMO ? System.DateTime.MinValue : base.DataZakupu; }
        }

        public override System.DateTime DataAbonamentu
        {
            get { return _czyDEMO ? System.DateTime.MinValue : base.DataAbonamentu; }
        }

        public override System.DateTime DataGwarancji
        {
            get { return _czyDEMO ? System.DateTime.MinValue : base.DataGwarancji; }
        }

        public override System.DateTime DataEnd
        {
            get { return _czyDEMO ? System.DateTime.MinValue : base.DataEnd; }
        }


        /// <summary>
        /// In DEMO mode LiczbaStanowisk and LiczbaZakladow become 1 and MaxLiczbaDok becomes 10.
        /// </summary>
        public override int LiczbaStanowisk { get { return _czyDEMO ? 1 : base.LiczbaStanowisk; } }

        public override int LiczbaZakladow { get { return _czyDEMO ? 1 : base.LiczbaZakladow; } }

        public override int MaxLiczbaDok { get { return _czyDEMO ? 10 : base.MaxLiczbaDok; } }

        /// <summary>
        /// CzyBiuroRach is the only override that ignores the DEMO flag.
        /// </summary>
        public override bool CzyBiuroRach { get { return base.CzyBiuroRach; } }

        /// <summary>
        /// Boolean features are OR-ed with the DEMO flag, so a demo licence reports every boolean
        /// feature as enabled.
        /// </summary>
        public override bool FunkcSprzedaz { get { return _czyDEMO || base.FunkcSprzedaz; } }

        public override bool FunkcZakupy { get { return _czyDEMO || base.FunkcZakupy; } }

        public override bool FunkcZamowienia { get { return _czyDEMO || base.FunkcZamowienia; } }

        public override bool FunkcMagazyn { get { return _czyDEMO || base.FunkcMagazyn; } }

        public override bool FunkcPersonel { get { return _czyDEMO || base.FunkcPersonel; } }

        public override bool FunkcKsiegowosc { get { return _czyDEMO || base.FunkcKsiegowosc; } }

        public override bool FunkcFinanse { get { return _czyDEMO || base.FunkcFinanse; } }

        public override bool FunkcMajatek { get { return _czyDEMO || base.FunkcMajatek; } }

        public override bool FunkcProdukcja { get { return _czyDEMO || base.FunkcProdukcja; } }

        public override bool FunkcSamKarta { get { return _czyDEMO || base.FunkcSamKarta; } }

        public override bool FunkcGastronomia { get { return _czyDEMO || base.FunkcGastronomia; } }

        public override bool FunkcHotel { get { return _czyDEMO || base.FunkcHotel; } }

        public override bool FunkcRezerwacje { get { return _czyDEMO || base.FunkcRezerwacje; } }

        public override bool FunkcBilety { get { return _czyDEMO || base.FunkcBilety; } }

        public override bool FunkcJPK { get { return _czyDEMO || base.FunkcJPK; } }

        public override bool FunkcTasks { get { return _czyDEMO || base.FunkcTasks; } }

        public override bool FunkcArena { get { return _czyDEMO || base.FunkcArena; } }

        public override bool FunkcSklep { get { return _czyDEMO || base.FunkcSklep; } }

        /// <summary>
        /// The int-valued features FunkcXLS and FunkcSHandlowiec drop to 0 in DEMO mode, unlike the
        /// boolean ones.
        /// </summary>
        public override int FunkcXLS { get { return _czyDEMO ? 0 : base.FunkcXLS; } }

        public override bool FunkcEZLA { get { return _czyDEMO || base.FunkcEZLA; } }

        public override bool FunkcESprawozdania { get { return _czyDEMO || base.FunkcESprawozdania; } }

        public override bool FunkcWypozyczalnia { get { return _czyDEMO || base.FunkcWypozyczalnia; } }
        public override bool FunkcPPK { get { return _czyDEMO || base.FunkcPPK; } }
        public override bool FunkcPrcMail { get { return _czyDEMO || base.FunkcPrcMail; } }

        /// <summary>
        /// Set only by Init: true when the newest top-level AppWersja date is not later than
        /// DataAbonamentu.
        /// </summary>
        public bool DataWersjaOK { get; private set; }

        public override int FunkcSHandlowiec { get { return _czyDEMO ? 0 : base.FunkcSHandlowiec; } }
        public override bool FunkcKSeF { get { return _czyDEMO || base.FunkcKSeF; } }


        /// <summary>
        /// Creates a demo licence with no key, so Klucz and KluczUid stay null.
        /// </summary>
        public PS_Licencja() : base()
        {
            this._czyDEMO = true;
        }
        
        /// <summary>
        /// Tries the newer key format first and falls back to the older one. If both fail, the
        /// exception from the newer format is rethrown, not the older one's.
        /// </summary>
        public PS_Licencja(string klucz, string kluczUid) : base()
        {
            // najpierw próba potraktowania licencji jako nową z baterią ustawień
            System.Exception exVersionV2 = null;
            try
            {
                // These assignments use the base property setters, because the overrides replace
                // only the getters.
                var Licencja = osBiznesLicencjaV2.Parse(klucz);

                this.Nazwa = Licencja.Nazwa;
                this.Adres = Licencja.Adres;
                this.NIP = Licencja.NIP;
                this.Numer = Licencja.Numer;
                this.WydrukText = Licencja.WydrukText;
                this.CzyBiuroRach = Licencja.CzyBiuroRach;

                this.DataZakupu = Licencja.DataZakupu;
                this.DataAbonamentu = Licencja.DataAbonamentu;
                this.DataGwarancji = Licencja.DataGwarancji;
                this.DataEnd = Licencja.DataEnd;

                this.LiczbaStanowisk = Licencja.LiczbaStanowisk;
                this.LiczbaZakladow = Licencja.LiczbaZakladow;
                this.MaxLiczbaDok = Licencja.MaxLiczbaDok;

                this.FunkcBilety = Licencja.FunkcBilety;
                this.FunkcFinanse = Licencja.FunkcFinanse;
                this.FunkcGastronomia = Licencja.FunkcGastronomia;
                this.FunkcHotel = Licencja.FunkcHotel;
                this.FunkcJPK = Licencja.FunkcJPK;
                this.FunkcKsiegowosc = Licencja.FunkcKsiegowosc;
                this.FunkcMagazyn = Licencja.FunkcMagazyn;
                this.FunkcMajatek = Licencja.FunkcMajatek;
                this.FunkcPersonel = Licencja.FunkcPersonel;
                this.FunkcProdukcja = Licencja.FunkcProdukcja;
                this.FunkcRezerwacje = Licencja.FunkcRezerwacje;
                this.FunkcSamKarta = Licencja.FunkcSamKarta;
                this.FunkcSprzedaz = Licencja.FunkcSprzedaz;
                this.FunkcZakupy = Licencja.FunkcZakupy;
                this.FunkcZamowienia = Licencja.FunkcZamowienia;
                this.FunkcTasks = Licencja.FunkcTasks;
                this.FunkcArena = Licencja.FunkcArena;
                this.FunkcSklep = Licencja.FunkcSklep;
                this.FunkcXLS = Licencja.FunkcXLS;

                this.FunkcEZLA = Licencja.FunkcEZLA;
                this.FunkcESprawozdania = Licencja.FunkcESprawozdania;
                this.FunkcWypozyczalnia = Licencja.FunkcWypozyczalnia;
                this.FunkcPPK = Licencja.FunkcPPK;
                this.FunkcPrcMail = Licencja.FunkcPrcMail;

                this.FunkcSHandlowiec = Licencja.FunkcSHandlowiec;
                this.FunkcKSeF = Licencja.FunkcKSeF;

                this.Klucz = klucz;
                this.KluczUid = kluczUid;
                // The flag is cleared only after every field has been copied, so a failure part
                // way through leaves the object in DEMO mode and moves on to the older format.
                this._czyDEMO = false;
            }
            catch (System.Exception ex)
            {
                exVersionV2 = ex;
            }
            // On success with the newer format the fallback is skipped, because Klucz and KluczUid
            // are already set above.
            if (exVersionV2 == null) return;

            // w razie niepowodzenia próba starą metodą
            try
            {
                // The older format carries fewer fields. CzyBiuroRach is true when LiczbaZakladow
                // is above 1 (2 gives true, 1 gives false). Features it lacks are set to false,
                // and some flags are combined with OR. Numer and MaxLiczbaDok are not assigned on
                // this path.
                var Licencja = osBiznesLicencja.Parse(klucz);

                this.Nazwa = Licencja.Nazwa;
                this.Adres = Licencja.Adres;
                this.NIP = Licencja.NIP;
                this.WydrukText = Licencja.WydrukText;
                this.CzyBiuroRach = Licencja.LiczbaZakladow > 1;

                this.DataZakupu = Licencja.DataZakupu;
                this.DataAbonamentu = Licencja.DataAbonamentu;
                this.DataGwarancji = Licencja.DataGwarancji;
                // Older keys get a fixed DataEnd instead of one taken from the key.
                this.DataEnd = System.DateTime.Parse("01.01.2020");

                this.LiczbaStanowisk = Licencja.LiczbaStanowisk;
                this.LiczbaZakladow = Licencja.LiczbaZakladow;

                this.FunkcBilety = false;
                this.FunkcFinanse = Licencja.FunkcFK;
                this.FunkcGastronomia = Licencja.FunkcTransakcje;
                this.FunkcHotel = false;
                this.FunkcJPK = false;
                this.FunkcKsiegowosc = Licencja.FunkcKPiR || Licencja.FunkcEwidencja;
                this.FunkcMagazyn = Licencja.FunkcMagazyny;
                this.FunkcMajatek = Licencja.FunkcMTW;
                this.FunkcPersonel = Licencja.FunkcPersonel;
                this.FunkcProdukcja = false;
                this.FunkcRezerwacje = false;
                this.FunkcSamKarta = false;
                this.FunkcSprzedaz = Licencja.FunkcSprzedaz;
                this.FunkcZakupy = Licencja.FunkcZakup;
                this.FunkcZamowienia = Licencja.FunkcZamowieniaDOST || Licencja.FunkcZamowieniaODB;
                this.FunkcTasks = false;
                this.FunkcArena = false;
                this.FunkcSklep = false;
                this.FunkcXLS = 0;
                this.FunkcEZLA = false;
                this.FunkcESprawozdania = false;
                this.FunkcWypozyczalnia = false;
                this.FunkcPPK = false;
                this.FunkcPrcMail = false;

                this.FunkcSHandlowiec = 0;
                this.FunkcKSeF = false;

                this._czyDEMO = false;
            }
            catch
            {
                // jeśli oba wywołania są niepowodzeiem należy przekazać komunikat błędu dla wersji V2
                throw exVersionV2;
            }
            // Reached only when the older format succeeds; when both formats fail, the throw above
            // skips these lines.
            this.Klucz = klucz;
            this.KluczUid = kluczUid;
        }

        /// <summary>
        /// Switches an existing licence into DEMO mode; only the keyed constructor ever clears the
        /// flag.
        /// </summary>
        public void SetDEMO()
        {
            _czyDEMO = true;
        }

        /// <summary>
        /// Returns null when ParametryLic returns no rows; otherwise it uses only the first row
        /// returned.
        /// </summary>
        public static PS_Licencja Init(ZenriBex.RalberiaSQLConnection connection)
        {
            var dt = SytaVo.SQL.ParametryLic.Get(connection);

            if (dt.Rows.Count > 0)
            {
                var row = dt.Rows[0];

                // The cast unboxes directly, so dane_id must be a non-null bigint value.
                var dane_id = (long)row["dane_id"];

                // Throws when the key parses in neither format, before any check or write below.
                PS_Licencja licencja = new PS_Licencja(row["klucz"].ToString(), row["klucz_uid"].ToString());

                // Name and NIP are joined with a newline; this text is used both for comparison
                // and in the error messages.
                var lic_nazwa = licencja.Nazwa + System.Environment.NewLine + licencja.NIP;

                var frm_firma = SQL.NFirma.Firma.Get(connection);
                var frm_nazwa = frm_firma.Nazwa + System.Environment.NewLine + frm_firma.Nip;

                var frm_kontrahent = Kontrahent.GetFIRMA();
                var frm_knazwa = frm_kontrahent.Nazwa + System.Environment.NewLine + frm_kontrahent.Nip;

                using (var cmd = connection.CreateCommand())
                {
                    cmd.CommandText = @"
SELECT MAX(data) as data 
FROM AppWersja 
WHERE wersja_id_nad IS NULL";
                    // Defaults to false. MAX over no rows comes back as DBNull, which fails the
                    // DateTime test and keeps false. A newest date on or before DataAbonamentu
                    // gives true.
                    licencja.DataWersjaOK = false;
                    var o_max_data = cmd.ExecuteScalar();
                    if (o_max_data is System.DateTime && (System.DateTime)o_max_data <= licencja.DataAbonamentu)
                    {
                        licencja.DataWersjaOK = true;
                    }
                }

                // A licence with CzyBiuroRach skips the company check. Any other licence must
                // match both the Firma record and the company contractor, or an exception is
                // thrown before anything is written back.
                if (!licencja.CzyBiuroRach)
                {
                    // Trim turns newlines into spaces and drops hyphens, and the comparison
                    // ignores case, so a licence NIP "123-456" matches a stored "123456".
                    if (string.Compare(Trim(lic_nazwa), Trim(frm_nazwa), System.StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        throw new System.ArgumentOutOfRangeException("Niezgodność licencji z parametrami firmy !\n\nLICENCJA\n" + lic_nazwa + "\n\nFIRMA\n" + frm_nazwa + "\n\nAplikacja zostanie uruchomiona w trybie DEMO !");
                    }

                    if (string.Compare(Trim(lic_nazwa), Trim(frm_knazwa), System.StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        throw new System.ArgumentOutOfRangeException("Niezgodność licencji z danymi kontrahenta !\n\nLICENCJA\n" + lic_nazwa + "\n\nKONTRAHENT\n" + frm_knazwa + "\n\nAplikacja zostanie uruchomiona w trybie DEMO !");
                    }
                }

                // Writes the decoded values back to the row found above, casting counts and int
                // features to short.
                SytaVo.SQL.ParametryLic.Update(connection, dane_id,
                    licencja.Numer, licencja.Nazwa, licencja.Adres, licencja.NIP,
                    (short)licencja.LiczbaStanowisk, (short)licencja.LiczbaZakladow, licencja.CzyBiuroRach,
                    licencja.DataZakupu, licencja.DataGwarancji, licencja.DataAbonamentu, licencja.DataEnd,
                    licencja.FunkcSprzedaz, licencja.FunkcZakupy, licencja.FunkcZamowienia, licencja.FunkcMagazyn, licencja.FunkcKsiegowosc, licencja.FunkcFinanse,
                    licencja.FunkcESprawozdania, licencja.FunkcMajatek, licencja.FunkcWypozyczalnia, licencja.FunkcPersonel, licencja.FunkcPrcMail, licencja.FunkcEZLA,
                    licencja.FunkcPPK, licencja.FunkcTasks,
                    licencja.FunkcProdukcja, licencja.FunkcJPK, licencja.FunkcKSeF, (short)licencja.FunkcXLS, licencja.FunkcSamKarta, licencja.FunkcGastronomia,
                    licencja.FunkcRezerwacje, licencja.FunkcBilety, licencja.FunkcHotel, licencja.FunkcArena,
                    licencja.FunkcSklep, (short)licencja.FunkcSHandlowiec,
                    licencja.WydrukText);

                // When no uid is stored, the key is sent to the licence service and the returned
                // Klucz_uid is saved to the database. A failure is only logged, so Init still
                // returns the licence, and the in-memory KluczUid stays empty in both cases.
                if (string.IsNullOrEmpty(licencja.KluczUid))
                {
                    try
                    {
                        var licObj = new eu.miroTra.LicenseObject(false);
                        var LiceUid = licObj.SendLicense(licencja.NIP, licencja.Numer, "00000000-0000-0000-0000-000000000000", licencja.Klucz);

                        SytaVo.SQL.ParametryLic.UpdateKluczUid(connection, dane_id, LiceUid.Klucz_uid);
                    }
                    catch (System.Exception ex)
                    {
                        App.Debug("Błąd aktualizacji Licencji o klucz_uid", ex, DebugLevel.Error);
                    }
                }
                return licencja;
            }
            else return null;
        }

        /// <summary>
        /// Normalises text for comparison: newlines become spaces, hyphens are removed and the ends
        /// are trimmed. A null value throws.
        /// </summary>
        private static string Trim(string value)
        {
            return value.Replace(System.Environment.NewLine, " ").Replace("-", "").Trim();
        }

        /// <summary>
        /// Wczytuje dane licencji do tabel na bazie danych.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="klucz">Zakodowany klucz licencji</param>
        /// <param name="klucz_uid">Forma tajna licencji</param>
        /// <param name="nazwa">Nazwa firmy użytkownika</param>
        /// <param name="adres">Dane adresowe firmy użytkownika</param>
        /// <param name="nip">Numer identyfikacji podatkowej firmy użytkownika</param>
        public static void Wczytaj(ZenriBex.RalberiaSQLConnection connection, string klucz, string klucz_uid, string nazwa, string adres, string nip)
        {
            // The new dane_id is the highest existing one plus 1, or 1 for an empty table, so the
            // inserted key becomes the newest row. Firma 1 and contractor 2 are overwritten only
            // while Firma 1 still carries the exact NIP the script checks for; after that, their
            // nazwa, adres and nip are left alone.
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandText = @"DECLARE @dane_id bigint

SELECT TOP 1 @dane_id=dane_id FROM ParametryLic ORDER BY dane_id DESC

SET @dane_id = ISNULL(@dane_id + 1, 1)

INSERT INTO ParametryLic(dane_id, klucz, klucz_uid)
    VALUES(@dane_id, @klucz, @klucz_uid)

IF EXISTS(SELECT TOP 1 1 FROM dbo.Firma WHERE firma_id=1 AND nip='0000000000') 
-- Jeśli nie ma nipu ustawionego przyjmujemy że pierwsze wczytanie licencji i trzeba przepisać do firmy i kontrahenta
    BEGIN
    UPDATE Kontrahent 
    SET nazwa = @nazwa,
        adres = @adres,
        nip = @nip
    WHERE kontrahent_id = 2

    UPDATE dbo.Firma
    SET nazwa = @nazwa,
        adres = @adres,
        nip = @nip
    WHERE firma_id = 1
    END
";
                cmd.Parameters.AddWithValue("@klucz", klucz);
                cmd.Parameters.AddWithValue("@klucz_uid", klucz_uid);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@adres", adres);
                cmd.Parameters.AddWithValue("@nip", nip);
                cmd.ExecuteNonQuery();
            }
        }

        public static void PrzepiszOstatni(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja)
        {
            // For each database in SysBaza other than the current one, the script copies the
            // newest local ParametryLic row as a new row there. It does this only when that
            // database has no rows yet, or its newest NIP equals the local one. Database names go
            // through QUOTENAME before being spliced into the dynamic SQL, and nothing is copied
            // when SysBaza lists no other database.
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandText = @"DECLARE @baza varchar(30)			= '',	-- symbol bazy danych ... nazwa w MSSQL
		@exeSQL nvarchar(MAX),
		@czy_aktywna bit,
        @nip varchar(20)

SELECT TOP 1 @nip=nip FROM dbo.ParametryLic ORDER BY dane_id DESC

DECLARE cBaza CURSOR FOR SELECT symbol, czy_aktywna FROM dbo.SysBaza WHERE symbol<>DB_NAME() ORDER BY symbol
OPEN cBaza FETCH NEXT FROM cBaza INTO @baza, @czy_aktywna
WHILE @@FETCH_STATUS=0
	BEGIN
	SET @exeSQL = N'
        DECLARE @dane_id bigint
        
        IF ISNULL((SELECT TOP 1 nip FROM ' + QUOTENAME(@baza) +'.dbo.ParametryLic ORDER BY dane_id DESC), @nip)=@nip
            BEGIN
            SELECT TOP 1 @dane_id=dane_id FROM ' + QUOTENAME(@baza) +'.dbo.ParametryLic ORDER BY dane_id DESC

            SET @dane_id = ISNULL(@dane_id + 1, 1)

            INSERT INTO ' + QUOTENAME(@baza) +'.dbo.ParametryLic(dane_id, klucz, klucz_uid, numer, nazwa, adres, nip, liczba_stan, liczba_zak, czy_biuro_rach, data_zak, data_gwr, data_abn, data_end, czy_sprzedaz, czy_zakupy, czy_zamowienia, czy_magazyn, czy_ksiegowosc, czy_finanse, czy_majatek, czy_personel, czy_task, czy_produkcja, czy_jpk, czy_ksef, czy_samkarta, czy_gastronomia, czy_rezerwacje, czy_bilety, czy_hotel, czy_arena, czy_sklep, czy_xls, czy_ezla, czy_esprawozdania, czy_wypozyczalnia, czy_ppk, czy_prcmail, info)
			    SELECT TOP 1						 @dane_id, klucz, klucz_uid, numer, nazwa, adres, nip, liczba_stan, liczba_zak, czy_biuro_rach, data_zak, data_gwr, data_abn, data_end, czy_sprzedaz, czy_zakupy, czy_zamowienia, czy_magazyn, czy_ksiegowosc, czy_finanse, czy_majatek, czy_personel, czy_task, czy_produkcja, czy_jpk, czy_ksef, czy_samkarta, czy_gastronomia, czy_rezerwacje, czy_bilety, czy_hotel, czy_arena, czy_sklep, czy_xls, czy_ezla, czy_esprawozdania, czy_wypozyczalnia, czy_ppk, czy_prcmail, info FROM dbo.ParametryLic ORDER BY dane_id DESC

            END'
			
	EXECUTE sp_executesql @exeSQL, N'@nip varchar(20)', @nip=@nip
			
	FETCH NEXT FROM cBaza INTO @baza, @czy_aktywna
	END
CLOSE cBaza 
DEALLOCATE cBaza
";
                // The command runs inside the caller's transaction, so the copies to all databases
                // are committed or rolled back together by the caller.
                cmd.Transaction = transakcja;
                cmd.ExecuteNonQuery();
            }
        }
    }
}
