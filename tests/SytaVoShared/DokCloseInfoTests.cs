using System;
using System.Linq;
using System.Windows.Forms;
using global::SytaVo.Controls;
using Xunit;

namespace Tests.SytaVoShared
{
    public class DokCloseInfoTests
    {
        // The documents lists' e-mail job: the result window runs the sender once per row of the
        // table and shows what each row reported, in one line.
        [Fact]
        public void Show_RunsTheTaskOnEachRowOfTheTable()
        {
            var tabela = new frm_dok_close_info.DokCloseInfoTable();
            tabela.AddDokCloseInfoTableRow(11, false, "FV 1/2026", "");
            tabela.AddDokCloseInfoTableRow(12, false, "FV 2/2026", "");
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (tabela.Rows.Cast<frm_dok_close_info.DokCloseInfoRow>().All(r => r.Opis != "" && !r.Opis.Contains("\n")))
                    foreach (var f in Application.OpenForms.OfType<frm_dok_close_info>().ToList()) f.Close();
            };
            timer.Start();
            frm_dok_close_info.Show(null, "Wiadomości email", tabela, "", -1, null, -1, null, p =>
            {
                var r = (frm_dok_close_info.DokCloseInfoRow)p;
                r.CzyBlad = r.Id == 12;
                r.Opis = (r.CzyBlad ? "Brak adresu e-mail" : "Wysłano") + Environment.NewLine + r.Symbol;
            });
            timer.Dispose();

            var wiersze = tabela.Rows.Cast<frm_dok_close_info.DokCloseInfoRow>().ToList();
            Assert.Equal(new[] { "Wysłano  FV 1/2026", "Brak adresu e-mail  FV 2/2026" }, wiersze.Select(r => r.Opis));
            Assert.Equal(new[] { false, true }, wiersze.Select(r => r.CzyBlad));
        }
    }
}
