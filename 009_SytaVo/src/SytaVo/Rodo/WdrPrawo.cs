using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Rodo
{
    /// <summary>
    /// The information on a person's rights over their personal data, printed with the consents
    /// from the contractors list; it carries no data of its own.
    /// </summary>
    public class WdrPrawo : eBiznesRaport
    {
        public override string Nazwa { get { return "Prawa osoby"; } }
        public override string Raport { get { return GetType().Namespace + ".rap_rodo_prawo.rdlc"; } }
        public override string Wersja { get { return "1"; } }

        public WdrPrawo(Form okno)
            : base(okno)
        {
            DataSet = new System.Data.DataSet();
        }
    }
}
