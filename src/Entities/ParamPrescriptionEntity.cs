/*
 * Holds a prescription template tied to an examine type; its medicines and quantities come as
 * ParamPrescription_MedicineEntity rows keyed by template ID and medicine ID.
 */
using System.Collections.Generic;

namespace Entities
{
    /// <summary>
    /// A prescription template and its medicines.
    /// </summary>
    public class ParamPrescriptionEntity
    {
        public int Id { get; set; }
        public string ParamPrescriptionCode { get; set; }
        public string ParamPrescriptionName { get; set; }
        public ExamineTypeEntity ExamineType { get; set; }
        public IList<ParamPrescription_MedicineEntity> FKtbParamPrescription_Medicine { get; set; }
    }
}
