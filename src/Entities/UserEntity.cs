using System.Collections.Generic;

namespace Entities
{
    /// <summary>
    /// A user who logs in to the program.
    /// </summary>
    public class UserEntity
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public GroupEntity Group { get; set; }
        public IList<Additional_User_PermissionEntity> Additional_User_PermissionListByUserID { get; set; }
    }
}
