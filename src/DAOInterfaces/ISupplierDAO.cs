/*
 * Suppliers: a filter on the laboratory flag given as an int, and a name search with and without a
 * lazy-loading choice.
 */
using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Suppliers, laboratories among them.
    /// </summary>
    public interface ISupplierDAO : IGenericDAO<SupplierEntity, int>
    {
        IList<SupplierEntity> SelectAllSupplierByIsLabo(int isLabo);
        IList<SupplierEntity> SelectSupplierByName(string txtName);
        IList<SupplierEntity> SelectSupplierByName(string txtName, bool lazyState);
    }
}
