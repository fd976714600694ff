namespace Entities
{
    /// <summary>
    /// A level of access that a permission grants.
    /// </summary>
    public class Access_LevelEntity
    {
        public int Id { get; set; }
        public string AccessLevelName { get; set; }
    }
}
