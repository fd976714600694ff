namespace Entities.PrimaryKeys
{
    /// <summary>
    /// The composite key of ParamAct_MaterialsEntity.
    /// </summary>
    public class ParamAct_MaterialsPK
    {
        public int ParamActID { get; set; }
        public int MaterialsID { get; set; }
    }
}
