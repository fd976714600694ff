/*
 * Insurance branches: the generic calls plus a name search that returns a list.
 */
using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Insurance branches.
    /// </summary>
    public interface IInsuranceBranchDAO : IGenericDAO<InsuranceBranchEntity, int>
    {
        IList<InsuranceBranchEntity> SelectInsuranceBranchByName(string txtName);
    }
}
