using Entities.PrimaryKeys;

namespace Entities
{
    /// <summary>
    /// The price at which a supplier sells a material.
    /// </summary>
    public class Supplier_MaterialsEntity
    {
        public Supplier_MaterialsEntity()
        {
            Id = new Supplier_MaterialsPK();
        }

        public Supplier_MaterialsPK Id { get; set; }
        public SupplierEntity Supplier { get; set; }
        public MaterialsEntity Materials { get; set; }
        public decimal Price { get; set; }
    }
}
