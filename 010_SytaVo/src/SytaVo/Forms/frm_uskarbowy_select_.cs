/*
 * Closes the generic frm_selector over UrzadSkarbowy, giving frm_uskarbowy_select a non-generic
 * base class.
 */
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.Classes;

namespace SytaVo.Forms
{
    public partial class frm_uskarbowy_select_ : frm_selector<UrzadSkarbowy>
    {
        public frm_uskarbowy_select_()
        {
        }


    }
}
