/*
 * Medicine queries on the generic Select. Its trailing arguments fill @p0, @p1 in order, and
 * lazyState false loads collections.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Medicines.
    /// </summary>
    public class MedicineDAO : GenericDAO<MedicineEntity, int>, IMedicineDAO
    {
        public IList<MedicineEntity> SelectMedicineRecordByName(string txtName)
        {
            return Select(false, Contains("MedicineName", 0), txtName);
        }

        public MedicineEntity SelectByCode(string code)
        {
            // No row gives null; if codes repeat, only the first row returned is kept.
            IList<MedicineEntity> list = Select(false, "MedicineCode = @p0", code);
            return list.Count > 0 ? list[0] : null;
        }

        public IList<MedicineEntity> SearchMedicine(string code, string name)
        {
            // Both conditions must hold: code fills @p0 and name fills @p1.
            return Select(false, Contains("MedicineCode", 0) + " AND " + Contains("MedicineName", 1), code, name);
        }
    }
}
