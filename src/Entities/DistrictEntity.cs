namespace Entities
{
    /// <summary>
    /// A district of a province.
    /// </summary>
    public class DistrictEntity
    {
        public int Id { get; set; }
        public string DistrictName { get; set; }
        public ProvinceEntity Province { get; set; }
    }
}
