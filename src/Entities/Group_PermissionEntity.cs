using Entities.PrimaryKeys;

namespace Entities
{
    /// <summary>
    /// The access level a group has on a function.
    /// </summary>
    public class Group_PermissionEntity
    {
        public Group_PermissionEntity()
        {
            Id = new Group_PermissionPK();
        }

        public Group_PermissionPK Id { get; set; }
        public GroupEntity Group { get; set; }
        public FunctionEntity Function { get; set; }
        public Access_LevelEntity AccessLevel { get; set; }
    }
}
