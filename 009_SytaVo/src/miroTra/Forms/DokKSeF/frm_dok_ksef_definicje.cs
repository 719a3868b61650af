using SytaVo.Controls;

namespace miroTra.Forms.DokKSeF
{
    /// <summary>
    /// The KSeF settings of the user (main menu, pParametryKSeF_lst).
    /// </summary>
    public class frm_dok_ksef_definicje : FormListaSiatka
    {
        public frm_dok_ksef_definicje()
            : base("KSeF - definicje", "numer", () => miroTra.SQL.DokKsef.ParametryKSeF.pParametryKSeF_lst(SytaVo.App.SQLConnection, null, 0, SytaVo.PS_Usr.UsrId))
        {
        }
    }
}
