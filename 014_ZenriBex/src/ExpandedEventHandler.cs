/*
 * Declares the handler signature for expanded events, taking the sender and ExpandedEventArgs.
 */
namespace ZenriBex
{
    public delegate void ExpandedEventHandler(object sender, ExpandedEventArgs e);
}
