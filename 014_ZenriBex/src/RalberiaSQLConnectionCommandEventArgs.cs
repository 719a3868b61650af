/*
 * Event data carrying the SqlCommand that RalberiaSQLConnection has created or is about to
 * execute.
 */
using System;
using System.Data.SqlClient;

namespace ZenriBex
{
    public class RalberiaSQLConnectionCommandEventArgs:EventArgs
    {
        private SqlCommand _command;
        public SqlCommand Command { get { return _command; } }

        public RalberiaSQLConnectionCommandEventArgs(SqlCommand command)
        {
            _command = command;
        }
    }
}
