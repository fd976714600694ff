namespace DAOInterfaces.Transactions
{
    /// <summary>
    /// What a DAO call does with the shared transaction.
    /// </summary>
    public enum TransactionState
    {
        /// <summary>Begins a transaction, rolling back one left open, and leaves it open.</summary>
        NoCommitTransaction,
        /// <summary>Joins the open transaction.</summary>
        NoCommiAndNoBeginTransaction,
        /// <summary>Joins the open transaction.</summary>
        UseCurrentTransactionHolder,
        /// <summary>Joins the open transaction, or begins one, then commits it.</summary>
        CommitTransaction,
        /// <summary>Joins the open transaction, or begins one, then commits it.</summary>
        Commit
    }
}
