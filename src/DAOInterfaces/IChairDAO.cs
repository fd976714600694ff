using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Chairs. The generic calls only.
    /// </summary>
    public interface IChairDAO : IGenericDAO<ChairEntity, int>
    {
    }
}
