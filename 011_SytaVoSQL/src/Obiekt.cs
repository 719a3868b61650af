namespace SytaVo.SQL
{
    /// <summary>
    /// Kind of object (card or document) that a row, a printout, a file or a form belongs to; the
    /// number is stored in the obiekt_id / doktyp columns. Several names stand for one kind: the
    /// program uses them side by side (for example DokumentSprzedazy and DokSpr), so they share a
    /// value. The numbers that the forms write (1020 for a contractor, 2010 for a sales
    /// document) keep their meaning here.
    /// </summary>
    public enum Obiekt
    {
        Unknown = 0,
        Undefined = Unknown,
        NULL = Unknown,
        brak = Unknown,
        Brak = Unknown,
        BRAK = Unknown,
        Error = Unknown,

        // Kartoteki
        Fin = 1010,
        Kontrahent = 1020,
        Kontrahenci = Kontrahent,
        kontrahent_kontakt = 1021,
        Koperta = 1022,
        wzkh = 1023,
        Indeksy = 1030,
        Towar_foto = 1031,
        TowarEtykieta = 1032,
        Kompletacja_kartotekowa = 1033,
        Pracownik = 1040,
        MtwKarta = 1050,
        FirmaArch = 1060,
        MailDok = 1070,
        FS_RMK_Kartoteka = 1080,
        KaPrZestawienie = 1090,

        // Dokumenty handlowe i magazynowe
        DokSpr = 2010,
        DokumentSprzedazy = DokSpr,
        Doktyp_tZakup = DokSpr,
        FakturaKoncowa = 2011,
        DokSprRozliczenie = 2012,
        JPK_Sprzedaz = 2013,
        DokZak = 2020,
        DokumentZakupu = DokZak,
        DokumentyZakupu = DokZak,
        dDokZak = DokZak,
        Doktyp_tUmowaZak = DokZak,
        NotaKorygujaca = 2022,
        BuforZakupow = 2023,
        DokZao = 2030,
        DOKZAO = DokZao,
        ZAO = DokZao,
        zamowienie = DokZao,
        DokZak2 = DokZao,
        DokZaoWyczyn = DokZao,
        Doktyp_tZakE = DokZao,
        ZamowienieOdbiorcyRodzaj = DokZao,
        DokZaoPozP = 2031,
        WycDokZao = 2040,
        DOKZAOWYC = WycDokZao,
        DokZaoRoboczo = WycDokZao,
        Doktyp_tZakEw = WycDokZao,
        IB_DOKZAOWYC_POZ = 2041,
        DokZad = 2050,
        DokZaoRobocizny = DokZad,
        DOKZADDEF = DokZad,
        ZLC = 2060,
        DokMag = 2070,
        DokumentMagazynowy = DokMag,
        DokMagazynowy = DokMag,
        DokMagPoz = 2071,
        WZ = 2072,
        DokKas = 2080,
        DokumentKasowy = DokKas,
        Doktyp_tKasa = DokKas,
        RaportKasowy = 2081,
        DokBank = 2090,
        DokBan = DokBank,
        DokumentBankowy = DokBank,
        Doktyp_tBank = DokBank,
        RaportBankowy = 2091,
        DokPrz = 2100,
        DokWyd = 2110,
        DokWydRodz = DokWyd,
        DokKSeFXml = 2120,

        // Ewidencje i księgi
        EwdSpr = 3010,
        DokEwidencjaSprzedazy = EwdSpr,
        EwdZak = 3020,
        DokEwidencjaZakupu = EwdZak,
        Doktyp_tEwdZak = EwdZak,
        KPiR = 3030,
        KsiKPiR = KPiR,

        // Finanse
        FinDok = 4010,
        DokFinansowy = FinDok,
        fk = FinDok,
        DA = 4020,
        FinRmkDek = 4030,
        DokumnetKsiegowyRMK = FinRmkDek,

        MtwOperacja = 5010,
        ListaPlac = 6010,
        PlcLista = ListaPlac,
        RozliczenieDzialalnosciGospodarczej = 7010,
    }
}

namespace SytaVo
{
    /// <summary>In namespace SytaVo, so that every window of the program reaches it.</summary>
    public static class ObiektRozszerzenia
    {
        /// <summary>The number that the obiekt_id columns hold for the kind.</summary>
        public static short Id(this SytaVo.SQL.Obiekt obiekt)
        {
            return (short)obiekt;
        }
    }
}
