/*
 * Exception that can carry a TerminalExceptionType alongside the usual message and inner
 * exception.
 */
using System;

namespace POS.BaseClasses
{
    public class TerminalException : Exception
    {
        /// <summary>
        /// Only constructors set this, and overloads without a type argument leave it at its
        /// default value.
        /// </summary>
        public TerminalExceptionType Type { get; private set; }
        public TerminalException() : base()
        {
        }

        public TerminalException(String message) : base(message)
        {
        }

        /// <summary>
        /// The base constructor is called implicitly, so Message gets the framework's default text.
        /// </summary>
        public TerminalException(TerminalExceptionType type)
        {
            Type = type;
        }

        public TerminalException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public TerminalException(TerminalExceptionType type, string message) : base(message)
        {
            Type = type;
        }

    }
}
