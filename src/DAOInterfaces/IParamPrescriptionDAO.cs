/*
 * Prescription templates: the generic calls, a search by code and name, and the templates of one
 * examination type.
 */
using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Prescription templates.
    /// </summary>
    public interface IParamPrescriptionDAO : IGenericDAO<ParamPrescriptionEntity, int>
    {
        IList<ParamPrescriptionEntity> SearchParamPrescription(string code, string name);
        IList<ParamPrescriptionEntity> SearchParamPrescriptionInExamineType(int examineTypeId);
    }
}
