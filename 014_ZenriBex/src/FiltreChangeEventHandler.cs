/*
 * Declares a filter-change handler signature that takes the sender and FilterChangeEventArgs.
 */
namespace ZenriBex
{
    public delegate void FiltreChangeEventHandler(object sender, FilterChangeEventArgs e);
}
