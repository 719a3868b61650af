/*
 * Declares the handler signature for collapsed events, taking the sender and CollapsedEventArgs.
 */
namespace ZenriBex
{
   public delegate void CollapsedEventHandler(object sender, CollapsedEventArgs e);
}
