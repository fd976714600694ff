using DAOInterfaces;
using Entities;
using Entities.PrimaryKeys;

namespace DAO
{
    /// <summary>
    /// The materials of procedures. The generic calls only.
    /// </summary>
    public class ParamAct_MaterialsDAO : GenericDAO<ParamAct_MaterialsEntity, ParamAct_MaterialsPK>, IParamAct_MaterialsDAO
    {
    }
}
