using System.Collections.Generic;

namespace Entities
{
    /// <summary>
    /// A group of users and the permissions it gives them.
    /// </summary>
    public class GroupEntity
    {
        public int Id { get; set; }
        public string GroupName { get; set; }
        public IList<UserEntity> FKUserGroup { get; set; }
        public IList<Group_PermissionEntity> Group_PermissionListByGroupID { get; set; }
    }
}
