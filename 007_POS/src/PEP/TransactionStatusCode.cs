/*
 * Maps a transaction status code to a Polish-language description of the current processing stage;
 * GetMessage returns an English fallback for codes that have no entry.
 */
using System.Collections.Generic;

namespace POS.PEP
{
    public class TransactionStatusCode
    {
        /// <summary>
        /// Entry order does not matter, but each key must be unique, because a duplicate makes the
        /// initializer's Add throw while the type is being initialized. Codes 10–19 share one text
        /// with the code appended, and so do 20–29. Codes 7, 8 and 32–89 have no entry, nor does
        /// any code above 90 or below 0.
        /// </summary>
        public static readonly Dictionary<int, string> Messages = new Dictionary<int, string>
        {
            {0, "Analiza pakietu, wybór aplikacji do uruchomienia."},
            {1, "Uruchomienie aplikacji płatniczej i oczekiwanie na odczyt karty."},
            {2, "Autoryzacja posiadacza karty "},
            {10, "Łączenie z hostem i autoryzacja transakcji. Wartość 10"},
            {11, "Łączenie z hostem i autoryzacja transakcji. Wartość 11"},
            {12, "Łączenie z hostem i autoryzacja transakcji. Wartość 12"},
            {13, "Łączenie z hostem i autoryzacja transakcji. Wartość 13"},
            {14, "Łączenie z hostem i autoryzacja transakcji. Wartość 14"},
            {15, "Łączenie z hostem i autoryzacja transakcji. Wartość 15"},
            {16, "Łączenie z hostem i autoryzacja transakcji. Wartość 16"},
            {17, "Łączenie z hostem i autoryzacja transakcji. Wartość 17"},
            {18, "Łączenie z hostem i autoryzacja transakcji. Wartość 18"},
            {19, "Łączenie z hostem i autoryzacja transakcji. Wartość 19"},
            {3, "Drukowanie odcinka."},
            {4, "Głosowa autoryzacja transakcji."},
            {5, "Oczekiwanie na usunięcie karty procesorowej z czytnika."},
            {6, "Oczekiwanie na wprowadzenie dodatkowych danych przez klienta."},
            {9, "Ostateczne zakończenie przetwarzania transakcji."},
            {20, "Zarezerwowane na potrzeby komunikacji z kasami Novitus. 20"},
            {21, "Zarezerwowane na potrzeby komunikacji z kasami Novitus. 21"},
            {22, "Zarezerwowane na potrzeby komunikacji z kasami Novitus. 22"},
            {23, "Zarezerwowane na potrzeby komunikacji z kasami Novitus. 23"},
            {24, "Zarezerwowane na potrzeby komunikacji z kasami Novitus. 24"},
            {25, "Zarezerwowane na potrzeby komunikacji z kasami Novitus. 25"},
            {26, "Zarezerwowane na potrzeby komunikacji z kasami Novitus. 26"},
            {27, "Zarezerwowane na potrzeby komunikacji z kasami Novitus. 27"},
            {28, "Zarezerwowane na potrzeby komunikacji z kasami Novitus. 28"},
            {29, "Zarezerwowane na potrzeby komunikacji z kasami Novitus. 29"},
            {30, "pozamknięciu dnia będzie wykonane zapytanie do hosta o dostępność aktualizacji."},
            {31, "Oczekiwanie na wprowadzanie kodu BLIK"},
            {90, "Informacje diagnostyczne wysyłane w przypadku problemów z autoryzacją transakcji (głównie problemy z połączeniem)"}
        };

        /// <summary>
        /// TryGetValue avoids a KeyNotFoundException: GetMessage(3) returns the entry for code 3,
        /// while GetMessage(7) returns "Unknown TransactionStatusCode code".
        /// </summary>
        public static string GetMessage(int code)
        {
            string statusMessage;
            return Messages.TryGetValue(code, out statusMessage) ? statusMessage : "Unknown TransactionStatusCode code";
        }
    }
}
