/*
 * Wraps a SqlConnection whose connection string is assembled from Serwer, Baza, Uzytkownik, Haslo
 * and Aplikacja and applied in Connect. Every execute method follows one sequence: raise
 * SQLCommandBeforeExecuted, run the command, raise SQLCommandExecuted and write a log entry with
 * any exception, and then rethrow that exception. Overloads taking text, type, parameters and a
 * transaction build the command through PrepareCommand, which raises SQLCommandCreated. They then
 * write command parameter values back into the caller's list. The StateChange and InfoMessage
 * events are forwarded to the inner connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZenriBex
{
    public delegate void SQLCommandExecutedEventHandler(object sender, RalberiaSQLConnectionCommandExecutedEventArgs e);
    public delegate void SQLCommandEventHandler(object sender, RalberiaSQLConnectionCommandEventArgs e);

    public class RalberiaSQLConnection
    {
        private SqlConnection _connection;

        public event StateChangeEventHandler StateChange
        {
            add { _connection.StateChange += value; }
            remove { _connection.StateChange -= value; }
        }


        public event SQLCommandExecutedEventHandler SQLCommandExecuted;
        public event SQLCommandEventHandler SQLCommandBeforeExecuted;
        public event SQLCommandEventHandler SQLCommandCreated;

        public string Serwer { get; set; }
        public string Baza { get; set; }
        public string Uzytkownik { get; set; }
        public string Haslo { get; set; }
        public string Aplikacja { get; set; }

        public RalberiaLog Log { get; set; }

        [Editor("Microsoft.VSDesigner.Data.SQL.Design.SqlConnectionStringEditor, Microsoft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Category("DataCategory_Data")]
        [Description("SqlConnection_ConnectionString")]
        [DefaultValue("")]
        [RefreshProperties(RefreshProperties.All)]
        [RecommendedAsConfigurable(true)]
        public string ConnectionString
        {
            // Throws ArgumentNullException when Serwer, Baza, Uzytkownik or Haslo is null or
            // empty; Aplikacja may be empty. The result carries a 10-second connect timeout.
            get
            {
                if (string.IsNullOrEmpty(Serwer)) { throw new ArgumentNullException("Serwer"); }
                if (string.IsNullOrEmpty(Baza)) { throw new ArgumentNullException("Baza"); }
                if (string.IsNullOrEmpty(Uzytkownik)) { throw new ArgumentNullException("Uzytkownik"); }
                if (string.IsNullOrEmpty(Haslo)) { throw new ArgumentNullException("Haslo"); }

                SqlConnectionStringBuilder conStrB = new SqlConnectionStringBuilder();
                conStrB.DataSource = Serwer;
                conStrB.InitialCatalog = Baza;
                conStrB.UserID = Uzytkownik;
                conStrB.Password = Haslo;
                conStrB.ApplicationName = Aplikacja;
                conStrB.ConnectTimeout = 10;
                return conStrB.ConnectionString;
            }
            // Keeps only these five values. Other keywords in the given string are not stored, and
            // the getter rebuilds the string with its own timeout.
            set
            {
                SqlConnectionStringBuilder conStrB = new SqlConnectionStringBuilder(value);
                this.Serwer = conStrB.DataSource;
                this.Baza = conStrB.InitialCatalog;
                this.Uzytkownik = conStrB.UserID;
                this.Haslo = conStrB.Password;
                this.Aplikacja = conStrB.ApplicationName;
            }
        }

        [Category("DataCategory_InfoMessage")]
        [Description("DbConnection_InfoMessage")]
        public event SqlInfoMessageEventHandler InfoMessage
        {
            add { _connection.InfoMessage += value; }
            remove { _connection.InfoMessage -= value; }
        }

        [Browsable(false)]
        [Description("DbConnection_State")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConnectionState State
        {
            get { return _connection.State; }
        }

        /// <summary>
        /// Replacing the connection leaves StateChange and InfoMessage handlers on the object that
        /// was current when they were added.
        /// </summary>
        public SqlConnection SQLConnection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        public RalberiaSQLConnection() 
        {
            _connection = new SqlConnection();
        }

        /// <summary>
        /// Only splits the string into the properties; the SqlConnection receives it in Connect.
        /// </summary>
        public RalberiaSQLConnection(string connectionString)
        {
            _connection = new SqlConnection();
            ConnectionString = connectionString;
        }

        public void Connect()
        {
            // Rebuilt from the properties on every call, so changes to them apply at the next
            // Connect.
            _connection.ConnectionString = this.ConnectionString;
            _connection.Open();
        }

        public void Close()
        {
            _connection.Close();
        }

        public SqlCommand CreateCommand()
        {
            SqlCommand cmd = _connection.CreateCommand();
            OnSQLCommandCreated(cmd);
            return cmd;
        }

        public SqlTransaction BeginTransaction()
        {
            return _connection.BeginTransaction();
        }

        /// <summary>
        /// The executed event and the log entry run whether or not execution fails; any exception
        /// is rethrown only after both.
        /// </summary>
        public object ExecuteScalar(SqlCommand cmd)
        {
            Exception exc = null;
            object result = null;

            try
            {
                OnSQLCommandBeforeExecuted(cmd);
                result = cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                exc = ex;
            }

            OnSQLCommandExecuted(cmd, exc);
            Logs(cmd, exc);

            if (exc != null)
            {
                throw exc;
            }

            return result;
        }

        /// <summary>
        /// Parameters are cleared because a SqlParameter can belong to only one
        /// SqlParameterCollection at a time. This lets the caller's list be added to another
        /// command.
        /// </summary>
        public object ExecuteScalar(string commandText, CommandType commandType, List<SqlParameter> parametry, SqlTransaction transakcja)
        {
            using (SqlCommand cmd = PrepareCommand(commandText, commandType, parametry, transakcja))
            {
                try { return ExecuteScalar(cmd); }
                finally { cmd.Parameters.Clear(); }
            }
        }

        public SqlDataReader ExecuteReader(SqlCommand cmd)
        {
            Exception exc = null;
            SqlDataReader result = null;

            try
            {
                OnSQLCommandBeforeExecuted(cmd);
                result = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                exc = ex;
            }

            OnSQLCommandExecuted(cmd, exc);
            Logs(cmd, exc);

            if (exc != null) 
            {
                throw exc;
            }

            return result;
        }

        /// <summary>
        /// The command's parameters are not cleared here, so the caller's SqlParameter objects stay
        /// in its collection.
        /// </summary>
        public SqlDataReader ExecuteReader(string commandText, CommandType commandType, List<SqlParameter> parametry, SqlTransaction transakcja)
        {
            using (SqlCommand cmd = PrepareCommand(commandText, commandType, parametry, transakcja))
            {
                SqlDataReader res = ExecuteReader(cmd);
                ReloadParametersValues(cmd, parametry);
                return res;
            }
        }

        public void Fill(SqlCommand cmd, DataTable tab)
        {
            Exception exc = null;

            try
            {
                OnSQLCommandBeforeExecuted(cmd);
                // SqlDataAdapter.Fill opens a closed connection for the call and closes it again
                // afterwards.
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(tab);
                }
            }
            catch (Exception ex)
            {
                exc = ex;
            }

            OnSQLCommandExecuted(cmd, exc);
            Logs(cmd, exc);

            if (exc != null)
            {
                throw exc;
            }
        }

        public void Fill(string commandText, CommandType commandType, List<SqlParameter> parametry, SqlTransaction transakcja, DataTable tab)
        {
            using (SqlCommand cmd = PrepareCommand(commandText, commandType, parametry, transakcja))
            {
                try
                {
                    Fill(cmd, tab);
                    ReloadParametersValues(cmd, parametry);
                }
                finally { cmd.Parameters.Clear(); }
            }
        }

        public void Fill(SqlCommand cmd, DataSet ds)
        {
            Exception exc = null;

            try
            {
                OnSQLCommandBeforeExecuted(cmd);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(ds);
                }
            }
            catch (Exception ex)
            {
                exc = ex;
            }

            OnSQLCommandExecuted(cmd, exc);
            Logs(cmd, exc);

            if (exc != null)
            {
                throw exc;
            }
        }

        public void Fill(string commandText, CommandType commandType, List<SqlParameter> parametry, SqlTransaction transakcja, DataSet ds)
        {
            using (SqlCommand cmd = PrepareCommand(commandText, commandType, parametry, transakcja))
            {
                try
                {
                    Fill(cmd, ds);
                    ReloadParametersValues(cmd, parametry);
                }
                finally { cmd.Parameters.Clear(); }
            }
        }

        /// <summary>
        /// SQLCommandCreated fires before the text, type and transaction are set, so handlers see
        /// an empty command. The caller's own SqlParameter instances are added.
        /// </summary>
        private SqlCommand PrepareCommand(string commandText, CommandType commandType, 
            List<SqlParameter> parametry, SqlTransaction transakcja)
        {
            SqlCommand cmd = _connection.CreateCommand();
            OnSQLCommandCreated(cmd);
            cmd.CommandText = commandText;
            cmd.CommandType = commandType;
            cmd.Transaction = transakcja;

            if (parametry != null)
                foreach (SqlParameter item in parametry)
                    cmd.Parameters.Add(item);
            return cmd;
        }

        protected virtual void OnSQLCommandExecuted(SqlCommand command, Exception exception)
        {
            if (SQLCommandExecuted != null)
            {
                SQLCommandExecuted(this, new RalberiaSQLConnectionCommandExecutedEventArgs(command, exception));
            }
        }

        protected virtual void OnSQLCommandCreated(SqlCommand command)
        {
            if (SQLCommandCreated != null)
            {
                SQLCommandCreated(this, new RalberiaSQLConnectionCommandEventArgs(command));
            }
        }

        protected virtual void OnSQLCommandBeforeExecuted(SqlCommand command)
        {
            if (SQLCommandBeforeExecuted != null)
            {
                SQLCommandBeforeExecuted(this, new RalberiaSQLConnectionCommandEventArgs(command));
            }
        }

        /// <summary>
        /// Writes each command parameter's Value to the list entry at the same index. This depends
        /// on PrepareCommand adding the list in order.
        /// </summary>
        private void ReloadParametersValues(SqlCommand cmd, List<SqlParameter> parametry)
        {
            if (cmd != null && parametry != null)
                for (int i = 0; i < parametry.Count; i++)
                    parametry[i].Value = cmd.Parameters[i].Value;
        }

        private string PrepareLogInfo(SqlCommand command)
        {
            string info = "** Execute SQLCommand **";
            info += Environment.NewLine + command.CommandText;
            foreach (SqlParameter p in command.Parameters)
                info += " " + p.ParameterName + " " + p.Value + (p.Direction == ParameterDirection.Input ? "" : "out") + ",";
            return command.Parameters.Count > 0 ? info.Remove(info.Length - 1) : info;
        }

        /// <summary>
        /// Without Log nothing is recorded. With Log set, it gets an item holding the current time,
        /// the text from PrepareLogInfo and the exception, which is null on success.
        /// </summary>
        private void Logs(SqlCommand command, Exception exc)
        {
            if (Log != null)
                Log.AddAndSave(new RalberiaLogItem(DateTime.Now, PrepareLogInfo(command), exc));
            
        }
    }
}
