/*
 * Each public method passes a fixed action word ("Insert", "Update" or "Delete"), the entity and
 * that entity's Id to Write. Write builds the message text, and the single static logger appends
 * it. Because that logger was created for the Monitor type and Write passes an empty user, every
 * line carries "Monitors.Monitor []" before the message. For example, inserting a ProfessionEntity
 * whose Id is 12 gives "DEBUG Monitors.Monitor [] Insert ProfessionEntity Id = 12". The static and
 * instance methods write in exactly the same way.
 */
using Entities;

namespace Monitors
{
    /// <summary>
    /// Writes the audit trail: each call appends one line through PKNKLog naming the action, the
    /// entity's kind and its Id. The user, group and module calls are made on the services'
    /// Monitor instance, the others on the type.
    /// </summary>
    public class Monitor
    {
        /// <summary>
        /// Stays null until the first getMonitor call, then holds the one Monitor that every later
        /// call returns.
        /// </summary>
        private static Monitor handle = null;
        /// <summary>
        /// Created once for the whole class from typeof(Monitor), so PKNKLog writes the full name
        /// Monitors.Monitor on every line, whatever entity is logged.
        /// </summary>
        private static PKNKLog.PKNKLog log = PKNKLog.PKNKLog.getPKNKLog(typeof(Monitor));

        /// <summary>
        /// Creates the instance on the first call and returns the same object afterwards; the
        /// instance methods need it because they are not static.
        /// </summary>
        public static Monitor getMonitor()
        {
            if (handle == null)
                handle = new Monitor();
            return handle;
        }

        /// <summary>
        /// Uses the entity's runtime type name, so a subclass object would be logged under its own
        /// name. Each caller reads entity.Id before Write runs, so a null entity throws in the
        /// caller and no line is written.
        /// </summary>
        private static void Write(string action, object entity, object id)
        {
            // The user argument is empty, so the line shows "[]". The id is joined as text, which
            // is why both int Ids and the string Ids of ModuleEntity fit the object parameter.
            log.Debug("", action + " " + entity.GetType().Name + " Id = " + id);
        }

