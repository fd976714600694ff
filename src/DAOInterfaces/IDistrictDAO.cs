/*
 * Districts: the generic calls, one district by Id, and districts listed by a nation Id and a
 * province Id together.
 */
using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Districts.
    /// </summary>
    public interface IDistrictDAO : IGenericDAO<DistrictEntity, int>
    {
        DistrictEntity SelectAllDistrictById(int id);
        IList<DistrictEntity> SelectAllDistrictByIdNationalandIDProvince(int idNational, int idProvince);
    }
}
