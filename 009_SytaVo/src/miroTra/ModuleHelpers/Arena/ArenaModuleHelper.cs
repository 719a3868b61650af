/*
 * Reports whether any module in App.Moduls has the Arena module id; the loop checks every
 * registered module.
 */
using SytaVo;

namespace miroTra.ModuleHelpers.Arena
{
    public class ArenaModuleHelper
    {
        public static bool IsArenaModuleLoaded
        {
            get
            {
                foreach (SytaVo.Modules.ISytaVoModule m in App.Moduls.Values)
                {
                    if (m.IDN == SytaVo.Modules.ModuleID.M_ARENA)
                        return true;
                }
                return false;
            }
        }
    }
}
