using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Chairs. The generic calls only.
    /// </summary>
    public class ChairDAO : GenericDAO<ChairEntity, int>, IChairDAO
    {
    }
}
