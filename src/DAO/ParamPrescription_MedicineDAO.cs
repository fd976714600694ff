/*
 * Reads the medicine lines that belong to one prescription template, loading their collections.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;
using Entities.PrimaryKeys;

namespace DAO
{
    /// <summary>
    /// The medicine lines of prescription templates.
    /// </summary>
    public class ParamPrescription_MedicineDAO : GenericDAO<ParamPrescription_MedicineEntity, ParamPrescription_MedicinePK>, IParamPrescription_MedicineDAO
    {
        public IList<ParamPrescription_MedicineEntity> SelectByParamPrescriptionID(int id)
        {
            // Matches on ParamPrescriptionID alone, so all lines of that template come back
            // together.
            return Select(false, "ParamPrescriptionID = @p0", id);
        }
    }
}
