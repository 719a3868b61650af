/*
 * Declares two string constants in the main window: one naming a print-server file, one a
 * directory.
 */
using System.Drawing.Printing;
using SytaVo.SQL;

namespace SytaVo
{
    public partial class frm__okno_glowne : Controls.OknoGlowneForm
    {
        #region draw
        private const string PRINTSERVER_FILE_NAME = "PrintServer";
        private const string PRINTSERVER_DIRECTORY = "PrintServer";
        #endregion draw
    }
}
