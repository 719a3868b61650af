/*
 * Reads one goods through pTowar_lst into the shown fields and saves it with a single pTowar call.
 * The combos are filled first and the record is read afterwards. On saving, every column that is
 * not shown is taken back from that record, and a combo with nothing selected gives the record's
 * own value. For a copy, Id stays the source goods, so the fields show its data, while Towar_id
 * gives 0, so pTowar adds a new goods. pTowarCopy then copies the rest from the source to the new
 * id in the same transaction. After a successful save Id becomes the saved id and the form is no
 * longer a copy.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;
using ZenriBex;

namespace SytaVo.Towary
{
    /// <summary>
    /// A goods, read through pTowar_lst and saved through pTowar; the fields that the window does
    /// not show go back as they were read. The combos are filled by pAppCombo under this window's
    /// name, as the goods list reads cmb_gtu. A copy is a new goods holding the shown fields of the
    /// one copied, the rest of which pTowarCopy then copies to it in the same transaction.
    /// </summary>
    public class frm_towar_edit : OknoEdycji
    {
        /// <summary>
        /// Not readonly, because it is cleared after the first successful save; a second save then
        /// updates the new goods instead of adding another one.
        /// </summary>
        private bool _kopia;
        private readonly long _towar_id_kopia;
        private readonly CheckBox chb_aktywny, chb_czy_komplet;
        private readonly RalberiaCombo cmb_rodzaj, cmb_jm, cmb_vat, cmb_gtu;
        private readonly TextBox txt_symbol, txt_nazwa, txt_nazwa_fis, txt_ean, txt_pkwiu, txt_kodprod, txt_kodcn, txt_opis, txt_uwagi;
        private readonly NumericUpDown num_cenaz, num_cenan, num_cenab, num_stan_min, num_stan_max;

        /// <summary>
        /// While copying this is 0, which makes pTowar add a goods; after a successful save it
        /// gives the saved goods' id.
        /// </summary>
        public long Towar_id { get { return _kopia ? 0 : Id; } }

        /// <param name="towar_id">the goods, 0 for a new one</param>
        /// <param name="kopia">a new goods copied from towar_id</param>
        public frm_towar_edit(long towar_id, bool kopia = false)
            : base(kopia ? "Towar - kopia" : towar_id > 0 ? "Towar - edycja" : "Towar - nowy", towar_id)
        {
            Name = "frm_towar_edit";
            // A copy needs a source: kopia with towar_id 0 is simply a new goods.
            _kopia = kopia && towar_id > 0;
            _towar_id_kopia = _kopia ? towar_id : 0;
            chb_aktywny = Znacznik("Aktywny", "aktywny");
            chb_aktywny.Checked = true;
            cmb_rodzaj = Pole("Rodzaj", "rodzaj_id", new RalberiaCombo { Name = "cmb_rodzaj", DropDownStyle = ComboBoxStyle.DropDownList });
            txt_symbol = Tekst("Symbol", "symbol");
            txt_nazwa = Tekst("Nazwa", "nazwa");
            txt_nazwa_fis = Tekst("Nazwa fiskalna", "nazwa_fis");
            cmb_jm = Pole("Jednostka miary", "jm_id", new RalberiaCombo { Name = "cmb_jm", DropDownStyle = ComboBoxStyle.DropDownList });
            cmb_vat = Pole("Stawka VAT", "vat_id", new RalberiaCombo { Name = "cmb_vat", DropDownStyle = ComboBoxStyle.DropDownList });
            num_cenaz = Liczba("Cena zakupu", "cenaz", 2);
            num_cenan = Liczba("Cena netto", "cenan", 2);
            num_cenab = Liczba("Cena brutto", "cenab", 2);
            txt_ean = Tekst("EAN", "ean");
            txt_pkwiu = Tekst("PKWiU", "pkwiu");
            txt_kodprod = Tekst("Kod producenta", "kodprod");
            txt_kodcn = Tekst("Kod CN", "kodcn");
            cmb_gtu = Pole("GTU", "gtu_id", new RalberiaCombo { Name = "cmb_gtu", DropDownStyle = ComboBoxStyle.DropDownList });
            num_stan_min = Liczba("Stan minimalny", "stan_min", 2);
            num_stan_max = Liczba("Stan maksymalny", "stan_max", 2);
            chb_czy_komplet = Znacznik("Komplet", "czy_komplet");
            txt_opis = Tekst("Opis", "opis");
            txt_uwagi = Tekst("Uwagi", "uwagi");
            Height = 720;
        }

        protected override DataTable Lista()
        {
            return Towar.pTowar_lst(App.SQLConnection, null, Id, null, null, null, null, null, null, 0, 0, false, null, false);
        }

        protected override void Wczytaj()
        {
            // The combos are filled before base.Wczytaj, so the record's ids can be selected among
            // the loaded items.
            foreach (var cmb in new[] { cmb_rodzaj, cmb_jm, cmb_vat, cmb_gtu })
                App.ComboLoad(App.SQLConnection, null, cmb);
            base.Wczytaj();
            // A goods without a GTU code keeps none, not the combo's first.
            if (Rekord == null || S(Rekord, "gtu_id") == "")
                cmb_gtu.SelectedIndex = -1;
        }


        /// <summary>
        /// For example, with cmb_vat showing no selection, or a DBNull value, the vat_id read from
        /// the record is sent back unchanged.
        /// </summary>
        private static long Wybrany(ComboBox cmb, DataRow r, string kolumna)
        {
            return cmb.SelectedValue != null && !(cmb.SelectedValue is DBNull) ? Convert.ToInt64(cmb.SelectedValue) : L(r, kolumna);
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            DataRow r = Rekord;
            long id = Towar_id;
            // A gtu of 0 or less is sent as null, so the goods keeps no GTU code rather than the
            // id 0.
            long gtu = Wybrany(cmb_gtu, r, "gtu_id");
            Towar.pTowar(App.SQLConnection, t, ref id, chb_aktywny.Checked, chb_czy_komplet.Checked, B(r, "czy_opakow"), L(r, "opakowanie_id"),
                Wybrany(cmb_rodzaj, r, "rodzaj_id"), L(r, "cennik_id"), txt_symbol.Text, S(r, "maska"), txt_nazwa.Text, txt_nazwa_fis.Text,
                txt_opis.Text, txt_uwagi.Text, B(r, "czy_wdr_opis"), L(r, "producent_id"), txt_kodprod.Text,
                num_cenaz.Value, num_cenan.Value, num_cenab.Value, Wybrany(cmb_vat, r, "vat_id"), B(r, "czy_stala_cena"),
                Wybrany(cmb_jm, r, "jm_id"), (short)L(r, "precyzja"), txt_ean.Text, txt_pkwiu.Text, S(r, "kodplu"), txt_kodcn.Text,
                num_stan_min.Value, num_stan_max.Value, S(r, "konto"), D(r, "masa"), D(r, "masab"), L(r, "gwarancja_id"), (short)L(r, "gwarancja"),
                S(r, "gatunek"), B(r, "czy_waga"), B(r, "czy_kasa_fis"), B(r, "czy_cenaz_zero"), B(r, "czy_rezskl_dokzao"),
                L(r, "dieta_jm_id"), (short)L(r, "dieta_jm_wrt"), D(r, "dieta_ubytek"),
                N<decimal>(r, "wymiar_dl"), N<decimal>(r, "wymiar_sz"), N<decimal>(r, "wymiar_gr"), N<decimal>(r, "wymiar_sr"), (short)L(r, "paczka_ilosc"), (int)L(r, "czas"),
                S(r, "grupa_mater"), S(r, "atest_rodzaj"), S(r, "atest_norma"), B(r, "czy_split_payment"),
                gtu > 0 ? (long?)gtu : null, N<long>(r, "odp"), null,
                PS_Usr.Nazwa, ref blad, ref info);
            // A blad of -100 or below skips the copy and leaves Id and _kopia as they were.
            if (_kopia && blad > -100)
                Towar.pTowarCopy(App.SQLConnection, t, _towar_id_kopia, id, 0, PS_Usr.Nazwa, ref blad, ref info);
            if (blad > -100)
            {
                Id = id;
                _kopia = false;
            }
        }
    }
}
