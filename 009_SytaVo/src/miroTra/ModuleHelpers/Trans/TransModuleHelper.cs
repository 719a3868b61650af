/*
 * Reports whether any module in App.Moduls has the Trans module id; the loop checks every
 * registered module.
 */
using SytaVo;

namespace miroTra.ModuleHelpers.Trans
{
    public class TransModuleHelper
    {
        public static bool IsModuleLoaded
        {
            get
            {
                foreach (SytaVo.Modules.ISytaVoModule m in SytaVo.App.Moduls.Values)
                {
                    if (m.IDN == SytaVo.Modules.ModuleID.M_TRANS)
                        return true;
                }
                return false;
            }
        }
    }
}
