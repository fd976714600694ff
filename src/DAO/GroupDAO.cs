using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Groups. The generic calls only.
    /// </summary>
    public class GroupDAO : GenericDAO<GroupEntity, int>, IGroupDAO
    {
    }
}
