using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Functions.
    /// </summary>
    public interface IFunctionDAO : IGenericDAO<FunctionEntity, string>
    {
        /// <summary>
        /// The functions of the modules in a comma-separated list of module Ids, each optionally in
        /// single quotes.
        /// </summary>
        IList<FunctionEntity> SelectAllByModuleIDList(string moduleIDList);
    }
}
