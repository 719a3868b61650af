/*
 * Delegate type for handlers that receive a sender and BackgroundSQLTaskEventArgs.
 */
namespace SytaVo.Classes
{
    public delegate void BackgroundSQLTaskEventHandler(object sender, BackgroundSQLTaskEventArgs e);
}
