/*
 * Tests the parameter services against the database reached through Db.Connect. Each test gets its
 * services from the factory and runs its own cycle of store, read, change and delete.
 * Configuration rows and licence keys are checked for how rows of one name are merged, split into
 * parts and replaced. Type actions and medicines are checked for save-or-update and text search.
 * Ten sets of catalogue calls, two of them for materials, share the reflective Check helper, and
 * nations, provinces and districts are checked for filtering by their parent. Most lookups use
 * names built with Db.Unique or the Ids that the insert calls write back onto the entities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using DataServices.Factories;
using Entities;
using ISevicesLib;
using Xunit;

namespace DataServices.Tests
{
    /// <summary>
    /// Configuration, licence key parts, type actions, medicines, catalogues and places.
    /// </summary>
    public class ParamCatalogueTests
    {
        [Fact]
        public void ConfigurationIsStoredChangedAndLeftAsOneRow()
        {
            ServiceFactoty factory = Db.Connect();
            IParamServices param = factory.CreateParamServices();
            string name = Db.Unique("Config");
            // The insert writes an Id onto first, and that Id is compared below with the Id of the
            // single row left after the merge.
            ConfigurationEntity first = new ConfigurationEntity { ConfigurationName = name, ConfigurationValue = "one" };
            param.InsertConfiguration(first);
            Assert.Equal("one", param.SelectConfigurationByName(name).ConfigurationValue);
            // The same object is changed and updated, and the new value must come back through the
            // lookup by name.
            first.ConfigurationValue = "two";
            param.UpdateConfiguration(first);
            Assert.Equal("two", param.SelectConfigurationByName(name).ConfigurationValue);

            // A second row with the same name is added so the call below has two rows to merge.
            // That call must delete the extra row and keep the first one, by its Id, with the new
            // value.
            param.InsertConfiguration(new ConfigurationEntity { ConfigurationName = name, ConfigurationValue = "three" });
            param.DeleteAndUpdateConfigurationByConfigName(name, "four");
            // SelectAllPartLicenseKey is used here to read every configuration row of one name, so
            // Assert.Single also proves that the duplicate is gone.
            ConfigurationEntity left = Assert.Single(param.SelectAllPartLicenseKey(name));
            Assert.Equal(first.Id, left.Id);
            Assert.Equal("four", left.ConfigurationValue);
            string unknown = Db.Unique("NoConfig");
            // For a name with no row, the lookup gives null, and
            // DeleteAndUpdateConfigurationByConfigName then creates a row instead of failing.
            Assert.Null(param.SelectConfigurationByName(unknown));
            param.DeleteAndUpdateConfigurationByConfigName(unknown, "five");
            Assert.Equal("five", Assert.Single(param.SelectAllPartLicenseKey(unknown)).ConfigurationValue);
        }

        [Fact]
        public void LicenseKeyIsStoredInPartsAndReplacedWhole()
        {
            ServiceFactoty factory = Db.Connect();
            IParamServices param = factory.CreateParamServices();
            string name = Db.Unique("Licence");
            StringBuilder text = new StringBuilder();
            // Appends the hexadecimal form of 0, 1, 2 and so on (9, then a, b, and later 10 for
            // sixteen) until the text has at least 130000 characters. The next line cuts off any
            // overshoot so the length is exactly 130000.
            for (int i = 0; text.Length < 130000; i++)
                text.Append(i.ToString("x"));
            string value = text.ToString(0, 130000);

            // The value is stored as parts of at most 60000 characters: 60000 + 60000 + 10000 =
            // 130000, which is what the next assertion expects. The description is copied onto
            // each part.
            param.InsertLicenseKey(new ConfigurationEntity { ConfigurationName = name, ConfigurationValue = value, Description = "key" });
            IList<ConfigurationEntity> parts = param.SelectAllPartLicenseKey(name);
            Assert.Equal(new[] { 60000, 60000, 10000 }, parts.Select(p => p.ConfigurationValue.Length));
            // Joining the parts in the returned order must rebuild the value, so the parts come
            // back in the order they were cut.
            Assert.Equal(value, string.Concat(parts.Select(p => p.ConfigurationValue)));
            Assert.All(parts, p => Assert.Equal("key", p.Description));

            // UpdateLicenseKey replaces all three stored parts, not just the first. A 5-character
            // value fits in one part.
            param.UpdateLicenseKey(new ConfigurationEntity { ConfigurationName = name, ConfigurationValue = "short" });
            Assert.Equal("short", Assert.Single(param.SelectAllPartLicenseKey(name)).ConfigurationValue);
            // A null entity is accepted and leaves the stored part as it was.
            param.InsertLicenseKey(null);
            Assert.Equal("short", Assert.Single(param.SelectAllPartLicenseKey(name)).ConfigurationValue);
            // An empty value saves no part and deletes the old ones.
            param.InsertLicenseKey(new ConfigurationEntity { ConfigurationName = name, ConfigurationValue = "" });
            Assert.Empty(param.SelectAllPartLicenseKey(name));
        }

        [Fact]
        public void SecondSaveOfAStoredTypeActionUpdatesIt()
        {
            ServiceFactoty factory = Db.Connect();
            IParamServices param = factory.CreateParamServices();
            TypeActionEntity type = new TypeActionEntity { TypeActionName = Db.Unique("Type") };
            // The first SaveOrUpdateTypeAction inserts the type and writes an Id above zero back
            // onto it. The second call carries that Id, so it must update, and the row count stays
            // the same.
            param.SaveOrUpdateTypeAction(type);
            Assert.True(type.Id > 0);
            int count = param.SelectAllTypeAction().Count;
            string renamed = Db.Unique("Type");
            type.TypeActionName = renamed;
            param.SaveOrUpdateTypeAction(type);
            Assert.Equal(count, param.SelectAllTypeAction().Count);
            Assert.Equal(renamed, param.SelectAllTypeAction().Single(t => t.Id == type.Id).TypeActionName);
            param.DeleteTypeAction(type);
            Assert.DoesNotContain(param.SelectAllTypeAction(), t => t.Id == type.Id);
        }

        [Fact]
        public void MedicineIsFoundByCodeByPartOfItsNameAndByBoth()
        {
            ServiceFactoty factory = Db.Connect();
            IParamServices param = factory.CreateParamServices();
            string code = Db.Unique("MC");
            string name = Db.Unique("Aspirin");
            MedicineEntity medicine = new MedicineEntity { MedicineCode = code, MedicineName = name };
            param.SaveMedicine(medicine);
            Assert.True(medicine.Id > 0);
            Assert.Equal(name, param.SelectMedicineByCode(code).MedicineName);
            // SelectMedicineByCode matches the whole code: the code without its last character
            // finds nothing.
            Assert.Null(param.SelectMedicineByCode(code.Substring(0, code.Length - 1)));
            // SelectMedicineRecordByName matches part of the name regardless of case. The name
            // without its first two characters, in upper case, still finds exactly this medicine.
            Assert.Equal(medicine.Id, Assert.Single(param.SelectMedicineRecordByName(name.Substring(2).ToUpperInvariant())).Id);
            // SearchMedicine takes part of the code and part of the name, and both must match. The
            // next call has a matching code and a non-matching name and returns nothing.
            Assert.Equal(medicine.Id, Assert.Single(param.SearchMedicine(code.Substring(1), name.Substring(3))).Id);
            Assert.Empty(param.SearchMedicine(code, Db.Unique("Other")));
            // An empty text matches every medicine, one without a code too.
            param.SaveMedicine(new MedicineEntity { MedicineName = name });
            Assert.Equal(param.SelectAllMedicine().Count, param.SearchMedicine("", "").Count);

            medicine.MedicineName = name + "B";
            // UpdateMedicine and SaveOrUpdateMedicine both change the stored row in place, and
            // each change is read back through the code.
            param.UpdateMedicine(medicine);
            Assert.Equal(name + "B", param.SelectMedicineByCode(code).MedicineName);
            medicine.MedicineName = name + "C";
            param.SaveOrUpdateMedicine(medicine);
            Assert.Equal(name + "C", param.SelectMedicineByCode(code).MedicineName);
            MedicineEntity other = new MedicineEntity { MedicineCode = Db.Unique("MC"), MedicineName = "other" };
            // On an entity without an Id, SaveOrUpdateMedicine inserts it and writes the new Id
            // back, which the lookup by code then returns.
            param.SaveOrUpdateMedicine(other);
            Assert.Equal(other.Id, param.SelectMedicineByCode(other.MedicineCode).Id);

            param.DeleteMedicine(medicine);
            param.DeleteMedicine(other);
            Assert.Null(param.SelectMedicineByCode(code));
        }

        [Fact]
        public void CataloguesAreStoredFoundByPartOfTheirNameChangedAndDeleted()
        {
            ServiceFactoty factory = Db.Connect();
            IParamServices param = factory.CreateParamServices();
            // Each Check call passes one catalogue's insert, update, delete, name search and Id
            // lookup. The two materials calls test two separate sets of write methods against the
            // same lookups.
            Check<ProfessionEntity>(param.InsertProfession, param.UpdateProfession, param.DeleteProfession, param.SelectProfessionByName, param.SelectProfessionById);
            Check<MaterialsEntity>(param.SaveMaterials, param.UpdateMaterials, param.DeleteMaterials, param.SelectParamMaterialByName, param.SelectMaterialsById);
            Check<MaterialsEntity>(param.InsertParamMaterials, param.UpdateParamMaterials, param.DeleteParamMaterials, param.SelectParamMaterialByName, param.SelectMaterialsById);
            Check<RelativeParamActeEntity>(param.InsertRelativeParamActe, param.UpdateRelativeParamActe, param.DeleteRelativeParamActe, param.SelectRelativeParamByName, param.SelectRelativeParamActeEntityByID);
            Check<RecommendedResourcesEntity>(param.InsertRecommendedResources, param.UpdateRecommendedResources, param.DeleteRecommendedResources, param.SelectRecommendedResourcesByName, param.SelectRecommendedResourcesEntityByID);
            Check<ClinicalRecordEntity>(param.InsertClinicalRecord, param.UpdateClinicalRecord, param.DeleteClinicalRecord, param.SelectClinicalRecordByName, param.SelectClinicalRecordEntityByID);
            Check<DiagnosisEntity>(param.InsertDiagnosis, param.UpdateDiagnosis, param.DeleteDiagnosis, param.SelectDiagnosisByName, param.SelectDiagnosisEntityByID);
            Check<ExpenseOtherEntity>(param.InsertExpenseOther, param.UpdateExpenseOther, param.DeleteExpenseOther, param.SelectExpenseOtherByName, param.SelectExpenseOtherEntityByID);
            Check<ReceiveOtherEntity>(param.InsertReceiveOther, param.UpdateReceiveOther, param.DeleteReceiveOther, param.SelectReceiveOtherByName, param.SelectReceiveOtherEntityByID);
            Check<InsuranceBranchEntity>(param.InsertInsuranceBranch, param.UpdateInsuranceBranch, param.DeleteInsuranceBranch, param.SelectInsuranceBranchByName, param.SelectInsuranceBranchById);

            // Chair has no ById nor ByName.
            ChairEntity chair = new ChairEntity { ChairIDCode = Db.Unique("Chair") };
            param.InsertChair(chair);
            Assert.True(chair.Id > 0);
            // The row is found by scanning SelectAllChair for its Id.
            Assert.Equal(chair.ChairIDCode, param.SelectAllChair().Single(c => c.Id == chair.Id).ChairIDCode);
            chair.ChairIDCode = Db.Unique("Chair");
            param.UpdateChair(chair);
            Assert.Equal(chair.ChairIDCode, param.SelectAllChair().Single(c => c.Id == chair.Id).ChairIDCode);
            param.DeleteChair(chair);
            Assert.DoesNotContain(param.SelectAllChair(), c => c.Id == chair.Id);
        }

        [Fact]
        public void ProvincesOfANationAndDistrictsOfAProvinceInANation()
        {
            ServiceFactoty factory = Db.Connect();
            IParamServices param = factory.CreateParamServices();
            NationalEntity nation = new NationalEntity { NationalName = Db.Unique("Nation") };
            // wrong is a second nation with no provinces. It shows that each filter is tied to the
            // nation it is given.
            NationalEntity wrong = new NationalEntity { NationalName = Db.Unique("Nation") };
            param.InsertNational(nation);
            param.InsertNational(wrong);
            ProvinceEntity north = new ProvinceEntity { ProvinceName = Db.Unique("P"), National = nation };
            ProvinceEntity south = new ProvinceEntity { ProvinceName = Db.Unique("P"), National = nation };
            param.InsertProvince(north);
            param.InsertProvince(south);
            DistrictEntity[] districts = { new DistrictEntity(), new DistrictEntity(), new DistrictEntity() };
            for (int i = 0; i < 3; i++)
            {
                districts[i].DistrictName = Db.Unique("D");
                // Districts 0 and 1 go to north and district 2 goes to south.
                districts[i].Province = i < 2 ? north : south;
                param.InsertDistrict(districts[i]);
            }

            // The expected arrays are not sorted, so the provinces must come back in insertion
            // order, north before south.
            Assert.Equal(new[] { north.Id, south.Id }, param.SelectAllProvinceByIdNational(nation.Id).Select(p => p.Id));
            Assert.Empty(param.SelectAllProvinceByIdNational(wrong.Id));
            // The single province comes back with its nation loaded.
            ProvinceEntity province = param.SelectAllProvinceById(south.Id);
            Assert.Equal(south.ProvinceName, province.ProvinceName);
            Assert.Equal(nation.Id, province.National.Id);
            Assert.Equal(new[] { districts[0].Id, districts[1].Id }, param.SelectAllDistrictByIdNationalandIDProvince(nation.Id, north.Id).Select(d => d.Id));
            // The district filter needs both the nation and the province to match: north under
            // wrong gives nothing.
            Assert.Empty(param.SelectAllDistrictByIdNationalandIDProvince(wrong.Id, north.Id));
            DistrictEntity district = param.SelectAllDistrictById(districts[2].Id);
            Assert.Equal(districts[2].DistrictName, district.DistrictName);
            // The district comes back with its province loaded.
            Assert.Equal(south.Id, district.Province.Id);
        }

        /// <summary>
        /// One catalogue: stored, found by part of its name, changed, read by Id, deleted.
        /// </summary>
        private static void Check<T>(Action<T> insert, Action<T> update, Action<T> delete,
            Func<string, IList<T>> byName, Func<int, T> byId) where T : class, new()
        {
            // Derives the name property from the type name. For example, ProfessionEntity gives
            // ProfessionName and RelativeParamActeEntity gives RelativeParamActeName. GetProperty
            // returns null for a type without such a property, and SetValue below would then
            // throw.
            string nameProperty = typeof(T).Name.Replace("Entity", "Name");
            PropertyInfo name = typeof(T).GetProperty(nameProperty);
            PropertyInfo id = typeof(T).GetProperty("Id");
            string unique = Db.Unique(nameProperty);
            T entity = new T();
            name.SetValue(entity, unique);
            insert(entity);
            // insert must write the new Id back onto the entity. The Id is read through reflection
            // as an int.
            int key = (int)id.GetValue(entity);
            // nameProperty is the message of this assertion, so a failure shows which catalogue it
            // came from.
            Assert.True(key > 0, nameProperty);
            // The stored name without its first three characters must find exactly this row, so
            // byName matches part of a name.
            Assert.Equal(key, (int)id.GetValue(Assert.Single(byName(unique.Substring(3)))));
            name.SetValue(entity, unique + "New");
            update(entity);
            // byId reloads the row, so the new name has to come from the store and not from the
            // local entity.
            Assert.Equal(unique + "New", name.GetValue(byId(key)));
            delete(entity);
            // After the delete, byId must give null rather than throw.
            Assert.Null(byId(key));
        }
    }
}
