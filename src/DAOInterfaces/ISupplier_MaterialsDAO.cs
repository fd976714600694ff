/*
 * The material rows of suppliers under a composite key, with every row of one supplier looked up
 * by its Id.
 */
using System.Collections.Generic;
using Entities;
using Entities.PrimaryKeys;

namespace DAOInterfaces
{
    /// <summary>
    /// The materials of suppliers.
    /// </summary>
    public interface ISupplier_MaterialsDAO : IGenericDAO<Supplier_MaterialsEntity, Supplier_MaterialsPK>
    {
        IList<Supplier_MaterialsEntity> SelectSupplier_MaterialsByIdSupplier(int id);
    }
}
