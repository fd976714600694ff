/*
 * Searches nations by name through the generic Select, with collections loaded because lazyState
 * is false.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Nations.
    /// </summary>
    public class NationalDAO : GenericDAO<NationalEntity, int>, INationalDAO
    {
        public IList<NationalEntity> SelectNationalByName(string txtName)
        {
            return Select(false, Contains("NationalName", 0), txtName);
        }
    }
}
