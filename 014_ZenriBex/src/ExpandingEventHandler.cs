/*
 * Declares the handler signature for expanding events, taking the sender and ExpandingEventArgs.
 */
namespace ZenriBex
{
    public delegate void ExpandingEventHandler(object sender, ExpandingEventArgs e);
}
