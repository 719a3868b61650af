/*
 * Event-argument types for SQL background jobs: the base type carries Blad, Info, Tryb and an
 * optional SqlTransaction, and the finish type adds either values copied from another instance or
 * a caught exception.
 */
using System;
using System.Data.SqlClient;
using SytaVo.Controls;

namespace SytaVo.Classes
{
    #region BackgroundSQLTaskFinishEventArgs
    public class BackgroundSQLTaskFinishEventArgs : BackgroundSQLTaskEventArgs
    {
        /// <summary>
        /// True only when there is no exception and Blad is above -100; for example, -99 gives true
        /// and -100 gives false.
        /// </summary>
        public bool SuposeOK { get { return Exception == null && Blad > -100; } }
        public Exception Exception { get; private set; }

        /// <summary>
        /// Copies only Blad, Info and Result; Tryb and Transakcja keep their constructor defaults.
        /// </summary>
        public BackgroundSQLTaskFinishEventArgs(BackgroundSQLTaskEventArgs e) : base() { Blad = e.Blad; Info = e.Info; Result = e.Result; }
        public BackgroundSQLTaskFinishEventArgs(Exception exception) : base() { Exception = exception; }
    }
    #endregion BackgroundSQLTaskFinishEventArgs

    #region BackgroundSQLTaskEventArgs
    public class BackgroundSQLTaskEventArgs : BackgroundTaskEventArgs
    {
        public Int16 Blad { get; set; }
        public String Info { get; set; }
        public Int16 Tryb { get; set; }
        public SqlTransaction Transakcja { get; set; }
        
        public BackgroundSQLTaskEventArgs()
            : base()
        {
            Blad = 0;
            Info = "";
            Tryb = 0;
        }
        public BackgroundSQLTaskEventArgs(SqlTransaction transakcja)
            : this()
        {
            Transakcja = transakcja;
        }
    }
    #endregion BackgroundSQLTaskEventArgs

}
