/*
 * Searches recommended resources by name through the generic Select, with collections loaded.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Recommended resources.
    /// </summary>
    public class RecommendedResourcesDAO : GenericDAO<RecommendedResourcesEntity, int>, IRecommendedResourcesDAO
    {
        public IList<RecommendedResourcesEntity> SelectRecommendedResourcesByName(string txtName)
        {
            // txtName binds to @p0, the parameter index given to Contains for
            // RecommendedResourcesName.
            return Select(false, Contains("RecommendedResourcesName", 0), txtName);
        }
    }
}
