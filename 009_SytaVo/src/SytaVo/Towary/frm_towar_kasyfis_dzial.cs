/*
 * Assigns a set of goods to one department of a fiscal cash register definition. The departments
 * of that definition are loaded from pKasyFisDzial_lst into the combo. A department must be
 * chosen, and one pTowarKasyFis call then saves it for all the given goods together.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL.Typy;

namespace SytaVo.Towary
{
    /// <summary>
    /// Przypisanie podanych towarów do działu kasy fiskalnej (pKasyFisDzial_lst, zapis pTowarKasyFis).
    /// </summary>
    public class frm_towar_kasyfis_dzial : OknoEdycji
    {
        private readonly DDane _towary;
        private readonly long _kasyfis_def_id;
        private readonly ComboBox cmb_dzial;

        public frm_towar_kasyfis_dzial(DDane towary, long kasyfis_def_id) : base("Dział kasy fiskalnej")
        {
            _towary = towary;
            _kasyfis_def_id = kasyfis_def_id;
            cmb_dzial = Pole("Dział", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
        }

        protected override void Wczytaj()
        {
            DataTable dt = SQL.ParametryFis.pKasyFisDzial_lst(App.SQLConnection, null, 0, _kasyfis_def_id);
            // A missing table, or one with fewer than two columns, leaves the combo without items.
            if (dt == null || dt.Columns.Count <= 1)
                return;
            // Known column names are used when present; otherwise the first column gives the value
            // and the second the shown text.
            cmb_dzial.ValueMember = dt.Columns.Contains("dzial_id") ? "dzial_id" : dt.Columns[0].ColumnName;
            cmb_dzial.DisplayMember = dt.Columns.Contains("nazwa") ? "nazwa" : dt.Columns[1].ColumnName;
            cmb_dzial.DataSource = dt;
        }

        protected override bool Sprawdz()
        {
            return Wymagane(cmb_dzial, "Dział");
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            SQL.TowarKasyFis.pTowarKasyFis(App.SQLConnection, t, false, _towary, _kasyfis_def_id, System.Convert.ToInt64(cmb_dzial.SelectedValue), ref blad, ref info);
        }
    }
}
