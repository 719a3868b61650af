/*
 * Sets a document line's quantity from an amount entered in another unit of the same goods. OnLoad
 * fills the unit list for the line's goods, and each entry carries its multiplier as its value. OK
 * multiplies the entered amount by that multiplier and writes the product into the line object
 * that was passed in, so the caller sees the change on its own line.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.Controls;

namespace SytaVo.DokZak
{
    /// <summary>
    /// The quantity of a line given in another unit of its goods: one unit of the list
    /// (pTowarJm_lst) holds "mnoznik" of the line's unit, so 2 boxes of 12 give 24.
    /// </summary>
    public class frm_ilosc_przelicznik : FormList
    {
        private readonly DokumentPoz _poz;
        /// <summary>
        /// Because ValueMember is mnoznik, SelectedValue is the unit's multiplier, not its id.
        /// </summary>
        private readonly ComboBox cmb_jm = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "symbol", ValueMember = "mnoznik", Width = 120 };
        private readonly NumericUpDown num_ilosc = new NumericUpDown { DecimalPlaces = 4, Maximum = 999999999, Width = 120 };
        private readonly Button btn_ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
        private readonly Button btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };

        public frm_ilosc_przelicznik(DokumentPoz poz)
        {
            _poz = poz;
            Text = "Ilość z przelicznika - " + poz.Towar;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(300, 100);
            FlowLayoutPanel pan = new FlowLayoutPanel { Dock = DockStyle.Fill };
            pan.Controls.AddRange(new Control[] { new Label { Text = "Ilość", AutoSize = true }, num_ilosc, cmb_jm, btn_ok, btn_anuluj });
            Controls.Add(pan);
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
            btn_ok.Click += btn_ok_Click;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                cmb_jm.DataSource = SQL.TowarJm.pTowarJm_lst(App.SQLConnection, null, _poz.Towar_id, 0);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania przeliczników", ex);
            }
        }

        /// <summary>
        /// The line's quantity becomes the given quantity times the chosen unit's multiplier.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // With no unit chosen, or a multiplier that is not a decimal, DialogResult None keeps
            // the dialog open instead of letting the OK button close it, and the line stays
            // unchanged.
            if (!(cmb_jm.SelectedValue is decimal))
            {
                DialogResult = DialogResult.None;
                return;
            }
            // For example, 2.5 entered with a multiplier of 12 gives a quantity of 30.
            _poz.Ilosc = num_ilosc.Value * (decimal)cmb_jm.SelectedValue;
        }
    }
}
