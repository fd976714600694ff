using System.Collections.Generic;
using Entities;
using Entities.PrimaryKeys;

namespace DAOInterfaces
{
    /// <summary>
    /// The medicine lines of prescription templates.
    /// </summary>
    public interface IParamPrescription_MedicineDAO : IGenericDAO<ParamPrescription_MedicineEntity, ParamPrescription_MedicinePK>
    {
        IList<ParamPrescription_MedicineEntity> SelectByParamPrescriptionID(int id);
    }
}
