using System.Collections.Generic;

namespace Entities
{
    /// <summary>
    /// A type of examination and the procedures it holds.
    /// </summary>
    public class ExamineTypeEntity
    {
        public int Id { get; set; }
        public string ExamineTypeName { get; set; }
        public IList<ExamineType_ParamActEntity> FKExamineType_ParamAct { get; set; }
    }
}
