namespace ISevicesLib
{
    /// <summary>
    /// The business services that ServiceFactoty hands out. Nothing in the program says what they
    /// hold yet, so the interface is empty.
    /// </summary>
    public interface IBusinessServices
    {
    }
}
