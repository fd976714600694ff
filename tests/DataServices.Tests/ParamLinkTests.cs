/*
 * Tests the parameter services for records that own lists of link rows: procedures with their
 * materials, suppliers with their material prices, examination types with their procedures, and
 * prescription templates with their medicines. It also tests the filters over labo expenses. Small
 * helpers store materials and build link entities with their composite Id parts filled in, and Ids
 * sorts the Ids of a result so comparisons do not depend on return order. Two tests check that a
 * save whose list holds a link to nothing stored throws and leaves neither the owner nor any of
 * its links. Another checks that writes made after a failed update still persist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataServices.Factories;
using Entities;
using ISevicesLib;
using Xunit;

namespace DataServices.Tests
{
    /// <summary>
    /// Procedures, suppliers, examination types, prescription templates (each with
    /// its links) and labo expenses.
    /// </summary>
    public class ParamLinkTests
    {
        /// <summary>
        /// Stores a new material through InsertParamMaterials so the link helpers below can use its
        /// Id.
        /// </summary>
        private static MaterialsEntity Material(IParamServices param)
        {
            MaterialsEntity material = new MaterialsEntity { MaterialsName = Db.Unique("mat") };
            param.InsertParamMaterials(material);
            return material;
        }

        private static ParamAct_MaterialsEntity ActLink(MaterialsEntity material, int quantity)
        {
            // Id = { MaterialsID = ... } is a nested object initializer. It sets MaterialsID on
            // the Id object the entity already holds instead of creating a new one, so the entity
            // must create its Id itself.
            return new ParamAct_MaterialsEntity { Materials = material, Quantity = quantity, Id = { MaterialsID = material.Id } };
        }

        private static Supplier_MaterialsEntity Price(MaterialsEntity material, decimal price)
        {
            return new Supplier_MaterialsEntity { Materials = material, Price = price, Id = { MaterialsID = material.Id } };
        }

        private static ExamineType_ParamActEntity TypeLink(int examineTypeId, ParamActEntity act, int quantity)
        {
            // As in ActLink, the composite Id is filled in place. examineTypeId may be 0 when the
            // examination type is not stored yet.
            return new ExamineType_ParamActEntity { ParamAct = act, Quantity = quantity, Id = { ExamineTypeID = examineTypeId, ParamActID = act.Id } };
        }

        private static int[] Ids<T>(IEnumerable<T> list, Func<T, int> pick)
        {
            // Sorting lets the assertions compare sets of rows, whatever order the service returns
            // them in.
            return list.Select(pick).OrderBy(i => i).ToArray();
        }

        [Fact]
        public void ProcedureIsSavedWithItsMaterialsAndFoundByGroupAndSearch()
        {
            ServiceFactoty factory = Db.Connect();
            IParamServices param = factory.CreateParamServices();
            RelativeParamActeEntity group = new RelativeParamActeEntity { RelativeParamActeName = "group" };
            param.InsertRelativeParamActe(group);
            MaterialsEntity m1 = Material(param), m2 = Material(param);
            // Both procedure codes start with this prefix, so one code search can find them both.
            string code = Db.Unique("C");
            ParamActEntity act = new ParamActEntity { ParamActCode = code + "a", ParamActName = "first", RelativeParamAct = group };
            // act belongs to group and gets two material links with quantities 2 and 3. single has
            // no group and is saved without a link list.
            param.SaveParamAct(act, new List<ParamAct_MaterialsEntity> { ActLink(m1, 2), ActLink(m2, 3) });
            ParamActEntity single = new ParamActEntity { ParamActCode = code + "b", ParamActName = "single" };
            param.SaveParamAct(single);

            Assert.Equal(new[] { m1.Id, m2.Id }, Ids(param.SelectParamAct_MaterialsByParamAct(act), l => l.Id.MaterialsID));
            // With false as the second argument, SelectParamActById loads the material list. The
            // same call with true is used below only for plain fields.
            Assert.Equal(new[] { m1.Id, m2.Id }, Ids(param.SelectParamActById(act.Id, false).FKtbParamActMaterialstbParamAct, l => l.Materials.Id));
            Assert.Equal(new[] { act.Id }, Ids(param.SelectParamActByRelativeParamAct(group, true), a => a.Id));
            // The code match ignores case, and a group Id of 0 and an empty name apply no filter,
            // so both procedures come back.
            Assert.Equal(new[] { act.Id, single.Id }, Ids(param.SearchBy_Id_Name_IdRelativeParamAct(code.ToLower(), "", 0, true), a => a.Id));
            // A group Id limits the result to procedures of that group.
            Assert.Equal(new[] { act.Id }, Ids(param.SearchBy_Id_Name_IdRelativeParamAct(code, "", group.Id, true), a => a.Id));
            // The name match ignores case: SINGLE finds single.
            Assert.Equal(new[] { single.Id }, Ids(param.SearchBy_Id_Name_IdRelativeParamAct(code, "SINGLE", 0, true), a => a.Id));

            act.ParamActName = "renamed";
            param.UpdateParamAct(act);
            Assert.Equal("renamed", param.SelectParamActById(act.Id, true).ParamActName);
            param.DeleteParamAct(act);
            Assert.Null(param.SelectParamActById(act.Id, true));
            // Deleting the procedure also removes its material links.
            Assert.Empty(param.SelectParamAct_MaterialsByParamAct(act));
        }

        [Fact]
        public void ProcedureWithAMissingMaterialStoresNeitherItNorAnyLink()
        {
            ServiceFactoty factory = Db.Connect();
            IParamServices param = factory.CreateParamServices();
            string code = Db.Unique("C");
            ParamActEntity act = new ParamActEntity { ParamActCode = code, ParamActName = "broken" };
            // The second link points at a material with Id -1, which the test never stores, so the
            // save must fail.
            List<ParamAct_MaterialsEntity> links = new List<ParamAct_MaterialsEntity> { ActLink(Material(param), 1), ActLink(new MaterialsEntity { Id = -1 }, 1) };
            Assert.ThrowsAny<Exception>(() => param.SaveParamAct(act, links));
            // Neither the procedure nor the valid first link remains after the failure.
            Assert.Empty(param.SearchBy_Id_Name_IdRelativeParamAct(code, "", 0, true));
            Assert.Empty(param.SelectParamAct_MaterialsByParamAct(act));
        }

        [Fact]
        public void SupplierIsSavedWithItsMaterialsAndLabosStandApart()
        {
            ServiceFactoty factory = Db.Connect();
            IParamServices param = factory.CreateParamServices();
            MaterialsEntity m1 = Material(param), m2 = Material(param);
            Supplier_MaterialsEntity p1 = Price(m1, 12.50m), p2 = Price(m2, 3.25m);
            string name = Db.Unique("sup");
            // IsLabo = 1 marks the labo. shop keeps the default IsLabo, which the IsLabo(0) filter
            // below must match.
            SupplierEntity labo = new SupplierEntity { SupplierName = name + "labo", IsLabo = 1 };
            param.SaveSupplier(labo, new List<Supplier_MaterialsEntity> { p1, p2 });
            SupplierEntity shop = new SupplierEntity { SupplierName = name + "shop" };
            param.InsertSupplier(shop);

            int[] both = { labo.Id, shop.Id };
            // The upper-case prefix finds both suppliers, so name search matches part of a name
            // regardless of case.
            Assert.Equal(both, Ids(param.SelectSupplierByName(name.ToUpper()), s => s.Id));
            // Keeping only the two Ids in both keeps suppliers stored elsewhere out of the
            // comparison.
            Assert.Equal(new[] { labo.Id }, Ids(param.SelectAllSupplierByIsLabo(1).Where(s => both.Contains(s.Id)), s => s.Id));
            Assert.Equal(new[] { shop.Id }, Ids(param.SelectAllSupplierByIsLabo(0).Where(s => both.Contains(s.Id)), s => s.Id));
            // SelectAllSupplier(true) leaves the material list null, while SelectAllSupplierEntity
            // loads it with both prices.
            Assert.Null(param.SelectAllSupplier(true).Single(s => s.Id == labo.Id).FKtbSupplierMaterials);
            Assert.Equal(new[] { 3.25m, 12.50m }, param.SelectAllSupplierEntity().Single(s => s.Id == labo.Id).FKtbSupplierMaterials.Select(l => l.Price).OrderBy(p => p));
            Assert.Equal(new[] { m1.Id, m2.Id }, Ids(param.SelectSupplier_MaterialsBySupplier(labo), l => l.Materials.Id));

            p1.Price = 99.99m;
            param.UpdateSupplier_Materials(p1);
            // The changed price is read back through the link's composite Id.
            Assert.Equal(99.99m, param.SelectSupplier_MaterialsById(p1).Price);
            param.DeleteSupplier_Materials(p2);
            Assert.Null(param.SelectSupplier_MaterialsById(p2));
            labo.IsLabo = 0;
            param.UpdateSupplier(labo);
            shop.IsLabo = 1;
            // SaveUpdateSupplier updates shop and stores its new list, here one link to m2 at
            // price 1.
            param.SaveUpdateSupplier(shop, new List<Supplier_MaterialsEntity> { Price(m2, 1m) });
            // labo is now 0 and shop is 1, read back in the order of both.
            Assert.Equal(new[] { 0, 1 }, both.Select(id => param.SelectSupplierById(id, true).IsLabo));
            Assert.Equal(new[] { m2.Id }, Ids(param.SelectSupplier_MaterialsByIdSupplier(shop.Id), l => l.Id.MaterialsID));

            param.DeleteSupplier(shop);
            param.DeleteSupplier(labo);
            Assert.Empty(param.SelectSupplierByName(name));
        }

        [Fact]
        public void ExamineTypeUpdateReplacesItsProcedureLinks()
        {
            ServiceFactoty factory = Db.Connect();
            IParamServices param = factory.CreateParamServices();
            ParamActEntity[] acts = new ParamActEntity[3];
            for (int i = 0; i < acts.Length; i++)
                param.SaveParamAct(acts[i] = new ParamActEntity { ParamActCode = "act", ParamActName = "act" });
            ExamineTypeEntity type = new ExamineTypeEntity { ExamineTypeName = Db.Unique("exam") };
            // The links carry examination type Id 0 because type has no Id yet. The check below
            // shows the insert still ties them to the new type.
            param.InsertExamineType(type, new List<ExamineType_ParamActEntity> { TypeLink(0, acts[0], 1), TypeLink(0, acts[1], 2) });
            Assert.Contains(param.SelectAllExamineType(true), t => t.Id == type.Id);
            Assert.Equal(new[] { acts[0].Id, acts[1].Id }, Ids(param.SelectExamineTypeById(type.Id).FKExamineType_ParamAct, l => l.ParamAct.Id));

            type.ExamineTypeName = Db.Unique("exam");
            // The new list drops acts[0], keeps acts[1] with quantity 5 instead of 2, and adds
            // acts[2] with 7. The update must leave exactly these links.
            type.FKExamineType_ParamAct = new List<ExamineType_ParamActEntity> { TypeLink(type.Id, acts[1], 5), TypeLink(type.Id, acts[2], 7) };
            param.UpdateExamineType(type);
            IList<ExamineType_ParamActEntity> links = param.SelectAllExamineType_ParamActByExamineType(type);
            Assert.Equal(new[] { acts[1].Id, acts[2].Id }, Ids(links, l => l.Id.ParamActID));
            Assert.Equal(new[] { 5, 7 }, Ids(links, l => l.Quantity));
            // The name search ignores case.
            Assert.Equal(new[] { type.Id }, Ids(param.SelectExamineTypeByName(type.ExamineTypeName.ToUpper()), t => t.Id));
            // Read lazily, it has no link list, so the update fails after deleting the links.
            Assert.ThrowsAny<Exception>(() => param.UpdateExamineType(param.SelectAllExamineType(true).Single(t => t.Id == type.Id)));
            // After the failed update, the two links from the last successful update are still
            // there.
            Assert.Equal(2, param.SelectAllExamineType_ParamActByExamineType(type).Count);

            param.DeleteExamineType(type);
            Assert.Null(param.SelectExamineTypeById(type.Id));
            // Deleting the type also removes its links.
            Assert.Empty(param.SelectAllExamineType_ParamActByExamineType(type));
        }

        [Fact]
        public void AWriteAfterACallThatFailedInsideItsTransactionIsKept()
        {
            ServiceFactoty factory = Db.Connect();
            IParamServices param = factory.CreateParamServices();
            ExamineTypeEntity type = new ExamineTypeEntity { ExamineTypeName = Db.Unique("exam") };
            // An empty link list is accepted.
            param.InsertExamineType(type, new List<ExamineType_ParamActEntity>());
            // Read lazily, it has no link list, so the update fails after its BeginTransaction.
            Assert.ThrowsAny<Exception>(() => param.UpdateExamineType(param.SelectAllExamineType(true).Single(t => t.Id == type.Id)));
            SupplierEntity supplier = new SupplierEntity { SupplierName = Db.Unique("sup") };
            param.InsertSupplier(supplier);
            param.SaveParamAct(new ParamActEntity { ParamActCode = "act", ParamActName = "act" });
            // After the failed update, both the supplier insert and the procedure save must go
            // through. The supplier being readable by its Id shows that the write was kept.
            Assert.NotNull(param.SelectSupplierById(supplier.Id, true));
        }

        [Fact]
        public void PrescriptionTemplateIsSavedWithItsMedicinesAndDeletedWithThem()
        {
            ServiceFactoty factory = Db.Connect();
            IParamServices param = factory.CreateParamServices();
            MedicineEntity med1 = new MedicineEntity { MedicineCode = "one", MedicineName = "one" }, med2 = new MedicineEntity { MedicineCode = "two", MedicineName = "two" };
            param.SaveMedicine(med1);
            // The medicines are stored first so the template lines can refer to their Ids.
            param.SaveMedicine(med2);
            ExamineTypeEntity type = new ExamineTypeEntity { ExamineTypeName = Db.Unique("exam") };
            param.InsertExamineType(type, new List<ExamineType_ParamActEntity>());
            string code = Db.Unique("PC");
            ParamPrescriptionEntity template = new ParamPrescriptionEntity { ParamPrescriptionCode = code, ParamPrescriptionName = "first", ExamineType = type };
            // Each line sets only its medicine and quantity, and the insert ties the lines to the
            // new template.
            param.InsertParamPrescriptionWithParamPrescription_MedicineList(template, new List<ParamPrescription_MedicineEntity>
            {
                new ParamPrescription_MedicineEntity { Medicine = med1, Quantity = 4 },
                new ParamPrescription_MedicineEntity { Medicine = med2, Quantity = 6 },
            });
            // single reuses the template code, so codes may repeat, and the code search below
            // finds both.
            ParamPrescriptionEntity single = new ParamPrescriptionEntity { ParamPrescriptionCode = code, ParamPrescriptionName = "second", ExamineType = type };
            param.InsertParamPrescription(single);

            Assert.Equal(new[] { med1.Id, med2.Id }, Ids(param.SelectParamPrescription_MedicineByParamPrescriptionID(template.Id), l => l.Medicine.Id));
            Assert.Equal(new[] { template.Id, single.Id }, Ids(param.SearchParamPrescriptionInExamineType(type.Id), p => p.Id));
            // The code search ignores case, and an empty name applies no filter.
            Assert.Equal(new[] { template.Id, single.Id }, Ids(param.SearchParamPrescription(code.ToLower(), ""), p => p.Id));

            template.ParamPrescriptionName = "renamed";
            param.UpdateParamPrescription(template);
            Assert.Equal(new[] { template.Id }, Ids(param.SearchParamPrescription(code, "renamed"), p => p.Id));
            // Loaded lazily, it has no lines attached.
            param.DeleteParamPrescription(param.SelectAllParamPrescription(true).Single(p => p.Id == template.Id));
            Assert.Equal(new[] { single.Id }, Ids(param.SearchParamPrescriptionInExamineType(type.Id), p => p.Id));
            // The medicine lines are removed with the template even though it was loaded without
            // them.
            Assert.Empty(param.SelectParamPrescription_MedicineByParamPrescriptionID(template.Id));
            ParamPrescriptionEntity broken = new ParamPrescriptionEntity { ParamPrescriptionCode = code, ParamPrescriptionName = "broken", ExamineType = type };
            // A line with no medicine makes the insert throw, and the broken template is not
            // stored either.
            Assert.ThrowsAny<Exception>(() => param.InsertParamPrescriptionWithParamPrescription_MedicineList(broken,
                new List<ParamPrescription_MedicineEntity> { new ParamPrescription_MedicineEntity { Quantity = 1 } }));
            Assert.Equal(new[] { single.Id }, Ids(param.SearchParamPrescriptionInExamineType(type.Id), p => p.Id));
        }

        [Fact]
        public void EachLaboExpenseFilterReturnsJustTheMatchingExpensesWithInclusiveDates()
        {
            ServiceFactoty factory = Db.Connect();
            IParamServices param = factory.CreateParamServices();
            // The two labos share a name, so only their Ids tell them apart in the filters.
            SupplierEntity labo1 = new SupplierEntity { SupplierName = "labo", IsLabo = 1 }, labo2 = new SupplierEntity { SupplierName = "labo", IsLabo = 1 };
            param.InsertSupplier(labo1);
            param.InsertSupplier(labo2);
            MaterialsEntity mat1 = Material(param), mat2 = Material(param);
            // The filters are checked against this range, with one expense on each end and one
            // just outside each end.
            DateTime from = new DateTime(2031, 3, 1), to = new DateTime(2031, 3, 31);
            string name = Db.Unique("pat");
            List<ExpenseLaboEntity> e = new List<ExpenseLaboEntity>();
            // Add stores one expense and keeps it in e, so e[i] is the i-th expense added.
            void Add(SupplierEntity labo, MaterialsEntity material, DateTime date, int patientId, string patientName)
            {
                e.Add(new ExpenseLaboEntity { ExpenseCode = Db.Unique("EX"), ExpenseDate = date, Labo = labo, MaterialLabo = material, PatientID = patientId, PatientName = patientName });
                param.InsertExpenseLabo(e[e.Count - 1]);
            }
            // In order of addition: 0 is labo1, mat1, the start, patient labo1.Id, name. 1 is
            // labo1, mat2, the end, patient 0, "other". 2 is labo2, mat1, the middle, patient
            // labo1.Id, "other". 3 is labo1, mat1, one second after the end, patient 0, name. 4 is
            // labo2, mat2, one second before the start, patient labo1.Id, "other".
            Add(labo1, mat1, from, labo1.Id, name);
            Add(labo1, mat2, to, 0, "other");
            Add(labo2, mat1, new DateTime(2031, 3, 15), labo1.Id, "other");
            Add(labo1, mat1, to.AddSeconds(1), 0, name);
            Add(labo2, mat2, from.AddSeconds(-1), labo1.Id, "other");
            // Want turns positions in e into sorted Ids. Got drops rows not added here and sorts
            // the rest, so other stored expenses do not affect the result.
            int[] Want(params int[] places) { return Ids(places, i => e[i].Id); }
            int[] Got(IList<ExpenseLaboEntity> list) { return Ids(list.Where(x => e.Exists(y => y.Id == x.Id)), x => x.Id); }

            // The range keeps 0, 1 and 2 because both ends are included, while 3 (one second
            // after) and 4 (one second before) fall outside.
            Assert.Equal(Want(0, 1, 2), Got(param.SelectAllExpenseLaboByDateTime(from, to)));
            Assert.Equal(Want(0, 1, 3), Got(param.SelectAllExpenseLabo_ByIdLabo(labo1.Id)));
            Assert.Equal(Want(1), Got(param.SelectAllExpenseLabo_ByExpenseCode(e[1].ExpenseCode)));
            // labo1.Id is used only as a patient number, shared by 0, 2 and 4.
            Assert.Equal(Want(0, 2, 4), Got(param.SelectAllExpenseLabo_ByPatientID(labo1.Id)));
            // The patient name match ignores case.
            Assert.Equal(Want(0, 3), Got(param.SelectAllExpenseLabo_ByPatientName(name.ToUpper())));
            Assert.Equal(Want(0, 3), Got(param.SelectAllExpenseLabo_ByIdLaboAndIdMaterial(labo1.Id, mat1.Id)));
            Assert.Equal(Want(1, 4), Got(param.SelectAllExpenseLabo_ByIdMaterialLabo(mat2.Id)));
            // The combined filters intersect. labo1 in the range gives 0 and 1, mat1 in the range
            // gives 0 and 2, and labo1 with mat1 in the range gives only 0.
            Assert.Equal(Want(0, 1), Got(param.SelectAllExpenseLabo_ByIdDateTimeLabo(labo1.Id, from, to)));
            Assert.Equal(Want(0, 2), Got(param.SelectAllExpenseLabo_ByIdDateTimeMaterialLabo(mat1.Id, from, to)));
            Assert.Equal(Want(0), Got(param.SelectAllExpenseLabo_ByDateTimeIdLaboIdMaterial(labo1.Id, mat1.Id, from, to)));

            e[4].PatientName = name;
            // After 4 takes the patient name, the name filter returns 0, 3 and 4.
            param.UpdateExpenseLabo(e[4]);
            Assert.Equal(Want(0, 3, 4), Got(param.SelectAllExpenseLabo_ByPatientName(name)));
            // Deleting 3 leaves 0, 1, 2 and 4 among all expenses.
            param.DeleteExpenseLabo(e[3]);
            Assert.Equal(Want(0, 1, 2, 4), Got(param.SelectAllExpenseLaboEntity()));
        }
    }
}
