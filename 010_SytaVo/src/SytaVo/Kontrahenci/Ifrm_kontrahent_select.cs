/*
 * Declares settable permission flags, OnlyActive, a selected Kontrahent and filter strings, of
 * which TextFilter alone is read-only.
 */
using SytaVo.Classes;

namespace SytaVo.Kontrahenci
{
    public interface Ifrm_kontrahent_select
    {
        bool CzyEdit { get; set; }
        bool CzyAdd { get; set; }
        bool CzyDel { get; set; }
        bool OnlyActive { get; set; }
        Kontrahent SelectedKontrahnet { get; set; }
        string TextFilter { get; }
        string NIPFiltr { get; set; }
    }
}
