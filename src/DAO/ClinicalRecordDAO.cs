/*
 * Searches clinical records by part of their name.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Clinical records.
    /// </summary>
    public class ClinicalRecordDAO : GenericDAO<ClinicalRecordEntity, int>, IClinicalRecordDAO
    {
        public IList<ClinicalRecordEntity> SelectClinicalRecordByName(string txtName)
        {
            // Matching ignores case; an empty text matches every record and a null one matches
            // none.
            return Select(false, Contains("ClinicalRecordName", 0), txtName);
        }
    }
}
