using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Dok
{
    /// <summary>
    /// Documents of any kind taken together: the lists to pick linked documents from, their lines,
    /// the documents allocated to one document and the renumbering of lines.
    /// </summary>
    public static class DokDok
    {
        /// <summary>Orders that pDok_Poz_Sort puts the lines of a document in (typ and its name).</summary>
        public static readonly Dictionary<int, string> TypySortowania = new Dictionary<int, string>()
        {
            { 1, "wg symbolu" },
            { 2, "wg nazwy" },
        };

        /// <summary>
        /// Headers of documents of type obiekt_id that may be linked to a document of type
        /// obiekt_id_nad (doknag_id 0: all of them, else one); doknag marks those already linked.
        /// </summary>
        public static DataTable pDok_Dok_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long doknag_id, long usr_id,
            long okres_id, int obiekt_id, int obiekt_id_nad, DDane doknag)
        {
            return Procedura.Lista(connection, transakcja, "pDok_Dok_lst", "@doknag_id", doknag_id, "@usr_id", usr_id,
                "@okres_id", okres_id, "@obiekt_id", obiekt_id, "@obiekt_id_nad", obiekt_id_nad,
                Procedura.Tabela("@doknag", doknag, "dbo.dDane"));
        }

        /// <summary>Lines of the given documents, in the shape that DDokPoz.Poz.Parse reads.</summary>
        public static DataTable pDok_Dok_lst_poz(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane doknag,
            long obiekt_id, long obiekt_id_nad)
        {
            return Procedura.Lista(connection, transakcja, "pDok_Dok_lst_poz", Procedura.Tabela("@doknag", doknag, "dbo.dDane"),
                "@obiekt_id", obiekt_id, "@obiekt_id_nad", obiekt_id_nad);
        }

        public static DataTable pDok_Alokacja(RalberiaSQLConnection connection, SqlTransaction transakcja, long doknag_id, long obiekt_id)
        {
            return Procedura.Lista(connection, transakcja, "pDok_Alokacja", "@doknag_id", doknag_id, "@obiekt_id", obiekt_id);
        }

        /// <summary>The lines put in order (typ: kind of order); each row maps nrpoz_old to its new number.</summary>
        public static DataTable pDok_Poz_Sort(RalberiaSQLConnection connection, SqlTransaction transakcja, DDokPoz DokPoz, short typ)
        {
            return Procedura.Lista(connection, transakcja, "pDok_Poz_Sort", Procedura.Tabela("@DokPoz", DokPoz, "dbo.dDokPoz"), "@typ", typ);
        }
    }

    /// <summary>Descriptions (notes) kept for documents or cards of one kind.</summary>
    public static class DokOpis
    {
        /// <summary>Saves a note; a negative opis_id deletes the note -opis_id.</summary>
        public static void pDokOpis(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long opis_id, string opis,
            string tresc, long dane_id, bool czy_spr, bool czy_zak, bool czy_mag, bool czy_kas, bool czy_ban,
            ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pDokOpis", ref blad, ref info,
                Procedura.WeWy("@opis_id", opis_id), "@opis", opis, "@tresc", tresc, "@dane_id", dane_id, "@czy_spr", czy_spr,
                "@czy_zak", czy_zak, "@czy_mag", czy_mag, "@czy_kas", czy_kas, "@czy_ban", czy_ban))
            {
                opis_id = (long)cmd.Parameters["@opis_id"].Value;
            }
        }

        public static DataTable pDokOpis_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long opis_id, long obiekt_id, long kontrahent_id)
        {
            return Procedura.Lista(connection, transakcja, "pDokOpis_lst", "@opis_id", opis_id, "@obiekt_id", obiekt_id, "@kontrahent_id", kontrahent_id);
        }
    }

    /// <summary>Documents in which a product stands.</summary>
    public static class DokTowar
    {
        public static DataTable pDok_Towar_Dok(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_id, long obiekt_id, long doknag_id)
        {
            return Procedura.Lista(connection, transakcja, "pDok_Towar_Dok", "@towar_id", towar_id, "@obiekt_id", obiekt_id, "@doknag_id", doknag_id);
        }
    }

    /// <summary>
    /// The classification (metryka) of a document: entries of dictionaries attached to it by the
    /// definitions of its kind.
    /// </summary>
    public static class DokMetryka
    {
        /// <summary>Saves an entry; a negative metryka_id deletes the entry -metryka_id.</summary>
        public static void pDokMetryka(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long metryka_id, int obiekt_id,
            long doknag_id, long metryka_def_id, long slownik_uid, string tekst, string opis, decimal liczba, long dane_id,
            long usr_id, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pDokMetryka", ref blad, ref info,
                Procedura.WeWy("@metryka_id", metryka_id), "@obiekt_id", obiekt_id, "@doknag_id", doknag_id,
                "@metryka_def_id", metryka_def_id, "@slownik_uid", slownik_uid, "@tekst", tekst, "@opis", opis,
                "@liczba", liczba, "@dane_id", dane_id, "@usr_id", usr_id, "@usr_ins", usr_ins))
            {
                metryka_id = (long)cmd.Parameters["@metryka_id"].Value;
            }
        }

        public static DataSet pDokMetryka_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long metryka_id, int obiekt_id, long doknag_id)
        {
            return Procedura.Zestaw(connection, transakcja, "pDokMetryka_lst", "@metryka_id", metryka_id, "@obiekt_id", obiekt_id, "@doknag_id", doknag_id);
        }

        /// <summary>Dictionary entries that may classify the document (columns slownik, nazwa, slownik_uid ...).</summary>
        public static DataTable pDokMetrykaGetSlownik(RalberiaSQLConnection connection, SqlTransaction transakcja, long obiekt_id, long doknag_id)
        {
            return Procedura.Lista(connection, transakcja, "pDokMetrykaGetSlownik", "@obiekt_id", obiekt_id, "@doknag_id", doknag_id);
        }
    }

    /// <summary>Definitions of the classification for one kind of document.</summary>
    public static class DokMetrykaDef
    {
        /// <summary>Saves a definition; a negative metryka_def_id deletes the definition -metryka_def_id.</summary>
        public static void pDokMetrykaDef(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long metryka_def_id, int obiekt_id,
            long rodzaj_id, long slownik_id, string nazwa, string opis, string symbol, string maska, string wartosc, string usr_ins,
            ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pDokMetrykaDef", ref blad, ref info,
                Procedura.WeWy("@metryka_def_id", metryka_def_id), "@obiekt_id", obiekt_id, "@rodzaj_id", rodzaj_id,
                "@slownik_id", slownik_id, "@nazwa", nazwa, "@opis", opis, "@symbol", symbol, "@maska", maska,
                "@wartosc", wartosc, "@usr_ins", usr_ins))
            {
                metryka_def_id = (long)cmd.Parameters["@metryka_def_id"].Value;
            }
        }

        public static DataTable pDokMetrykaDef_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long metryka_def_id, short obiekt_id, long rodzaj_id)
        {
            return Procedura.Lista(connection, transakcja, "pDokMetrykaDef_lst", "@metryka_def_id", metryka_def_id, "@obiekt_id", obiekt_id, "@rodzaj_id", rodzaj_id);
        }
    }
}
