namespace PrintClient.Receipt{
    /// <summary>
    /// Typ identyfikatora Nabywcy
    /// </summary>
    public enum BuyerIdentifierTyp{
        /// <summary>
        /// Each kind matches an attribute on Paragon: NIP, REGON, PESEL.
        /// </summary>
        NIP,
        REGON,
        PESEL
    }

    /// <summary>
    /// Rodzaj płatności
    /// </summary>
    public enum PayMethod{
        /// <summary>
        /// BRAK comes first and is the default value.
        /// </summary>
        BRAK,
        KARTA_PLATNICZA,
        CZEK,
        BON,
        INNA_FORMA_PLATNOSCI,
        KREDYT,
        KONTO_KLIENTA,
        VOUCHER,
        WALUTA,
        GOTOWKA
    }

    /// <summary>
    /// Sposób potraktowania rabatów/narzutów.
    /// </summary>
    public enum DiscountKind {
        None = 0,
        /// <summary>
        /// Dzielone proporcjonalnie na wszystkie pozycje paragonu
        /// </summary>
        Proportional = 1,
        /// <summary>
        /// Dzielone proporcjonalnie na wszystkie pozycje paragonu, 
        /// z ograniczeniem kwoty (jako wartość dodatnia) do ogólnej 
        /// wartości paragonu (z bieżącymi rabatami/marżami na pozycjach). 
        /// Nadwyżka kwoty rabatu (ponad wartość paragonu) lub narzutu 
        /// dzielona jest na wszystkie pozycje (każda pozycja dostaje 
        /// rabat/marżę całkowitą na nią składającą się)
        /// </summary>
        Quota = 2
    }

    /// <summary>
    /// Slowania rabatu/narzutu
    /// </summary>
    public enum DiscountInfo {
        /// <summary>
        /// Empty is the default, meaning no discount label.
        /// </summary>
        Empty,
        Specjalny,
        Okolicznosciowy,
        Okazja,
        Swiateczny,
        StalyKlient,
        Jubileuszowy,
        Urodzinowy,
        DlaPracownika,
        Promocja,
        Nagroda,
        Wyprzedaż,
        Przecena,
        Sezonowy,
        Nocny,
        Obsługa,
        DefiniowanyPrzezUżytkownika
    }
}
