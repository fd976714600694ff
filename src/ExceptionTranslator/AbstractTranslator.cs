using System;
using Npgsql;

namespace ExceptionTranslator
{
    /// <summary>
    /// Turns the database's key errors into exceptions whose message says in plain words what went
    /// wrong.
    /// </summary>
    public abstract class AbstractTranslator
    {
        /// <summary>
        /// Returns the exception that the service throws: a unique-key (23505) or foreign-key
        /// (23503) error becomes an Exception with a plain message and the original inside; any
        /// other exception comes back unchanged.
        /// </summary>
        public static Exception ThrowException(Exception e)
        {
            PostgresException pg = e as PostgresException;
            if (pg != null && pg.SqlState == PostgresErrorCodes.UniqueViolation)
                return new Exception("The record cannot be saved: another record already has the same key.", e);
            if (pg != null && pg.SqlState == PostgresErrorCodes.ForeignKeyViolation)
                return new Exception("The record cannot be saved or deleted: it refers to a record that does not exist, or another record refers to it.", e);
            return e;
        }
    }
}
