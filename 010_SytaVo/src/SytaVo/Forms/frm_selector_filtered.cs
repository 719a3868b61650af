/*
 * Non-generic filtered selector whose rows are SelectorRowItem values.
 */
using SytaVo.Controls;
using System.Windows.Forms;


namespace SytaVo.Forms
{
    public class frm_selector_filtered : frm_selector_filtered<SytaVo.Classes.SelectorRowItem>
    {
        public frm_selector_filtered()
        {
        }
    }
}
