using System.Collections.Generic;

namespace Entities
{
    /// <summary>
    /// A supplier; IsLabo marks a laboratory.
    /// </summary>
    public class SupplierEntity
    {
        public int Id { get; set; }
        public string SupplierName { get; set; }
        public int IsLabo { get; set; }
        public IList<Supplier_MaterialsEntity> FKtbSupplierMaterials { get; set; }
    }
}
