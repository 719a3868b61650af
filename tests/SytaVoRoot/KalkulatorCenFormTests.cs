/*
 * Drives the price calculator window with a minimal IKalkulatorCen form that records the prices
 * passed to SetPrice. Before the window is created, the test seeds the static user parameters
 * through reflection.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using global::SytaVo;
using Xunit;

namespace Tests.SytaVoRoot
{
    public class KalkulatorCenFormTests
    {
        /// <summary>
        /// The events have empty accessors, so SetPrice is the only member the window can reach
        /// that records anything.
        /// </summary>
        class Edytor : Form, IKalkulatorCen
        {
            public KalkulatorEventArgs Ceny;
            public event EventHandler<KalkulatorEventArgs> CalculatePrice { add { } remove { } }
            public event EventHandler HideCalculator { add { } remove { } }
            public void SetPrice(KalkulatorEventArgs e) { Ceny = e; }
        }

        // The price calculator window: a document editor hands it a position's prices, the user
        // changes the margin, and "Zapisz do pozycji" gives the new prices back to the editor.
        [Fact]
        public void Kalkulator_GivesThePricesBackToTheEditor()
        {
            typeof(PS_Usr).GetField("_parametry", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, new global::SytaVo.SQL.ParametryUsr(1, "#FFFFE0"));
            using (var edytor = new Edytor())
            using (var f = new frm_kalkulator_cen())
            {
                f.Show();
                var pole = new TextBox();
                f.SetData(edytor, new KalkulatorEventArgs(pole, 7, 80, 23, 100, 123));
                ((NumericUpDown)f.Controls.Find("num_marza", true)[0]).Value = 50;
                ((Button)f.Controls.Find("btn_zapisz", true)[0]).PerformClick();

                Assert.Same(pole, edytor.Ceny.Control);
                Assert.Equal(7, edytor.Ceny.Tag);
                // From Cenaz 80, a margin of 50 gives 160 (80 / (1 − 0.5)), which is a narzut of
                // 100. The ratio 196.8 / 160 = 1.23 matches 123 / 100 in the input.
                Assert.Equal(new[] { 80m, 160m, 196.8m, 100m }, new[] { edytor.Ceny.Cenaz, edytor.Ceny.Cenan, edytor.Ceny.Cenab, edytor.Ceny.Narzut });
            }
        }
    }
}
