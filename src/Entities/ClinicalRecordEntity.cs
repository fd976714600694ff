namespace Entities
{
    /// <summary>
    /// A kind of clinical record.
    /// </summary>
    public class ClinicalRecordEntity
    {
        public int Id { get; set; }
        public string ClinicalRecordName { get; set; }
    }
}
