namespace SytaVo.Parametry
{
    /// <summary>The currency editor as the settings window opens it.</summary>
    public class frm_parametry_waluta_edit : Slowniki.frm_waluta_edit
    {
        public frm_parametry_waluta_edit(long waluta_id) : base(waluta_id) { }
    }
}
