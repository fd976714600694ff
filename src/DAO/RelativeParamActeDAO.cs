/*
 * Searches procedure groups by name through the generic Select, with collections loaded.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Groups of procedures.
    /// </summary>
    public class RelativeParamActeDAO : GenericDAO<RelativeParamActeEntity, int>, IRelativeParamActeDAO
    {
        public IList<RelativeParamActeEntity> SelectRelativeParamByName(string txtName)
        {
            // txtName fills @p0 of the RelativeParamActeName condition.
            return Select(false, Contains("RelativeParamActeName", 0), txtName);
        }
    }
}
