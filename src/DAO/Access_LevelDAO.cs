using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Access levels. The generic calls only.
    /// </summary>
    public class Access_LevelDAO : GenericDAO<Access_LevelEntity, int>, IAccess_LevelDAO
    {
    }
}
