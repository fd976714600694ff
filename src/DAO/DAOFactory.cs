/*
 * Hands out the PostgreSQL DAOs, and each Create method returns a new instance on every call.
 * GenericDAO keeps no instance fields and runs every query on one shared connection and
 * transaction manager. Separate instances made here therefore join the same open transaction.
 */
using DAOInterfaces;
using DAOInterfaces.Factories;

namespace DAO
{
    /// <summary>
    /// The factory of the PostgreSQL DAOs.
    /// </summary>
    public class DAOFactory : AbstractDAOFactory
    {
        public override IUserDAO CreateUserDAO() { return new UserDAO(); }
        public override IGroupDAO CreateGroupDAO() { return new GroupDAO(); }
        public override IModuleDAO CreateModuleDAO() { return new ModuleDAO(); }
        /// <summary>
        /// Access levels, like groups and chairs, get only the generic calls of GenericDAO.
        /// </summary>
        public override IAccess_LevelDAO CreateAccess_LevelDAO() { return new Access_LevelDAO(); }
        /// <summary>
        /// Additional user permissions use a composite key whose parts are columns; none of them is
        /// generated, so Insert writes every part.
        /// </summary>
        public override IAdditional_User_PermissionDAO CreateAdditional_User_PermissionDAO() { return new Additional_User_PermissionDAO(); }
        public override ITypeActionIDAO CreateTypeActionDAO() { return new TypeActionDAO(); }
        public override IChairDAO CreateChairDAO() { return new ChairDAO(); }
        /// <summary>
        /// Group permissions add a lookup of all rows of one group.
        /// </summary>
        public override IGroup_PermissionDAO CreateGroup_PermissionDAO() { return new Group_PermissionDAO(); }
        /// <summary>
        /// Functions have a string Id, which Insert writes as given instead of taking one from the
        /// database.
        /// </summary>
        public override IFunctionDAO CreateFunctionDAO() { return new FunctionDAO(); }
        /// <summary>
        /// Configuration rows, where a licence key spans several rows of one name.
        /// </summary>
        public override IConfigurationDAO CreateConfigurationDAO() { return new ConfigurationDAO(); }
        public override IMedicineDAO CreateMedicineDAO() { return new MedicineDAO(); }
        public override IParamActDAO CreateParamActDAO() { return new ParamActDAO(); }
        public override IParamAct_MaterialsDAO CreateParamAct_MaterialsDAO() { return new ParamAct_MaterialsDAO(); }
        public override ISupplier_MaterialsDAO CreateSupplier_MaterialsDAO() { return new Supplier_MaterialsDAO(); }
        public override ISupplierDAO CreateSupplierDAO() { return new SupplierDAO(); }
        public override IExamineTypeDAO CreateExamineTypeDAO() { return new ExamineTypeDAO(); }
        /// <summary>
        /// Uses a composite key and reads the procedures of one examination type.
        /// </summary>
        public override IExamineType_ParamActDAO CreateExamineType_ParamActDAO() { return new ExamineType_ParamActDAO(); }
        public override IParamPrescriptionDAO CreateParamPrescriptionDAO() { return new ParamPrescriptionDAO(); }
        public override IParamPrescription_MedicineDAO CreateParamPrescription_MedicineDAO() { return new ParamPrescription_MedicineDAO(); }
        public override IProvinceDAO CreateProvinceDAO() { return new ProvinceDAO(); }
        /// <summary>
        /// Districts can be filtered by province within a national.
        /// </summary>
        public override IDistrictDAO CreateDistrictDAO() { return new DistrictDAO(); }
        /// <summary>
        /// Laboratory expenses can be filtered by laboratory, material, patient, code and an
        /// inclusive date range.
        /// </summary>
        public override IExpenseLaboDAO CreateExpenseLaboDAO() { return new ExpenseLaboDAO(); }
        public override IProfessionDAO CreateProfessionDAO() { return new ProfessionDAO(); }
        public override IMaterialsDAO CreateMaterialsDAO() { return new MaterialsDAO(); }
        public override IRelativeParamActeDAO createRelativeParamActeDAO() { return new RelativeParamActeDAO(); }
        public override IRecommendedResourcesDAO createRecommendedResourcesDAO() { return new RecommendedResourcesDAO(); }
        public override IClinicalRecordDAO CreateClinicalRecordDAO() { return new ClinicalRecordDAO(); }
        public override IDiagnosisDAO CreateDiagnosisDAO() { return new DiagnosisDAO(); }
        public override IExpenseOtherDAO CreateExpenseOtherDAO() { return new ExpenseOtherDAO(); }
        public override IReceiveOtherDAO CreateReceiveOtherDAO() { return new ReceiveOtherDAO(); }
        public override INationalDAO CreateNationalDAO() { return new NationalDAO(); }
        public override IInsuranceBranchDAO CreateInsuranceBranchDAO() { return new InsuranceBranchDAO(); }
    }
}
