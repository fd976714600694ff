/*
 * Reads districts by Id or by province within a national.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Districts.
    /// </summary>
    public class DistrictDAO : GenericDAO<DistrictEntity, int>, IDistrictDAO
    {
        public DistrictEntity SelectAllDistrictById(int id)
        {
            return SelectById(id);
        }

        public IList<DistrictEntity> SelectAllDistrictByIdNationalandIDProvince(int idNational, int idProvince)
        {
            // @p0 is idNational and @p1 is idProvince. Districts of province 7 come back only if
            // that province's NationalID equals idNational.
            return Select(false, "ProvinceID = @p1 AND ProvinceID IN (SELECT Id FROM tbProvince WHERE NationalID = @p0)", idNational, idProvince);
        }
    }
}
