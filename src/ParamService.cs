/*
 * Acts as the service layer between callers and the data-access objects for configuration, license
 * keys and many reference tables, such as medicines, materials, examine types, prescriptions,
 * suppliers, locations and labo expenses. Nearly every public method asks Factory for a new DAO,
 * makes one DAO call, and for several entity kinds then calls a matching
 * Monitor.CreateInsert/Update/Delete method once the write has returned. Writes that touch a
 * parent row and its link rows are run between TransactionManager.BeginTransaction and
 * CommitTransaction, passing TransactionState.UseCurrentTransactionHolder so each DAO call joins
 * that transaction, and call RollbackTransaction in their catch block. Errors are written to the
 * shared log with the userName field and then rethrown, translated through AbstractTranslator, or,
 * in one case, replaced by a null result. The only state the methods share is the log and userName
 * fields plus whatever TransactionManager holds between the begin and commit calls.
 */
using ISevicesLib;
using Entities;
using Entities.PrimaryKeys;
using DAOInterfaces;
using PKNKLog;
using Monitors;
using System;
using ExceptionTranslator;
using DataServices.Base;
using System.Collections.Generic;
using DAOInterfaces.Transactions;

namespace DataServices
{
    /// <summary>
    /// Implements IParamServices on top of BaseSevices; all DAO access goes through Factory, and no
    /// DAO is kept between calls, so two calls on the same instance share only the logger, the user
    /// name and the transaction manager's current transaction.
    /// </summary>
    public class ParamService : BaseSevices, IParamServices
    {
        /// <summary>
        /// One logger for the whole class, obtained once per instance through PKNKLog.getPKNKLog
        /// with this type; every catch block in the class writes to it.
        /// </summary>
        private PKNKLog.PKNKLog log = PKNKLog.PKNKLog.getPKNKLog(typeof(ParamService));
        /// <summary>
        /// Passed as the first argument of every log call in this class; no method here assigns it,
        /// so each entry carries this initial value as its user.
        /// </summary>
        private string userName = "";
        #region IParamServices Members

        #region Configuration

        /// <summary>
        /// Saves the configuration row and only then calls Monitor.CreateInsertConfiguration, so a
        /// failed save skips the monitor call; if the monitor call throws, the row is already
        /// saved, and the error is logged and rethrown to the caller.
        /// </summary>
        public void InsertConfiguration(ConfigurationEntity entity)
        {
            try
            {
                // A new DAO is requested on every call instead of being stored in a field, which
                // keeps each method independent of the others apart from the shared logger.
                IConfigurationDAO daoConfiguration = Factory.CreateConfigurationDAO();
                daoConfiguration.Save(entity);
                Monitors.Monitor.CreateInsertConfiguration(entity);
            }
            catch (Exception ex)
            {
                // Only ex.Message goes into the log; the exception object itself goes back to the
                // caller on the next line, so callers still see the original type.
                log.Error(userName, ex.Message);
                throw ex;
            }

        }

