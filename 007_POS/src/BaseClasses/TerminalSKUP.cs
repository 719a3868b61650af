using POS.WorldLine;

namespace POS.BaseClasses
{
    /// <summary>
    /// Terminals that take a contract code together with the amount.
    /// </summary>
    public abstract class TerminalSKUP: Terminal
    {
        /// <summary>
        /// Realizuje płatność w całości
        /// </summary>
        public abstract DoPaymentResult DoPayment(string contractCode, decimal amount);
    }
}
