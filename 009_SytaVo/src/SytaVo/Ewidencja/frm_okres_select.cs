/*
 * A modal dialog that lists the VAT periods in a drop-down and exposes the selected one through
 * Okres. On Load it reads the periods, binds them to the combo box and selects the one whose
 * Okres_id matches the id given to the constructor. Closing with OK is refused while nothing is
 * selected, so a caller that gets DialogResult.OK can rely on a non-null Okres.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Ewidencja
{
    /// <summary>
    /// Picks a VAT period (Okres) from the periods of pOkres_lst, starting at the given one; the
    /// sales register list moves its selected entries to the period chosen here.
    /// </summary>
    public class frm_okres_select : Form
    {
        /// <summary>
        /// DropDownList rules out typed text, so SelectedItem is either one of the bound Okres
        /// objects or null; DisplayMember shows each period's Nazwa.
        /// </summary>
        private readonly ComboBox cmb_okres = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(70, 12), Width = 220, DisplayMember = "Nazwa" };

        /// <summary>The period chosen, null when none.</summary>
        public Okres Okres { get { return cmb_okres.SelectedItem as Okres; } }

        /// <param name="nazwa">Name of the calling window.</param>
        public frm_okres_select(string nazwa, long okres_id)
        {
            Name = "frm_okres_select";
            Tag = nazwa;
            Text = "Wybór okresu VAT";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // The chained assignment sets all three properties to false.
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(302, 80);
            var btn_ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(134, 46) };
            var btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(215, 46) };
            Controls.AddRange(new Control[] { new Label { Text = "Okres:", Location = new Point(12, 15), AutoSize = true }, cmb_okres, btn_ok, btn_anuluj });
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
            // The list is read when the form loads rather than in the constructor; on a failed
            // query the error goes to App.OnError and the combo box stays empty.
            Load += delegate
            {
                try
                {
                    List<Okres> okresy = Okres.Parse(Okres.pOkres_lst(App.SQLConnection, null, 0, 0).Tables[0].CreateDataReader());
                    cmb_okres.DataSource = okresy;
                    // Find returns null when no period carries okres_id (for example an id of 0),
                    // which clears the selection so the user must pick a period before OK can
                    // close the form.
                    cmb_okres.SelectedItem = okresy.Find(o => o.Okres_id == okres_id);
                }
                catch (Exception ex)
                {
                    App.OnError(this, "pobierania danych", ex);
                }
            };
            // Only the OK-with-no-period case is cancelled; Anuluj and the close box always close
            // the form.
            FormClosing += delegate (object s, FormClosingEventArgs e) { e.Cancel = DialogResult == DialogResult.OK && Okres == null; };
        }
    }
}
