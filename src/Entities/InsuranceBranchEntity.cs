namespace Entities
{
    /// <summary>
    /// An insurance branch.
    /// </summary>
    public class InsuranceBranchEntity
    {
        public int Id { get; set; }
        public string InsuranceBranchName { get; set; }
    }
}
