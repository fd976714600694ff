using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Modules. The generic calls only.
    /// </summary>
    public interface IModuleDAO : IGenericDAO<ModuleEntity, string>
    {
    }
}
