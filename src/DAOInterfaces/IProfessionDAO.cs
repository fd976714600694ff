/*
 * Professions: the generic calls plus a name search that returns a list.
 */
using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Professions.
    /// </summary>
    public interface IProfessionDAO : IGenericDAO<ProfessionEntity, int>
    {
        IList<ProfessionEntity> SelectProfessionByName(string txtName);
    }
}
