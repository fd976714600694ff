namespace Entities
{
    /// <summary>
    /// A province of a nation.
    /// </summary>
    public class ProvinceEntity
    {
        public int Id { get; set; }
        public string ProvinceName { get; set; }
        public NationalEntity National { get; set; }
    }
}
