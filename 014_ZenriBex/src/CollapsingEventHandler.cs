/*
 * Declares the handler signature for collapsing events, taking the sender and CollapsingEventArgs.
 */
namespace ZenriBex
{
    public delegate void CollapsingEventHandler(object sender, CollapsingEventArgs e);
}
