/*
 * Three debug levels with numeric weights: Error 1, Debug 5, Info 9.
 */
namespace SytaVo
{
    public enum DebugLevel
    {
        Error = 1,
        Debug = 5,
        Info = 9
    }
}
