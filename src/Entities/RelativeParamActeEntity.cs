namespace Entities
{
    /// <summary>
    /// A group of procedures.
    /// </summary>
    public class RelativeParamActeEntity
    {
        public int Id { get; set; }
        public string RelativeParamActeName { get; set; }
    }
}
