/*
 * Groups of procedures: the generic calls plus a name search that returns a list.
 */
using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Groups of procedures.
    /// </summary>
    public interface IRelativeParamActeDAO : IGenericDAO<RelativeParamActeEntity, int>
    {
        IList<RelativeParamActeEntity> SelectRelativeParamByName(string txtName);
    }
}
