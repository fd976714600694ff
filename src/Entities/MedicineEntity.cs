/*
 * Holds a medicine's numeric Id together with its code and name.
 */
namespace Entities
{
    /// <summary>
    /// A medicine.
    /// </summary>
    public class MedicineEntity
    {
        public int Id { get; set; }
        public string MedicineCode { get; set; }
        public string MedicineName { get; set; }
    }
}
