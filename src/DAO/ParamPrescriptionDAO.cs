/*
 * Prescription template queries: a search by code and name, and a filter by examination type, both
 * loading collections.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Prescription templates.
    /// </summary>
    public class ParamPrescriptionDAO : GenericDAO<ParamPrescriptionEntity, int>, IParamPrescriptionDAO
    {
        public IList<ParamPrescriptionEntity> SearchParamPrescription(string code, string name)
        {
            // Both conditions must hold: code fills @p0 and name fills @p1.
            return Select(false, Contains("ParamPrescriptionCode", 0) + " AND " + Contains("ParamPrescriptionName", 1), code, name);
        }

        public IList<ParamPrescriptionEntity> SearchParamPrescriptionInExamineType(int examineTypeId)
        {
            // Exact match on ExamineTypeID; an unknown Id gives an empty list.
            return Select(false, "ExamineTypeID = @p0", examineTypeId);
        }
    }
}
