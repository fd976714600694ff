namespace Entities.PrimaryKeys
{
    /// <summary>
    /// The composite key of Supplier_MaterialsEntity.
    /// </summary>
    public class Supplier_MaterialsPK
    {
        public int SupplierID { get; set; }
        public int MaterialsID { get; set; }
    }
}
