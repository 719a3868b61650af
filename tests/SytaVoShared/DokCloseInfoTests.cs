/*
 * Runs the modal result window through frm_dok_close_info.Show with a two-row table and a per-row
 * callback, then checks what the callback and the window left in each row. A WinForms timer
 * ticking on the UI thread closes the window once its condition holds, which is what lets Show
 * return to the asserts. The first test reads the descriptions and error flags the callback set.
 * The second makes one row's callback throw and checks how that row is marked.
 */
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
                // The window is closed only when every row has a non-empty description with no
                // line break left in it, so the asserts see the text after the window has
                // rewritten the callback's two-line output.
                if (tabela.Rows.Cast<frm_dok_close_info.DokCloseInfoRow>().All(r => r.Opis != "" && !r.Opis.Contains("\n")))
                    foreach (var f in Application.OpenForms.OfType<frm_dok_close_info>().ToList()) f.Close();
            };
            timer.Start();
            frm_dok_close_info.Show(null, "Wiadomości email", tabela, "", -1, null, -1, null, p =>
            {
                var r = (frm_dok_close_info.DokCloseInfoRow)p;
                // Row 12 is marked as failed and row 11 as sent, so the asserts can tell the two
                // outcomes apart.
                r.CzyBlad = r.Id == 12;
                r.Opis = (r.CzyBlad ? "Brak adresu e-mail" : "Wysłano") + Environment.NewLine + r.Symbol;
            });
            timer.Dispose();

            var wiersze = tabela.Rows.Cast<frm_dok_close_info.DokCloseInfoRow>().ToList();
            // Each character of Environment.NewLine ("\r\n") has become a space, so "Wysłano" +
            // NewLine + "FV 1/2026" reads "Wysłano  FV 1/2026".
            Assert.Equal(new[] { "Wysłano  FV 1/2026", "Brak adresu e-mail  FV 2/2026" }, wiersze.Select(r => r.Opis));
            Assert.Equal(new[] { false, true }, wiersze.Select(r => r.CzyBlad));
        }

        // A row whose task throws (the mail server refuses) is marked as failed with the error's
        // text, and the next row is still run.
        [Fact]
        public void Show_MarksTheRowWhoseTaskThrowsAsFailed()
        {
            var tabela = new frm_dok_close_info.DokCloseInfoTable();
            tabela.AddDokCloseInfoTableRow(11, false, "FV 1/2026", "");
            tabela.AddDokCloseInfoTableRow(12, false, "FV 2/2026", "");
            int uruchomione = 0;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The window closes only after both tasks have started and the form is Enabled
                // again; Interlocked keeps the count correct if the callback runs on another
                // thread.
                foreach (var f in Application.OpenForms.OfType<frm_dok_close_info>().Where(f => f.Enabled && uruchomione == 2).ToList()) f.Close();
            };
            timer.Start();
            frm_dok_close_info.Show(null, "Wiadomości email", tabela, "", -1, null, -1, null, p =>
            {
                var r = (frm_dok_close_info.DokCloseInfoRow)p;
                System.Threading.Interlocked.Increment(ref uruchomione);
                if (r.Id == 11)
                    throw new InvalidOperationException("Serwer poczty odrzucił połączenie");
                r.Opis = "Wysłano";
            });
            timer.Dispose();

            var wiersze = tabela.Rows.Cast<frm_dok_close_info.DokCloseInfoRow>().ToList();
            Assert.Equal(new[] { "Błąd: Serwer poczty odrzucił połączenie", "Wysłano" }, wiersze.Select(r => r.Opis));
            Assert.Equal(new[] { true, false }, wiersze.Select(r => r.CzyBlad));
        }
    }
}
