namespace Communication.Module
{
    /// <summary>
    /// One module that the licence allows. The program's licence part hands the list in.
    /// </summary>
    public interface IModule
    {
        string ModuleID { get; }
    }
}
