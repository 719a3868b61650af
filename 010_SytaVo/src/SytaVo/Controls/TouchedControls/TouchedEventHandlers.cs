/*
 * Declares three generic event-handler delegates, each taking a sender and an event-args type
 * parameterized by T.
 */
namespace SytaVo.Controls.TouchedControls
{
    public delegate void MouseItemClickEventHandler<T>(object sender, MouseObjectClickEventArgs<T> e);
    public delegate void ObjectToolStripNeadedEventHandler<T>(object sender, ObjectToolStripNeadedEventArgs<T> e);
    public delegate void ObjectEventHandler<T>(object sender, ObjectEventArgs<T> e);
}
