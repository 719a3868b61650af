/*
 * Maps numeric end-of-transaction result codes to Polish descriptions. Any code missing from the
 * table gets the fixed text "Unknown EndTransactionCodes code". The table and its lookup are
 * static, so callers use them without creating an instance.
 */
using System.Collections.Generic;

namespace POS.PEP
{
    public class EndTransactionCodes
    {
        /// <summary>
        /// The keys are not contiguous. 7, 9 to 19, 21 to 29 and the other gaps have no entry, so
        /// those codes fall through to the fallback text in GetMessage.
        /// </summary>
        public static readonly Dictionary<int, string> Messages = new Dictionary<int, string>() { 
            { 0,     "transakcja zakończona poprawnie - akceptacja,"}, 
            { 1,     "odrzucona przez host autoryzacyjny (pozostałe przypadki, nie dotyczy zapytań1100, 1200),"}, 
            { 2,     "transakcja odrzucona – inna przyczyna,"}, 
            { 3,     "odrzucona przez host autoryzacyjny, jeśli typem transakcji jest cashback, a kod odpowiedzi hosta to 115, 119 lub 960 (prawdopodobnie brak obsługi sprzedaży z wypłatą gotówki przez kartę),"}, 
            { 4,     "transakcja odrzucona – dane karty przekazano do innej aplikacji (flota),"}, 
            { 5,     "transakcja odrzucona z powodu braku pobrania raportu zamknięcia dnia (kod może być zwrócony tylko dla urządzeń, które nie posiadają drukarki, aby urządzenie przeszło z powrotem w tryb akceptacji transakcji należy pobrać raport zamknięcia dnia),"}, 
            { 6,     "odrzucona przez host autoryzacyjny z powodu błędnego PINu (kod odpowiedzi hosta 117 lub 959),"}, 
            { 8,     "transakcja odrzucona – brak zgody na autoryzację częściową,"}, 
            { 20,    "próba unieważnienia transakcji już unieważnionej lub dopełnienia preautoryzacji, która już została dopełniona" }, 
            { 30,    "kasjer niezalogowany (nie dotyczy terminali bezobsługowych)"}, 
            { 80,    "niedozwolone unieważnienie transakcji offline (dla kart VISA, należy wykonać zwrot)"}, 
            { 81,    "próba unieważnienia transakcji, która jest unieważnieniem"}, 
            { 82,    "brak unieważnianej transakcji (nieprawidłowy STAN)"}, 
            { 83,    "niezgodna kwota unieważnienia (inna niż kwota unieważnianej transakcji)"}, 
            { 94,    "niedozwolony typ transakcji (np. wyłączony w konfiguracji)"}, 
            { 95,    "brak nr unieważnianej transakcji w komunikacie (tag DF03)"}, 
            { 96,    "nieprawidłowa kwota transakcji (sam znak !, prawdopodobnie próba wykonania transakcji na kwotę rozpoczynającą się od 21, należy dodać początkowe 0)"}, 
            { 97,    "nieprawidłowy typ transakcji (tag DF01)"}, 
            { 98,    "nieprawidłowy format tagów danych komunikatu (np. pole długości tagu wskazuje na więcej danych niż zawiera komunikat)"}, 
            { 99,    "nieprawidłowy format komunikatu (np. długość mniejsza niż 9, brak wymaganych FS)" }
        };

        /// <summary>
        /// Does one TryGetValue lookup and never returns null. For example, 6 returns the wrong-PIN
        /// entry, while 7 returns the fallback string because 7 has no entry.
        /// </summary>
        public static string GetMessage(int code)
        {
            string buff;
            if (Messages.TryGetValue(code, out buff)) return buff;
            return "Unknown EndTransactionCodes code";
        }
    }
}
