/*
 * Closes the generic frm_selector over Pojazd, giving frm_pojazd_select a non-generic base class
 * to derive from.
 */
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.Classes;
using SytaVo.SQL.Pojazdy;

namespace SytaVo.Forms
{
    public partial class frm_pojazd_select_ : frm_selector<Pojazd>
    {
        public frm_pojazd_select_()
        {
        }


    }
}
