/*
 * Searches professions by name through the generic Select, with collections loaded.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Professions.
    /// </summary>
    public class ProfessionDAO : GenericDAO<ProfessionEntity, int>, IProfessionDAO
    {
        public IList<ProfessionEntity> SelectProfessionByName(string txtName)
        {
            // txtName fills @p0 of the ProfessionName condition.
            return Select(false, Contains("ProfessionName", 0), txtName);
        }
    }
}
