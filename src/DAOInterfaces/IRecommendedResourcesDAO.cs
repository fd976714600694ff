/*
 * Recommended resources: the generic calls plus a name search that returns a list.
 */
using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Recommended resources.
    /// </summary>
    public interface IRecommendedResourcesDAO : IGenericDAO<RecommendedResourcesEntity, int>
    {
        IList<RecommendedResourcesEntity> SelectRecommendedResourcesByName(string txtName);
    }
}
