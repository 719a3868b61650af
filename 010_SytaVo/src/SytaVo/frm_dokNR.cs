using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo
{
    /// <summary>
    /// Change of a document's symbol and number; on OK the caller takes Symbol and Numer over
    /// and saves them with the document.
    /// </summary>
    public class frm_dokNR : Controls.BaseForm
    {
        private readonly TextBox txt_symbol;
        private readonly NumericUpDown num_numer;

        public frm_dokNR(Obiekt dokTyp, long dok_id, string symbol, int numer)
        {
            DokTyp = dokTyp;
            Dok_id = dok_id;
            Text = "Numer dokumentu";
            StartPosition = FormStartPosition.CenterParent;
            txt_symbol = Towary.OknoProste.Pole(this, "Symbol", new TextBox { Text = symbol });
            num_numer = Towary.OknoProste.Pole(this, "Numer", new NumericUpDown { Maximum = int.MaxValue, Value = numer });
            Towary.OknoProste.Przyciski(this, () => true);
        }

        public long Dok_id { get; private set; }
        public string Symbol { get { return txt_symbol.Text; } }
        public int Numer { get { return (int)num_numer.Value; } }
    }
}
