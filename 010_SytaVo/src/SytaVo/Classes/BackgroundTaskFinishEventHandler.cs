/*
 * Handler delegates for background task finish events, in plain and generic form.
 */
namespace SytaVo.Classes
{
    public delegate void BackgroundTaskFinishEventHandler(object sender, BackgroundTaskFinishEventArgs e);

    public delegate void BackgroundTaskFinishEventHandler<T>(object sender, BackgroundTaskFinishEventArgs<T> e);
}
