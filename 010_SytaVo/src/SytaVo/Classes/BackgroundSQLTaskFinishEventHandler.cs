/*
 * Delegate type for handlers that receive a sender and BackgroundSQLTaskFinishEventArgs.
 */
namespace SytaVo.Classes
{
    public delegate void BackgroundSQLTaskFinishEventHandler(object sender, BackgroundSQLTaskFinishEventArgs e);
}
