namespace Entities
{
    /// <summary>
    /// A treatment chair.
    /// </summary>
    public class ChairEntity
    {
        public int Id { get; set; }
        public string ChairIDCode { get; set; }
    }
}
