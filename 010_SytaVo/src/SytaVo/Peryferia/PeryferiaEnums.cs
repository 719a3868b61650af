namespace SytaVo.Peryferia
{
    // nowe Id urządzeń, które idą do tablicy peryferia_typy, dostają ID<1000,
    // natomiast te ktore nie idą do tej tablicy mają wartość ID>=1000
    public enum CzytnikTyp
    {
        /// <summary>
        /// Nieznany ! wystąpił wyjątek
        /// </summary>
        BRAK = -1,
        /// <summary>
        /// Unikalny RFID Reger Akka, ComPort, USB
        /// </summary>
        TRD_DESK_UNIQE = 0,
        /// <summary>
        /// Czytnik Terminal ręczny Port COM
        /// </summary>
        TRD_PEN = 1,
        /// <summary>
        /// UFO Uniqe czytnik na port USB
        /// </summary>
        UFO_UNIQE = 2,
        /// <summary>
        /// Czytnik UFO USB
        /// </summary>
        /// <remarks>Wartość nie używana, dlatego, że zasadniczo obsługuje te same komendy co TRD_DESK_UNIQE, albo wogle nie działa</remarks>
        UFO_MIFARE = 3,
        /// <summary>
        /// Czytnik WKM43 czytnik na port rs232 (czytnik PREOD)
        /// </summary>
        WKM43 = 11,
        /// <summary>
        /// Czytniki ACR12xx dwie wersje RS232 i USB
        /// </summary>
        ACR12XX = 21,

        /// <summary>
        /// Virtualny RS232 8N1
        /// </summary>
        RS232_8N1 = 1000
    }

    /// <summary>
    /// Operations a fiscal printer driver can be asked to perform.
    /// </summary>
    public enum DrukarkaFiskalnaOperacjaTyp
    {
        GetTime,
        SetTime,
        CheckStatus,
        PrintParagon,
        PrintNiefiskalny,
        PrintFV,
        SendStringCommand,
        RaportDobowyFiskalny,
        RaportMiesieczny,
        OtworzSzuflade
    }

    /// <summary>
    /// Starts at 1, so 0 does not stand for any scale.
    /// </summary>
    public enum WagaTypEnum
    {
        ANGEL_AP1 = 1
    }
}
