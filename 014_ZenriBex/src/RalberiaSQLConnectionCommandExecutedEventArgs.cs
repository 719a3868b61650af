/*
 * Event data for SQLCommandExecuted: the command plus the exception its execution raised, or null
 * on success. Command is redeclared with new and reads a field that the two-argument constructor
 * fills.
 */
using System;
using System.Data.SqlClient;

namespace ZenriBex
{
    public class RalberiaSQLConnectionCommandExecutedEventArgs : RalberiaSQLConnectionCommandEventArgs
    {
        private SqlCommand _command;
        public new SqlCommand Command { get { return _command; } }

        private Exception _exception;
        public Exception Exception { get { return _exception; } }

        public RalberiaSQLConnectionCommandExecutedEventArgs(SqlCommand command)
            : base(command) { }

        public RalberiaSQLConnectionCommandExecutedEventArgs(SqlCommand command, Exception exception)
            : base(command)
        { 
          _command = command;
          _exception = exception;
        }
    }
}
