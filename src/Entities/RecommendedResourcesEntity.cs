namespace Entities
{
    /// <summary>
    /// A recommended resource.
    /// </summary>
    public class RecommendedResourcesEntity
    {
        public int Id { get; set; }
        public string RecommendedResourcesName { get; set; }
    }
}
