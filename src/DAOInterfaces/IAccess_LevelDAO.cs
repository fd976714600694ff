using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Access levels. The generic calls only.
    /// </summary>
    public interface IAccess_LevelDAO : IGenericDAO<Access_LevelEntity, int>
    {
    }
}
