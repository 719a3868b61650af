using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using global::SytaVo;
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

        // Deleting a bank account asks first, as the other deletes do; closing the question
        // deletes nothing.
        [Fact]
        public void UsunKonto_PytaOPotwierdzenie()
        {
            bool wyslane = false;
            var conn = new global::ZenriBex.RalberiaSQLConnection();
            conn.SQLCommandBeforeExecuted += (s, e) => { wyslane = true; throw new InvalidOperationException(); };
            var stare = App.SQLConnection;
            App.SQLConnection = conn;
            var okna = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { okna.Add(f.Text); f.Close(); } };
            timer.Start();
            try
            {
                using (var okno = new global::SytaVo.Parametry.frm_parametry())
                {
                    var banki = new DataTable();
                    banki.Columns.Add("bank_id", typeof(long));
                    banki.Columns.Add("symbol");
                    banki.Columns.Add("nazwa");
                    banki.Rows.Add(4L, "PKO", "Bank");
                    var dtg = Field<DataGridView>(okno, "firma_dtg_banki");
                    okno.BindingContext = new BindingContext();
                    dtg.DataSource = banki;
                    okno.GetType().GetMethod("usunKonto", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, new object[] { dtg.Rows[0] });
                }
            }
            finally
            {
                timer.Dispose();
                App.SQLConnection = stare;
            }
            Assert.Equal(new[] { "Usuń" }, okna);
            Assert.False(wyslane);
        }
    }
}
