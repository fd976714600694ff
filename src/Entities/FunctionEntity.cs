namespace Entities
{
    /// <summary>
    /// A function of a module, the unit that permissions are given on.
    /// </summary>
    public class FunctionEntity
    {
        public string Id { get; set; }
        public ModuleEntity Module { get; set; }
    }
}