        /// <summary>
        /// Delete records: each logs the Id the object still holds when called, for example "Delete
        /// ChairEntity Id = 7".
        /// </summary>
        public static void CreateDeleteChair(ChairEntity entity) { Write("Delete", entity, entity.Id); }
        public static void CreateDeleteClinicalRecord(ClinicalRecordEntity entity) { Write("Delete", entity, entity.Id); }
        public static void CreateDeleteDiagnosis(DiagnosisEntity entity) { Write("Delete", entity, entity.Id); }
        public static void CreateDeleteDistrict(DistrictEntity entity) { Write("Delete", entity, entity.Id); }
        public static void CreateDeleteExpenseLabo(ExpenseLaboEntity entity) { Write("Delete", entity, entity.Id); }
        public static void CreateDeleteExpenseOther(ExpenseOtherEntity entity) { Write("Delete", entity, entity.Id); }
        public static void CreateDeleteInsuranceBranch(InsuranceBranchEntity entity) { Write("Delete", entity, entity.Id); }
        public static void CreateDeleteMaterials(MaterialsEntity entity) { Write("Delete", entity, entity.Id); }
        public static void CreateDeleteNational(NationalEntity entity) { Write("Delete", entity, entity.Id); }
        public static void CreateDeleteParamPrescription(ParamPrescriptionEntity entity) { Write("Delete", entity, entity.Id); }
        public static void CreateDeleteProfession(ProfessionEntity entity) { Write("Delete", entity, entity.Id); }
        public static void CreateDeleteProvince(ProvinceEntity entity) { Write("Delete", entity, entity.Id); }
        public static void CreateDeleteReceiveOther(ReceiveOtherEntity entity) { Write("Delete", entity, entity.Id); }
        public static void CreateDeleteRecommendedResources(RecommendedResourcesEntity entity) { Write("Delete", entity, entity.Id); }
        public static void CreateDeleteRelativeParamActe(RelativeParamActeEntity entity) { Write("Delete", entity, entity.Id); }
        public static void CreateDeleteSupplier(SupplierEntity entity) { Write("Delete", entity, entity.Id); }
        /// <summary>
        /// An instance method, unlike the static delete records around it, so it is reached through
        /// getMonitor.
        /// </summary>
        public void CreateDeleteUser(UserEntity entity) { Write("Delete", entity, entity.Id); }
        /// <summary>
        /// Insert records: the audit tests expect such a line after a successful service insert,
        /// and no Monitors.Monitor line at all when InsertProvince fails on a foreign key.
        /// </summary>
        public static void CreateInsertChair(ChairEntity entity) { Write("Insert", entity, entity.Id); }
        public static void CreateInsertClinicalRecord(ClinicalRecordEntity entity) { Write("Insert", entity, entity.Id); }
        /// <summary>
        /// Configuration has insert and update records here but no delete record.
        /// </summary>
        public static void CreateInsertConfiguration(ConfigurationEntity entity) { Write("Insert", entity, entity.Id); }
        public static void CreateInsertDiagnosis(DiagnosisEntity entity) { Write("Insert", entity, entity.Id); }
        public static void CreateInsertDistrict(DistrictEntity entity) { Write("Insert", entity, entity.Id); }
        public static void CreateInsertExpenseLabo(ExpenseLaboEntity entity) { Write("Insert", entity, entity.Id); }
        public static void CreateInsertExpenseOther(ExpenseOtherEntity entity) { Write("Insert", entity, entity.Id); }
        public static void CreateInsertMaterials(MaterialsEntity entity) { Write("Insert", entity, entity.Id); }
        /// <summary>
        /// Logs a ModuleEntity, whose Id is a string, under the action "Insert"; it is an instance
        /// method like the user and group records.
        /// </summary>
        public void CreateInsertModuleEvent(ModuleEntity entity) { Write("Insert", entity, entity.Id); }
        public static void CreateInsertNational(NationalEntity entity) { Write("Insert", entity, entity.Id); }
        public static void CreateInsertParamPrescription(ParamPrescriptionEntity entity) { Write("Insert", entity, entity.Id); }
        public static void CreateInsertProfession(ProfessionEntity entity) { Write("Insert", entity, entity.Id); }
        public static void CreateInsertProvince(ProvinceEntity entity) { Write("Insert", entity, entity.Id); }
        public static void CreateInsertReceiveOther(ReceiveOtherEntity entity) { Write("Insert", entity, entity.Id); }
        public static void CreateInsertRecommendedResources(RecommendedResourcesEntity entity) { Write("Insert", entity, entity.Id); }
        public static void CreateInsertRelativeParamActe(RelativeParamActeEntity entity) { Write("Insert", entity, entity.Id); }
        public static void CreateInsertSupplier(SupplierEntity entity) { Write("Insert", entity, entity.Id); }
        public void CreateInsertUser(UserEntity entity) { Write("Insert", entity, entity.Id); }
        public static void CreateInsertnsuranceBranch(InsuranceBranchEntity entity) { Write("Insert", entity, entity.Id); }
        /// <summary>
        /// The three group records use the CreateOn...GroupEvent names and pass "Delete", "Insert"
        /// and "Update" in turn.
        /// </summary>
        public void CreateOnDeleteGroupEvent(GroupEntity entity) { Write("Delete", entity, entity.Id); }
        public void CreateOnInsertGroupEvent(GroupEntity entity) { Write("Insert", entity, entity.Id); }
        public void CreateOnUpdateGroupEvent(GroupEntity entity) { Write("Update", entity, entity.Id); }
        /// <summary>
        /// Update records: the audit test matches "Update ProfessionEntity Id = " followed by the
        /// Id the earlier insert left on the entity.
        /// </summary>
        public static void CreateUpdateChair(ChairEntity entity) { Write("Update", entity, entity.Id); }
        public static void CreateUpdateClinicalRecord(ClinicalRecordEntity entity) { Write("Update", entity, entity.Id); }
        public static void CreateUpdateConfiguration(ConfigurationEntity entity) { Write("Update", entity, entity.Id); }
        public static void CreateUpdateDiagnosis(DiagnosisEntity entity) { Write("Update", entity, entity.Id); }
        public static void CreateUpdateDistrict(DistrictEntity entity) { Write("Update", entity, entity.Id); }
        public static void CreateUpdateExpenseLabo(ExpenseLaboEntity entity) { Write("Update", entity, entity.Id); }
        public static void CreateUpdateExpenseOther(ExpenseOtherEntity entity) { Write("Update", entity, entity.Id); }
        public static void CreateUpdateInsuranceBranch(InsuranceBranchEntity entity) { Write("Update", entity, entity.Id); }
        public static void CreateUpdateMaterials(MaterialsEntity entity) { Write("Update", entity, entity.Id); }
        public static void CreateUpdateNational(NationalEntity entity) { Write("Update", entity, entity.Id); }
        public static void CreateUpdateParamPrescription(ParamPrescriptionEntity entity) { Write("Update", entity, entity.Id); }
        public static void CreateUpdateProfession(ProfessionEntity entity) { Write("Update", entity, entity.Id); }
        public static void CreateUpdateProvince(ProvinceEntity entity) { Write("Update", entity, entity.Id); }
        public static void CreateUpdateReceiveOther(ReceiveOtherEntity entity) { Write("Update", entity, entity.Id); }
        public static void CreateUpdateRecommendedResources(RecommendedResourcesEntity entity) { Write("Update", entity, entity.Id); }
        public static void CreateUpdateRelativeParamActe(RelativeParamActeEntity entity) { Write("Update", entity, entity.Id); }
        public static void CreateUpdateSupplier(SupplierEntity entity) { Write("Update", entity, entity.Id); }
        /// <summary>
        /// An instance method like the other user records, reached through getMonitor.
        /// </summary>
        public void CreateUpdateUser(UserEntity entity) { Write("Update", entity, entity.Id); }
    }
}
