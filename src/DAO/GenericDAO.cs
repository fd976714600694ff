using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Npgsql;
using DAOInterfaces;
using DAOInterfaces.Factories;
using DAOInterfaces.Transactions;

namespace DAO
{
    /// <summary>
    /// Base of every DAO. It maps an entity to its table by the entity's properties: the table is
    /// "tb" and the class name without "Entity"; a simple property is a column of its name; a
    /// reference property X is a column XID holding the other row's Id (the key part, where the
    /// composite key has one of that name); the parts of a composite key are columns; a collection
    /// on entity P holds the child rows whose column PID carries this row's Id. Every value goes
    /// into the SQL as a parameter.
    /// </summary>
    public class GenericDAO<T, ID> : IGenericDAO<T, ID> where T : class, new()
    {
        /// <summary>
        /// One column of a table, and how its value is read from and written to an entity.
        /// Written is false for a reference whose column is a key part.
        /// </summary>
        private class Column
        {
            public string Name;
            public bool Written = true;
            public Func<object, object> Get;
            public Action<object, object> Set;
        }

        #region IGenericDAO

        public void Save(T entity) { Execute(null, () => Insert(entity)); }
        public void Save(T entity, TransactionState state) { Execute(state, () => Insert(entity)); }
        public void Update(T entity) { Execute(null, () => Change(entity)); }
        public void Update(T entity, TransactionState state) { Execute(state, () => Change(entity)); }
        public void Delete(T entity) { Execute(null, () => Remove(entity)); }
        public void Delete(T entity, TransactionState state) { Execute(state, () => Remove(entity)); }
        public void SaveOrUpdate(T entity) { Execute(null, () => InsertOrChange(entity)); }
        public void SaveOrUpdate(T entity, TransactionState state) { Execute(state, () => InsertOrChange(entity)); }
        public IList<T> SelectAll() { return Select(false, null); }
        public IList<T> SelectAll(bool lazyState) { return Select(lazyState, null); }
        public T SelectById(ID id) { return SelectById(id, false); }

        public T SelectById(ID id, bool lazyState)
        {
            T probe = new T();
            typeof(T).GetProperty("Id").SetValue(probe, id);
            List<object> values = new List<object>();
            IList<T> list = Select(lazyState, KeyWhere(KeyColumns(typeof(T)), probe, values), values.ToArray());
            return list.Count > 0 ? list[0] : null;
        }

        public IList<T> SelectPropertyValueEqual(string propertyName, object value) { return SelectPropertyValueEqual(propertyName, value, false); }

        public IList<T> SelectPropertyValueEqual(string propertyName, object value, bool lazyState)
        {
            PropertyInfo property = typeof(T).GetProperty(propertyName);
            if (!IsEntity(property.PropertyType))
                return Select(lazyState, property.Name + " = @p0", value);
            return Select(lazyState, property.Name + "ID = @p0", value == null ? null : value.GetType().GetProperty("Id").GetValue(value));
        }

        #endregion IGenericDAO

        #region For the DAOs

        /// <summary>
        /// The entities of the rows that match where (its values named @p0, @p1, ...), ordered by
        /// key, on the shared connection and inside the open transaction if there is one.
        /// </summary>
        protected IList<T> Select(bool lazyState, string where, params object[] values)
        {
            List<T> list = new List<T>();
            Execute(TransactionState.UseCurrentTransactionHolder, () => list = Load(typeof(T), where, values, lazyState).ConvertAll(e => (T)e));
            return list;
        }

        /// <summary>
        /// The condition that column contains the text of parameter @p{index}, ignoring case; an
        /// empty text matches every row.
        /// </summary>
        protected static string Contains(string column, int index)
        {
            return "strpos(lower(coalesce(" + column + ", '')), lower(@p" + index + ")) > 0";
        }

