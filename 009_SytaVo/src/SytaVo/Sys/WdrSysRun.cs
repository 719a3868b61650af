using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Sys
{
    /// <summary>
    /// The printout of a run procedure (the main window's run menu): the data set that the run
    /// returned, under the run's name.
    /// </summary>
    public class WdrSysRun : eBiznesRaport
    {
        private readonly SysRun _sysRun;

        public override string Nazwa { get { return _sysRun.Nazwa; } }
        public override string Raport { get { return GetType().Namespace + ".rap_sysrun.rdlc"; } }
        public override string Wersja { get { return "1"; } }

        public WdrSysRun(Form okno, SysRun sysRun, System.Data.DataSet ds)
            : base(okno)
        {
            _sysRun = sysRun;
            DataSet = ds;
        }
    }
}
