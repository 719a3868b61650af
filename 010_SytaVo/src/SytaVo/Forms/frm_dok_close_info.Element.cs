using SytaVo.Classes;
using System;
using System.Windows.Forms;

namespace SytaVo.Forms
{
    /// <summary>
    /// Można jeden form do innego preatachować, a sam frm_dok_close info nie zamknie się automatycznie
    /// </summary>
    public delegate void frm_dok_close_info_backgound<T>(T element);

    /// <summary>
    /// One entry in the document-closing summary; CzyBlad with Exception marks an entry that
    /// failed.
    /// </summary>
    public interface DokCloseInfoElement : IiD
    {
        string Symbol { get; set; }
        string Opis { get; set; }
        bool CzyBlad { get; set; }
        Exception Exception { get; set; }
    }
}