        /// <summary>
        /// Runs work as state says: with no state it runs in a transaction of its own that it
        /// commits; NoCommitTransaction begins one and leaves it open; both begin afresh, so a
        /// transaction that a failed call left open is rolled back, not joined.
        /// NoCommiAndNoBeginTransaction and UseCurrentTransactionHolder join the open one;
        /// CommitTransaction and Commit join the open one (or begin one), then commit it. When the
        /// work fails, the open transaction is rolled back and the error goes on up.
        /// </summary>
        protected static void Execute(TransactionState? state, Action work)
        {
            TransactionManager manager = TransactionManager.getTransactionManager();
            bool begin = state == null || state == TransactionState.NoCommitTransaction || (manager.Transaction == null
                && state != TransactionState.NoCommiAndNoBeginTransaction && state != TransactionState.UseCurrentTransactionHolder);
            bool commit = state == null || state == TransactionState.CommitTransaction || state == TransactionState.Commit;
            try
            {
                if (begin) manager.BeginTransaction();
                work();
                if (commit) manager.CommitTransaction();
            }
            catch (Exception)
            {
                manager.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Runs sql with its values as @p0, @p1, ... and returns the first column of the first row.
        /// </summary>
        protected static object Query(string sql, params object[] values)
        {
            using (NpgsqlCommand command = Command(sql, values))
                return command.ExecuteScalar();
        }

        #endregion For the DAOs

        #region Mapping

        private static NpgsqlCommand Command(string sql, object[] values)
        {
            NpgsqlCommand command = new NpgsqlCommand(sql, AbstractDAOFactory.getConnection(), TransactionManager.getTransactionManager().Transaction);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            return command;
        }

        private static string Table(Type type)
        {
            return "tb" + type.Name.Substring(0, type.Name.Length - "Entity".Length);
        }

        private static bool IsEntity(Type type)
        {
            return type.IsClass && type.Namespace == "Entities";
        }

        private static bool IsCollection(Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IList<>);
        }

        private static List<Column> KeyColumns(Type type)
        {
            PropertyInfo id = type.GetProperty("Id");
            List<Column> keys = new List<Column>();
            if (id.PropertyType == typeof(int) || id.PropertyType == typeof(string))
                keys.Add(new Column { Name = "Id", Get = id.GetValue, Set = id.SetValue });
            else
                foreach (PropertyInfo part in id.PropertyType.GetProperties())
                    keys.Add(new Column { Name = part.Name, Get = e => part.GetValue(id.GetValue(e)), Set = (e, v) => part.SetValue(id.GetValue(e), v) });
            return keys;
        }

        private static List<Column> ValueColumns(Type type, List<Column> keys)
        {
            List<Column> columns = new List<Column>();
            foreach (PropertyInfo p in type.GetProperties())
            {
                if (p.Name == "Id" || IsCollection(p.PropertyType))
                    continue;
                if (!IsEntity(p.PropertyType))
                {
                    columns.Add(new Column { Name = p.Name, Get = p.GetValue, Set = p.SetValue });
                    continue;
                }
                PropertyInfo refId = p.PropertyType.GetProperty("Id");
                columns.Add(new Column
                {
                    Name = p.Name + "ID",
                    Written = !keys.Exists(k => k.Name == p.Name + "ID"),
                    Get = e => p.GetValue(e) == null ? null : refId.GetValue(p.GetValue(e)),
                    Set = (e, v) =>
                    {
                        object reference = v == null ? null : Activator.CreateInstance(p.PropertyType);
                        if (reference != null) refId.SetValue(reference, v);
                        p.SetValue(e, reference);
                    }
                });
            }
            return columns;
        }

        private static string KeyWhere(List<Column> keys, object entity, List<object> values)
        {
            List<string> parts = new List<string>();
            foreach (Column key in keys)
            {
                parts.Add(key.Name + " = @p" + values.Count);
                values.Add(key.Get(entity));
            }
            return string.Join(" AND ", parts);
        }

        private static List<object> Load(Type type, string where, object[] values, bool lazyState)
        {
            List<Column> keys = KeyColumns(type);
            List<Column> columns = new List<Column>(keys);
            columns.AddRange(ValueColumns(type, keys));
            List<object> list = new List<object>();
            string sql = "SELECT * FROM " + Table(type) + (where == null ? "" : " WHERE " + where)
                + " ORDER BY " + string.Join(", ", keys.ConvertAll(k => k.Name));
            using (NpgsqlCommand command = Command(sql, values))
            using (NpgsqlDataReader reader = command.ExecuteReader())
                while (reader.Read())
                {
                    object entity = Activator.CreateInstance(type);
                    foreach (Column column in columns)
                        column.Set(entity, reader[column.Name] is DBNull ? null : reader[column.Name]);
                    list.Add(entity);
                }
            if (lazyState)
                return list;
            // The children are read once the reader is closed, and without their own collections.
            foreach (PropertyInfo p in type.GetProperties())
                if (IsCollection(p.PropertyType))
                    foreach (object entity in list)
                    {
                        Type childType = p.PropertyType.GetGenericArguments()[0];
                        IList children = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(childType));
                        foreach (object child in Load(childType, Table(type).Substring(2) + "ID = @p0", new object[] { keys[0].Get(entity) }, true))
                            children.Add(child);
                        p.SetValue(entity, children);
                    }
            return list;
        }

