/*
 * Searches materials by part of their name.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Materials.
    /// </summary>
    public class MaterialsDAO : GenericDAO<MaterialsEntity, int>, IMaterialsDAO
    {
        public IList<MaterialsEntity> SelectParamMaterialByName(string txtName)
        {
            // Matching ignores case; an empty text matches every material and a null one matches
            // none.
            return Select(false, Contains("MaterialsName", 0), txtName);
        }
    }
}
