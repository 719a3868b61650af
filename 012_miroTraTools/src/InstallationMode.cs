using System;

namespace miroTra.Tools
{
    /// <summary>
    /// What the install wizard has done or chosen so far; flags, combined as it goes.
    /// </summary>
    [Flags]
    public enum InstallationMode
    {
        None = 0,
        SqlInstalled = 1,
        RVInstalled = 2,
        SysUsrModSkip = 4,
        AppFilesInitDefault = 8,
        AppFilesInitNew = 16
    }
}
