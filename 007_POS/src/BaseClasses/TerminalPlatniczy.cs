using System;
namespace POS.BaseClasses
{
    /// <summary>
    /// Obiekt terminala platniczego pozwala na wykonywanie
    /// transakcji platniczych oraz sprawicza stan transakcji
    /// </summary>
    public abstract class TerminalPlatniczy:Terminal
    {
        /// <summary>
        /// Identity fields describe the terminal rather than the session; Ping is documented as the
        /// call that refreshes terminal status and parameters.
        /// </summary>
        public string SystemIdent { get; set; }
        public string SystemName { get; set; }
        public string TerminalID { get; set; }
        public string SystemProducent { get; set; }
        public string SystemVersion { get; set; }
        /// <summary>
        /// Nullable so that an unknown terminal clock stays null instead of defaulting to
        /// DateTime.MinValue.
        /// </summary>
        public Nullable<DateTime> SystemDate { get; set; }

        /// <summary>
        /// Czy interfejs obslguje komunikacje z uzytkownikiem
        /// jezeli nie to informacje sa zwracana w wyniku
        /// </summary>
        public abstract bool SupportUserIntercomunication { get; }
        
        /// <summary>
        /// Katalog logu dla danego terminala
        /// </summary>
        public virtual string LogDirectory { get; set; }

        /// <summary>
        /// Krotkie log - logi debugujace omijajace duze sekcje danych (Strzalki itp)
        /// </summary>
        public bool UseShortest { get; set; }

        /// <summary>
        /// Czy terminal wymaga parowania
        /// </summary>
        public virtual bool RequairePairing { get { return false; } }

        /// <summary>
        /// Parowanie terminala - procedura jednorazowa
        /// musi byc rozpoczeta po uzyciu metody Connect
        /// oraz przed wywolanie metody DoPayment
        /// </summary>
        public virtual bool Pair()
        {
            // The base class refuses pairing; only subclasses that override Pair and
            // RequairePairing return true support it.
            throw new NotSupportedException("Terminal nie obsługuje parowania");
        }

        /// <summary>
        /// Event informujacy o zdarzeniach w terminalu
        /// </summary>
        public abstract event TerminalUserMessageEventHandler MessageShown;


        /// <summary>
        /// Metoda pozwalajaca sprawdzic aktualny status terminala
        /// oraz parametry godzina, PSAM-y itd
        /// Metoda do wykonania jako pierwsza
        /// </summary>
        public abstract void Ping ();

        /// <summary>
        /// Produkuje komunikat dla zakonczenia autoryzacji
        /// </summary>
        public abstract string GetMessageForAutorizationResult (int code);

        /// <summary>
        /// Wykonanie platnosci
        /// </summary>
        public abstract DoPaymentResult DoPayment(decimal amount);
        /// <summary>
        /// Co się stało z ostatnią transakcją
        /// </summary>
        public abstract DoPaymentResult LastPaymentResult();
        /// <summary>
        /// Wykonanie zamkniecia dnia
        /// </summary>
        public abstract bool CloseDay();
    }
}
