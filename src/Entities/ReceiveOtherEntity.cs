namespace Entities
{
    /// <summary>
    /// A kind of other receipt.
    /// </summary>
    public class ReceiveOtherEntity
    {
        public int Id { get; set; }
        public string ReceiveOtherName { get; set; }
    }
}
