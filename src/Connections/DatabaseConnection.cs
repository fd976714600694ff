/*
 * Lazily creates one process-wide holder of a SqlConnection whose connection string is read from
 * the ConnectionString appSetting. getDatabaseConnection takes the lock before the null check, so
 * concurrent first calls build only one instance.
 */
using System.Data.SqlClient;
using System.Configuration;
namespace DataServices.Connections
{
    public class DatabaseConnection
    {
        private static DatabaseConnection handle = null;
        private static readonly object sync = new object();
        public SqlConnection Connection
        {
            get { return _Connection; }
            set { _Connection = value; }
        }
        private string ConnectionString = "";
        private SqlConnection _Connection = null;
        private DatabaseConnection()
        {

            // The connection is only constructed and configured here; nothing opens it.
            _Connection = new SqlConnection();
            ConnectionString = ConfigurationManager.AppSettings["ConnectionString"];
            _Connection.ConnectionString = ConnectionString;
        }

        public static DatabaseConnection getDatabaseConnection()
        {

            lock (sync)
            {
                if (handle == null)
                    handle = new DatabaseConnection();
            }

            return handle;
        }
    }
}
