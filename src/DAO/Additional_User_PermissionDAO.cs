using DAOInterfaces;
using Entities;
using Entities.PrimaryKeys;

namespace DAO
{
    /// <summary>
    /// Additional user permissions. The generic calls only.
    /// </summary>
    public class Additional_User_PermissionDAO : GenericDAO<Additional_User_PermissionEntity, Additional_User_PermissionPK>, IAdditional_User_PermissionDAO
    {
    }
}
