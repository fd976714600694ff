/*
 * Holds one laboratory expense: its code and date, the supplier acting as laboratory, the material
 * used, and the patient by both ID and name.
 */
using System;

namespace Entities
{
    /// <summary>
    /// A laboratory expense for a patient.
    /// </summary>
    public class ExpenseLaboEntity
    {
        public int Id { get; set; }
        public string ExpenseCode { get; set; }
        public DateTime ExpenseDate { get; set; }
        public SupplierEntity Labo { get; set; }
        public MaterialsEntity MaterialLabo { get; set; }
        public int PatientID { get; set; }
        public string PatientName { get; set; }
    }
}
