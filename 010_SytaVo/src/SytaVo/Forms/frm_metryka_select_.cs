/*
 * Closes the generic frm_selector over MetrykaSlownik, giving frm_metryka_select a non-generic
 * base class.
 */
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.Classes;

namespace SytaVo.Forms
{
    public partial class frm_metryka_select_ : frm_selector<MetrykaSlownik>
    {
        public frm_metryka_select_()
        {
        }

    }
}