        /// <summary>
        /// Writes the entity's row; an int Id is made by the database and written back.
        /// </summary>
        private static void Insert(object entity)
        {
            Type type = entity.GetType();
            PropertyInfo id = type.GetProperty("Id");
            bool generated = id.PropertyType == typeof(int);
            List<Column> keys = KeyColumns(type);
            List<Column> columns = generated ? new List<Column>() : new List<Column>(keys);
            columns.AddRange(ValueColumns(type, keys).FindAll(c => c.Written));
            List<object> values = columns.ConvertAll(c => c.Get(entity));
            List<string> marks = new List<string>();
            for (int i = 0; i < values.Count; i++)
                marks.Add("@p" + i);
            object newId = Query("INSERT INTO " + Table(type) + " (" + string.Join(", ", columns.ConvertAll(c => c.Name)) + ") VALUES ("
                + string.Join(", ", marks) + ")" + (generated ? " RETURNING Id" : ""), values.ToArray());
            if (generated)
                id.SetValue(entity, newId);
        }

        private static void Change(object entity)
        {
            Type type = entity.GetType();
            List<Column> keys = KeyColumns(type);
            List<object> values = new List<object>();
            List<string> sets = new List<string>();
            foreach (Column column in ValueColumns(type, keys).FindAll(c => c.Written))
            {
                sets.Add(column.Name + " = @p" + values.Count);
                values.Add(column.Get(entity));
            }
            // A table holding only its key has nothing to update.
            if (sets.Count == 0)
                return;
            string sql = "UPDATE " + Table(type) + " SET " + string.Join(", ", sets) + " WHERE " + KeyWhere(keys, entity, values);
            Query(sql, values.ToArray());
        }

        /// <summary>
        /// Deletes the rows of the collections attached to the entity, then its own row.
        /// </summary>
        private static void Remove(object entity)
        {
            Type type = entity.GetType();
            foreach (PropertyInfo p in type.GetProperties())
                if (IsCollection(p.PropertyType) && p.GetValue(entity) != null)
                    foreach (object child in (IEnumerable)p.GetValue(entity))
                        Remove(child);
            List<object> values = new List<object>();
            string sql = "DELETE FROM " + Table(type) + " WHERE " + KeyWhere(KeyColumns(type), entity, values);
            Query(sql, values.ToArray());
        }

        private static void InsertOrChange(object entity)
        {
            List<object> values = new List<object>();
            if (Query("SELECT 1 FROM " + Table(entity.GetType()) + " WHERE " + KeyWhere(KeyColumns(entity.GetType()), entity, values), values.ToArray()) == null)
                Insert(entity);
            else
                Change(entity);
        }

        #endregion Mapping
    }
}
