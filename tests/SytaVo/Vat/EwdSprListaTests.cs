/*
 * Fills the sales register grid with a two-row table typed after its own columns, runs the private
 * totals routine by reflection, and checks the summed labels. It then passes plain Controls as
 * columns to dtg_lista_setLblSumaLocation to check where a total label is placed and when it is
 * hidden.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests.SytaVo.Vat
{
    public class EwdSprListaTests
    {
        private static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        // The sales register's totals sum every row of the grid per rate, NULL amounts counting as
        // zero; a total label sits under its column but never left of the caption.
        [Fact]
        public void Totals_SumRowsPerRate_LabelsKeepRightOfCaption()
        {
            using (var frm = new global::SytaVo.Ewidencja.frm_ewd_spr_lista())
            {
                var t = new DataTable();
                // Column types follow the column names: check boxes are bool, *_id columns are
                // long, columns whose names hold kontrahent, kolor, ksefnr or symbol are text, and
                // all others are decimal.
                foreach (DataGridViewColumn c in Field<DataGridView>(frm, "dtg_lista").Columns)
                    t.Columns.Add(c.DataPropertyName, c is DataGridViewCheckBoxColumn ? typeof(bool) : c.Name.EndsWith("_id") ? typeof(long) : c.Name.Contains("kontrahent") || c.Name.EndsWith("kolor") || c.Name.EndsWith("ksefnr") || c.Name.EndsWith("symbol") ? typeof(string) : typeof(decimal));
                DataRow a = t.NewRow(), b = t.NewRow();
                a["brutto"] = 123m; a["netto"] = 100m; a["vat"] = 23m; a["spr_netto23"] = 100m; a["spr_vat23"] = 23m; a["spr_nettoZW"] = 5m;
                b["brutto"] = 10.8m; b["netto"] = 10m; b["vat"] = 0.8m; b["spr_netto08"] = 10m;
                // Cells that are not set stay DBNull. Worked: brutto totals 123 + 10.8 = 133.8,
                // and no row gives the 05 VAT label a value, so it shows 0.
                t.Rows.Add(a); t.Rows.Add(b);
                Assert.NotEqual(IntPtr.Zero, frm.Handle);
                Field<DataGridView>(frm, "dtg_lista").DataSource = t;

                Call(frm, "dtg_lista_calculate_podsumowanie");

                // The expected texts use N2 in the current culture, the same formatting as the
                // labels.
                Assert.Equal(133.8m.ToString("N2"), Field<Label>(frm, "lbl_suma_sprALLB").Text);
                Assert.Equal(100m.ToString("N2"), Field<Label>(frm, "lbl_suma_spr_n23").Text);
                Assert.Equal(10m.ToString("N2"), Field<Label>(frm, "lbl_suma_spr_n08").Text);
                Assert.Equal(0m.ToString("N2"), Field<Label>(frm, "lbl_suma_spr_v05").Text);
                Assert.Equal(5m.ToString("N2"), Field<Label>(frm, "lbl_suma_nettoZW").Text);

                Label caption = Field<Label>(frm, "lbl_poz_brutto"), lbl = new Label();
                // The caption spans 0 to 150, so a total label may start no further left than 150.
                caption.SetBounds(0, 0, 150, 10);
                Call(frm, "dtg_lista_setLblSumaLocation", lbl, new Control { Left = 100, Width = 80 });
                // Worked: a column spanning 100 to 180 puts the label at 150 and trims its width
                // to 180 − 150 = 30.
                Assert.Equal(150, lbl.Left);
                Assert.Equal(30, lbl.Width); // the docked filter panel stands at Left 0
                Call(frm, "dtg_lista_setLblSumaLocation", lbl, new Control { Left = 0, Width = 100 });
                // A column ending at 100 lies wholly left of the caption's end at 150, so its
                // total label is hidden.
                Assert.False(lbl.Visible);
            }
        }
    }
}
