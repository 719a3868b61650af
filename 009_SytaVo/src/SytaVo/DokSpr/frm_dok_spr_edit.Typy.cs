/*
 * Declares types nested in the frm_dok_spr_edit form: two enums and an options class describing a
 * correction, plus StartInfo, which bundles the values passed in when the form starts. StartInfo
 * is filled once through its public constructor and is read-only from outside, except for the two
 * Data_spr dates. Those dates have public setters and are left null by the constructor, so callers
 * must assign them separately.
 */
namespace SytaVo.DokSpr
{
    using SytaVo.Classes;
    using SytaVo.SQL.Typy;
    using IReports;
    using ZenriBex;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using SytaVo.Towary;
    using SytaVo.SQL;
    using Kontrahent = SytaVo.Classes.Kontrahent;
    using SytaVo.Controls;
    using System.Collections.Concurrent;
    using System.Security.Cryptography;

    public partial class frm_dok_spr_edit : FormList, IKalkulatorCen, IFormPlatnoscKartaPlatnicza
    {
        /// <summary>
        /// Being static, magazyn_id and magazyn_nazwa are shared by every instance of this form in
        /// the process rather than held per window. They start as 0 and an empty string until code
        /// elsewhere assigns them.
        /// </summary>
        private static long magazyn_id = 0;
        private static string magazyn_nazwa = "";
        /// <summary>
        /// Members start at 1, so default(KorektaTyp), which is 0, matches no named value. An unset
        /// KorektaTyp property therefore reads as 0, not DataPierw.
        /// </summary>
        public enum KorektaTyp : long
        {
            DataPierw = 1,
            DataNew = 2,
            DataInna = 3
        }
        /// <summary>
        /// An unset KorektaRodzaj is 0, Brak.
        /// </summary>
        public enum KorektaRodzaj
        {
            Brak = 0,
            Pozycji = 1,
            Naglowka = 2,
            Zerujaca = 3
        }
        /// <summary>
        /// A plain mutable bag. A new instance holds DokSpr_id 0, a null Przyczyna,
        /// KorektaRodzaj.Brak, and the unnamed KorektaTyp 0.
        /// </summary>
        public class KorektaOpcje
        {
            public long DokSpr_id { get; set; }
            public string Przyczyna { get; set; }
            public KorektaRodzaj KorektaRodzaj { get; set; }
            public KorektaTyp KorektaTyp { get; set; }
        }
        public class StartInfo
        {
            public long DokSpr_id { get; private set; }
            public long DokSpr_id_copy { get; private set; }
            public bool Czy_paragon { get; private set; }
            public bool Czy_faktura { get; private set; }
            /// <summary>
            /// Czy_brutto, like Czy_kursc, is a nullable bool, so null is a third state kept apart
            /// from false.
            /// </summary>
            public bool? Czy_brutto { get; private set; }
            public bool Czy_podglad { get; private set; }
            public DDane DokNag { get; private set; }
            public Obiekt DokNagTyp { get; private set; }
            public DDane DokNagNag { get; private set; }
            public Obiekt DokNagNagTyp { get; private set; }
            public Kontrahent Kontrahent { get; private set; }
            public Kontrahent Odbiorca { get; private set; }
            public string Opis { get; private set; }
            public long Waluta_id { get; private set; }
            public bool? Czy_kursc { get; private set; }
            public DateTime? Data_pla { get; private set; }
            public DateTime? Data_spr_od { get; set; }
            public DateTime? Data_spr_do { get; set; }
            public bool Czy_split_payment { get; private set; }
            public decimal Rozl_zal_kwota { get; private set; }
            public bool Czy_zaliczka { get; private set; }
            /// <summary>
            /// Holds the caller's list by reference, so later changes to that list show here. A
            /// null list is stored as null.
            /// </summary>
            public List<DokumentPoz> Pozycje { get; private set; }
            // Konstruktor bezparametrowy dostępny tylko wewnątrz zestawu
            internal StartInfo() { }

            /// <summary>
            /// Copies 20 parameters into the same-named properties without validation, so nulls
            /// pass through. Data_spr_od and Data_spr_do are not among them and stay null.
            /// </summary>
            public StartInfo(long dokSpr_id, long dokSpr_id_copy, bool czy_paragon, bool czy_faktura, bool? czy_brutto, bool czy_podglad,
                DDane dokNag, Obiekt dokNagTyp, DDane dokNagNag, Obiekt dokNagNagTyp,
                Kontrahent kontrahent, Kontrahent odbiorca, string opis, long waluta_id,
                bool? czy_kursc, DateTime? data_pla, bool czy_split_payment, decimal rozl_zal_kwota, bool czy_zaliczka,
                List<DokumentPoz> pozycje)
            {
                this.DokSpr_id = dokSpr_id;
                this.DokSpr_id_copy = dokSpr_id_copy;
                this.Czy_paragon = czy_paragon;
                this.Czy_faktura = czy_faktura;
                this.Czy_brutto = czy_brutto;
                this.Czy_podglad = czy_podglad;
                this.DokNag = dokNag;
                this.DokNagTyp = dokNagTyp;
                this.DokNagNag = dokNagNag;
                this.DokNagNagTyp = dokNagNagTyp;
                this.Kontrahent = kontrahent;
                this.Odbiorca = odbiorca;
                this.Opis = opis;
                this.Waluta_id = waluta_id;
                this.Czy_kursc = czy_kursc;
                this.Data_pla = data_pla;
                this.Czy_split_payment = czy_split_payment;
                this.Rozl_zal_kwota = rozl_zal_kwota;
                this.Czy_zaliczka = czy_zaliczka;
                this.Pozycje = pozycje;
            }
        }
    }
}
