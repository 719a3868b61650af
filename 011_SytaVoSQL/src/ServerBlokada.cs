/*
 * Wraps SQL Server application locks. GetAppLock and RelaseAppLock call sp_getapplock and
 * sp_releaseapplock on a named resource and turn the procedure's return code into a bool.
 * GetLockerHost looks up the client host of a session holding such a lock. The overloads without a
 * transaction pass null, and a Transaction-owned lock needs the call to run inside a transaction,
 * so they fit Session owners. Acquire and release must use the same resource name and owner type.
 */
using ZenriBex;
using System.Data;
using System.Data.SqlClient;

namespace SytaVo.SQL
{
    ///https://technet.microsoft.com/en-gb/library/dd230600.aspx?f=255&MSPPError=-2147217396
    public class ServerBlokada
    {
        /// <summary>
        /// Only the member names reach the server, through ToString, and they match the mode names
        /// sp_getapplock accepts; the numeric values are never sent.
        /// </summary>
        public enum LockMode
        {
            Shared = 1,
            Update = 2,
            Exclusive = 3,
            IntentExclusive = 4,
            IntentShared = 5,
        }

        /// <summary>
        /// A Transaction-owned lock is freed when its transaction ends; a Session-owned lock is
        /// freed on release or when the session ends.
        /// </summary>
        public enum LockOwner
        {
            Transaction = 1,
            Session = 2
        }

        public static bool GetAppLock(RalberiaSQLConnection connection, string resource, LockMode lockMode, LockOwner lockOwner, int timeout)
        {
            // Passes a null transaction, so the command runs outside any transaction.
            return GetAppLock(connection, null, resource, lockMode, lockOwner,timeout);
        }

        public static bool GetAppLock(RalberiaSQLConnection connection, SqlTransaction transaction, string resource, LockMode lockMode, LockOwner lockOwner, int timeout)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandText= "[sp_getapplock]";
                command.CommandType = CommandType.StoredProcedure;
                command.Transaction = transaction;

                command.Parameters.AddWithValue("@Resource", resource);
                command.Parameters.AddWithValue("@LockMode", lockMode.ToString());//Update, Shared, Exclusive
                command.Parameters.AddWithValue("@LockOwner", lockOwner.ToString());//Transaction, Session
                // The timeout is in milliseconds: 0 returns at once when the lock is taken, and -1
                // waits without limit.
                command.Parameters.AddWithValue("@LockTimeout", timeout);//milisekund
                
                // sp_getapplock reports through its return code: 0 or 1 means the lock was
                // granted, and negative values mean a timeout, a cancellation, a deadlock or a
                // parameter error.
                command.Parameters.Add("@rv", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;

                // All rows are read and the reader is closed before the return value is read,
                // since SqlClient fills it only then.
                SqlDataReader reader = command.ExecuteReader();
                do { 
                } while (reader.Read());

                reader.Close();
                   
 
                return (int)command.Parameters["@rv"].Value >= 0;
            }
        }

        public static bool RelaseAppLock(RalberiaSQLConnection connection, string resource, LockOwner lockOwner)
        {
            return RelaseAppLock(connection, null, resource, lockOwner);
        }

        /// <summary>
        /// Any exception from the call is caught and reported as false, the same as a negative
        /// return code from sp_releaseapplock.
        /// </summary>
        public static bool RelaseAppLock(RalberiaSQLConnection connection, SqlTransaction transaction, string resource, LockOwner lockOwner)
        {
            try
            {

                using (SqlCommand command = connection.CreateCommand())
                {
                    command.CommandText ="[sp_releaseapplock]";
                    command.CommandType = CommandType.StoredProcedure;
                    command.Transaction = transaction;

                    command.Parameters.AddWithValue("@Resource", resource);
                    command.Parameters.AddWithValue("@LockOwner", lockOwner.ToString());//Transaction, Session

                    command.Parameters.Add("@rv", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;

                    command.ExecuteNonQuery();

                    return (int)command.Parameters["@rv"].Value >= 0;
                }
            }
            catch 
            {
                return false;
            }       
        }

        /// <summary>
        /// Looks up the host_name of a session that holds a lock on resource in the current
        /// database with the given owner type.
        /// </summary>
        public static string GetLockerHost(RalberiaSQLConnection connection, SqlTransaction transaction, string resource, LockOwner lockOwner)
        { 
            using (SqlCommand command = connection.CreateCommand())
            {
		        // In LIKE, [[] stands for a literal opening bracket, so resource "X" gives the
		        // pattern %[X]%, matched against the lock's resource description. UPPER turns
		        // "Transaction" into "TRANSACTION" to match request_owner_type.
		        command.CommandText = @"
SELECT s.host_name--, l.*, s.program_name 
FROM sys.dm_tran_locks l
INNER JOIN sys.dm_exec_sessions s ON l.request_session_id = s.session_id
WHERE l.resource_database_id = DB_ID()
    AND l.resource_description like N'%[[]' + @Resource + N']%'
    AND l.request_owner_type = UPPER(@LockOwner)";
                command.Transaction = transaction;
                command.Parameters.AddWithValue("@Resource", resource);
                command.Parameters.AddWithValue("@LockOwner", lockOwner.ToString());//transaction, session

                command.ExecuteNonQuery();

                // Returns the first row's host; with no matching lock, ExecuteScalar returns null
                // and null is returned.
                object host = command.ExecuteScalar();
                return host == null ? null : host.ToString();
            }            
        }
    }

}
