namespace POS.BaseClasses
{
    /// <summary>
    /// Enumerator dający informacje jakiego typu wystąpiły błędy
    /// </summary>
    public enum TerminalExceptionType
    {
        /// <summary>
        /// Values start at 1, so a default(TerminalExceptionType) of 0 matches no named member.
        /// </summary>
        NotConnected = 1,
        NoResponse = 2,
        NoAcknolage = 3,
        ResponseError = 4
    }
}
