using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Type actions. The generic calls only.
    /// </summary>
    public interface ITypeActionIDAO : IGenericDAO<TypeActionEntity, int>
    {
    }
}
