using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Type actions. The generic calls only.
    /// </summary>
    public class TypeActionDAO : GenericDAO<TypeActionEntity, int>, ITypeActionIDAO
    {
    }
}
