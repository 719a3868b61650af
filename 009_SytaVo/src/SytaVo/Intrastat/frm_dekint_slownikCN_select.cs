using SytaVo.Controls;

namespace SytaVo.Intrastat
{
    /// <summary>
    /// The CN code dictionary (pDekIntSlo_lst) in choice mode, which the code picker ComboDekIntSlo
    /// opens: it starts at the code held and hands back the one chosen with OK.
    /// </summary>
    public class frm_dekint_slownikCN_select : FormListaSiatka
    {
        public frm_dekint_slownikCN_select()
            : base("Słownik kodów CN", "dekint_slo_id", () => SQL.DekIntSlo.pDekIntSlo_lst(App.SQLConnection, null, 0), true)
        {
        }

        public DekIntSlo SelectedItem
        {
            get { return Wybrany_id > 0 ? DekIntSlo.Parse(SQL.DekIntSlo.pDekIntSlo_lst(App.SQLConnection, null, Wybrany_id))[0] : null; }
            set { Start_id = value != null ? value.ID : 0; }
        }
    }
}
