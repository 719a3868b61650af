/*
 * A small modal dialog where the user picks the order of the printout's lines and, if the caller
 * allows it, whether to print the counted list. The caller reads Sort and CzySpisDruk after an OK
 * close. Enter and Esc act as OK and Cancel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.DokMag
{
    /// <summary>
    /// Order of the lines of an inventory sheet or settlement (WdrDokMagInw): Sort is the index
    /// of the order chosen; for the plain count sheet CzySpisDruk also prints the counted list.
    /// </summary>
    public class frm_wdr_sort : Form
    {
        private readonly ComboBox cmb_sort;
        private readonly CheckBox chb_spis;

        /// <summary>
        /// 0 means by symbol and 1 means by name, following the order of the items added in the
        /// constructor. Reordering those items changes what each index means.
        /// </summary>
        public int Sort { get { return cmb_sort.SelectedIndex; } }
        public bool CzySpisDruk { get { return chb_spis.Checked; } }

        public frm_wdr_sort(bool czy_spis)
        {
            Text = "Sortowanie wydruku";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 110);
            cmb_sort = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 12), Width = 218 };
            cmb_sort.Items.AddRange(new object[] { "wg symbolu", "wg nazwy" });
            // The combo starts at the first item, so Sort is never -1.
            cmb_sort.SelectedIndex = 0;
            // When czy_spis is false the box is disabled and stays unchecked, so CzySpisDruk is
            // false.
            chb_spis = new CheckBox { Text = "Drukuj spis", Location = new Point(12, 44), AutoSize = true, Enabled = czy_spis };
            var btn_ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 76) };
            var btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(233, 76) };
            Controls.AddRange(new Control[] { new Label { Text = "Sortuj:", Location = new Point(12, 15), AutoSize = true }, cmb_sort, chb_spis, btn_ok, btn_anuluj });
            // The button DialogResults close the dialog and set its result, for both the buttons
            // and the Enter and Esc keys.
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
        }
    }
}
