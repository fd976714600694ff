/*
 * Service layer over module, function, group, group-permission, additional-user-permission and
 * access-level data. Most public methods ask the Factory for a DAO, make one call, and pass
 * failures on, either rethrown as caught or through AbstractTranslator.ThrowException. Multi-step
 * writes get the TransactionManager, begin a transaction, pass NoCommiAndNoBeginTransaction on
 * every DAO write, commit, and roll back in the catch before rethrowing. Where the Monitor is
 * notified, that happens only after the DAO calls and any commit have returned.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ExceptionTranslator;
using Entities;
using Entities.PrimaryKeys;
using DataServices.Base;
using ISevicesLib;
using DAOInterfaces;
using DAOInterfaces.Transactions;


namespace DataServices
{
    public class ModuleComponentServices : BaseSevices, IModuleComponentServices
    {
        /// <summary>
        /// lazyState goes straight to the DAO, and any exception is rethrown without translation.
        /// </summary>
        public IList<ModuleEntity> SelectAllModule(bool lazyState)
        {
            try
            {
                IModuleDAO moduleDAO = Factory.CreateModuleDAO();
                return moduleDAO.SelectAll(lazyState);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Keeps only modules whose Id equals some ModuleID in mm_list, using a nested scan over
        /// both lists, so the cost grows as modules times entries. Output order follows the DAO
        /// list, and a module that matches two entries is added twice. For example, modules A, B, C
        /// with entries for C and A give the result A, C. An empty mm_list yields an empty list,
        /// and a null mm_list throws when Count is read.
        /// </summary>
        public IList<ModuleEntity> SelectAllModuleByLicenseKey(IList<Communication.Module.IModule> mm_list, bool lazyState)
        {
            try
            {
                IModuleDAO moduleDAO = Factory.CreateModuleDAO();
                IList<ModuleEntity> moduleList_Add_License = moduleDAO.SelectAll(lazyState);
                IList<ModuleEntity> listTemp = new List<ModuleEntity>();
                if (mm_list.Count > 0)
                {
                    for (int i = 0; i < moduleList_Add_License.Count; i++)
                    {
                        for (int j = 0; j < mm_list.Count; j++)
                        {
                            if (moduleList_Add_License[i].Id == mm_list[j].ModuleID)
                            {
                                listTemp.Add(moduleList_Add_License[i]);
                            }
                            else
                            {
                                continue;
                            }

                        }
                    }
                }
                // The list returned by SelectAll is emptied and the variable is pointed at the
                // filtered copy, so only matches are returned.
                moduleList_Add_License.Clear();
                moduleList_Add_License = listTemp;
                return moduleList_Add_License;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unlike most readers here, failures go through AbstractTranslator.ThrowException, and
        /// whatever it returns is thrown.
        /// </summary>
        public ModuleEntity SelectModuleById(string functionID, bool lazyState)
        {
            try
            {
                IModuleDAO moduleDAO = Factory.CreateModuleDAO();
                return moduleDAO.SelectById(functionID, lazyState);
            }
            catch (Exception e)
            {
                throw AbstractTranslator.ThrowException(e);
            }
        }
        /// <summary>
        /// The insert event is raised only after Save returns, so a failed save records no event.
        /// </summary>
        public void SaveModule(ModuleEntity entity)
        {
            try
            {
                IModuleDAO moduleDAO = Factory.CreateModuleDAO();
                moduleDAO.Save(entity);
                Monitor.CreateInsertModuleEvent(entity);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Writes all modules and then all functions inside one transaction. If any step throws,
        /// the catch rolls back and rethrows.
        /// </summary>
        public void SaveModuleAndFunction(IList<ModuleEntity> listModule, IList<FunctionEntity> listFunction)
        {
            try
            {

                TransactionManager ctx = TransactionManager.getTransactionManager();
                ctx.BeginTransaction();

                // Both helpers pass NoCommiAndNoBeginTransaction on each write, so the begin above
                // and the commit below are the only transaction boundaries this method issues.
                SaveOrUpdateModule(listModule);
                SaveOrUpdateFunction(listFunction);
                ctx.CommitTransaction();
            }
            catch (Exception e)
            {
                // ctx is scoped to the try block, so the manager is fetched again here to roll
                // back.
                TransactionManager.getTransactionManager().RollbackTransaction();
                throw e;
            }

        }

        /// <summary>
        /// Upserts each item. A SelectById probe on the item's Id picks Save when nothing is found
        /// and Update otherwise. For example, three items where only the second already exists
        /// produce Save, Update, Save. Errors are translated by AbstractTranslator.
        /// </summary>
        private void SaveOrUpdateModule(IList<ModuleEntity> listModule)
        {
            try
            {
                IModuleDAO moduleDAO = Factory.CreateModuleDAO();
                ModuleEntity moduleEntity = null;

                for (int i = 0; i < listModule.Count; i++)
                {
                    moduleEntity = moduleDAO.SelectById(listModule[i].Id);

                    if (moduleEntity == null)
                    {
                        moduleDAO.Save(listModule[i], TransactionState.NoCommiAndNoBeginTransaction);
                    }
                    else
                    {
                        moduleDAO.Update(listModule[i], TransactionState.NoCommiAndNoBeginTransaction);
                    }
                }
            }
            catch (Exception e)
            {
                throw AbstractTranslator.ThrowException(e);
            }

        }

        /// <summary>
        /// Uses the same probe-then-Save-or-Update loop as SaveOrUpdateModule, applied to functions
        /// through the function DAO.
        /// </summary>
        private void SaveOrUpdateFunction(IList<FunctionEntity> listFunction)
        {
            try
            {
                IFunctionDAO functionDAO = Factory.CreateFunctionDAO();
                FunctionEntity functionEntity = null;

                for (int i = 0; i < listFunction.Count; i++)
                {
                    functionEntity = functionDAO.SelectById(listFunction[i].Id);

                    if (functionEntity == null)
                    {
                        functionDAO.Save(listFunction[i], TransactionState.NoCommiAndNoBeginTransaction);
                    }
                    else
                    {
                        functionDAO.Update(listFunction[i], TransactionState.NoCommiAndNoBeginTransaction);
                    }
                }
            }
            catch (Exception e)
            {
                throw AbstractTranslator.ThrowException(e);
            }

        }

        /// <summary>
        /// Reads the functions through the module's FKFunctionModule collection rather than
        /// querying functions. An unknown module id returns a new empty list instead of null.
        /// </summary>
        public IList<FunctionEntity> SelectAllFunctionByModuleID(string moduleID)
        {
            try
            {
                IModuleDAO moduleDAO = Factory.CreateModuleDAO();
                ModuleEntity moduleEntity = moduleDAO.SelectById(moduleID);
                if (moduleEntity == null) return new List<FunctionEntity>();

                return moduleEntity.FKFunctionModule;
            }
            catch (Exception e)
            {
                throw AbstractTranslator.ThrowException(e);
            }
        }
        public FunctionEntity SelectFuncionById(string functionID)
        {
            try
            {
                IFunctionDAO functionDAO = Factory.CreateFunctionDAO();
                return functionDAO.SelectById(functionID);
            }
            catch (Exception e)
            {
                throw AbstractTranslator.ThrowException(e);
            }
        }
        public void SaveFunction(FunctionEntity entity)
        {
            try
            {
                IFunctionDAO functionDAO = Factory.CreateFunctionDAO();
                functionDAO.Save(entity);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// moduleIDList is a single string handed unchanged to the DAO, so its format is whatever
        /// SelectAllByModuleIDList accepts.
        /// </summary>
        public IList<FunctionEntity> SelectAllFunctionByModuleIDList(string moduleIDList)
        {
            try
            {
                IFunctionDAO functionDAO = Factory.CreateFunctionDAO();
                return functionDAO.SelectAllByModuleIDList(moduleIDList);

            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Leaves the insert-or-update choice to the DAO's SaveOrUpdate. Unlike UpdateGroup and
        /// InsertGroup, it raises no monitor event.
        /// </summary>
        public void UpdateOrInsertGroup(GroupEntity entity)
        {
            try
            {
                IGroupDAO groupDAO = Factory.CreateGroupDAO();
                groupDAO.SaveOrUpdate(entity);
            }
            catch (Exception e)
            {
                throw e;
            }
        }        
        public void UpdateGroup(GroupEntity entity)
        {
            try
            {
                IGroupDAO groupDAO = Factory.CreateGroupDAO();
                groupDAO.Update(entity);
                Monitor.CreateOnUpdateGroupEvent(entity);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public void InsertGroup(GroupEntity entity)
        {
            try
            {
                IGroupDAO groupDAO = Factory.CreateGroupDAO();
                groupDAO.Save(entity);
                Monitor.CreateOnInsertGroupEvent(entity);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Saves the group, then each permission keyed by function and group, then updates the
        /// group with the list, all in one transaction. The insert event fires only after the
        /// commit.
        /// </summary>
        public void InsertGroupWithGroupPermissionList(GroupEntity entity, IList<Group_PermissionEntity> list)
        {
            try
            {
                TransactionManager ctx = TransactionManager.getTransactionManager();
                ctx.BeginTransaction();
                IGroupDAO groupDAO = Factory.CreateGroupDAO();
                IGroup_PermissionDAO groupPermissionDAO = Factory.CreateGroup_PermissionDAO();


                groupDAO.Save(entity, TransactionState.NoCommiAndNoBeginTransaction);

                for (int i = 0; i < list.Count; i++)
                {
                    // The key takes entity.Id after the group Save, so it carries whatever Id the
                    // group holds at that point. An item whose Function is null throws here, which
                    // rolls back the whole batch.
                    Group_PermissionPK Id = new Group_PermissionPK();
                    Id.FunctionID = list[i].Function.Id;
                    Id.GroupID = entity.Id;

                    list[i].Id = Id;
                    // Each permission gets its back-reference to the group before it is saved.
                    list[i].Group = entity;
                    groupPermissionDAO.Save(list[i], TransactionState.NoCommiAndNoBeginTransaction);
                }

                // The caller's list becomes the group's permission collection, and the group is
                // written again inside the same transaction.
                entity.Group_PermissionListByGroupID = list;
                groupDAO.Update(entity, TransactionState.NoCommiAndNoBeginTransaction);
                ctx.CommitTransaction();

                Monitor.CreateOnInsertGroupEvent(entity);
            }
            catch (Exception e)
            {
                TransactionManager.getTransactionManager().RollbackTransaction();
                throw e;
            }

        }


        public void DeleteGroup(GroupEntity entity)
        {
            try
            {
                IGroupDAO groupDAO = Factory.CreateGroupDAO();
                groupDAO.Delete(entity);
                Monitor.CreateOnDeleteGroupEvent(entity);
             
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Deletes the given permission rows first and the group last, inside one transaction. The
        /// delete event fires only after the commit.
        /// </summary>
        public void DeleteGroupWithGroupPermissionList(GroupEntity entity, IList<Group_PermissionEntity> list)
        {
            try
            {
                TransactionManager ctx = TransactionManager.getTransactionManager();
                ctx.BeginTransaction();
                IGroup_PermissionDAO groupPermissionDAO = Factory.CreateGroup_PermissionDAO();
                IGroupDAO groupDAO = Factory.CreateGroupDAO();
          
                // Both collections on the group are set to null before any delete, so the group is
                // deleted without its user and permission lists attached.
                entity.FKUserGroup = null;
                entity.Group_PermissionListByGroupID = null;
                for (int i = 0; i < list.Count; i++)
                {
                    groupPermissionDAO.Delete(list[i], TransactionState.NoCommiAndNoBeginTransaction);
                }
                groupDAO.Delete(entity, TransactionState.NoCommiAndNoBeginTransaction);
                ctx.CommitTransaction();
                Monitor.CreateOnDeleteGroupEvent(entity);
            }
            catch (Exception e)
            {
                TransactionManager.getTransactionManager().RollbackTransaction();
                throw e;
            }
        }

        public IList<Additional_User_PermissionEntity> SelectAllAdditional_User_Permission()
        {
            try
            {
                IAdditional_User_PermissionDAO addPermissionDAO = Factory.CreateAdditional_User_PermissionDAO();
                return addPermissionDAO.SelectAll();

            }
            catch (Exception e)
            {
                throw e;
            }

        }
        /// <summary>
        /// Chooses Update or Save by loading every additional permission and looking for one with
        /// the same FunctionID and UserID pair, stopping at the first match. For example, an
        /// existing pair (F1, 7) and an entity with (F1, 7) leads to Update, while (F1, 8) leads to
        /// Save. No transaction wraps the lookup and the write.
        /// </summary>
        public void SaveOrUpdateAdditional_User_Permission(Additional_User_PermissionEntity entity)
        {
            try
            {
                IAdditional_User_PermissionDAO addPermissionDAO = Factory.CreateAdditional_User_PermissionDAO();
                IList<Additional_User_PermissionEntity> listAdditionalPermission = SelectAllAdditional_User_Permission();
                Boolean isUpdate = false;
                for (int j = 0; j < listAdditionalPermission.Count; j++)
                {
                    if ((entity.Id.FunctionID == listAdditionalPermission[j].Id.FunctionID) && (entity.Id.UserID == listAdditionalPermission[j].Id.UserID))
                    {
                        isUpdate = true;
                        break;
                    }
                }
                if (isUpdate) addPermissionDAO.Update(entity);
                else
                    addPermissionDAO.Save(entity);
                
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        public IList<Access_LevelEntity> SelectAllAccess_LevelEntity()
        {
            try
            {
                IAccess_LevelDAO accessLevelDAO = Factory.CreateAccess_LevelDAO();
                return accessLevelDAO.SelectAll();
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Makes the same DAO call as SelectAllAccess_LevelEntity.
        /// </summary>
        public IList<Access_LevelEntity> SelectAllAccessLevel()
        {
            try
            {
                IAccess_LevelDAO accessLevelDAO = Factory.CreateAccess_LevelDAO();
                return accessLevelDAO.SelectAll();
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// This overload forwards lazyState to the DAO's SelectAll.
        /// </summary>
        public IList<Access_LevelEntity> SelectAllAccessLevel(bool lazyState)
        {
            try
            {
                IAccess_LevelDAO accessLevelDAO = Factory.CreateAccess_LevelDAO();
                return accessLevelDAO.SelectAll(lazyState);
            }
            catch (Exception e)
            {
                throw e;
            }
        }   
    }
}
