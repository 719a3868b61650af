/*
 * Declares shared types: a callback taking a WalutaKurs, a display mode enum, and a contract for a
 * settable long ID.
 */
namespace SytaVo.Classes
{
    public delegate void WalutaKursSetDelegate(SytaVo.SQL.WalutaKurs kurs);

    public enum FormDisplayMode
    {
        Default = 0,
        Terminal = 1
    }

    public interface IiD
    {
        long ID { get; set; }
    }
}
