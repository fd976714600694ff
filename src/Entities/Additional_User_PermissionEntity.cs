using Entities.PrimaryKeys;

namespace Entities
{
    /// <summary>
    /// An access level given to one user on a function, beside the group's.
    /// </summary>
    public class Additional_User_PermissionEntity
    {
        public Additional_User_PermissionEntity()
        {
            Id = new Additional_User_PermissionPK();
        }

        public Additional_User_PermissionPK Id { get; set; }
        public Access_LevelEntity AccessLevel { get; set; }
    }
}
