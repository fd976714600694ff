/*
 * Province lookups by Id and by nation, both loading collections through the generic calls.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Provinces.
    /// </summary>
    public class ProvinceDAO : GenericDAO<ProvinceEntity, int>, IProvinceDAO
    {
        public ProvinceEntity SelectAllProvinceById(int id)
        {
            // Only forwards to SelectById, which loads collections, and returns a single province.
            return SelectById(id);
        }

        public IList<ProvinceEntity> SelectAllProvinceByIdNational(int id)
        {
            return Select(false, "NationalID = @p0", id);
        }
    }
}
