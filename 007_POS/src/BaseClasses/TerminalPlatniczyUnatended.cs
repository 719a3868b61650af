/*
 * Abstract extension of TerminalPlatniczy for subclasses to implement: activation, deactivation,
 * cancelling a transaction, sending keys as text or as TerminalMainKey, and querying the total
 * amount.
 */
namespace POS.BaseClasses
{
    public abstract class TerminalPlatniczyUnatended : TerminalPlatniczy
    {
        public abstract bool Activate();
        public abstract bool Deactivate();

        public abstract bool CancelTransaction();

        public abstract void SendKey(string key);

        public abstract void SendKey(TerminalMainKey key);

        public abstract decimal GetTotalAmount();
    }
}
