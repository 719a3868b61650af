/*
 * Declares a handler type for events that carry StringEventArgs data.
 */
namespace System
{
    public delegate void StringEventHandler(object sender, StringEventArgs e);
}
