using System.Data;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.Towary;

namespace SytaVo.DokSprFast
{
    /// <summary>
    /// Edycja grupy szybkiej sprzedaży (nazwa, aktywność) przez pTowarFastGrp; nowa grupa
    /// (grupa_id 0) powstaje przy grupa_id_tmp, jako podrzędna, gdy podrzedny.
    /// </summary>
    public class frm_towar_grupa_fast_edit : FormList
    {
        private readonly long _grupa_id_tmp;
        private readonly bool _podrzedny;
        private readonly TextBox txt_nazwa;
        private readonly CheckBox chb_aktywny;

        public frm_towar_grupa_fast_edit(long grupa_id, long grupa_id_tmp, bool podrzedny)
        {
            Grupa_id = grupa_id;
            _grupa_id_tmp = grupa_id_tmp;
            _podrzedny = podrzedny;
            Text = grupa_id != 0 ? "Grupa szybkiej sprzedaży - edycja" : "Grupa szybkiej sprzedaży - nowa";
            txt_nazwa = OknoProste.Pole(this, "Nazwa", new TextBox());
            chb_aktywny = OknoProste.Pole(this, "Aktywna", new CheckBox { Checked = true });
            OknoProste.Przyciski(this, Zapisz);
            if (grupa_id == 0)
                return;
            DataTable dt = OknoProste.Wczytaj(this, () => SQL.TowarFastGrpDane.pTowarFastGrp_lst(App.SQLConnection, null, grupa_id));
            if (dt != null && dt.Rows.Count == 1)
            {
                txt_nazwa.Text = dt.Rows[0]["nazwa"].ToString();
                chb_aktywny.Checked = !dt.Columns.Contains("aktywny") || !(dt.Rows[0]["aktywny"] is bool) || (bool)dt.Rows[0]["aktywny"];
            }
        }

        public long Grupa_id { get; private set; }

        private bool Zapisz()
        {
            if (string.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            long id = Grupa_id;
            bool ok = OknoProste.Zapisz(this, (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                SQL.TowarFastGrpDane.pTowarFastGrp(App.SQLConnection, t, ref id, _grupa_id_tmp, _podrzedny, txt_nazwa.Text, chb_aktywny.Checked, ref blad, ref info));
            Grupa_id = id;
            return ok;
        }
    }
}
