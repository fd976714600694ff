/*
 * Group permissions under a composite key, with a lookup of all rows for one group Id.
 */
using System.Collections.Generic;
using Entities;
using Entities.PrimaryKeys;

namespace DAOInterfaces
{
    /// <summary>
    /// Group permissions.
    /// </summary>
    public interface IGroup_PermissionDAO : IGenericDAO<Group_PermissionEntity, Group_PermissionPK>
    {
        IList<Group_PermissionEntity> SelectByGroupId(int groupID);
    }
}
