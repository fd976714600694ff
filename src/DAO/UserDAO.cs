/*
 * Provides a log-in lookup, a count of database sessions, and the users of a group.
 */
using System;
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Users: log in, the sessions now connected, the users of a group.
    /// </summary>
    public class UserDAO : GenericDAO<UserEntity, int>, IUserDAO
    {
        public UserEntity LogIn(string userName, string password)
        {
            IList<UserEntity> list = Select(false, "UserName = @p0 AND Password = @p1", userName, password);
            // No match gives null; if several rows match, only the first row returned is used.
            return list.Count > 0 ? list[0] : null;
        }

        public int SelectCountCurrentConnection()
        {
            // The count covers every session on this database, this one included, not just this
            // program's users.
            return Convert.ToInt32(Query("SELECT count(*) FROM pg_stat_activity WHERE datname = current_database()"));
        }

        public IList<UserEntity> SelectUserWithIdByGroupID(int groupID)
        {
            return Select(false, "GroupID = @p0", groupID);
        }
    }
}
