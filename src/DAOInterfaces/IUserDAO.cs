using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Users: log in, the sessions now connected, the users of a group.
    /// </summary>
    public interface IUserDAO : IGenericDAO<UserEntity, int>
    {
        /// <summary>
        /// The user whose name and password both match, else null.
        /// </summary>
        UserEntity LogIn(string userName, string password);
        /// <summary>
        /// The sessions now connected to this database.
        /// </summary>
        int SelectCountCurrentConnection();
        IList<UserEntity> SelectUserWithIdByGroupID(int groupID);
    }
}
