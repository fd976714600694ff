using Entities.PrimaryKeys;

namespace Entities
{
    /// <summary>
    /// A medicine line of a prescription template.
    /// </summary>
    public class ParamPrescription_MedicineEntity
    {
        public ParamPrescription_MedicineEntity()
        {
            Id = new ParamPrescription_MedicinePK();
        }

        public ParamPrescription_MedicinePK Id { get; set; }
        public MedicineEntity Medicine { get; set; }
        public int Quantity { get; set; }
    }
}
