using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Modules. The generic calls only.
    /// </summary>
    public class ModuleDAO : GenericDAO<ModuleEntity, string>, IModuleDAO
    {
    }
}
