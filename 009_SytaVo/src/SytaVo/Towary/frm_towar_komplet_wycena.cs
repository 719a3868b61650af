using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using SytaVo.Controls;

namespace SytaVo.Towary
{
    /// <summary>
    /// The pricing of the kits among the given goods (pTowarKompletWycena_lst: the kits, and below
    /// them the components of the selected one when the procedure gives them), read only.
    /// </summary>
    public class frm_towar_komplet_wycena : FormList
    {
        public frm_towar_komplet_wycena(DDane towary)
        {
            Text = "Wycena kompletów";
            Width = 800;
            Height = 500;
            var skladniki = FormListaSiatka.Siatka(this);
            skladniki.Dock = DockStyle.Bottom;
            skladniki.Height = 180;
            var komplety = FormListaSiatka.Siatka(this);
            Load += (s, e) =>
            {
                try
                {
                    var ds = TowarKomplet.pTowarKompletWycena_lst(App.SQLConnection, null, 0, towary, 0, false, 0, 0);
                    komplety.DataSource = ds.Tables[0];
                    if (ds.Tables.Count > 1)
                        skladniki.DataSource = ds.Tables[1];
                }
                catch (System.Exception ex)
                {
                    App.OnError(this, "pobierania wyceny kompletów", ex);
                }
            };
        }
    }
}
