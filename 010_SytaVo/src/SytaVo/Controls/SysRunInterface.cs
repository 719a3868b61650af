/*
 * Declares read-only contracts: one with three folder paths, another with OkresId and two DDane
 * values.
 */
using SytaVo.SQL.Typy;

namespace SytaVo.Controls
{
    public interface ISysRunEdiFolder
    {
        string FolderIn { get; }
        string FolderInAfter { get; }
        string FolderOut { get; }
    }

    public interface SysRunInterface
    {
        long OkresId { get; }
        DDane DDok { get; }
        DDane DPoz { get; }
    }
}
