using System.Reflection;
using System.Windows.Forms;
using SytaVo.Finanse;
using Xunit;

namespace Tests.SytaVoFin
{
    public class FinDokListaTests
    {
        private static T Pole<T>(object o, string nazwa)
        {
            return (T)o.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        // The ledger document list filters and shows the date that the kind of date chosen names.
        [Fact]
        public void DateKind_ShowsThatDateColumnAndFiltersOnIt()
        {
            using (var frm = new frm_fin_dok_lista(null))
            {
                Pole<ComboBox>(frm, "filtr_data_typ").SelectedIndex = 1;

                Assert.True(Pole<DataGridViewColumn>(frm, "dtg_lista_data_ksi").Visible);
                Assert.False(Pole<DataGridViewColumn>(frm, "dtg_lista_data_dok").Visible);
                Assert.Equal("data_ksi", Pole<global::SytaVo.Controls.GridFiltrTextBox>(frm, "filtr_data_dok").DataColumn);
            }
        }
    }
}
