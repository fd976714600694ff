/*
 * Nations: the generic calls plus a name search that returns a list.
 */
using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Nations.
    /// </summary>
    public interface INationalDAO : IGenericDAO<NationalEntity, int>
    {
        IList<NationalEntity> SelectNationalByName(string txtName);
    }
}
