/*
 * Materials: the generic calls plus a name search, SelectParamMaterialByName, that returns a list.
 */
using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Materials.
    /// </summary>
    public interface IMaterialsDAO : IGenericDAO<MaterialsEntity, int>
    {
        IList<MaterialsEntity> SelectParamMaterialByName(string txtName);
    }
}
