using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Towary
{
    /// <summary>
    /// Edycja rodzaju towarów przez pTowarRodzaj: symbol, nazwa, konto, aktywność; pozostałe
    /// ustawienia rodzaju idą do zapisu takie, jakie zwrócił pTowarRodzaj_lst. Nowy rodzaj
    /// (rodzaj_id 0) powstaje przy rodzaj_id_tmp, jako podrzędny, gdy podrzedny.
    /// </summary>
    public class frm_towar_rodzaj_edit : FormList
    {
        private readonly long _rodzaj_id_tmp;
        private readonly bool _podrzedny;
        private readonly TextBox txt_symbol, txt_nazwa, txt_konto;
        private readonly CheckBox chb_aktywny;
        private DataRow _dr;

        public frm_towar_rodzaj_edit(long rodzaj_id, long rodzaj_id_tmp, bool podrzedny)
        {
            Rodzaj_id = rodzaj_id;
            _rodzaj_id_tmp = rodzaj_id_tmp;
            _podrzedny = podrzedny;
            Text = rodzaj_id != 0 ? "Rodzaj towarów - edycja" : "Rodzaj towarów - nowy";
            txt_symbol = OknoProste.Pole(this, "Symbol", new TextBox());
            txt_nazwa = OknoProste.Pole(this, "Nazwa", new TextBox());
            txt_konto = OknoProste.Pole(this, "Konto", new TextBox());
            chb_aktywny = OknoProste.Pole(this, "Aktywny", new CheckBox { Checked = true });
            OknoProste.Przyciski(this, Zapisz);
            if (rodzaj_id == 0)
                return;
            DataTable dt = OknoProste.Wczytaj(this, () => SQL.TowarRodzaj.pTowarRodzaj_lst(App.SQLConnection, null, rodzaj_id));
            if (dt == null || dt.Rows.Count != 1)
                return;
            _dr = dt.Rows[0];
            txt_symbol.Text = K("symbol", "");
            txt_nazwa.Text = K("nazwa", "");
            txt_konto.Text = K("konto", "");
            chb_aktywny.Checked = K("aktywny", true);
        }

        public long Rodzaj_id { get; private set; }

        /// <summary>Wartość kolumny wczytanego rodzaju; domyślna dla nowego rodzaju i braku kolumny.</summary>
        private T K<T>(string kolumna, T domyslna)
        {
            return _dr != null && _dr.Table.Columns.Contains(kolumna) && _dr[kolumna] is T ? (T)_dr[kolumna] : domyslna;
        }

        private long? N(string kolumna)
        {
            return _dr != null && _dr.Table.Columns.Contains(kolumna) && !(_dr[kolumna] is DBNull) ? Convert.ToInt64(_dr[kolumna]) : (long?)null;
        }

        private bool Zapisz()
        {
            if (string.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            long id = Rodzaj_id;
            bool ok = OknoProste.Zapisz(this, (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                SQL.TowarRodzaj.pTowarRodzaj(App.SQLConnection, t, ref id, _rodzaj_id_tmp, _podrzedny, txt_symbol.Text, txt_nazwa.Text, txt_konto.Text,
                    N("magazyn_id") ?? 0, N("typ_ksi_id") ?? 0, N("typ_id_zak") ?? 0, N("gtu_id"), N("odp"),
                    K("sort", (short)0), K("czy_usluga", false), K("czy_towar", true), K("czy_stw", false), K("czy_karta", false), K("czy_cennik", false),
                    K("czy_partia_add", false), K("czy_rabat_brak", false), N("cenaz_get_id") ?? 0, K("narzut", 0m), N("gwarancja_id") ?? 0,
                    K("maska", ""), K("numer_zn", ""), K("numer_dl", (short)0), K("maska_t", ""), K("maska_u", ""), K("maska_k", ""),
                    K("partia_cecha", ""), K("czy_partia_cecha", false), K("partia_data", ""), K("czy_partia_data", false),
                    chb_aktywny.Checked, ref blad, ref info));
            Rodzaj_id = id;
            return ok;
        }
    }
}
