/*
 * Reads the permissions of one group.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;
using Entities.PrimaryKeys;

namespace DAO
{
    /// <summary>
    /// Group permissions.
    /// </summary>
    public class Group_PermissionDAO : GenericDAO<Group_PermissionEntity, Group_PermissionPK>, IGroup_PermissionDAO
    {
        public IList<Group_PermissionEntity> SelectByGroupId(int groupID)
        {
            // Rows come ordered by the composite key's parts; a group with none gives an empty
            // list.
            return Select(false, "GroupID = @p0", groupID);
        }
    }
}
