/*
 * Wraps a FunctionReturnCode in a TerminalException whose message is the code's enum name, and
 * keeps the code itself in ReturnCode.
 */
using POS.BaseClasses;

namespace POS.EService
{
    public class EServiceException : TerminalException
    {
        public FunctionReturnCode ReturnCode { get; private set; }

        public EServiceException(FunctionReturnCode returnCode)
            : base(returnCode.ToString())
        {
            this.ReturnCode = returnCode;
        }
    }
}
