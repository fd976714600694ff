namespace Entities
{
    /// <summary>
    /// A diagnosis.
    /// </summary>
    public class DiagnosisEntity
    {
        public int Id { get; set; }
        public string DiagnosisName { get; set; }
    }
}
