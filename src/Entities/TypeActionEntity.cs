namespace Entities
{
    /// <summary>
    /// A kind of action.
    /// </summary>
    public class TypeActionEntity
    {
        public int Id { get; set; }
        public string TypeActionName { get; set; }
    }
}
