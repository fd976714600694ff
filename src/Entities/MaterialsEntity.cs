namespace Entities
{
    /// <summary>
    /// A material used by procedures and sold by suppliers.
    /// </summary>
    public class MaterialsEntity
    {
        public int Id { get; set; }
        public string MaterialsName { get; set; }
    }
}
