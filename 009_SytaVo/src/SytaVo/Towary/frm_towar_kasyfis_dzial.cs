using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL.Typy;

namespace SytaVo.Towary
{
    /// <summary>
    /// Przypisanie podanych towarów do działu kasy fiskalnej (pKasyFisDzial_lst, zapis pTowarKasyFis).
    /// </summary>
    public class frm_towar_kasyfis_dzial : FormList
    {
        private readonly DDane _towary;
        private readonly long _kasyfis_def_id;
        private readonly ComboBox cmb_dzial;

        public frm_towar_kasyfis_dzial(DDane towary, long kasyfis_def_id)
        {
            _towary = towary;
            _kasyfis_def_id = kasyfis_def_id;
            Text = "Dział kasy fiskalnej";
            cmb_dzial = OknoProste.Pole(this, "Dział", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            OknoProste.Przyciski(this, Zapisz);
            System.Data.DataTable dt = OknoProste.Wczytaj(this, () => SQL.ParametryFis.pKasyFisDzial_lst(App.SQLConnection, null, 0, kasyfis_def_id));
            if (dt != null && dt.Columns.Count > 1)
            {
                cmb_dzial.ValueMember = dt.Columns.Contains("dzial_id") ? "dzial_id" : dt.Columns[0].ColumnName;
                cmb_dzial.DisplayMember = dt.Columns.Contains("nazwa") ? "nazwa" : dt.Columns[1].ColumnName;
                cmb_dzial.DataSource = dt;
            }
        }

        private bool Zapisz()
        {
            if (cmb_dzial.SelectedValue == null)
            {
                MessageBox.Show(this, "Proszę wybrać dział.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            long dzial_id = System.Convert.ToInt64(cmb_dzial.SelectedValue);
            return OknoProste.Zapisz(this, (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                SQL.TowarKasyFis.pTowarKasyFis(App.SQLConnection, t, false, _towary, _kasyfis_def_id, dzial_id, ref blad, ref info));
        }
    }
}
