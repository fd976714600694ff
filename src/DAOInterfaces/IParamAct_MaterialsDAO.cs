using Entities;
using Entities.PrimaryKeys;

namespace DAOInterfaces
{
    /// <summary>
    /// The materials of procedures. The generic calls only.
    /// </summary>
    public interface IParamAct_MaterialsDAO : IGenericDAO<ParamAct_MaterialsEntity, ParamAct_MaterialsPK>
    {
    }
}
