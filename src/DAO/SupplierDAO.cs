/*
 * Supplier queries: a filter on the laboratory flag, and a name search offered with and without a
 * lazy-loading choice.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Suppliers, laboratories among them.
    /// </summary>
    public class SupplierDAO : GenericDAO<SupplierEntity, int>, ISupplierDAO
    {
        public IList<SupplierEntity> SelectAllSupplierByIsLabo(int isLabo)
        {
            // Returns the rows whose IsLabo equals isLabo exactly.
            return Select(false, "IsLabo = @p0", isLabo);
        }

        public IList<SupplierEntity> SelectSupplierByName(string txtName)
        {
            // Forwards with lazyState false, so collections are loaded.
            return SelectSupplierByName(txtName, false);
        }

        public IList<SupplierEntity> SelectSupplierByName(string txtName, bool lazyState)
        {
            return Select(lazyState, Contains("SupplierName", 0), txtName);
        }
    }
}
