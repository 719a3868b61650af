/*
 * Edits one goods kind on OknoEdycji. The constructor adds the symbol, name, account and active
 * fields. Lista reads the kind by Id, and Zapisz sends the edited fields to pTowarRodzaj. The
 * kind's other settings are sent as K and N read them from the loaded record, with fixed defaults
 * when there is no record. Sprawdz requires only the name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SytaVo.Towary
{
    /// <summary>
    /// Edycja rodzaju towarów przez pTowarRodzaj: symbol, nazwa, konto, aktywność; pozostałe
    /// ustawienia rodzaju idą do zapisu takie, jakie zwrócił pTowarRodzaj_lst. Nowy rodzaj
    /// (rodzaj_id 0) powstaje przy rodzaj_id_tmp, jako podrzędny, gdy podrzedny.
    /// </summary>
    public class frm_towar_rodzaj_edit : OknoEdycji
    {
        private readonly long _rodzaj_id_tmp;
        private readonly bool _podrzedny;
        private readonly TextBox txt_symbol, txt_nazwa, txt_konto;
        private readonly CheckBox chb_aktywny;

        public frm_towar_rodzaj_edit(long rodzaj_id, long rodzaj_id_tmp, bool podrzedny)
            : base(rodzaj_id != 0 ? "Rodzaj towarów - edycja" : "Rodzaj towarów - nowy", rodzaj_id)
        {
            _rodzaj_id_tmp = rodzaj_id_tmp;
            _podrzedny = podrzedny;
            txt_symbol = Tekst("Symbol", "symbol");
            txt_nazwa = Tekst("Nazwa", "nazwa");
            txt_konto = Tekst("Konto", "konto");
            chb_aktywny = Pole("Aktywny", "aktywny", new CheckBox { Checked = true });
        }

        public long Rodzaj_id { get { return Id; } }

        protected override DataTable Lista()
        {
            return SQL.TowarRodzaj.pTowarRodzaj_lst(App.SQLConnection, null, Id);
        }

        /// <summary>Wartość kolumny wczytanego rodzaju; domyślna dla nowego rodzaju i braku kolumny.</summary>
        private T K<T>(string kolumna, T domyslna)
        {
            // A value counts only when its boxed type is exactly T. For example, a sort read as
            // int would fail the short test, so the default 0 would be sent. These defaults are
            // also what a kind with no loaded record is saved with.
            return Rekord != null && Rekord.Table.Columns.Contains(kolumna) && Rekord[kolumna] is T ? (T)Rekord[kolumna] : domyslna;
        }

        private long? N(string kolumna)
        {
            // Unlike K, any numeric type is accepted and widened by Convert.ToInt64, while DBNull
            // or a missing column gives null. Zapisz turns that null into 0 for most ids but
            // passes it unchanged for gtu_id and odp.
            return Rekord != null && Rekord.Table.Columns.Contains(kolumna) && !(Rekord[kolumna] is DBNull) ? Convert.ToInt64(Rekord[kolumna]) : (long?)null;
        }

        protected override bool Sprawdz()
        {
            return Wymagane(txt_nazwa, "Nazwa");
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // Id goes by reference, so pTowarRodzaj can write a new kind's id back into it, and
            // Rodzaj_id then returns that id. blad and info carry the procedure's result out to
            // the caller of Zapisz.
            SQL.TowarRodzaj.pTowarRodzaj(App.SQLConnection, t, ref Id, _rodzaj_id_tmp, _podrzedny, txt_symbol.Text, txt_nazwa.Text, txt_konto.Text,
                N("magazyn_id") ?? 0, N("typ_ksi_id") ?? 0, N("typ_id_zak") ?? 0, N("gtu_id"), N("odp"),
                K("sort", (short)0), K("czy_usluga", false), K("czy_towar", true), K("czy_stw", false), K("czy_karta", false), K("czy_cennik", false),
                K("czy_partia_add", false), K("czy_rabat_brak", false), N("cenaz_get_id") ?? 0, K("narzut", 0m), N("gwarancja_id") ?? 0,
                K("maska", ""), K("numer_zn", ""), K("numer_dl", (short)0), K("maska_t", ""), K("maska_u", ""), K("maska_k", ""),
                K("partia_cecha", ""), K("czy_partia_cecha", false), K("partia_data", ""), K("czy_partia_data", false),
                chb_aktywny.Checked, ref blad, ref info);
        }
    }
}
