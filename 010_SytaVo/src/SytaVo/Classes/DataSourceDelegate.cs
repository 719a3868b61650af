/*
 * Declares the event-handler delegate that receives DataSourceEventArgs.
 */
namespace SytaVo.Classes
{
    public delegate void DataSourceDelegate(object sender, DataSourceEventArgs e);
}
