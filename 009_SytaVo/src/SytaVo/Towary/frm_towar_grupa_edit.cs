using System.Data;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Towary
{
    /// <summary>
    /// Edycja grupy towarów (nazwa, konto) przez pTowarGrupaDane; grupa_id 0 dodaje nową.
    /// </summary>
    public class frm_towar_grupa_edit : FormList
    {
        private readonly TextBox txt_nazwa;
        private readonly TextBox txt_konto;

        public frm_towar_grupa_edit(long grupa_id)
        {
            Grupa_id = grupa_id;
            Text = grupa_id != 0 ? "Grupa towarów - edycja" : "Grupa towarów - nowa";
            txt_nazwa = OknoProste.Pole(this, "Nazwa", new TextBox());
            txt_konto = OknoProste.Pole(this, "Konto", new TextBox());
            OknoProste.Przyciski(this, Zapisz);
            if (grupa_id == 0)
                return;
            DataTable dt = OknoProste.Wczytaj(this, () => SQL.TowarGrupa.pTowarGrupaDane_lst(App.SQLConnection, null, grupa_id));
            if (dt != null && dt.Rows.Count == 1)
            {
                txt_nazwa.Text = dt.Rows[0]["nazwa"].ToString();
                txt_konto.Text = dt.Columns.Contains("konto") ? dt.Rows[0]["konto"].ToString() : "";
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
                SQL.TowarGrupa.pTowarGrupaDane(App.SQLConnection, t, ref id, txt_nazwa.Text, txt_konto.Text, ref blad, ref info));
            Grupa_id = id;
            return ok;
        }
    }
}
