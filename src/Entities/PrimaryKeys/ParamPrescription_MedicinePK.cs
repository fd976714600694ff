namespace Entities.PrimaryKeys
{
    /// <summary>
    /// The composite key of ParamPrescription_MedicineEntity.
    /// </summary>
    public class ParamPrescription_MedicinePK
    {
        public int ParamPrescriptionID { get; set; }
        public int MedicineID { get; set; }
    }
}
