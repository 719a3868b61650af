using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static global::SytaVo.Parametry.frm_parametry;

namespace Tests.SytaVo.Parametry
{
    public class ParametryTests
    {
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        // Opened for the contributions alone (the ZUS list's settings), the window keeps only the
        // ZUS page (hiding its OK/Cancel strip); opened whole it keeps every page.
        [Fact]
        public void ZusTab_KeepsOnlyTheZusPage()
        {
            using (var zus = new global::SytaVo.Parametry.frm_parametry(ParametryTab.ZUS))
            using (var all = new global::SytaVo.Parametry.frm_parametry())
            {
                var pages = Field<TabControl>(zus, "tab_parametry").TabPages;
                Assert.Single(pages);
                Assert.Same(Field<TabPage>(zus, "tabp_ksizusprm"), pages[0]);
                Assert.True(Field<TabControl>(all, "tab_parametry").TabPages.Count > 1);
            }
        }
    }
}
