using System.Collections.Generic;

namespace Entities
{
    /// <summary>
    /// A module of the program, made of functions.
    /// </summary>
    public class ModuleEntity
    {
        public string Id { get; set; }
        public IList<FunctionEntity> FKFunctionModule { get; set; }
    }
}
