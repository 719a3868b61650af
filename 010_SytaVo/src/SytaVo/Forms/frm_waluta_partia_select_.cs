/*
 * Closes the filtered selector over WalutaPartiaItem for the lot selection form.
 */
using SytaVo.Controls;
using System.Windows.Forms;

namespace SytaVo.Forms
{
    public class frm_waluta_partia_select_ : frm_selector_filtered<WalutaPartiaItem>
    {
        public frm_waluta_partia_select_()
        {
        }
    }
}
