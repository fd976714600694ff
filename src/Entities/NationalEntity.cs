namespace Entities
{
    /// <summary>
    /// A nation.
    /// </summary>
    public class NationalEntity
    {
        public int Id { get; set; }
        public string NationalName { get; set; }
    }
}
