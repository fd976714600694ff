/*
 * Searches diagnoses by part of their name.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Diagnoses.
    /// </summary>
    public class DiagnosisDAO : GenericDAO<DiagnosisEntity, int>, IDiagnosisDAO
    {
        public IList<DiagnosisEntity> SelectDiagnosisByName(string txtName)
        {
            // Matching ignores case; an empty text matches every diagnosis and a null one matches
            // none.
            return Select(false, Contains("DiagnosisName", 0), txtName);
        }
    }
}
