/*
 * Handler delegates for background task events, in plain and generic form.
 */
namespace SytaVo.Classes
{
    public delegate void BackgroundTaskEventHandler(object sender, BackgroundTaskEventArgs e);

    public delegate void BackgroundTaskEventHandler<T>(object sender, BackgroundTaskEventArgs<T> e);
}
