namespace Entities
{
    /// <summary>
    /// A profession.
    /// </summary>
    public class ProfessionEntity
    {
        public int Id { get; set; }
        public string ProfessionName { get; set; }
    }
}
