/*
 * Reads the material rows of one supplier, loading their collections.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;
using Entities.PrimaryKeys;

namespace DAO
{
    /// <summary>
    /// The materials of suppliers.
    /// </summary>
    public class Supplier_MaterialsDAO : GenericDAO<Supplier_MaterialsEntity, Supplier_MaterialsPK>, ISupplier_MaterialsDAO
    {
        public IList<Supplier_MaterialsEntity> SelectSupplier_MaterialsByIdSupplier(int id)
        {
            // Matches on SupplierID alone, so all of that supplier's materials come back; an
            // unknown Id gives an empty list.
            return Select(false, "SupplierID = @p0", id);
        }
    }
}
