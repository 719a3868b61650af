using System.Data;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Towary
{
    /// <summary>
    /// Edycja rodzaju cennika (nazwa, aktywność); rodzaj_id 0 dodaje nowy. Rodzaj_id po zapisie.
    /// </summary>
    public class frm_towar_cennik_rodzaj_edit : FormList
    {
        private readonly TextBox txt_nazwa;
        private readonly CheckBox chb_aktywny;

        public frm_towar_cennik_rodzaj_edit(long rodzaj_id)
        {
            Rodzaj_id = rodzaj_id;
            Text = rodzaj_id != 0 ? "Rodzaj cennika - edycja" : "Rodzaj cennika - nowy";
            txt_nazwa = OknoProste.Pole(this, "Nazwa", new TextBox());
            chb_aktywny = OknoProste.Pole(this, "Aktywny", new CheckBox { Checked = true });
            OknoProste.Przyciski(this, Zapisz);
            if (rodzaj_id == 0)
                return;
            DataTable dt = OknoProste.Wczytaj(this, () => SQL.TowarCennikRodzaj.pTowarCennikRodzaj_lst(App.SQLConnection, null, rodzaj_id));
            if (dt != null && dt.Rows.Count == 1)
            {
                txt_nazwa.Text = dt.Rows[0]["nazwa"].ToString();
                chb_aktywny.Checked = dt.Rows[0]["aktywny"] is bool && (bool)dt.Rows[0]["aktywny"];
            }
        }

        public long Rodzaj_id { get; private set; }

        private bool Zapisz()
        {
            if (string.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            long id = Rodzaj_id;
            bool ok = OknoProste.Zapisz(this, (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                SQL.TowarCennikRodzaj.pTowarCennikRodzaj(App.SQLConnection, t, ref id, txt_nazwa.Text, chb_aktywny.Checked, PS_Usr.UsrId, ref blad, ref info));
            Rodzaj_id = id;
            return ok;
        }
    }
}
