/*
 * A modal dialog for documents issued in the month after the sale date. It asks which date to use
 * for booking and registration and exposes the choice as SelectedOption, numbered from 1. The
 * radio buttons come from a string array, and each button writes its own number when it becomes
 * checked. The OK and Cancel buttons close the form with the matching DialogResult, and the caller
 * reads SelectedOption afterwards.
 */
using System;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.DokSpr
{
    /// <summary>
    /// Data księgowania i rejestracji dokumentu wystawionego w miesiącu po dacie sprzedaży:
    /// 1 - ostatni dzień miesiąca sprzedaży, 2 - data sprzedaży, 3 - data wystawienia.
    /// </summary>
    public class frm_dok_spr_data : BaseForm
    {
        /// <summary>
        /// Starts at 1, so the first button is checked when the dialog opens.
        /// </summary>
        public int SelectedOption { get; private set; } = 1;

        public frm_dok_spr_data()
        {
            Text = "Data księgowania";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FlowLayoutPanel pan = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(8) };
            pan.Controls.Add(new Label { Text = "Dokument wystawiono w miesiącu po dacie sprzedaży.\nData księgowania i rejestracji:", AutoSize = true });
            string[] opcje = { "ostatni dzień miesiąca sprzedaży", "data sprzedaży", "data wystawienia" };
            for (int i = 0; i < opcje.Length; i++)
            {
                // The number is copied into a local variable inside the loop so that each handler
                // captures its own value. Capturing i directly would give every button i + 1 = 4
                // after the loop ends.
                int opcja = i + 1;
                RadioButton rb = new RadioButton { Text = opcje[i], AutoSize = true, Checked = opcja == SelectedOption };
                // CheckedChanged also fires on the button being unchecked, so only the button that
                // becomes checked writes its number.
                rb.CheckedChanged += (s, e) => { if (rb.Checked) SelectedOption = opcja; };
                pan.Controls.Add(rb);
            }
            // Buttons with a DialogResult close the modal form with that result. After Cancel,
            // SelectedOption still holds the last checked number.
            Button btn_ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel przyciski = new FlowLayoutPanel { AutoSize = true };
            przyciski.Controls.Add(btn_ok);
            przyciski.Controls.Add(btn_anuluj);
            pan.Controls.Add(przyciski);
            Controls.Add(pan);
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
        }
    }
}
