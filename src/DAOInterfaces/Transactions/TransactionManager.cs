using Npgsql;
using DAOInterfaces.Factories;

namespace DAOInterfaces.Transactions
{
    /// <summary>
    /// The one transaction open on the shared connection, which the DAO calls join.
    /// </summary>
    public class TransactionManager
    {
        private static TransactionManager handle = null;
        private NpgsqlTransaction transaction = null;
        private NpgsqlConnection connection = null;

        public static TransactionManager getTransactionManager()
        {
            if (handle == null)
                handle = new TransactionManager();
            return handle;
        }

        /// <summary>
        /// The open transaction, or null; one begun on an earlier shared connection no longer counts.
        /// </summary>
        internal NpgsqlTransaction Transaction
        {
            get { return connection == AbstractDAOFactory.getConnection() ? transaction : null; }
        }

        /// <summary>
        /// Begins a transaction, first rolling back one that a failed call left open.
        /// </summary>
        public void BeginTransaction()
        {
            RollbackTransaction();
            connection = AbstractDAOFactory.getConnection();
            transaction = connection.BeginTransaction();
        }

        public void CommitTransaction()
        {
            NpgsqlTransaction open = Transaction;
            transaction = null;
            if (open != null)
                open.Commit();
        }

        public void RollbackTransaction()
        {
            NpgsqlTransaction open = Transaction;
            transaction = null;
            if (open != null)
                open.Rollback();
        }
    }
}
