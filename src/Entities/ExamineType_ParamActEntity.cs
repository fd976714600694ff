using Entities.PrimaryKeys;

namespace Entities
{
    /// <summary>
    /// A procedure of an examination type, with its quantity.
    /// </summary>
    public class ExamineType_ParamActEntity
    {
        public ExamineType_ParamActEntity()
        {
            Id = new ExamineType_ParamActPK();
        }

        public ExamineType_ParamActPK Id { get; set; }
        public ParamActEntity ParamAct { get; set; }
        public int Quantity { get; set; }
    }
}
