namespace Entities.PrimaryKeys
{
    /// <summary>
    /// The composite key of ExamineType_ParamActEntity.
    /// </summary>
    public class ExamineType_ParamActPK
    {
        public int ExamineTypeID { get; set; }
        public int ParamActID { get; set; }
    }
}
