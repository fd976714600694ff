/*
 * Searches insurance branches by part of their name.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Insurance branches.
    /// </summary>
    public class InsuranceBranchDAO : GenericDAO<InsuranceBranchEntity, int>, IInsuranceBranchDAO
    {
        public IList<InsuranceBranchEntity> SelectInsuranceBranchByName(string txtName)
        {
            // Matching ignores case; an empty text matches every branch and a null one matches
            // none.
            return Select(false, Contains("InsuranceBranchName", 0), txtName);
        }
    }
}
