using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Procedures.
    /// </summary>
    public interface IParamActDAO : IGenericDAO<ParamActEntity, int>
    {
        /// <summary>
        /// idRelativeParamAct 0 matches every group.
        /// </summary>
        IList<ParamActEntity> SearchBy_Id_Name_IdRelativeParamAct(string code, string name, int idRelativeParamAct, bool lazyState);
    }
}
