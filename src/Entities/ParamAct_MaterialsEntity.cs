using Entities.PrimaryKeys;

namespace Entities
{
    /// <summary>
    /// The quantity of a material that a procedure uses.
    /// </summary>
    public class ParamAct_MaterialsEntity
    {
        public ParamAct_MaterialsEntity()
        {
            Id = new ParamAct_MaterialsPK();
        }

        public ParamAct_MaterialsPK Id { get; set; }
        public ParamActEntity ParamAct { get; set; }
        public MaterialsEntity Materials { get; set; }
        public int Quantity { get; set; }
    }
}
