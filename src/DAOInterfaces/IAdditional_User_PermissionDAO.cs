using Entities;
using Entities.PrimaryKeys;

namespace DAOInterfaces
{
    /// <summary>
    /// Additional user permissions. The generic calls only.
    /// </summary>
    public interface IAdditional_User_PermissionDAO : IGenericDAO<Additional_User_PermissionEntity, Additional_User_PermissionPK>
    {
    }
}
