/*
 * Declares the contract that AbstractServiceFactory.CreateModuleComponentServices returns: reading
 * and saving modules and functions, inserting, updating and deleting groups with or without their
 * permission lists, additional user permissions, and access levels.
 */
using System.Collections.Generic;
using Entities;

namespace ISevicesLib
{
    /// <summary>
    /// The calls of ModuleComponentServices that the program's screens make: modules, functions, groups, additional user permissions and access levels.
    /// </summary>
    public interface IModuleComponentServices
    {
        IList<ModuleEntity> SelectAllModule(bool lazyState);
        IList<ModuleEntity> SelectAllModuleByLicenseKey(IList<Communication.Module.IModule> mm_list, bool lazyState);
        /// <summary>
        /// The parameter is named functionID but takes a module Id; the audit tests pass module.Id
        /// and expect null when no such module is stored.
        /// </summary>
        ModuleEntity SelectModuleById(string functionID, bool lazyState);
        void SaveModule(ModuleEntity entity);
        /// <summary>
        /// The audit tests expect a function whose module is not stored to fail with the
        /// foreign-key message, and expect the module sent in the same call not to be kept either.
        /// </summary>
        void SaveModuleAndFunction(IList<ModuleEntity> listModule, IList<FunctionEntity> listFunction);
        IList<FunctionEntity> SelectAllFunctionByModuleID(string moduleID);
        FunctionEntity SelectFuncionById(string functionID);
        void SaveFunction(FunctionEntity entity);
        IList<FunctionEntity> SelectAllFunctionByModuleIDList(string moduleIDList);
        void UpdateOrInsertGroup(GroupEntity entity);
        void UpdateGroup(GroupEntity entity);
        void InsertGroup(GroupEntity entity);
        void InsertGroupWithGroupPermissionList(GroupEntity entity, IList<Group_PermissionEntity> list);
        void DeleteGroup(GroupEntity entity);
        void DeleteGroupWithGroupPermissionList(GroupEntity entity, IList<Group_PermissionEntity> list);
        IList<Additional_User_PermissionEntity> SelectAllAdditional_User_Permission();
        void SaveOrUpdateAdditional_User_Permission(Additional_User_PermissionEntity entity);
        IList<Access_LevelEntity> SelectAllAccess_LevelEntity();
        IList<Access_LevelEntity> SelectAllAccessLevel();
        IList<Access_LevelEntity> SelectAllAccessLevel(bool lazyState);
    }
}
