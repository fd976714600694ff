namespace Entities
{
    /// <summary>
    /// A named configuration value; a licence key is stored as several rows of one name.
    /// </summary>
    public class ConfigurationEntity
    {
        public int Id { get; set; }
        public string ConfigurationName { get; set; }
        public string ConfigurationValue { get; set; }
        public string Description { get; set; }
    }
}
