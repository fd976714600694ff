using System.Collections.Generic;
using DAOInterfaces.Transactions;

namespace DAOInterfaces
{
    /// <summary>
    /// The calls that every DAO answers. A call without a TransactionState joins the open
    /// transaction, or runs in one of its own that it commits. lazyState true leaves the entities'
    /// collections unloaded (null); false, and every call without it, loads them.
    /// </summary>
    public interface IGenericDAO<T, ID>
    {
        void Save(T entity);
        void Save(T entity, TransactionState state);
        void Update(T entity);
        void Update(T entity, TransactionState state);
        void Delete(T entity);
        void Delete(T entity, TransactionState state);
        /// <summary>
        /// Updates when a row with the entity's key exists, and saves otherwise.
        /// </summary>
        void SaveOrUpdate(T entity);
        void SaveOrUpdate(T entity, TransactionState state);
        IList<T> SelectAll();
        IList<T> SelectAll(bool lazyState);
        T SelectById(ID id);
        T SelectById(ID id, bool lazyState);
        /// <summary>
        /// The entities whose property equals value; a value that is an entity compares its Id.
        /// </summary>
        IList<T> SelectPropertyValueEqual(string propertyName, object value);
        IList<T> SelectPropertyValueEqual(string propertyName, object value, bool lazyState);
    }
}
