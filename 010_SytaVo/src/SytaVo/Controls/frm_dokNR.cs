using System.Drawing;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Controls
{
    /// <summary>
    /// The symbol and number of a document, changed by hand (labelDokSymbol, the order editor); the
    /// caller takes Symbol and Numer over on OK.
    /// </summary>
    public class frm_dokNR : Form
    {
        private readonly TextBox txt_symbol = new TextBox { Location = new Point(90, 12), Width = 200 };
        private readonly NumericUpDown num_numer = new NumericUpDown { Location = new Point(90, 42), Width = 100, Maximum = int.MaxValue };

        public string Symbol { get { return txt_symbol.Text.Trim(); } }
        public int Numer { get { return (int)num_numer.Value; } }
        public Obiekt DokTyp { get; private set; }
        public long Dok_id { get; private set; }

        public frm_dokNR(Obiekt dokTyp, long dok_id, string symbol, int numer)
        {
            DokTyp = dokTyp;
            Dok_id = dok_id;
            Text = "Numer dokumentu";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(305, 110);
            txt_symbol.Text = symbol;
            num_numer.Value = numer;
            Button btn_ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(135, 75) };
            Button btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(216, 75) };
            Controls.AddRange(new Control[] { new Label { Text = "Symbol:", Location = new Point(12, 15), AutoSize = true }, txt_symbol,
                new Label { Text = "Numer:", Location = new Point(12, 45), AutoSize = true }, num_numer, btn_ok, btn_anuluj });
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
        }
    }
}
