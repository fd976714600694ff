-- One table for each persisted entity: tb and the entity's name without "Entity". A reference X is
-- a column XID holding the other row's Id; a collection on P is the rows whose PID holds P's Id.

CREATE TABLE tbModule (Id text PRIMARY KEY);
CREATE TABLE tbFunction (Id text PRIMARY KEY, ModuleID text REFERENCES tbModule (Id));
CREATE TABLE tbGroup (Id serial PRIMARY KEY, GroupName text);
CREATE TABLE tbUser (Id serial PRIMARY KEY, UserName text, Password text, GroupID integer REFERENCES tbGroup (Id));
CREATE TABLE tbAccess_Level (Id serial PRIMARY KEY, AccessLevelName text);
CREATE TABLE tbGroup_Permission (
    GroupID integer REFERENCES tbGroup (Id),
    FunctionID text REFERENCES tbFunction (Id),
    AccessLevelID integer REFERENCES tbAccess_Level (Id),
    PRIMARY KEY (GroupID, FunctionID));
CREATE TABLE tbAdditional_User_Permission (
    UserID integer REFERENCES tbUser (Id),
    FunctionID text REFERENCES tbFunction (Id),
    AccessLevelID integer REFERENCES tbAccess_Level (Id),
    PRIMARY KEY (UserID, FunctionID));
CREATE TABLE tbConfiguration (Id serial PRIMARY KEY, ConfigurationName text, ConfigurationValue text, Description text);
CREATE TABLE tbTypeAction (Id serial PRIMARY KEY, TypeActionName text);
CREATE TABLE tbMedicine (Id serial PRIMARY KEY, MedicineCode text, MedicineName text);
CREATE TABLE tbProfession (Id serial PRIMARY KEY, ProfessionName text);
CREATE TABLE tbChair (Id serial PRIMARY KEY, ChairIDCode text);
CREATE TABLE tbMaterials (Id serial PRIMARY KEY, MaterialsName text);
CREATE TABLE tbRelativeParamActe (Id serial PRIMARY KEY, RelativeParamActeName text);
CREATE TABLE tbParamAct (
    Id serial PRIMARY KEY, ParamActCode text, ParamActName text,
    RelativeParamActID integer REFERENCES tbRelativeParamActe (Id));
CREATE TABLE tbParamAct_Materials (
    ParamActID integer REFERENCES tbParamAct (Id),
    MaterialsID integer REFERENCES tbMaterials (Id),
    Quantity integer,
    PRIMARY KEY (ParamActID, MaterialsID));
CREATE TABLE tbSupplier (Id serial PRIMARY KEY, SupplierName text, IsLabo integer);
CREATE TABLE tbSupplier_Materials (
    SupplierID integer REFERENCES tbSupplier (Id),
    MaterialsID integer REFERENCES tbMaterials (Id),
    Price numeric,
    PRIMARY KEY (SupplierID, MaterialsID));
CREATE TABLE tbExamineType (Id serial PRIMARY KEY, ExamineTypeName text);
CREATE TABLE tbExamineType_ParamAct (
    ExamineTypeID integer REFERENCES tbExamineType (Id),
    ParamActID integer REFERENCES tbParamAct (Id),
    Quantity integer,
    PRIMARY KEY (ExamineTypeID, ParamActID));
CREATE TABLE tbParamPrescription (
    Id serial PRIMARY KEY, ParamPrescriptionCode text, ParamPrescriptionName text,
    ExamineTypeID integer REFERENCES tbExamineType (Id));
CREATE TABLE tbParamPrescription_Medicine (
    ParamPrescriptionID integer REFERENCES tbParamPrescription (Id),
    MedicineID integer REFERENCES tbMedicine (Id),
    Quantity integer,
    PRIMARY KEY (ParamPrescriptionID, MedicineID));
CREATE TABLE tbRecommendedResources (Id serial PRIMARY KEY, RecommendedResourcesName text);
CREATE TABLE tbClinicalRecord (Id serial PRIMARY KEY, ClinicalRecordName text);
CREATE TABLE tbDiagnosis (Id serial PRIMARY KEY, DiagnosisName text);
CREATE TABLE tbExpenseOther (Id serial PRIMARY KEY, ExpenseOtherName text);
CREATE TABLE tbReceiveOther (Id serial PRIMARY KEY, ReceiveOtherName text);
CREATE TABLE tbInsuranceBranch (Id serial PRIMARY KEY, InsuranceBranchName text);
CREATE TABLE tbNational (Id serial PRIMARY KEY, NationalName text);
CREATE TABLE tbProvince (Id serial PRIMARY KEY, ProvinceName text, NationalID integer REFERENCES tbNational (Id));
CREATE TABLE tbDistrict (Id serial PRIMARY KEY, DistrictName text, ProvinceID integer REFERENCES tbProvince (Id));
CREATE TABLE tbExpenseLabo (
    Id serial PRIMARY KEY, ExpenseCode text, ExpenseDate timestamp,
    LaboID integer REFERENCES tbSupplier (Id),
    MaterialLaboID integer REFERENCES tbMaterials (Id),
    PatientID integer, PatientName text);
