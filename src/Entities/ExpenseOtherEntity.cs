namespace Entities
{
    /// <summary>
    /// A kind of other expense.
    /// </summary>
    public class ExpenseOtherEntity
    {
        public int Id { get; set; }
        public string ExpenseOtherName { get; set; }
    }
}
