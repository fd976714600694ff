/*
 * Clinical record kinds: the generic calls plus a name search that returns a list.
 */
using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Clinical records.
    /// </summary>
    public interface IClinicalRecordDAO : IGenericDAO<ClinicalRecordEntity, int>
    {
        IList<ClinicalRecordEntity> SelectClinicalRecordByName(string txtName);
    }
}
