/*
 * Diagnoses: the generic calls plus a name search that returns a list.
 */
using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Diagnoses.
    /// </summary>
    public interface IDiagnosisDAO : IGenericDAO<DiagnosisEntity, int>
    {
        IList<DiagnosisEntity> SelectDiagnosisByName(string txtName);
    }
}
