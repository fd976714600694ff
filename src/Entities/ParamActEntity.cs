using System.Collections.Generic;

namespace Entities
{
    /// <summary>
    /// A procedure and the materials it uses.
    /// </summary>
    public class ParamActEntity
    {
        public int Id { get; set; }
        public string ParamActCode { get; set; }
        public string ParamActName { get; set; }
        public RelativeParamActeEntity RelativeParamAct { get; set; }
        public IList<ParamAct_MaterialsEntity> FKtbParamActMaterialstbParamAct { get; set; }
    }
}
