/*
 * Provinces: one province by Id, and the provinces of one nation by its Id.
 */
using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Provinces.
    /// </summary>
    public interface IProvinceDAO : IGenericDAO<ProvinceEntity, int>
    {
        ProvinceEntity SelectAllProvinceById(int id);
        IList<ProvinceEntity> SelectAllProvinceByIdNational(int id);
    }
}
