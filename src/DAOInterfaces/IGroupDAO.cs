using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Groups. The generic calls only.
    /// </summary>
    public interface IGroupDAO : IGenericDAO<GroupEntity, int>
    {
    }
}
