/*
 * Declares the contract that AbstractServiceFactory.CreatePermissionServices returns: counting
 * current connections, log in by user name and password, reading and writing users and groups, and
 * group permissions keyed by group ID and function ID.
 */
using System;
using System.Collections.Generic;
using Entities;

namespace ISevicesLib
{
    /// <summary>
    /// The calls of PermissionServices that the program's screens make: users, log in, groups and group permissions.
    /// </summary>
    public interface IPermissionServices
    {
        /// <summary>
        /// The connect tests expect at least 1 here once InitDaoFactory has succeeded.
        /// </summary>
        int SelectCountCurrentConnection();
        UserEntity LogIn(String userName, String password);
        IList<UserEntity> SelectAllUser();
        IList<UserEntity> SelectAllUser(bool lazyState);
        UserEntity SelectUserById(int id, bool lazyState);
        UserEntity SelectUserById(int id);
        /// <summary>
        /// The audit tests expect a successful insert to append a line containing "Insert
        /// UserEntity Id = ".
        /// </summary>
        void InsertUser(UserEntity entity);
        void UpdateUser(UserEntity entity);
        void UpdateUser(UserEntity entity, IList<Additional_User_PermissionEntity> list);
        void DeleteUser(UserEntity entity);
        IList<UserEntity> SelectUserByGroupID(int groupID);
        IList<UserEntity> SelectUserWithIdByGroupID(int groupID);
        IList<UserEntity> SelectUserByUserName(string userName);
        IList<GroupEntity> SelectAllGroup(bool lazyState);
        GroupEntity SelectGroupById(int id);
        /// <summary>
        /// Takes both parts of Group_PermissionPK: the int group ID and the string function ID.
        /// </summary>
        Group_PermissionEntity SelectGroup_PermissionById(int groupID, String functionID);
        void UpdateOrInsertListGroup_Permission(List<Group_PermissionEntity> list);
        IList<Group_PermissionEntity> SelectGPByGroupID(int groupID);
        void DeleteGroupPermission(IList<Group_PermissionEntity> list);
        IList<Group_PermissionEntity> SelectGroup_PermissionByGroupIDWithAccessLevel(int groupID);
        IList<Group_PermissionEntity> SelectAllGroup_Permission(bool lazyState);
        void InsertGroupPermissionList(IList<Group_PermissionEntity> list);
    }
}
