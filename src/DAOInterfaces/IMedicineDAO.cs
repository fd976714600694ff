using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Medicines.
    /// </summary>
    public interface IMedicineDAO : IGenericDAO<MedicineEntity, int>
    {
        IList<MedicineEntity> SelectMedicineRecordByName(string txtName);
        /// <summary>
        /// The medicine of exactly that code, or null.
        /// </summary>
        MedicineEntity SelectByCode(string code);
        IList<MedicineEntity> SearchMedicine(string code, string name);
    }
}
