/*
 * Keeps the SQL connection settings as a four-line text file: server, database, user, and the
 * password passed through Encryptor. Zapisz writes the lines and Load reads them back. Each has an
 * overload that falls back to FileName, and both report failures as oException.
 */
using System;
using System.IO;
using Konfigurator.Exceptions;

namespace Konfigurator.Objects
{
    /// <summary>
    /// Plik konfiguracyjny programu (config.prm): połączenie z bazą danych SQL.
    /// Cztery linie: serwer, baza, użytkownik i hasło, które jest zaszyfrowane.
    /// </summary>
    public class oStandard
    {
        /// <summary>
        /// Domyślny plik konfiguracyjny: config.prm w bieżącym katalogu.
        /// </summary>
        public static string FileName
        {
            // The path is resolved on every read from Environment.CurrentDirectory, so a change of
            // working directory moves the file.
            get { return Path.Combine(Environment.CurrentDirectory, "config.prm"); }
        }

        public string Serwer { get; set; }
        public string Baza { get; set; }
        public string Uzytkownik { get; set; }
        public string Haslo { get; set; }

        /// <summary>
        /// Ustawienia domyślne: serwer SQL na tym komputerze.
        /// </summary>
        public oStandard()
        {
            this.Serwer = "localhost";
            this.Baza = "miroTra";
            this.Uzytkownik = "<SQL_USER>";
            this.Haslo = "<SQL_PASSWORD>";
        }

        public void Zapisz()
        {
            this.Zapisz(oStandard.FileName);
        }

        public void Zapisz(string nazwaPliku)
        {
            try
            {
                // File.WriteAllLines ends each line with a newline, so ReadAllLines in Load gets
                // exactly these four lines back.
                File.WriteAllLines(nazwaPliku, new[] { this.Serwer, this.Baza, this.Uzytkownik, new Encryptor().Encrypt(this.Haslo) });
            }
            catch (Exception ex)
            {
                throw new oException("Zapis nie powiódł się", ex);
            }
        }

        public static oStandard Load()
        {
            return Load(oStandard.FileName);
        }

        public static oStandard Load(string nazwaPliku)
        {
            // A missing file is reported before the try, so it keeps its own message instead of
            // becoming a decoding error.
            if (!File.Exists(nazwaPliku))
                throw new oException(oException.Typ.FileNotFound);
            try
            {
                var linie = File.ReadAllLines(nazwaPliku);
                // Any other count, including an extra empty line in the middle, fails here. The
                // FormatException is then wrapped below.
                if (linie.Length != 4)
                    throw new FormatException("Plik konfiguracyjny ma " + linie.Length + " linii zamiast 4");
                var config = new oStandard();
                config.Serwer = linie[0];
                config.Baza = linie[1];
                config.Uzytkownik = linie[2];
                config.Haslo = new Encryptor().Decrypt(linie[3]);
                return config;
            }
            catch (Exception ex)
            {
                // Read errors, a wrong line count and decryption failures all become the same
                // oException, with the cause kept as InnerException.
                throw new oException("Błąd dekodowania", ex);
            }
        }
    }
}
