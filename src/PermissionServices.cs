/*
 * Service layer for users, groups, group permissions and additional user permissions, including
 * login and a count from SelectCountCurrentConnection. Each method gets a DAO from the Factory,
 * makes one or a few calls, and either rethrows failures or passes them through
 * AbstractTranslator.ThrowException. Batch writes follow one of two patterns. The first is a
 * TransactionManager transaction begun and committed here, with NoCommiAndNoBeginTransaction on
 * every DAO call and a rollback in the catch. The second is a chain where the first DAO call gets
 * NoCommitTransaction, middle calls get NoCommiAndNoBeginTransaction and the last gets
 * CommitTransaction. User inserts, updates and deletes report to the Monitor after the DAO work
 * returns.
 */
using System;
using System.Collections.Generic;
using ExceptionTranslator;
using DataServices.Base;
using ISevicesLib;
using Entities;
using Entities.PrimaryKeys;
using DAOInterfaces;
using DAOInterfaces.Transactions;



namespace DataServices
{
    public class PermissionServices : BaseSevices, IPermissionServices
    {


        /// <summary>
        /// Returns the DAO's count unchanged; what counts as a current connection is decided inside
        /// SelectCountCurrentConnection.
        /// </summary>
        public int SelectCountCurrentConnection()
        {
            try
            {
                IUserDAO userDAO = Factory.CreateUserDAO();
                int records = userDAO.SelectCountCurrentConnection();
                return records;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Credentials go straight to the DAO's LogIn. Whatever it returns, including for unknown
        /// credentials, is passed back with no check here.
        /// </summary>
        public UserEntity LogIn(String userName, String password)
        {
            try
            {
                IUserDAO userDAO = Factory.CreateUserDAO();
                UserEntity user = userDAO.LogIn(userName, password);
                return user;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public IList<UserEntity> SelectAllUser()
        {
            try
            {
                IUserDAO userDAO = Factory.CreateUserDAO();
                return userDAO.SelectAll();

            }
            catch (Exception e)
            {
                throw e;
            }

        }

        public IList<UserEntity> SelectAllUser(bool lazyState)
        {
            try
            {
                IUserDAO userDAO = Factory.CreateUserDAO();
                IList<UserEntity> users = userDAO.SelectAll(lazyState);
                return users;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Both SelectUserById overloads translate failures through AbstractTranslator instead of
        /// rethrowing them as caught.
        /// </summary>
        public UserEntity SelectUserById(int id, bool lazyState)
        {
            try
            {
                IUserDAO userDAO = Factory.CreateUserDAO();
                return userDAO.SelectById(id, lazyState);
            }
            catch (Exception e)
            {
                throw AbstractTranslator.ThrowException(e);
            }
        }
        public UserEntity SelectUserById(int id)
        {

            try
            {
                IUserDAO userDAO = Factory.CreateUserDAO();
                return userDAO.SelectById(id);
            }
            catch (Exception e)
            {
                throw AbstractTranslator.ThrowException(e);
            }
        }
        /// <summary>
        /// The insert event is raised only after Save returns.
        /// </summary>
        public void InsertUser(UserEntity entity)
        {
            try
            {
                IUserDAO userDAO = Factory.CreateUserDAO();
                userDAO.Save(entity);
                Monitor.CreateInsertUser(entity);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public void UpdateUser(UserEntity entity)
        {
            try
            {
                IUserDAO userDAO = Factory.CreateUserDAO();
                userDAO.Update(entity);
                Monitor.CreateUpdateUser(entity);
            }
            catch (Exception e)
            {
                throw e;
            }

        }
        /// <summary>
        /// Saves each additional permission and appends it to the user's
        /// Additional_User_PermissionListByUserID, then updates the user, all in one transaction.
        /// The update event fires after the commit. That collection must be non-null, or the first
        /// Add throws and the catch rolls back.
        /// </summary>
        public void UpdateUser(UserEntity entity, IList<Additional_User_PermissionEntity> list)
        {
            try
            {
                TransactionManager ctx = TransactionManager.getTransactionManager();
                ctx.BeginTransaction();
                IUserDAO userDAO = Factory.CreateUserDAO();
                IAdditional_User_PermissionDAO additionalPermissionDAO = Factory.CreateAdditional_User_PermissionDAO();
                for (int i = 0; i < list.Count; i++)
                {
                    additionalPermissionDAO.Save(list[i], TransactionState.NoCommiAndNoBeginTransaction);
                    entity.Additional_User_PermissionListByUserID.Add(list[i]);
                }
                userDAO.Update(entity, TransactionState.NoCommiAndNoBeginTransaction);
                ctx.CommitTransaction();
                Monitor.CreateUpdateUser(entity);
            }
            catch (Exception e)
            {
                // ctx is out of scope in the catch, so the manager is fetched again for the
                // rollback.
                TransactionManager.getTransactionManager().RollbackTransaction();
                throw e;
            }

        }
        public void DeleteUser(UserEntity entity)
        {
            try
            {
                IUserDAO userDAO = Factory.CreateUserDAO();
                userDAO.Delete(entity);
                Monitor.CreateDeleteUser(entity);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Reads users through the group's FKUserGroup collection, passing false to SelectById. An
        /// unknown group yields a new empty list rather than null.
        /// </summary>
        public IList<UserEntity> SelectUserByGroupID(int groupID)
        {
            try
            {
                IGroupDAO groupDAO = Factory.CreateGroupDAO();
                GroupEntity groupEntity = groupDAO.SelectById(groupID, false);
                if (groupEntity == null) return new List<UserEntity>();
                return groupEntity.FKUserGroup;
            }
            catch (Exception e)
            {
                throw AbstractTranslator.ThrowException(e);
            }

        }
        /// <summary>
        /// Unlike SelectUserByGroupID, this asks the user DAO directly instead of going through the
        /// group entity.
        /// </summary>
        public IList<UserEntity> SelectUserWithIdByGroupID(int groupID)
        {
            try
            {
                IUserDAO userDAO = Factory.CreateUserDAO();
                return userDAO.SelectUserWithIdByGroupID(groupID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public IList<UserEntity> SelectUserByUserName(string userName)
        {
            try
            {
                IUserDAO userDAO = Factory.CreateUserDAO();
                // The property name is passed as a string, so the compiler does not check it
                // against the entity.
                return userDAO.SelectPropertyValueEqual("UserName", userName);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        //All Groups

        public IList<GroupEntity> SelectAllGroup(bool lazyState)
        {
            try
            {
                IGroupDAO groupDAO = Factory.CreateGroupDAO();
                IList<GroupEntity> list = new List<GroupEntity>();
                // The flag chooses between overloads rather than being forwarded. False calls
                // SelectAll(false), and true calls the parameterless SelectAll. The empty list
                // created above is replaced on both paths.
                if (!lazyState)
                {
                    list = groupDAO.SelectAll(false);
                }
                else
                {
                    list = groupDAO.SelectAll();
                }
                return list;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public GroupEntity SelectGroupById(int id)
        {
            try
            {
                IGroupDAO groupDAO = Factory.CreateGroupDAO();
                return groupDAO.SelectById(id);
            }
            catch (Exception e)
            {
                throw AbstractTranslator.ThrowException(e);
            }
        }

        /// <summary>
        /// Builds the composite key from groupID and functionID. When no row is found, null is
        /// returned.
        /// </summary>
        public Group_PermissionEntity SelectGroup_PermissionById(int groupID, String functionID)
        {
            try
            {
                Group_PermissionPK Id = new Group_PermissionPK();
                Id.GroupID = groupID;
                Id.FunctionID = functionID;
                IGroup_PermissionDAO groupPermissionDAO = Factory.CreateGroup_PermissionDAO();
                Group_PermissionEntity entity = groupPermissionDAO.SelectById(Id);
                if (entity == null)
                {
                    //  return null if the entity dont existe in the BD
                    return null;
                }
                return entity;
            }
            catch (Exception e)
            {
                throw AbstractTranslator.ThrowException(e);
            }

        }

        /// <summary>
        /// An empty list does nothing, and one item gets a plain SaveOrUpdate. Longer lists chain
        /// the transaction: the first item gets NoCommitTransaction, the middle items
        /// NoCommiAndNoBeginTransaction, and the last CommitTransaction. With 4 items, index 0 goes
        /// first, the loop handles 1 and 2, and index 3 commits. With 2 items the loop never runs.
        /// The catch does no rollback.
        /// </summary>
        public void UpdateOrInsertListGroup_Permission(List<Group_PermissionEntity> list)
        {
            try
            {
                IGroup_PermissionDAO GroupPermissionDAO = Factory.CreateGroup_PermissionDAO();
                if (list.Count <= 0) return;
                if (list.Count == 1)
                {
                    GroupPermissionDAO.SaveOrUpdate(list[0]);
                    return;
                }

                GroupPermissionDAO.SaveOrUpdate(list[0], TransactionState.NoCommitTransaction);

                // The bound Count - 1 leaves the last item for the committing call below.
                for (int i = 1; i < (list.Count - 1); i++)
                {
                    GroupPermissionDAO.SaveOrUpdate(list[i], TransactionState.NoCommiAndNoBeginTransaction);
                }

                GroupPermissionDAO.SaveOrUpdate(list[list.Count - 1], TransactionState.CommitTransaction);
            }
            catch (Exception e)
            {
                throw e;
            }

        }
        public IList<Group_PermissionEntity> SelectGPByGroupID(int groupID)
        {
            try
            {
                IGroupDAO groupDAO = Factory.CreateGroupDAO();
                GroupEntity groupEntity = groupDAO.SelectById(groupID, false);
                if (groupEntity == null) return new List<Group_PermissionEntity>();
                return groupEntity.Group_PermissionListByGroupID;
            }
            catch (Exception e)
            {
                throw AbstractTranslator.ThrowException(e);
            }
        }

        /// <summary>
        /// Uses the same one-item, first, middle and last chain as
        /// UpdateOrInsertListGroup_Permission, applied to Delete.
        /// </summary>
        public void DeleteGroupPermission(IList<Group_PermissionEntity> list)
        {
            try
            {
                IGroup_PermissionDAO GroupPermissionDAO = Factory.CreateGroup_PermissionDAO();
                if (list.Count <= 0) return;
                if (list.Count == 1)
                {
                    GroupPermissionDAO.Delete(list[0]);
                    return;
                }

                GroupPermissionDAO.Delete(list[0], TransactionState.NoCommitTransaction);

                for (int i = 1; i < (list.Count - 1); i++)
                {
                    GroupPermissionDAO.Delete(list[i], TransactionState.NoCommiAndNoBeginTransaction);
                }

                GroupPermissionDAO.Delete(list[list.Count - 1], TransactionState.CommitTransaction);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Loads the group's permissions and replaces each AccessLevel with a fresh DAO read by its
        /// Id, one query per entry. Null entries are skipped, and a null list is returned as is. An
        /// entry whose AccessLevel is null throws when its Id is read.
        /// </summary>
        public IList<Group_PermissionEntity> SelectGroup_PermissionByGroupIDWithAccessLevel(int groupID)
        {
            try
            {
                IGroup_PermissionDAO groupPermissionDAO = Factory.CreateGroup_PermissionDAO();
                IAccess_LevelDAO accessLevelDAO = Factory.CreateAccess_LevelDAO();

                IList<Group_PermissionEntity> list = groupPermissionDAO.SelectByGroupId(groupID);
                if (list != null)
                {
                    Group_PermissionEntity entity = null;
                    for (int i = 0; i < list.Count; i++)
                    {
                        entity = list[i];
                        if (entity == null)
                        {
                            continue;
                        }
                        entity.AccessLevel = accessLevelDAO.SelectById(entity.AccessLevel.Id);
                    }
                }
                return list;

            }
            catch (Exception e)
            {
                throw AbstractTranslator.ThrowException(e);
            }
        }

        public IList<Group_PermissionEntity> SelectAllGroup_Permission(bool lazyState)
        {
            try
            {
                IGroup_PermissionDAO groupPermissionDAO = Factory.CreateGroup_PermissionDAO();
                return groupPermissionDAO.SelectAll(lazyState);
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Saves every item in one transaction begun and committed here, and any failure rolls back
        /// and rethrows. Unlike InsertGroupWithGroupPermissionList, the keys and group references
        /// are used as given and are not filled in.
        /// </summary>
        public void InsertGroupPermissionList(IList<Group_PermissionEntity> list)
        {

            try
            {
                TransactionManager ctx = TransactionManager.getTransactionManager();
                ctx.BeginTransaction();
                IGroup_PermissionDAO groupPermissionDAO = Factory.CreateGroup_PermissionDAO();
                for (int i = 0; i < list.Count; i++)
                {

                    groupPermissionDAO.Save(list[i], TransactionState.NoCommiAndNoBeginTransaction);
                }
                ctx.CommitTransaction();
            }
            catch (Exception e)
            {
                TransactionManager.getTransactionManager().RollbackTransaction();
                throw e;
            }
        }


    }
}