        /// <summary>
        /// Same order as the insert: Update runs first and Monitor.CreateUpdateConfiguration is
        /// reached only when it returns normally.
        /// </summary>
        public void UpdateConfiguration(ConfigurationEntity entity)
        {
            try
            {
                IConfigurationDAO daoConfiguration = Factory.CreateConfigurationDAO();
                daoConfiguration.Update(entity);
                Monitor.CreateUpdateConfiguration(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }

        }

        /// <summary>
        /// Returns the DAO's SelectByName result unchanged; what comes back when no configuration
        /// has that name is decided by the DAO, not here.
        /// </summary>
        public ConfigurationEntity SelectConfigurationByName(string ConfigurationName)
        {
            try
            {
                IConfigurationDAO daoConfiguration = Factory.CreateConfigurationDAO();
                ConfigurationEntity entityConfiguration = daoConfiguration.SelectByName(ConfigurationName);
                return entityConfiguration;
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Makes a single DAO call with the name and value and nothing more; no transaction is
        /// started here and no Monitor method is called, so any atomicity rests on the DAO.
        /// </summary>
        public void DeleteAndUpdateConfigurationByConfigName(string configName, string value)
        {
            try
            {
                IConfigurationDAO daoConfiguration = Factory.CreateConfigurationDAO();
                daoConfiguration.DeleteAndUpdateConfigurationByConfigName(configName, value);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }

        }

        /// <summary>
        /// Returns the list of configuration rows the DAO finds for this license key name;
        /// InsertLicenseKey stores a long key as several such rows, and nothing in this method
        /// joins them back into one string.
        /// </summary>
        public IList<ConfigurationEntity> SelectAllPartLicenseKey(string licensekey_name)
        {
            try
            {
                IConfigurationDAO daoConfiguration = Factory.CreateConfigurationDAO();
                IList<ConfigurationEntity> conffiguration = daoConfiguration.SelectAllPartLicenseKey(licensekey_name);
                return conffiguration;
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Splits entity.ConfigurationValue into parts of at most 60000 characters, builds one
        /// ConfigurationEntity per part with the same name and description, and hands the list to
        /// InsertAllPartLicenseKey, which replaces every stored part for that name in one
        /// transaction. A 130000-character value becomes three parts of 60000, 60000 and 10000
        /// characters, in that order.
        /// </summary>
        public void InsertLicenseKey(ConfigurationEntity entity)
        {
            try
            {
                // A null entity returns at once, before any DAO is created, so nothing is deleted
                // or saved and no error is logged.
                if (entity == null)
                    return;
                List<ConfigurationEntity> list = new List<ConfigurationEntity>();
                ConfigurationEntity entityInsert = null;
                string licenseKey = "";
                // If ConfigurationValue is null, the loop condition below is true (null differs
                // from ""), and the Length call then throws a NullReferenceException, which the
                // catch block logs and rethrows.
                string licenseContent = entity.ConfigurationValue;
                // Each pass removes up to 60000 characters from the front of licenseContent, so
                // the loop ends once the value is used up. An empty value skips the loop entirely,
                // leaving the list empty, yet InsertAllPartLicenseKey still runs and deletes the
                // parts already stored under this name.
                while (licenseContent != "")
                {
                    // The test is <=, so a value of exactly 60000 characters is stored as a single
                    // part rather than one full part followed by an empty one.
                    if (licenseContent.Length <= 60000)
                    {
                        licenseKey = licenseContent;
                        licenseContent = "";
                    }
                    else
                    {
                        // The first 60000 characters become this part and the rest carries over;
                        // for 130000 characters the first pass leaves 70000, the second leaves
                        // 10000, and the third takes the remaining 10000 through the branch above.
                        licenseKey = licenseContent.Substring(0, 60000);
                        licenseContent = licenseContent.Substring(60000);
                    }
                    // Parts carry no index of their own; they differ only in value and in their
                    // position in the list, which is also the order in which they are saved.
                    entityInsert = new ConfigurationEntity();
                    entityInsert.ConfigurationName = entity.ConfigurationName;
                    entityInsert.ConfigurationValue = licenseKey;
                    entityInsert.Description = entity.Description;
                    list.Add(entityInsert);
                }
                // The name of the original entity is passed as the key to delete, so every
                // previous part under that name is removed before the new parts are saved.
                InsertAllPartLicenseKey(list, entity.ConfigurationName);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }

        }

        /// <summary>
        /// Replaces all stored parts of one license key: deletes every row for keyname, then saves
        /// each list entry, all inside one transaction that is committed only after the last save
        /// returns.
        /// </summary>
        private void InsertAllPartLicenseKey(List<ConfigurationEntity> list, string keyname)
        {
            IConfigurationDAO daoConfiguration = Factory.CreateConfigurationDAO();
            // The manager is fetched before the try block so the catch block can roll back through
            // the same reference.
            TransactionManager trans = TransactionManager.getTransactionManager();
            try
            {
                trans.BeginTransaction();
                // The delete comes first so that a key stored earlier in more parts leaves nothing
                // behind; for example, with three old parts and two new ones, skipping this step
                // would leave the third old part beside the two new ones.
                daoConfiguration.DeleteLicenseKey(keyname, TransactionState.UseCurrentTransactionHolder);
                for (int i = 0; i < list.Count; i++)
                {
                    // Parts are saved in list order, the order in which InsertLicenseKey cut them
                    // from the value; each save joins the open transaction rather than committing
                    // on its own.
                    daoConfiguration.Save(list[i], TransactionState.UseCurrentTransactionHolder);
                }
                trans.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Rollback runs before logging; the bare throw then passes the caller the same
                // exception object that was caught here.
                trans.RollbackTransaction();
                log.Error(userName, ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Updating a license key is the same operation as inserting one, because InsertLicenseKey
        /// already deletes all old parts before saving the new ones.
        /// </summary>
        public void UpdateLicenseKey(ConfigurationEntity entity)
        {
            InsertLicenseKey(entity);
        }
        #endregion
        #region TypeAction
        /// <summary>
        /// Decides between update and insert itself: it loads every type action, looks for one
        /// whose Id equals entity.Id, and calls Update when one is found or Save when none is.
        /// </summary>
        public void SaveOrUpdateTypeAction(TypeActionEntity entity)
        {
            try
            {
                ITypeActionIDAO daoTypeAction = Factory.CreateTypeActionDAO();
                // Reads the whole table on every call through SelectAllTypeAction, so the cost of
                // one save grows with the number of stored type actions; an error in that read is
                // logged twice, once there and once here.
                IList<TypeActionEntity> list = SelectAllTypeAction();
                Boolean isUpdate = false;
                for (int i = 0; i < list.Count; i++)
                {
                    // The scan stops at the first match, since one match is enough to choose
                    // Update; an empty table always leads to Save.
                    if (entity.Id == list[i].Id)
                    {
                        isUpdate = true;
                        break;
                    }
                }
                if (isUpdate)
                    daoTypeAction.Update(entity);
                else
                    daoTypeAction.Save(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        /// <summary>
        /// The empty list created first is replaced by the DAO's SelectAll result, so the caller
        /// gets exactly what the DAO returns.
        /// </summary>
        public IList<TypeActionEntity> SelectAllTypeAction()
        {
            try
            {
                
                IList<TypeActionEntity> listItem = new List<TypeActionEntity>();
                ITypeActionIDAO daoTypeAction = Factory.CreateTypeActionDAO();
                listItem = daoTypeAction.SelectAll();
                return listItem;
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Passes the entity straight to the DAO's Delete; no transaction is started and no Monitor
        /// method is called for type actions.
        /// </summary>
        public void DeleteTypeAction(TypeActionEntity entity)
        {
            try
            {
                ITypeActionIDAO daoTypeAction = Factory.CreateTypeActionDAO();
                daoTypeAction.Delete(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }

        }
        #endregion
        #region Medicine
        /// <summary>
        /// Hands the search text to the DAO unchanged; how the name is matched is left to
        /// SelectMedicineRecordByName, and the empty list built first is replaced by the DAO's
        /// result.
        /// </summary>
        public IList<MedicineEntity> SelectMedicineRecordByName(string txtName)
        {
            try
            {                
                IList<MedicineEntity> listItem = new List<MedicineEntity>();
                IMedicineDAO daoMedicine = Factory.CreateMedicineDAO();
                listItem = daoMedicine.SelectMedicineRecordByName(txtName);
                return listItem;                
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// As with the name search, the placeholder list is replaced by the DAO's SelectAll result,
        /// which is what the caller receives.
        /// </summary>
        public IList<MedicineEntity> SelectAllMedicine()
        {
            try
            {
                IList<MedicineEntity> listItem = new List<MedicineEntity>();
                IMedicineDAO daoItem = Factory.CreateMedicineDAO();
                listItem = daoItem.SelectAll();
                return listItem;
                  
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Leaves the insert-or-update choice to the DAO's SaveOrUpdate, unlike
        /// SaveOrUpdateTypeAction, which compares ids itself.
        /// </summary>
        public void SaveOrUpdateMedicine(MedicineEntity entity)
        {
            try
            {
                IMedicineDAO daoMedicine = Factory.CreateMedicineDAO();
                daoMedicine.SaveOrUpdate(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
      
        /// <summary>
        /// Always calls Save; medicine writes in this region make no Monitor call, unlike the
        /// profession, chair and location writes further down.
        /// </summary>
        public void SaveMedicine(MedicineEntity entity)
        {
            try
            {
                IMedicineDAO daoMedicine = Factory.CreateMedicineDAO();               
                    daoMedicine.Save(entity);                
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }

        }


        /// <summary>
        /// Always calls Update on the given entity; no transaction is started here.
        /// </summary>
        public void UpdateMedicine(MedicineEntity entity)
        {
            try
            {
                IMedicineDAO daoMedicine = Factory.CreateMedicineDAO();
                daoMedicine.Update(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }

        }
        /// <summary>
        /// Deletes through the DAO with no check for rows that may refer to this medicine; any such
        /// constraint surfaces as an exception from Delete.
        /// </summary>
        public void DeleteMedicine(MedicineEntity entity)
        {
            try
            {
                IMedicineDAO daoMedicine = Factory.CreateMedicineDAO();
                daoMedicine.Delete(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }

        }
        /// <summary>
        /// Returns the DAO's match for the code; on failure the error is logged and the caller
        /// receives the exception that AbstractTranslator produces, not the original one.
        /// </summary>
        public MedicineEntity SelectMedicineByCode(string code)
        {
            try
            {
                IMedicineDAO daomedicine = Factory.CreateMedicineDAO();
                MedicineEntity entity = daomedicine.SelectByCode(code);
                return entity;
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                // ThrowException returns an exception object, and this line throws that object; so
                // the type a caller must catch here is whatever the translator returns for ex.
                throw AbstractTranslator.ThrowException(ex);
            }
        }

        /// <summary>
        /// Both the code and the name are passed as given; how empty or null criteria are treated
        /// is decided by SearchMedicine in the DAO.
        /// </summary>
        public IList<MedicineEntity> SearchMedicine(string code, string name)
        {
            try
            {
                IMedicineDAO daoMedicine = Factory.CreateMedicineDAO();
                return daoMedicine.SearchMedicine(code, name);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }

        }
        #endregion

        #region Profession
        /// <summary>
        /// Looks up one profession by its integer id and returns it as the DAO gives it.
        /// </summary>
        public ProfessionEntity SelectProfessionById(int id)
        {
            try
            {
                IProfessionDAO daoProfession = Factory.CreateProfessionDAO();
                return daoProfession.SelectById(id);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        /// <summary>
        /// Returns every profession from the DAO's SelectAll, with no filtering or sorting here.
        /// </summary>
        public IList<ProfessionEntity> SelectAllProfession()
        {
            try
            {
                IProfessionDAO daoProfession = Factory.CreateProfessionDAO();
                return daoProfession.SelectAll();
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Saves the profession and then calls Monitor.CreateInsertProfession; the monitor call is
        /// skipped when the save throws, and a throw from the monitor reaches the caller after the
        /// row is already saved.
        /// </summary>
        public void InsertProfession(ProfessionEntity entity)
        {
            try
            {
                IProfessionDAO daoProfession = Factory.CreateProfessionDAO();
                daoProfession.Save(entity);
                Monitor.CreateInsertProfession(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        /// <summary>
        /// Same save-then-monitor order as the insert, with Monitor.CreateUpdateProfession called
        /// only after Update returns.
        /// </summary>
        public void UpdateProfession(ProfessionEntity entity)
        {
            try
            {
                IProfessionDAO daoProfession = Factory.CreateProfessionDAO();
                daoProfession.Update(entity);
                Monitor.CreateUpdateProfession(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }

        }
        /// <summary>
        /// Monitor.CreateDeleteProfession receives the entity after the DAO has deleted it, so only
        /// fields already held in memory are available to it.
        /// </summary>
        public void DeleteProfession(ProfessionEntity entity)
        {
            try
            {
                IProfessionDAO daoProfession = Factory.CreateProfessionDAO();
                daoProfession.Delete(entity);
                Monitor.CreateDeleteProfession(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        /// <summary>
        /// Forwards the search text to SelectProfessionByName and returns the DAO's list unchanged.
        /// </summary>
        public IList<ProfessionEntity> SelectProfessionByName(string txtName)
        {
            try
            {
                IProfessionDAO daoProfession = Factory.CreateProfessionDAO();
                return daoProfession.SelectProfessionByName(txtName);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        #endregion

        #region Chair
        /// <summary>
        /// The only method here that does not rethrow: any failure is logged and null is returned,
        /// so callers must check for null as well as for an empty list.
        /// </summary>
        public IList<ChairEntity> SelectAllChair()
        {
            try
            {
                IChairDAO daoChair = Factory.CreateChairDAO();
                return daoChair.SelectAll();
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                // Returning null here means a database error and an empty table look different to
                // the caller only as null versus an empty list.
                return null;
            }
        }
        /// <summary>
        /// After the save, writes a debug entry with ChairIDCode and then calls
        /// Monitor.CreateInsertChair; a null entity fails at the DAO call and is logged and
        /// rethrown.
        /// </summary>
        public void InsertChair(ChairEntity entity)
        {
            try
            {
                IChairDAO daoChair = Factory.CreateChairDAO();
                daoChair.Save(entity);
                log.Debug(userName, "Insert ChairIDCode = " + entity.ChairIDCode);
                Monitors.Monitor.CreateInsertChair(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }

        }
        /// <summary>
        /// Update, debug entry and monitor call run in that order, so the debug line is written
        /// only after the update has returned.
        /// </summary>
        public void UpdateChair(ChairEntity entity)
        {
            try
            {
                IChairDAO daoChair = Factory.CreateChairDAO();
                daoChair.Update(entity);
                log.Debug(userName, "Update ChairIDCode = " + entity.ChairIDCode);
                Monitors.Monitor.CreateUpdateChair(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// The debug entry reads ChairIDCode from the in-memory entity after the row has been
        /// deleted, then Monitor.CreateDeleteChair is called.
        /// </summary>
        public void DeleteChair(ChairEntity entity)
        {
            try
            {
                IChairDAO daoChair = Factory.CreateChairDAO();
                daoChair.Delete(entity);
                log.Debug(userName, "Delete ChairIDCode = " + entity.ChairIDCode);
                Monitors.Monitor.CreateDeleteChair(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        #endregion

        #region ParamAct_Materials
        /// <summary>
        /// Saves one ParamAct–material link row directly; SaveParamAct with a list is the
        /// transactional path that also fills in the link's key.
        /// </summary>
        public void SaveParamAct_Materials(ParamAct_MaterialsEntity entity)
        {
            try
            {
                IParamAct_MaterialsDAO daoParamAct_Materials = Factory.CreateParamAct_MaterialsDAO();
                daoParamAct_Materials.Save(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }

        }

        /// <summary>
        /// Updates one link row through the DAO; no transaction or monitor call is involved.
        /// </summary>
        public void UpdateParamAct_Materials(ParamAct_MaterialsEntity entity)
        {
            try
            {
                IParamAct_MaterialsDAO daoParamAct_Materials = Factory.CreateParamAct_MaterialsDAO();
                daoParamAct_Materials.Update(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }

        }

        /// <summary>
        /// Deletes one link row; the ParamAct it belongs to is not touched.
        /// </summary>
        public void DeleteParamAct_Materials(ParamAct_MaterialsEntity entity)
        {
            try
            {
                IParamAct_MaterialsDAO daoParamAct_Materials = Factory.CreateParamAct_MaterialsDAO();
                daoParamAct_Materials.Delete(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Returns all link rows as the DAO's SelectAll provides them.
        /// </summary>
        public IList<ParamAct_MaterialsEntity> SelectAllParamAct_Materials()
        {
            try
            {
                IParamAct_MaterialsDAO daoParamAct_Materials = Factory.CreateParamAct_MaterialsDAO();
                IList<ParamAct_MaterialsEntity> listParamAct_Materials = daoParamAct_Materials.SelectAll();
                return listParamAct_Materials;
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }

        /// <summary>
        /// Only entity.Id is read, and it is passed to SelectById; a null entity raises a
        /// NullReferenceException, which the catch block passes through AbstractTranslator like any
        /// DAO error.
        /// </summary>
        public ParamAct_MaterialsEntity SelectParamAct_MaterialsById(ParamAct_MaterialsEntity entity)
        {
            try
            {
                IParamAct_MaterialsDAO daoParamAct_Materials = Factory.CreateParamAct_MaterialsDAO();
                return daoParamAct_Materials.SelectById(entity.Id);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw AbstractTranslator.ThrowException(ex);
            }


        }

        /// <summary>
        /// Returns the link rows whose ParamAct property equals the given entity, by way of the
        /// DAO's generic SelectPropertyValueEqual.
        /// </summary>
        public IList<ParamAct_MaterialsEntity> SelectParamAct_MaterialsByParamAct(ParamActEntity entity)
        {
            try
            {
                IParamAct_MaterialsDAO daoParamAct_Materials = Factory.CreateParamAct_MaterialsDAO();
                // The property is named by a string, so renaming the ParamAct property on the link
                // entity would not be caught by the compiler and would only fail when this query
                // runs.
                return daoParamAct_Materials.SelectPropertyValueEqual("ParamAct", entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        #endregion

        #region Supplier_Materials
        /// <summary>
        /// Saves a single supplier–material link row; SaveSupplier and SaveUpdateSupplier are the
        /// paths that set the link's supplier key and back-reference.
        /// </summary>
        public void SaveSupplier_Materials(Supplier_MaterialsEntity entity)
        {
            try
            {
                ISupplier_MaterialsDAO daoSupplier_Materials = Factory.CreateSupplier_MaterialsDAO();
                daoSupplier_Materials.Save(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }

        }

        /// <summary>
        /// Updates one supplier–material link row through the DAO, with no transaction started
        /// here.
        /// </summary>
        public void UpdateSupplier_Materials(Supplier_MaterialsEntity entity)
        {
            try
            {
                ISupplier_MaterialsDAO daoSupplier_Materials = Factory.CreateSupplier_MaterialsDAO();
                daoSupplier_Materials.Update(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }

        }

        /// <summary>
        /// Deletes one supplier–material link row; the supplier and the material themselves are
        /// left in place.
        /// </summary>
        public void DeleteSupplier_Materials(Supplier_MaterialsEntity entity)
        {
            try
            {
                ISupplier_MaterialsDAO daoSupplier_Materials = Factory.CreateSupplier_MaterialsDAO();
                daoSupplier_Materials.Delete(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Returns every supplier–material link row from the DAO unchanged.
        /// </summary>
        public IList<Supplier_MaterialsEntity> SelectAllSupplier_Materials()
        {
            try
            {
                ISupplier_MaterialsDAO daoSupplier_Materials = Factory.CreateSupplier_MaterialsDAO();
                IList<Supplier_MaterialsEntity> listSupplier_Materials = daoSupplier_Materials.SelectAll();
                return listSupplier_Materials;
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }

        }

        /// <summary>
        /// Reads only entity.Id for the lookup, and routes any failure, including a null entity,
        /// through AbstractTranslator before throwing.
        /// </summary>
        public Supplier_MaterialsEntity SelectSupplier_MaterialsById(Supplier_MaterialsEntity entity)
        {
            try
            {
                ISupplier_MaterialsDAO daoSupplier_Materials = Factory.CreateSupplier_MaterialsDAO();
                return daoSupplier_Materials.SelectById(entity.Id);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw AbstractTranslator.ThrowException(ex);
            }


        }

        /// <summary>
        /// Filters link rows by the Supplier property equal to the given entity; as with ParamAct
        /// above, the property name is a string the compiler cannot check.
        /// </summary>
        public IList<Supplier_MaterialsEntity> SelectSupplier_MaterialsBySupplier(SupplierEntity entity)
        {
            try
            {
                ISupplier_MaterialsDAO daoSupplier_Materials = Factory.CreateSupplier_MaterialsDAO();
                return daoSupplier_Materials.SelectPropertyValueEqual("Supplier", entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }

        /// <summary>
        /// Filters by the supplier's integer id instead of by entity, through a dedicated DAO
        /// query, which suits callers that hold only the id.
        /// </summary>
        public IList<Supplier_MaterialsEntity> SelectSupplier_MaterialsByIdSupplier(int idSupplier)
        {
            try
            {
                ISupplier_MaterialsDAO daoSupplier_Materials = Factory.CreateSupplier_MaterialsDAO();
                return daoSupplier_Materials.SelectSupplier_MaterialsByIdSupplier(idSupplier);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        #endregion

        #region ParamAct

        /// <summary>
        /// Saves one ParamAct inside its own transaction: begin, save with
        /// UseCurrentTransactionHolder, commit; no link rows are written.
        /// </summary>
        public void SaveParamAct(ParamActEntity entity)
        {
            try
            {
                TransactionManager trans = TransactionManager.getTransactionManager();
                trans.BeginTransaction();
                IParamActDAO daoParamAct = Factory.CreateParamActDAO();
                daoParamAct.Save(entity, TransactionState.UseCurrentTransactionHolder);
              
                trans.CommitTransaction();

            }
            catch (Exception ex)
            {
                // The local trans is scoped to the try block, so the catch asks TransactionManager
                // for the manager again before rolling back.
                TransactionManager.getTransactionManager().RollbackTransaction();

                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Saves a ParamAct and all its material links as one unit: the parent is saved first, then
        /// each link gets the parent's id and a back-reference and is saved in the same
        /// transaction, which is committed only after the last link.
        /// </summary>
        public void SaveParamAct(ParamActEntity entity, IList<ParamAct_MaterialsEntity> list)
        {
            try
            {
                TransactionManager trans = TransactionManager.getTransactionManager();
                trans.BeginTransaction();
                IParamActDAO daoParamAct = Factory.CreateParamActDAO();
                IParamAct_MaterialsDAO daoParamAct_Materials = Factory.CreateParamAct_MaterialsDAO();
                // The parent must be saved before the loop, because each link copies entity.Id;
                // the links read that Id after this save returns.
                daoParamAct.Save(entity, TransactionState.UseCurrentTransactionHolder);
                // The list is attached to the parent's collection before the links are saved; an
                // empty list saves only the parent, and a null list throws at list.Count after the
                // parent save, which leads to rollback.
                entity.FKtbParamActMaterialstbParamAct = list;
                for (int i = 0; i < list.Count; i++)
                {
                    // Both the key field and the navigation property are set; with a parent Id of
                    // 7, every link in the list gets ParamActID 7 before it is saved.
                    list[i].Id.ParamActID = entity.Id;
                    list[i].ParamAct = entity;
                    daoParamAct_Materials.Save(list[i], TransactionState.UseCurrentTransactionHolder);
                }
                trans.CommitTransaction();

            }
            catch (Exception ex)
            {
                TransactionManager.getTransactionManager().RollbackTransaction();

                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Runs the update between BeginTransaction and CommitTransaction and rolls back in the
        /// catch block; no link rows are read or written.
        /// </summary>
        public void UpdateParamAct(ParamActEntity entity)
        {
            try
            {
                TransactionManager trans = TransactionManager.getTransactionManager();
                trans.BeginTransaction();
                IParamActDAO daoParamAct = Factory.CreateParamActDAO();
              
                daoParamAct.Update(entity);            
          

                trans.CommitTransaction();
            }
            catch (Exception ex)
            {
                TransactionManager.getTransactionManager().RollbackTransaction();

                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Deletes the ParamAct with a single DAO call and no transaction here, so any link rows
        /// are left to whatever the DAO or database does on delete.
        /// </summary>
        public void DeleteParamAct(ParamActEntity entity)
        {
            try
            {
                IParamActDAO daoParamAct = Factory.CreateParamActDAO();
                daoParamAct.Delete(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Returns all ParamAct rows with the DAO's default loading; the overload below lets the
        /// caller pass lazyState.
        /// </summary>
        public IList<ParamActEntity> SelectAllParamAct()
        {
            try
            {
                IParamActDAO daoParamAct = Factory.CreateParamActDAO();
                return daoParamAct.SelectAll();
            }
            catch (Exception ex)
            {

                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Passes lazyState through to SelectAll unchanged; what each value loads is decided by the
        /// DAO.
        /// </summary>
        public IList<ParamActEntity> SelectAllParamAct(bool lazyState)
        {
            try
            {
                IParamActDAO daoParamAct = Factory.CreateParamActDAO();
                return daoParamAct.SelectAll(lazyState);
            }
            catch (Exception ex)
            {

                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Looks up one ParamAct by id with the given lazyState; errors are translated by
        /// AbstractTranslator before being thrown.
        /// </summary>
        public ParamActEntity SelectParamActById(int id, bool lazyState)
        {
            try
            {
                IParamActDAO daoParamAct = Factory.CreateParamActDAO();
                return daoParamAct.SelectById(id, lazyState);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw AbstractTranslator.ThrowException(ex);
            }
        }

        /// <summary>
        /// Matches ParamAct rows whose RelativeParamAct property equals the given entity, naming
        /// the property by string as the other SelectPropertyValueEqual calls do.
        /// </summary>
        public IList<ParamActEntity> SelectParamActByRelativeParamAct(RelativeParamActeEntity entity, bool lazyState)
        {
            try
            {
                IParamActDAO daoParamAct = Factory.CreateParamActDAO();
                return daoParamAct.SelectPropertyValueEqual("RelativeParamAct", entity, lazyState);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw AbstractTranslator.ThrowException(ex);
            }
        }

        /// <summary>
        /// All four criteria go straight to the DAO search, and any failure is rethrown through
        /// AbstractTranslator.
        /// </summary>
        public IList<ParamActEntity> SearchBy_Id_Name_IdRelativeParamAct(string code, string name, int idRelativeParamAct, bool lazyState)
        {
            try
            {
                IParamActDAO daoParamAct = Factory.CreateParamActDAO();
                return daoParamAct.SearchBy_Id_Name_IdRelativeParamAct(code, name, idRelativeParamAct, lazyState);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw AbstractTranslator.ThrowException(ex);
            }
        }

        #endregion

        #region Materials

        /// <summary>
        /// Returns every material through the DAO's SelectAll; SelectAllParamMaterials further down
        /// makes the same call and returns the same kind of list.
        /// </summary>
        public IList<MaterialsEntity> SelectAllMaterials()
        {
            try
            {
                IMaterialsDAO daoMaterials = Factory.CreateMaterialsDAO();               
                return daoMaterials.SelectAll();
               

            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Looks up one material by id, translating any exception through AbstractTranslator before
        /// it is thrown.
        /// </summary>
        public MaterialsEntity SelectMaterialsById(int id)
        {
            try
            {
                IMaterialsDAO daoMaterials = Factory.CreateMaterialsDAO();
                return daoMaterials.SelectById(id);
              
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw AbstractTranslator.ThrowException(ex);
            }
        }
       
        /// <summary>
        /// Saves a material without a Monitor call; InsertParamMaterials saves through the same DAO
        /// method and then calls Monitor.CreateInsertMaterials.
        /// </summary>
        public void SaveMaterials(MaterialsEntity entity)
        {
            try
            {
                IMaterialsDAO daoMaterials = Factory.CreateMaterialsDAO();               
                
                    daoMaterials.Save(entity);

            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
            
        }   
        /// <summary>
        /// Updates without a Monitor call, unlike UpdateParamMaterials, which makes the same DAO
        /// call and then notifies Monitor.
        /// </summary>
        public void UpdateMaterials(MaterialsEntity entity)
        {
            try
            {
                IMaterialsDAO daoMaterials = Factory.CreateMaterialsDAO();
                
                    daoMaterials.Update(entity);
               
            }
            catch (Exception ex)
            {                
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Deletes without a Monitor call; DeleteParamMaterials is the variant that also calls
        /// Monitor.CreateDeleteMaterials.
        /// </summary>
        public void DeleteMaterials(MaterialsEntity entity)
        {
            try
            {
                IMaterialsDAO daoMaterials = Factory.CreateMaterialsDAO();
                daoMaterials.Delete(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Forwards the search text to SelectParamMaterialByName and returns the DAO's list as is.
        /// </summary>
        public IList<MaterialsEntity> SelectParamMaterialByName(string txtName)
        {
            try
            {
                IMaterialsDAO daoItem = Factory.CreateMaterialsDAO();             
                return daoItem.SelectParamMaterialByName(txtName);

            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
       
        #endregion

        #region Materials

        /// <summary>
        /// Makes the same DAO SelectAll call as SelectAllMaterials, so both methods return the same
        /// rows.
        /// </summary>
        public IList<MaterialsEntity> SelectAllParamMaterials()
        {
            try
            {
                IMaterialsDAO daoMaterials = Factory.CreateMaterialsDAO();
                return daoMaterials.SelectAll();

            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Saves the material and then calls Monitor.CreateInsertMaterials; the monitor is skipped
        /// when the save throws.
        /// </summary>
        public void InsertParamMaterials(MaterialsEntity entity)
        {
            try
            {
                IMaterialsDAO daoMaterials = Factory.CreateMaterialsDAO();
                daoMaterials.Save(entity);
                Monitors.Monitor.CreateInsertMaterials(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Update first, then Monitor.CreateUpdateMaterials; a failure in either is logged and
        /// rethrown, and a monitor failure leaves the update already applied.
        /// </summary>
        public void UpdateParamMaterials(MaterialsEntity entity)
        {
            try
            {
                IMaterialsDAO daoMaterials = Factory.CreateMaterialsDAO();
                daoMaterials.Update(entity);
                Monitors.Monitor.CreateUpdateMaterials(entity);
            }
            catch (Exception ex)
            {

                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Delete first, then Monitor.CreateDeleteMaterials with the entity as it was passed in.
        /// </summary>
        public void DeleteParamMaterials(MaterialsEntity entity)
        {
            try
            {
                IMaterialsDAO daoMaterials = Factory.CreateMaterialsDAO();
                daoMaterials.Delete(entity);
                Monitors.Monitor.CreateDeleteMaterials(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        #endregion

        #region ParamExamineType
        /// <summary>
        /// Returns every examine-type–ParamAct link row, regardless of examine type.
        /// </summary>
        public IList<ExamineType_ParamActEntity> SelectAllExamineType_ParamAct()
        {
            try
            {
                IExamineType_ParamActDAO dao = Factory.CreateExamineType_ParamActDAO();
                return dao.SelectAll();
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Saves one link row directly, with whatever key the caller has set; InsertExamineType is
        /// the path that fills ExamineTypeID from a newly saved parent.
        /// </summary>
        public void InsertExamineType_ParamAct(ExamineType_ParamActEntity entity)
        {
            try
            {
                IExamineType_ParamActDAO dao = Factory.CreateExamineType_ParamActDAO();
                dao.Save(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Updates one link row without a transaction; UpdateExamineType instead replaces the whole
        /// set of links in a transaction.
        /// </summary>
        public void UpdateExamineType_ParamAct(ExamineType_ParamActEntity entity)
        {
            try
            {
                IExamineType_ParamActDAO dao = Factory.CreateExamineType_ParamActDAO();
                dao.Update(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Deletes one link row; the examine type and the ParamAct are left in place.
        /// </summary>
        public void DeleteExamineType_ParamAct(ExamineType_ParamActEntity entity)
        {
            try
            {
                IExamineType_ParamActDAO dao = Factory.CreateExamineType_ParamActDAO();
                dao.Delete(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Returns the link rows of one examine type; UpdateExamineType uses it to find the links
        /// it deletes before saving the new set.
        /// </summary>
        public IList<ExamineType_ParamActEntity> SelectAllExamineType_ParamActByExamineType(ExamineTypeEntity entity)
        {
            try
            {
                IExamineType_ParamActDAO dao = Factory.CreateExamineType_ParamActDAO();
                return dao.SelectByExamineType(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        #endregion

        #region ExamineType
        /// <summary>
        /// Forwards the name search to SelectExamineTypeByName and returns the DAO's list
        /// unchanged.
        /// </summary>
        public IList<ExamineTypeEntity> SelectExamineTypeByName(string txtName)
        {
            try
            {
                IExamineTypeDAO daoSearch = Factory.CreateExamineTypeDAO();
                return daoSearch.SelectExamineTypeByName(txtName);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Returns all examine types with the caller's lazyState passed straight to SelectAll.
        /// </summary>
        public IList<ExamineTypeEntity> SelectAllExamineType(bool lazyState)
        {
            try
            {
                IExamineTypeDAO daoExamineType = Factory.CreateExamineTypeDAO();
                return daoExamineType.SelectAll(lazyState);
            }
            catch (Exception ex)
            {

                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Inserts an examine type and its ParamAct links in one transaction: the parent is saved
        /// with its link collection set to null, then the list is attached, each link's key gets
        /// the new parent id, and each link is saved before the commit.
        /// </summary>
        public void InsertExamineType(ExamineTypeEntity entity, IList<ExamineType_ParamActEntity> list)
        {
            try
            {
                TransactionManager trans = TransactionManager.getTransactionManager();
                trans.BeginTransaction();
                IExamineTypeDAO daoExamineType = Factory.CreateExamineTypeDAO();
                IExamineType_ParamActDAO daoExamineType_ParamAct = Factory.CreateExamineType_ParamActDAO();
                // Save sees the parent with no link collection; the links are attached only after
                // the parent has its Id, so none is passed to the DAO before its key can be
                // filled.
                entity.FKExamineType_ParamAct = null;
                daoExamineType.Save(entity, TransactionState.UseCurrentTransactionHolder);
                // The caller's list becomes the parent's collection again, so after a successful
                // call the entity holds the same link objects that were saved.
                entity.FKExamineType_ParamAct = list;
                for (int i = 0; i < list.Count; i++)
                {
                    // With a new parent Id of 4, every link in the list gets ExamineTypeID 4; a
                    // null list throws at list.Count after the parent save, which leads to
                    // rollback.
                    list[i].Id.ExamineTypeID = entity.Id;
                    daoExamineType_ParamAct.Save(list[i], TransactionState.UseCurrentTransactionHolder);
                }
                trans.CommitTransaction();

            }
            catch (Exception ex)
            {
                TransactionManager.getTransactionManager().RollbackTransaction();
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Replaces all links of an examine type: inside one transaction it deletes every stored
        /// link, saves each link in entity.FKExamineType_ParamAct, then updates the parent with its
        /// collection detached, commits, and puts the collection back. The links to save must
        /// already carry this examine type's id, since this method does not set their keys.
        /// </summary>
        public void UpdateExamineType(ExamineTypeEntity entity)
        {
            try
            {
                TransactionManager trans = TransactionManager.getTransactionManager();
                IExamineTypeDAO daoExamineType = Factory.CreateExamineTypeDAO();
                IExamineType_ParamActDAO daoExamineType_ParamAct = Factory.CreateExamineType_ParamActDAO();
                // The transaction begins only after both DAOs are created, so a factory failure
                // happens before any transaction is open; the catch block still calls
                // RollbackTransaction in that case.
                trans.BeginTransaction();
                /*
                 * Xoa du lieu cu
                 */
                IList<ExamineType_ParamActEntity> fkListOld = SelectAllExamineType_ParamActByExamineType(entity);
                // Every stored link for this examine type is deleted in the open transaction, so
                // links left out of the new collection disappear and links kept in it are written
                // again by the loop below.
                for (int i = 0; i < fkListOld.Count; i++)
                {

                    daoExamineType_ParamAct.Delete(fkListOld[i], TransactionState.UseCurrentTransactionHolder);
                }
                // A null FKExamineType_ParamAct throws here after the old links have been deleted;
                // the catch block then rolls the transaction back.
                for (int i = 0; i < entity.FKExamineType_ParamAct.Count; i++)
                {
                    daoExamineType_ParamAct.Save(entity.FKExamineType_ParamAct[i], TransactionState.UseCurrentTransactionHolder);
                }
                IList<ExamineType_ParamActEntity> fkListNew = entity.FKExamineType_ParamAct;
                // The collection is detached for the parent Update so that it is written with no
                // link collection, since the links were already saved one by one above.
                entity.FKExamineType_ParamAct = null;
                daoExamineType.Update(entity, TransactionState.UseCurrentTransactionHolder);
                trans.CommitTransaction();
                // The collection is restored only after a successful commit; if the update or the
                // commit throws, the entity is left with a null FKExamineType_ParamAct.
                entity.FKExamineType_ParamAct = fkListNew;

            }
            catch (Exception ex)
            {
                // Rollback covers the link deletes and saves as well as the parent update, because
                // all of them were passed UseCurrentTransactionHolder.
                TransactionManager.getTransactionManager().RollbackTransaction();
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Deletes the examine type with one DAO call and no transaction here; its link rows are
        /// not removed by this method.
        /// </summary>
        public void DeleteExamineType(ExamineTypeEntity entity)
        {
            try
            {
                IExamineTypeDAO dao = Factory.CreateExamineTypeDAO();
                dao.Delete(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Looks up one examine type by id; errors pass through AbstractTranslator before being
        /// thrown.
        /// </summary>
        public ExamineTypeEntity SelectExamineTypeById(int Id)
        {
            try
            {
                IExamineTypeDAO daoExamineType = Factory.CreateExamineTypeDAO();
                ExamineTypeEntity entityExamineType = daoExamineType.SelectById(Id);
                return entityExamineType;
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw AbstractTranslator.ThrowException(ex);
            }
        }
        #endregion

        #region ParamPrescription
        /// <summary>
        /// Saves a prescription template in its own transaction and calls
        /// Monitor.CreateInsertParamPrescription only after the commit, so the monitor sees only
        /// saved entities.
        /// </summary>
        public void InsertParamPrescription(ParamPrescriptionEntity entity)
        {
            try
            {
                TransactionManager trans = TransactionManager.getTransactionManager();
                trans.BeginTransaction();
                IParamPrescriptionDAO daoParamPrescription = Factory.CreateParamPrescriptionDAO();
                daoParamPrescription.Save(entity, TransactionState.UseCurrentTransactionHolder);
                trans.CommitTransaction();
                // Because this runs after CommitTransaction, an exception thrown here still
                // reaches the catch block, which then calls RollbackTransaction after the commit
                // has already happened.
                Monitors.Monitor.CreateInsertParamPrescription(entity);
            }
            catch (Exception ex)
            {
                TransactionManager.getTransactionManager().RollbackTransaction();
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Saves a prescription template with its medicine lines in one transaction: parent first,
        /// then each line with a key built from its medicine and the new parent id, then the list
        /// is attached and the parent is updated, the debug entry written, the transaction
        /// committed, and Monitor notified.
        /// </summary>
        public void InsertParamPrescriptionWithParamPrescription_MedicineList(ParamPrescriptionEntity entity, IList<ParamPrescription_MedicineEntity> list)
        {
            try
            {
                TransactionManager trans = TransactionManager.getTransactionManager();
                trans.BeginTransaction();
                IParamPrescriptionDAO daoParamPrescription = Factory.CreateParamPrescriptionDAO();
                IParamPrescription_MedicineDAO daoParamPrescription_Medicine = Factory.CreateParamPrescription_MedicineDAO();
                daoParamPrescription.Save(entity, TransactionState.UseCurrentTransactionHolder);
                for (int i = 0; i < list.Count; i++)
                {
                    // A new composite key replaces any key the line already had; with medicine Id
                    // 5 and parent Id 12 the line's key becomes MedicineID 5, ParamPrescriptionID
                    // 12.
                    ParamPrescription_MedicinePK paramPrescription_MedicinePK = new ParamPrescription_MedicinePK();
                    // Each line's Medicine must be set, since its Id is read here; a missing
                    // Medicine throws and rolls back the parent save and any lines saved so far.
                    paramPrescription_MedicinePK.MedicineID = list[i].Medicine.Id;
                    paramPrescription_MedicinePK.ParamPrescriptionID = entity.Id;
                    list[i].Id = paramPrescription_MedicinePK;
                    daoParamPrescription_Medicine.Save(list[i], TransactionState.UseCurrentTransactionHolder);
                }
                // The list is attached only after every line has been saved, and the parent is
                // then updated in the same transaction so the stored parent carries the saved
                // lines.
                entity.FKtbParamPrescription_Medicine = list;
                daoParamPrescription.Update(entity, TransactionState.UseCurrentTransactionHolder);
                log.Debug(userName, "Insert Paramprescription " + entity.ParamPrescriptionCode);
                trans.CommitTransaction();
                // The monitor call comes after the commit, so it is reached only when parent and
                // lines were all committed.
                Monitors.Monitor.CreateInsertParamPrescription(entity);
            }
            catch (Exception ex)
            {
                TransactionManager.getTransactionManager().RollbackTransaction();
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Updates the template alone, with no transaction and no change to its medicine lines,
        /// then writes a debug entry and calls Monitor.CreateUpdateParamPrescription.
        /// </summary>
        public void UpdateParamPrescription(ParamPrescriptionEntity entity)
        {
            try
            {
                IParamPrescriptionDAO daoParamPrescription = Factory.CreateParamPrescriptionDAO();
                daoParamPrescription.Update(entity);
                log.Debug(userName, "Update Paramprescription " + entity.ParamPrescriptionCode);
                Monitors.Monitor.CreateUpdateParamPrescription(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Deletes a prescription template after its medicine lines: the lines are loaded, each is
        /// deleted in the open transaction, and then the parent is deleted, followed by the monitor
        /// call, a debug entry and CommitTransaction.
        /// </summary>
        public void DeleteParamPrescription(ParamPrescriptionEntity entity)
        {
            try
            {
                TransactionManager trans = TransactionManager.getTransactionManager();
                trans.BeginTransaction();
                IParamPrescriptionDAO daoParamPrescription = Factory.CreateParamPrescriptionDAO();
                IParamPrescription_MedicineDAO daoParamPrescription_Medicine = Factory.CreateParamPrescription_MedicineDAO();
                // The lines are read through
                // SelectAllParamPrescrription_MedicineByParamPrescription, which logs and rethrows
                // on its own, so a failed read is logged twice.
                IList<ParamPrescription_MedicineEntity> list = SelectAllParamPrescrription_MedicineByParamPrescription(entity);
                if (list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        daoParamPrescription_Medicine.Delete(list[i], TransactionState.UseCurrentTransactionHolder);
                    }
                }
                // The lines go first so that no line row is left pointing at a deleted parent;
                // this call passes TransactionState.Commit instead of UseCurrentTransactionHolder.
                daoParamPrescription.Delete(entity, TransactionState.Commit);
                // Here the monitor call and debug entry come before CommitTransaction, unlike the
                // insert methods, so a later commit failure follows a monitor call that has
                // already run.
                Monitors.Monitor.CreateDeleteParamPrescription(entity);
                log.Debug(userName, "Delete Paramprescription " + entity.ParamPrescriptionCode);
                trans.CommitTransaction();
            }
            catch (Exception ex)
            {
                TransactionManager.getTransactionManager().RollbackTransaction();
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Returns all templates with lazyState passed through to the DAO.
        /// </summary>
        public IList<ParamPrescriptionEntity> SelectAllParamPrescription(bool lazyState)
        {
            try
            {
                IParamPrescriptionDAO daoParamPrescription = Factory.CreateParamPrescriptionDAO();
                return daoParamPrescription.SelectAll(lazyState);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Forwards code and name to SearchParamPrescription; how blank criteria are matched is
        /// left to the DAO.
        /// </summary>
        public IList<ParamPrescriptionEntity> SearchParamPrescription(string code, string name)
        {
            try
            {
                IParamPrescriptionDAO daoParamPrescription = Factory.CreateParamPrescriptionDAO();
                return daoParamPrescription.SearchParamPrescription(code, name);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Passes the integer id to SearchParamPrescriptionInExamineType and returns the DAO's list
        /// unchanged.
        /// </summary>
        public IList<ParamPrescriptionEntity> SearchParamPrescriptionInExamineType(int id)
        {
            try
            {
                IParamPrescriptionDAO daoParamPrescription = Factory.CreateParamPrescriptionDAO();
                return daoParamPrescription.SearchParamPrescriptionInExamineType(id);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        #endregion

        #region ParamPrescription_Medicine

        /// <summary>
        /// Saves one medicine line directly, with whatever composite key the caller has set; the
        /// key-building path is InsertParamPrescriptionWithParamPrescription_MedicineList.
        /// </summary>
        public void InsertParamPrescription_Medicine(ParamPrescription_MedicineEntity entity)
        {
            try
            {
                IParamPrescription_MedicineDAO daoParamPrescription_Medicine = Factory.CreateParamPrescription_MedicineDAO();
                daoParamPrescription_Medicine.Save(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Updates one medicine line through the DAO, with no transaction and no monitor call.
        /// </summary>
        public void UpdateParamPrescription_Medicine(ParamPrescription_MedicineEntity entity)
        {
            try
            {
                IParamPrescription_MedicineDAO daoParamPrescription_Medicine = Factory.CreateParamPrescription_MedicineDAO();
                daoParamPrescription_Medicine.Update(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// Deletes one line without touching its template; DeleteParamPrescription deletes all
        /// lines of a template together.
        /// </summary>
        public void DeleteParamPrescription_Medicine(ParamPrescription_MedicineEntity entity)
        {
            try
            {
                IParamPrescription_MedicineDAO daoParamPrescription_Medicine = Factory.CreateParamPrescription_MedicineDAO();
                daoParamPrescription_Medicine.Delete(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Returns every medicine line of every template through the DAO's SelectAll.
        /// </summary>
        public IList<ParamPrescription_MedicineEntity> SelectAllParamPrescription_Medicine()
        {
            try
            {
                IParamPrescription_MedicineDAO daoParamPrescription_Medicine = Factory.CreateParamPrescription_MedicineDAO();
                IList<ParamPrescription_MedicineEntity> listParamPrescription_Medicine = daoParamPrescription_Medicine.SelectAll();
                return listParamPrescription_Medicine;
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Reads entity.Id and queries by it, so a null entity fails with a NullReferenceException
        /// that is logged and rethrown; DeleteParamPrescription relies on this method.
        /// </summary>
        public IList<ParamPrescription_MedicineEntity> SelectAllParamPrescrription_MedicineByParamPrescription(ParamPrescriptionEntity entity)
        {
            try
            {
                IParamPrescription_MedicineDAO daoParamPrescription_Medicine = Factory.CreateParamPrescription_MedicineDAO();
                return daoParamPrescription_Medicine.SelectByParamPrescriptionID(entity.Id);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Same DAO query as the method above, for callers that hold only the template's id.
        /// </summary>
        public IList<ParamPrescription_MedicineEntity> SelectParamPrescription_MedicineByParamPrescriptionID(int paramPrescriptionID)
        {
            try
            {
                IParamPrescription_MedicineDAO daoParamPrescription_Medicine = Factory.CreateParamPrescription_MedicineDAO();
                return daoParamPrescription_Medicine.SelectByParamPrescriptionID(paramPrescriptionID);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        #endregion

        #region RelativeParamActe
        /// <summary>
        /// Saves the RelativeParamActe row, then calls Monitor.CreateInsertRelativeParamActe; a
        /// failed save skips the monitor call.
        /// </summary>
        public void InsertRelativeParamActe(RelativeParamActeEntity entity)
        {
            try
            {
                IRelativeParamActeDAO relativeParamActeDAO = Factory.createRelativeParamActeDAO();
                relativeParamActeDAO.Save(entity);
                Monitors.Monitor.CreateInsertRelativeParamActe(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        /// <summary>
        /// Update first, then Monitor.CreateUpdateRelativeParamActe; a monitor failure is logged
        /// and rethrown with the update already applied.
        /// </summary>
        public void UpdateRelativeParamActe(RelativeParamActeEntity entity)
        {
            try
            {
                IRelativeParamActeDAO relativeParamActeDAO = Factory.createRelativeParamActeDAO();
                relativeParamActeDAO.Update(entity);
                Monitors.Monitor.CreateUpdateRelativeParamActe(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Deletes the row, then passes the in-memory entity to
        /// Monitor.CreateDeleteRelativeParamActe.
        /// </summary>
        public void DeleteRelativeParamActe(RelativeParamActeEntity entity)
        {
            try
            {
                IRelativeParamActeDAO relativeParamActeDAO = Factory.createRelativeParamActeDAO();
                relativeParamActeDAO.Delete(entity);
                Monitors.Monitor.CreateDeleteRelativeParamActe(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Returns every RelativeParamActe row from the DAO unchanged.
        /// </summary>
        public IList<RelativeParamActeEntity> SelectAllRelativeParamActeEntity()
        {
            try
            {
                IRelativeParamActeDAO relativeParamActeDAO = Factory.createRelativeParamActeDAO();
                return relativeParamActeDAO.SelectAll();
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Looks up one row by its integer id; errors are logged and rethrown as caught, without
        /// AbstractTranslator.
        /// </summary>
        public RelativeParamActeEntity SelectRelativeParamActeEntityByID(int relativeParamActeEntityID)
        {
            try
            {
                IRelativeParamActeDAO relativeParamActeDAO = Factory.createRelativeParamActeDAO();
                return relativeParamActeDAO.SelectById(relativeParamActeEntityID);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        /// <summary>
        /// Forwards the search text to SelectRelativeParamByName and returns the DAO's list.
        /// </summary>
        public IList<RelativeParamActeEntity> SelectRelativeParamByName(string txtRelativelNameSearch)
        {
            try
            {
                IRelativeParamActeDAO relativeParamActeDAO = Factory.createRelativeParamActeDAO();
                return relativeParamActeDAO.SelectRelativeParamByName(txtRelativelNameSearch);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        #endregion

        #region RecommendedResources
        /// <summary>
        /// Saves the resource row and then calls Monitor.CreateInsertRecommendedResources, in that
        /// order.
        /// </summary>
        public void InsertRecommendedResources(RecommendedResourcesEntity entity)
        {
            try
            {
                IRecommendedResourcesDAO daoRecommendedResources = Factory.createRecommendedResourcesDAO();
                daoRecommendedResources.Save(entity);
                Monitors.Monitor.CreateInsertRecommendedResources(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        /// <summary>
        /// Update, then Monitor.CreateUpdateRecommendedResources; an exception from either is
        /// logged and rethrown.
        /// </summary>
        public void UpdateRecommendedResources(RecommendedResourcesEntity entity)
        {
            try
            {
                IRecommendedResourcesDAO daoRecommendedResources = Factory.createRecommendedResourcesDAO();
                daoRecommendedResources.Update(entity);
                Monitors.Monitor.CreateUpdateRecommendedResources(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Delete, then Monitor.CreateDeleteRecommendedResources with the entity as passed in.
        /// </summary>
        public void DeleteRecommendedResources(RecommendedResourcesEntity entity)
        {
            try
            {
                IRecommendedResourcesDAO daoRecommendedResources = Factory.createRecommendedResourcesDAO();
                daoRecommendedResources.Delete(entity);
                Monitors.Monitor.CreateDeleteRecommendedResources(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Returns every recommended resource through the DAO's SelectAll.
        /// </summary>
        public IList<RecommendedResourcesEntity> SelectAllRecommendedResourcesEntity()
        {
            try
            {
                IRecommendedResourcesDAO daoRecommendedResources = Factory.createRecommendedResourcesDAO();
                return daoRecommendedResources.SelectAll();
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Looks up one resource by id and returns the DAO's result without translating errors.
        /// </summary>
        public RecommendedResourcesEntity SelectRecommendedResourcesEntityByID(int ID)
        {
            try
            {
                IRecommendedResourcesDAO daoRecommendedResources = Factory.createRecommendedResourcesDAO();
                return daoRecommendedResources.SelectById(ID);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        /// <summary>
        /// Forwards the search text to SelectRecommendedResourcesByName unchanged.
        /// </summary>
        public IList<RecommendedResourcesEntity> SelectRecommendedResourcesByName(string txtNameSearch)
        {
            try
            {
                IRecommendedResourcesDAO daoRecommendedResources = Factory.createRecommendedResourcesDAO();
                return daoRecommendedResources.SelectRecommendedResourcesByName(txtNameSearch);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        #endregion

        #region Clinical Record
        /// <summary>
        /// Saves the clinical record and then calls Monitor.CreateInsertClinicalRecord; no
        /// transaction is opened for this single write.
        /// </summary>
        public void InsertClinicalRecord(ClinicalRecordEntity entity)
        {
            try
            {
                IClinicalRecordDAO daoClinicalRecord = Factory.CreateClinicalRecordDAO();
                daoClinicalRecord.Save(entity);
                Monitors.Monitor.CreateInsertClinicalRecord(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }

        }
        /// <summary>
        /// Update, then Monitor.CreateUpdateClinicalRecord; the monitor call is skipped when Update
        /// throws.
        /// </summary>
        public void UpdateClinicalRecord(ClinicalRecordEntity entity)
        {
            try
            {
                IClinicalRecordDAO daoClinicalRecord = Factory.CreateClinicalRecordDAO();
                daoClinicalRecord.Update(entity);
                Monitors.Monitor.CreateUpdateClinicalRecord(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Delete, then Monitor.CreateDeleteClinicalRecord with the in-memory entity.
        /// </summary>
        public void DeleteClinicalRecord(ClinicalRecordEntity entity)
        {
            try
            {
                IClinicalRecordDAO daoClinicalRecord = Factory.CreateClinicalRecordDAO();
                daoClinicalRecord.Delete(entity);
                Monitors.Monitor.CreateDeleteClinicalRecord(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Returns every clinical record through the DAO's SelectAll.
        /// </summary>
        public IList<ClinicalRecordEntity> SelectAllClinicalRecordEntity()
        {
            try
            {
                IClinicalRecordDAO daoClinicalRecord = Factory.CreateClinicalRecordDAO();
                return daoClinicalRecord.SelectAll();
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Looks up one clinical record by id; errors are logged and rethrown as caught.
        /// </summary>
        public ClinicalRecordEntity SelectClinicalRecordEntityByID(int ClinicalRecordEntityID)
        {
            try
            {
                IClinicalRecordDAO daoClinicalRecord = Factory.CreateClinicalRecordDAO();
                return daoClinicalRecord.SelectById(ClinicalRecordEntityID);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        /// <summary>
        /// Forwards the search text to SelectClinicalRecordByName and returns the DAO's list
        /// unchanged.
        /// </summary>
        public IList<ClinicalRecordEntity> SelectClinicalRecordByName(string txtNameSearchClinical)
        {
            try
            {
                IClinicalRecordDAO daoClinicalRecord = Factory.CreateClinicalRecordDAO();
                return daoClinicalRecord.SelectClinicalRecordByName(txtNameSearchClinical);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        #endregion

        #region Diagnosis

        /// <summary>
        /// Saves the diagnosis, then calls Monitor.CreateInsertDiagnosis; a failed save skips the
        /// monitor.
        /// </summary>
        public void InsertDiagnosis(DiagnosisEntity entity)
        {
            try
            {
                IDiagnosisDAO daoDiagnosis = Factory.CreateDiagnosisDAO();
                daoDiagnosis.Save(entity);
                Monitors.Monitor.CreateInsertDiagnosis(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }

        }
        /// <summary>
        /// Update, then Monitor.CreateUpdateDiagnosis, each reached only if the step before it
        /// returned normally.
        /// </summary>
        public void UpdateDiagnosis(DiagnosisEntity entity)
        {
            try
            {
                IDiagnosisDAO daoDiagnosis = Factory.CreateDiagnosisDAO();
                daoDiagnosis.Update(entity);
                Monitors.Monitor.CreateUpdateDiagnosis(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Delete, then Monitor.CreateDeleteDiagnosis with the entity as passed in.
        /// </summary>
        public void DeleteDiagnosis(DiagnosisEntity entity)
        {
            try
            {
                IDiagnosisDAO daoDiagnosis = Factory.CreateDiagnosisDAO();
                daoDiagnosis.Delete(entity);
                Monitors.Monitor.CreateDeleteDiagnosis(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Returns every diagnosis through the DAO's SelectAll.
        /// </summary>
        public IList<DiagnosisEntity> SelectAllDiagnosisEntity()
        {
            try
            {
                IDiagnosisDAO daoDiagnosis = Factory.CreateDiagnosisDAO();
                return daoDiagnosis.SelectAll();
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Looks up one diagnosis by id and returns the DAO's result unchanged.
        /// </summary>
        public DiagnosisEntity SelectDiagnosisEntityByID(int DiagnosisEntityID)
        {
            try
            {
                IDiagnosisDAO daoDiagnosis = Factory.CreateDiagnosisDAO();
                return daoDiagnosis.SelectById(DiagnosisEntityID);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        /// <summary>
        /// Forwards the search text to SelectDiagnosisByName and returns the DAO's list.
        /// </summary>
        public IList<DiagnosisEntity> SelectDiagnosisByName(string txtNameSearch)
        {
            try
            {
                IDiagnosisDAO daoDiagnosis = Factory.CreateDiagnosisDAO();
                return daoDiagnosis.SelectDiagnosisByName(txtNameSearch);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
       
        #endregion

        #region ExpenseOther
        /// <summary>
        /// Returns every ExpenseOther row through the DAO's SelectAll.
        /// </summary>
        public IList<ExpenseOtherEntity> SelectAllExpenseOtherEntity()
        {
            try
            {
                IExpenseOtherDAO expenseOtherDAO = Factory.CreateExpenseOtherDAO();
                return expenseOtherDAO.SelectAll();
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Saves the expense, then calls Monitor.CreateInsertExpenseOther; a monitor failure leaves
        /// the row saved and is rethrown.
        /// </summary>
        public void InsertExpenseOther(ExpenseOtherEntity entity)
        {
            try
            {
                IExpenseOtherDAO expenseOtherDAO = Factory.CreateExpenseOtherDAO();
                expenseOtherDAO.Save(entity);
                Monitors.Monitor.CreateInsertExpenseOther(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Update, then Monitor.CreateUpdateExpenseOther, in that order.
        /// </summary>
        public void UpdateExpenseOther(ExpenseOtherEntity entity)
        {
            try
            {
                IExpenseOtherDAO expenseOtherDAO = Factory.CreateExpenseOtherDAO();
                expenseOtherDAO.Update(entity);
                Monitors.Monitor.CreateUpdateExpenseOther(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Delete, then Monitor.CreateDeleteExpenseOther with the in-memory entity.
        /// </summary>
        public void DeleteExpenseOther(ExpenseOtherEntity entity)
        {
            try
            {
                IExpenseOtherDAO expenseOtherDAO = Factory.CreateExpenseOtherDAO();
                expenseOtherDAO.Delete(entity);
                Monitors.Monitor.CreateDeleteExpenseOther(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Looks up one expense by id; errors are logged and rethrown as caught.
        /// </summary>
        public ExpenseOtherEntity SelectExpenseOtherEntityByID(int id)
        {
            try
            {
                IExpenseOtherDAO expenseOtherDAO = Factory.CreateExpenseOtherDAO();
                return expenseOtherDAO.SelectById(id);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        /// <summary>
        /// Forwards the search text to SelectExpenseOtherByName unchanged.
        /// </summary>
        public IList<ExpenseOtherEntity> SelectExpenseOtherByName(string txtNameSearch)
        {
            try
            {
                IExpenseOtherDAO expenseOtherDAO = Factory.CreateExpenseOtherDAO();
                return expenseOtherDAO.SelectExpenseOtherByName(txtNameSearch);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        #endregion

        #region Receive Other
        /// <summary>
        /// Returns every ReceiveOther row through the DAO's SelectAll.
        /// </summary>
        public IList<ReceiveOtherEntity> SelectAllReceiveOtherEntity()
        {
            try
            {
                IReceiveOtherDAO receiveOtherDAO = Factory.CreateReceiveOtherDAO();
                return receiveOtherDAO.SelectAll();
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Saves the row, then calls Monitor.CreateInsertReceiveOther; the monitor is skipped when
        /// the save throws.
        /// </summary>
        public void InsertReceiveOther(ReceiveOtherEntity entity)
        {
            try
            {
                IReceiveOtherDAO receiveOtherDAO = Factory.CreateReceiveOtherDAO();
                receiveOtherDAO.Save(entity);
                Monitors.Monitor.CreateInsertReceiveOther(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Update, then Monitor.CreateUpdateReceiveOther, each only after the previous step
        /// returns.
        /// </summary>
        public void UpdateReceiveOther(ReceiveOtherEntity entity)
        {
            try
            {
                IReceiveOtherDAO receiveOtherDAO = Factory.CreateReceiveOtherDAO();
                receiveOtherDAO.Update(entity);
                Monitors.Monitor.CreateUpdateReceiveOther(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Delete, then Monitor.CreateDeleteReceiveOther with the entity as passed in.
        /// </summary>
        public void DeleteReceiveOther(ReceiveOtherEntity entity)
        {
            try
            {
                IReceiveOtherDAO receiveOtherDAO = Factory.CreateReceiveOtherDAO();
                receiveOtherDAO.Delete(entity);
                Monitors.Monitor.CreateDeleteReceiveOther(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Looks up one ReceiveOther row by id and returns it as the DAO gives it.
        /// </summary>
        public ReceiveOtherEntity SelectReceiveOtherEntityByID(int id)
        {
            try
            {
                IReceiveOtherDAO receiveOtherDAO = Factory.CreateReceiveOtherDAO();
                return receiveOtherDAO.SelectById(id);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        /// <summary>
        /// Forwards the search text to SelectReceiveOtherByName and returns the DAO's list.
        /// </summary>
        public IList<ReceiveOtherEntity> SelectReceiveOtherByName(string txtNameSearch)
        {
            try
            {
                IReceiveOtherDAO receiveOtherDAO = Factory.CreateReceiveOtherDAO();
                return receiveOtherDAO.SelectReceiveOtherByName(txtNameSearch);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        #endregion

        #region National
        /// <summary>
        /// Returns every National row through the DAO's SelectAll.
        /// </summary>
        public IList<NationalEntity> SelectAllNationalEntity()
        {
            try
            {
                INationalDAO nationalDAO = Factory.CreateNationalDAO();
                return nationalDAO.SelectAll();
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Saves the row, then calls Monitor.CreateInsertNational.
        /// </summary>
        public void InsertNational(NationalEntity entity)
        {
            try
            {
                INationalDAO nationalDAO = Factory.CreateNationalDAO();
                nationalDAO.Save(entity);
                Monitors.Monitor.CreateInsertNational(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Update, then Monitor.CreateUpdateNational; a monitor failure leaves the update applied
        /// and is rethrown.
        /// </summary>
        public void UpdateNational(NationalEntity entity)
        {
            try
            {
                INationalDAO nationalDAO = Factory.CreateNationalDAO();
                nationalDAO.Update(entity);
                Monitors.Monitor.CreateUpdateNational(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Delete, then Monitor.CreateDeleteNational; provinces and districts that refer to this
        /// row are not handled here.
        /// </summary>
        public void DeleteNational(NationalEntity entity)
        {
            try
            {
                INationalDAO nationalDAO = Factory.CreateNationalDAO();
                nationalDAO.Delete(entity);
                Monitors.Monitor.CreateDeleteNational(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Looks up one National row by id without translating errors.
        /// </summary>
        public NationalEntity SelectNationalEntityByID(int id)
        {
            try
            {
                INationalDAO nationalDAO = Factory.CreateNationalDAO();
                return nationalDAO.SelectById(id);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        /// <summary>
        /// Forwards the search text to SelectNationalByName unchanged.
        /// </summary>
        public IList<NationalEntity> SelectNationalByName(string txtNameSearch)
        {
            try
            {
                INationalDAO nationalDAO = Factory.CreateNationalDAO();
                return nationalDAO.SelectNationalByName(txtNameSearch);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }


        }
        #endregion

        #region Province
        /// <summary>
        /// Despite the "All" in its name this returns a single ProvinceEntity, the DAO's match for
        /// the given id.
        /// </summary>
        public ProvinceEntity SelectAllProvinceById(int id)
        {
            try
            {
                IProvinceDAO provinceDAO = Factory.CreateProvinceDAO();
                return provinceDAO.SelectAllProvinceById(id);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Returns the provinces the DAO links to the given national id.
        /// </summary>
        public IList<ProvinceEntity> SelectAllProvinceByIdNational(int idNational)
        {
            try
            {
                IProvinceDAO provinceDAO = Factory.CreateProvinceDAO();
                return provinceDAO.SelectAllProvinceByIdNational(idNational);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Returns every province through the DAO's SelectAll, with no national filter.
        /// </summary>
        public IList<ProvinceEntity> SelectAllProvinceEntity()
        {
            try
            {
                IProvinceDAO provinceDAO = Factory.CreateProvinceDAO();
                return provinceDAO.SelectAll();
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Saves the province, then calls Monitor.CreateInsertProvince.
        /// </summary>
        public void InsertProvince(ProvinceEntity entity)
        {
            try
            {
                IProvinceDAO provinceDAO = Factory.CreateProvinceDAO();
                provinceDAO.Save(entity);
                Monitors.Monitor.CreateInsertProvince(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Update, then Monitor.CreateUpdateProvince, in that order.
        /// </summary>
        public void UpdateProvince(ProvinceEntity entity)
        {
            try
            {
                IProvinceDAO provinceDAO = Factory.CreateProvinceDAO();
                provinceDAO.Update(entity);
                Monitors.Monitor.CreateUpdateProvince(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Delete, then Monitor.CreateDeleteProvince; districts that refer to the province are not
        /// touched here.
        /// </summary>
        public void DeleteProvince(ProvinceEntity entity)
        {
            try
            {
                IProvinceDAO provinceDAO = Factory.CreateProvinceDAO();
                provinceDAO.Delete(entity);
                Monitors.Monitor.CreateDeleteProvince(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        #endregion

        #region District
        /// <summary>
        /// Like the province lookup, returns a single DistrictEntity for the id despite the "All"
        /// in its name.
        /// </summary>
        public DistrictEntity SelectAllDistrictById(int id)
        {
            try
            {
                IDistrictDAO districtDAO = Factory.CreateDistrictDAO();
                return districtDAO.SelectAllDistrictById(id);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Returns every district through the DAO's SelectAll.
        /// </summary>
        public IList<DistrictEntity> SelectAllDistrictEntity()
        {
            try
            {
                IDistrictDAO districtDAO = Factory.CreateDistrictDAO();
                return districtDAO.SelectAll();
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Saves the district, then calls Monitor.CreateInsertDistrict.
        /// </summary>
        public void InsertDistrict(DistrictEntity entity)
        {
            try
            {
                IDistrictDAO districtDAO = Factory.CreateDistrictDAO();
                districtDAO.Save(entity);
                Monitors.Monitor.CreateInsertDistrict(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Update, then Monitor.CreateUpdateDistrict, each only after the previous step returns.
        /// </summary>
        public void UpdateDistrict(DistrictEntity entity)
        {
            try
            {
                IDistrictDAO districtDAO = Factory.CreateDistrictDAO();
                districtDAO.Update(entity);
                Monitors.Monitor.CreateUpdateDistrict(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Delete, then Monitor.CreateDeleteDistrict with the in-memory entity.
        /// </summary>
        public void DeleteDistrict(DistrictEntity entity)
        {
            try
            {
                IDistrictDAO districtDAO = Factory.CreateDistrictDAO();
                districtDAO.Delete(entity);
                Monitors.Monitor.CreateDeleteDistrict(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Filters districts by both the national id and the province id, passing both to the DAO
        /// in that order.
        /// </summary>
        public IList<DistrictEntity> SelectAllDistrictByIdNationalandIDProvince(int idNational, int idProvince)
        {
            try
            {
                IDistrictDAO districtDAO = Factory.CreateDistrictDAO();
                return districtDAO.SelectAllDistrictByIdNationalandIDProvince(idNational, idProvince);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        #endregion
 
        #region Supplier

        /// <summary>
        /// The isLabo filter is an int passed to the DAO as given; which values select which
        /// suppliers is decided by SelectAllSupplierByIsLabo.
        /// </summary>
        public IList<SupplierEntity> SelectAllSupplierByIsLabo(int isLabo)
        {
            try
            {
                ISupplierDAO supplierDAO = Factory.CreateSupplierDAO();
                return supplierDAO.SelectAllSupplierByIsLabo(isLabo);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }

        }

        /// <summary>
        /// Looks up one supplier by id with the given lazyState; errors pass through
        /// AbstractTranslator before being thrown.
        /// </summary>
        public SupplierEntity SelectSupplierById(int id, bool lazyState)
        {
            try
            {
               
                ISupplierDAO supplierDAO = Factory.CreateSupplierDAO();                
                SupplierEntity ent = supplierDAO.SelectById(id, lazyState);

                return ent;

            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw AbstractTranslator.ThrowException(ex);
            }
        }
        /// <summary>
        /// Returns all suppliers with the DAO's default loading; the overloads below take
        /// lazyState.
        /// </summary>
        public IList<SupplierEntity> SelectAllSupplierEntity()
        {
            try
            {
                ISupplierDAO supplierDAO = Factory.CreateSupplierDAO();
                return supplierDAO.SelectAll();
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Makes the same DAO call as SelectAllSupplier below, so the two methods return the same
        /// result for the same lazyState.
        /// </summary>
        public IList<SupplierEntity> SelectAllSupplierEntity(bool lazyState)
        {
            try
            {
                ISupplierDAO supplierDAO = Factory.CreateSupplierDAO();
                return supplierDAO.SelectAll(lazyState);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// Identical in effect to SelectAllSupplierEntity(bool): both call SelectAll(lazyState) on
        /// a new supplier DAO.
        /// </summary>
        public IList<SupplierEntity> SelectAllSupplier(bool lazyState)
        {
            try
            {
                ISupplierDAO supplierDAO = Factory.CreateSupplierDAO();
                return supplierDAO.SelectAll(lazyState);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// Deletes the supplier with no transaction, then calls Monitor.CreateDeleteSupplier; its
        /// material links are not removed by this method.
        /// </summary>
        public void DeleteSupplier(SupplierEntity entity)
        {
            try
            {
                ISupplierDAO supplierDAO = Factory.CreateSupplierDAO();
                supplierDAO.Delete(entity);
                Monitors.Monitor.CreateDeleteSupplier(entity);
            }
            catch (Exception ex)
            {

                log.Error(userName, ex.Message);
                throw ex;
            }

        }

        /// <summary>
        /// Saves the supplier alone, then calls Monitor.CreateInsertSupplier; SaveSupplier is the
        /// variant that also saves material links, without a monitor call.
        /// </summary>
        public void InsertSupplier(SupplierEntity entity)
        {
            try
            {
                ISupplierDAO supplierDAO = Factory.CreateSupplierDAO();
                supplierDAO.Save(entity);
                Monitors.Monitor.CreateInsertSupplier(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Saves a supplier and its material links in one transaction: the supplier is saved first
        /// so its Id exists, then each link gets that Id and a back-reference and is saved, and the
        /// commit comes after the last link.
        /// </summary>
        public void SaveSupplier(SupplierEntity entity, IList<Supplier_MaterialsEntity> list)
        {
            try
            {
                TransactionManager trans = TransactionManager.getTransactionManager();
                trans.BeginTransaction();
                ISupplierDAO daoSupplier = Factory.CreateSupplierDAO();
                ISupplier_MaterialsDAO daoSupplier_Materials = Factory.CreateSupplier_MaterialsDAO();
                daoSupplier.Save(entity, TransactionState.UseCurrentTransactionHolder);
                // The list becomes the supplier's collection before the links are saved; an empty
                // list saves only the supplier, and a null list throws here only at list.Count,
                // after the supplier save, leading to rollback.
                entity.FKtbSupplierMaterials = list;
                for (int i = 0; i < list.Count; i++)
                {
                    // With a supplier Id of 9, every link gets SupplierID 9 and Supplier pointing
                    // at this entity before Save.
                    list[i].Id.SupplierID = entity.Id;
                    list[i].Supplier = entity;
                    daoSupplier_Materials.Save(list[i], TransactionState.UseCurrentTransactionHolder);
                }
                trans.CommitTransaction();

            }
            catch (Exception ex)
            {
                TransactionManager.getTransactionManager().RollbackTransaction();

                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Updates the supplier and then saves each listed link in the same transaction; links
        /// already stored and missing from the list are not deleted, and each listed link goes to
        /// Save, never Update.
        /// </summary>
        public void SaveUpdateSupplier(SupplierEntity entity, IList<Supplier_MaterialsEntity> list)
        {
            try
            {
                TransactionManager trans = TransactionManager.getTransactionManager();
                trans.BeginTransaction();
                ISupplierDAO daoSupplier = Factory.CreateSupplierDAO();
                ISupplier_MaterialsDAO daoSupplier_Materials = Factory.CreateSupplier_MaterialsDAO();
                daoSupplier.Update(entity, TransactionState.UseCurrentTransactionHolder);
                entity.FKtbSupplierMaterials = list;
                for (int i = 0; i < list.Count; i++)
                {
                    // The supplier's existing Id is copied into each link key, so links created
                    // for a new material of this supplier get the correct SupplierID before Save.
                    list[i].Id.SupplierID = entity.Id;
                    list[i].Supplier = entity;
                    daoSupplier_Materials.Save(list[i], TransactionState.UseCurrentTransactionHolder);
                }
                trans.CommitTransaction();

            }
            catch (Exception ex)
            {
                TransactionManager.getTransactionManager().RollbackTransaction();

                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Updates the supplier alone and calls Monitor.CreateUpdateSupplier; its material links
        /// are left as they are.
        /// </summary>
        public void UpdateSupplier(SupplierEntity entity)
        {
            try
            {
                ISupplierDAO supplierDAO = Factory.CreateSupplierDAO();
                supplierDAO.Update(entity);
                Monitors.Monitor.CreateUpdateSupplier(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Forwards the search text to SelectSupplierByName and rethrows errors as caught.
        /// </summary>
        public IList<SupplierEntity> SelectSupplierByName(string txtNameSearch)
        {
            try
            {
                ISupplierDAO daoSupplier = Factory.CreateSupplierDAO();
                return daoSupplier.SelectSupplierByName(txtNameSearch);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// The lazyState overload of the name search; unlike the overload above, it rethrows
        /// through AbstractTranslator.
        /// </summary>
        public IList<SupplierEntity> SelectSupplierByName(string txtNameSearch, bool lazyState)
        {
            try
            {
                ISupplierDAO daoSupplier = Factory.CreateSupplierDAO();
                return daoSupplier.SelectSupplierByName(txtNameSearch, lazyState);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw AbstractTranslator.ThrowException(ex);
            }
        }
        #endregion

        #region InsuranceBranch
        /// <summary>
        /// Returns every insurance branch through the DAO's SelectAll.
        /// </summary>
        public IList<InsuranceBranchEntity> SelectAllInsuranceBranch()
        {
            try
            {
                IInsuranceBranchDAO insuranceBranchDAO = Factory.CreateInsuranceBranchDAO();
                return insuranceBranchDAO.SelectAll();
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Creates the DAO and returns its SelectById result on one line; errors are logged and
        /// rethrown as caught.
        /// </summary>
        public InsuranceBranchEntity SelectInsuranceBranchById(int id)
        {
            try
            {
                IInsuranceBranchDAO insuranceBranchDAO = Factory.CreateInsuranceBranchDAO(); return insuranceBranchDAO.SelectById(id);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Delete, then Monitor.CreateDeleteInsuranceBranch with the in-memory entity.
        /// </summary>
        public void DeleteInsuranceBranch(InsuranceBranchEntity entity)
        {
            try
            {
                IInsuranceBranchDAO insuranceBranchDAO = Factory.CreateInsuranceBranchDAO();
                insuranceBranchDAO.Delete(entity);
                Monitors.Monitor.CreateDeleteInsuranceBranch(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Saves the branch, then calls Monitor.CreateInsertnsuranceBranch, the monitor method name
        /// as it stands.
        /// </summary>
        public void InsertInsuranceBranch(InsuranceBranchEntity entity)
        {
            try
            {
                IInsuranceBranchDAO daoInsuranceBranch = Factory.CreateInsuranceBranchDAO();
                daoInsuranceBranch.Save(entity);
                Monitors.Monitor.CreateInsertnsuranceBranch(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Update, then Monitor.CreateUpdateInsuranceBranch, each reached only after the previous
        /// step returns.
        /// </summary>
        public void UpdateInsuranceBranch(InsuranceBranchEntity entity)
        {
            try
            {
                IInsuranceBranchDAO insuranceBranchDAO = Factory.CreateInsuranceBranchDAO();
                insuranceBranchDAO.Update(entity);
                Monitors.Monitor.CreateUpdateInsuranceBranch(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Forwards the search text to SelectInsuranceBranchByName unchanged.
        /// </summary>
        public IList<InsuranceBranchEntity> SelectInsuranceBranchByName(string txtNameSearch)
        {
            try
            {
                IInsuranceBranchDAO daoInsuranceBranch = Factory.CreateInsuranceBranchDAO();
                return daoInsuranceBranch.SelectInsuranceBranchByName(txtNameSearch);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

       
        #endregion

        #region ExpenseLabo
        /// <summary>
        /// Returns every labo expense through the DAO's SelectAll; the methods below narrow by
        /// date, labo, material or patient.
        /// </summary>
        public IList<ExpenseLaboEntity> SelectAllExpenseLaboEntity()
        {
            try
            {
                IExpenseLaboDAO LaboDAO = Factory.CreateExpenseLaboDAO();
                return LaboDAO.SelectAll();
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Saves the labo expense, then calls Monitor.CreateInsertExpenseLabo.
        /// </summary>
        public void InsertExpenseLabo(ExpenseLaboEntity entity)
        {
            try
            {
                IExpenseLaboDAO LaboDAO = Factory.CreateExpenseLaboDAO();
                LaboDAO.Save(entity);
                Monitors.Monitor.CreateInsertExpenseLabo(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Update, then Monitor.CreateUpdateExpenseLabo; a monitor failure leaves the update
        /// applied and is rethrown.
        /// </summary>
        public void UpdateExpenseLabo(ExpenseLaboEntity entity)
        {
            try
            {
                IExpenseLaboDAO LaboDAO = Factory.CreateExpenseLaboDAO();
                LaboDAO.Update(entity);
                Monitors.Monitor.CreateUpdateExpenseLabo(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Delete, then Monitor.CreateDeleteExpenseLabo with the entity as passed in.
        /// </summary>
        public void DeleteExpenseLabo(ExpenseLaboEntity entity)
        {
            try
            {
                IExpenseLaboDAO LaboDAO = Factory.CreateExpenseLaboDAO();
                LaboDAO.Delete(entity);
                Monitors.Monitor.CreateDeleteExpenseLabo(entity);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Passes both bounds to the DAO as given; whether they are inclusive and how time of day
        /// is handled is decided by SelectAllExpenseLaboByDateTime.
        /// </summary>
        public IList<ExpenseLaboEntity> SelectAllExpenseLaboByDateTime(DateTime fromDate, DateTime toDate)
        {
            try
            {
                IExpenseLaboDAO LaboDAO = Factory.CreateExpenseLaboDAO();
                return LaboDAO.SelectAllExpenseLaboByDateTime(fromDate, toDate);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Filters labo expenses by the labo's integer id only.
        /// </summary>
        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdLabo(int idLabo)
        {
            try
            {
                IExpenseLaboDAO LaboDAO = Factory.CreateExpenseLaboDAO();
                return LaboDAO.SelectAllExpenseLabo_ByIdLabo(idLabo);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Filters by expense code, passed to the DAO without trimming or case changes.
        /// </summary>
        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByExpenseCode(string ExpenseCode)
        {
            try
            {
                IExpenseLaboDAO LaboDAO = Factory.CreateExpenseLaboDAO();
                return LaboDAO.SelectAllExpenseLabo_ByExpenseCode(ExpenseCode);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Filters by patient id; the name-based variant below serves callers that hold only a
        /// name.
        /// </summary>
        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByPatientID(int PatientID)
        {
            try
            {
                IExpenseLaboDAO LaboDAO = Factory.CreateExpenseLaboDAO();
                return LaboDAO.SelectAllExpenseLabo_ByPatientID(PatientID);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Passes the patient name as typed; how it is matched is left to the DAO query.
        /// </summary>
        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByPatientName(string PatientName)
        {
            try
            {
                IExpenseLaboDAO LaboDAO = Factory.CreateExpenseLaboDAO();
                return LaboDAO.SelectAllExpenseLabo_ByPatientName(PatientName);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Combines the labo id and the material id in a single DAO query, in that argument order.
        /// </summary>
        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdLaboAndIdMaterial(int idLabo, int idMaterialLabo)
        {
            try
            {
                IExpenseLaboDAO LaboDAO = Factory.CreateExpenseLaboDAO();
                return LaboDAO.SelectAllExpenseLabo_ByIdLaboAndIdMaterial(idLabo, idMaterialLabo);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Filters by material id alone, regardless of labo.
        /// </summary>
        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdMaterialLabo(int idMaterialLabo)
        {
            try
            {
                IExpenseLaboDAO LaboDAO = Factory.CreateExpenseLaboDAO();
                return LaboDAO.SelectAllExpenseLabo_ByIdMaterialLabo(idMaterialLabo);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Combines the labo id with the date range; the range bounds behave as in
        /// SelectAllExpenseLaboByDateTime only if the DAO treats them alike.
        /// </summary>
        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdDateTimeLabo(int idLabo, DateTime fromDate, DateTime toDate)
        {
            try
            {
                IExpenseLaboDAO LaboDAO = Factory.CreateExpenseLaboDAO();
                return LaboDAO.SelectAllExpenseLabo_ByIdDateTimeLabo(idLabo, fromDate, toDate);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Combines the material id with the date range, passed through unchanged.
        /// </summary>
        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdDateTimeMaterialLabo(int idMaterialLabo, DateTime fromDate, DateTime toDate)
        {
            try
            {
                IExpenseLaboDAO LaboDAO = Factory.CreateExpenseLaboDAO();
                return LaboDAO.SelectAllExpenseLabo_ByIdDateTimeMaterialLabo(idMaterialLabo, fromDate, toDate);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Applies all four filters in one DAO query; the arguments are passed in the order labo,
        /// material, from-date, to-date.
        /// </summary>
        public IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByDateTimeIdLaboIdMaterial(int idLabo, int idMaterialLabo, DateTime fromDate, DateTime toDate)
        {
            try
            {
                IExpenseLaboDAO LaboDAO = Factory.CreateExpenseLaboDAO();
                return LaboDAO.SelectAllExpenseLabo_ByDateTimeIdLaboIdMaterial(idLabo,idMaterialLabo, fromDate, toDate);
            }
            catch (Exception ex)
            {
                log.Error(userName, ex.Message);
                throw ex;
            }
        }
        #endregion
        #endregion
    }
}
