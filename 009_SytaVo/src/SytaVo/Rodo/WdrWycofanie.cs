using System.Windows.Forms;

namespace SytaVo.Rodo
{
    /// <summary>
    /// The form for withdrawing a person's consents (a contractor or its contact): the same purposes
    /// as the consents printout (pSysRodoCel_lst) on its own report; printed from the contractors list.
    /// </summary>
    public class WdrWycofanie : WdrZgoda
    {
        public override string Nazwa { get { return "Wycofanie zgody"; } }
        public override string Raport { get { return GetType().Namespace + ".rap_rodo_wycofanie.rdlc"; } }

        public WdrWycofanie(Form okno, long pracownik_id, long kontrahent_id, long kontakt_id)
            : base(okno, pracownik_id, kontrahent_id, kontakt_id)
        {
        }
    }
}
