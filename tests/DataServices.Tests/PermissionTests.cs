/*
 * Tests the permission and module services: log in, users, groups with their permission lists,
 * modules with their functions, licensed modules, additional user permissions and access levels.
 * xUnit builds a new instance for each test, so each test gets fresh services from the
 * constructor. The helpers set up what the tests need: Functions stores a module with its
 * functions, Level stores an access level through the DAO, and Permission builds a group
 * permission with its composite Id. Several tests check that a list save with one bad item throws
 * and stores none of the list. Others check that entities read lazily come back without their
 * lists.
 */
using System;
using System.Collections.Generic;
using Communication.Module;
using DAOInterfaces.Factories;
using Entities;
using ISevicesLib;
using Xunit;

namespace DataServices.Tests
{
    /// <summary>
    /// Log in, users, groups and their permissions, modules and functions, licensed
    /// modules, additional user permissions and access levels.
    /// </summary>
    public class PermissionTests
    {
        private readonly IPermissionServices permissions;
        private readonly IModuleComponentServices modules;

        public PermissionTests()
        {
            DataServices.Factories.ServiceFactoty factory = Db.Connect();
            // Both services come from the same factory.
            permissions = factory.CreatePermissionServices();
            modules = factory.CreateModuleComponentServices();
        }

        /// <summary>
        /// Holds only a ModuleID, which is the value the licence test sets.
        /// </summary>
        private class LicensedModule : IModule
        {
            public string ModuleID { get; set; }
        }

        /// <summary>
        /// A new module with the given number of functions, saved through SaveModuleAndFunction.
        /// </summary>
        private List<FunctionEntity> Functions(int count)
        {
            // The module is not saved on its own; SaveModuleAndFunction stores it together with
            // its functions.
            ModuleEntity module = new ModuleEntity { Id = Db.Unique("M") };
            List<FunctionEntity> functions = new List<FunctionEntity>();
            for (int i = 0; i < count; i++)
                functions.Add(new FunctionEntity { Id = Db.Unique("F"), Module = module });
            modules.SaveModuleAndFunction(new List<ModuleEntity> { module }, functions);
            return functions;
        }

        /// <summary>
        /// Access levels have no insert call in the services, so they are stored through the DAO.
        /// </summary>
        private static Access_LevelEntity Level(string name)
        {
            Access_LevelEntity level = new Access_LevelEntity { AccessLevelName = name };
            AbstractDAOFactory.getDAOFactory().CreateAccess_LevelDAO().Save(level);
            return level;
        }

        private static Group_PermissionEntity Permission(GroupEntity group, FunctionEntity function, Access_LevelEntity level)
        {
            Group_PermissionEntity permission = new Group_PermissionEntity { Function = function, AccessLevel = level };
            // The composite Id must carry the same group and function Ids, and the delete calls
            // below find rows by these Ids.
            permission.Id.GroupID = group.Id;
            permission.Id.FunctionID = function.Id;
            return permission;
        }

        [Fact]
        public void LogInGivesTheMatchingUserAndSessionsAreCounted()
        {
            string name = Db.Unique("login");
            UserEntity user = new UserEntity { UserName = name, Password = "first" };
            permissions.InsertUser(user);
            // The second user's name starts with the first user's name and has a different
            // password. Logging in with the first name and that password must fail, so the name
            // and password must belong to the same user.
            permissions.InsertUser(new UserEntity { UserName = name + "b", Password = "second" });
            Assert.Equal(user.Id, permissions.LogIn(name, "first").Id);
            Assert.Null(permissions.LogIn(name, "second"));
            // At least the connection used by this test is counted.
            Assert.True(permissions.SelectCountCurrentConnection() >= 1);
        }

        [Fact]
        public void UserIsSavedFoundWithItsPermissionsAndDeleted()
        {
            GroupEntity group = new GroupEntity { GroupName = Db.Unique("G") };
            modules.InsertGroup(group);
            UserEntity user = new UserEntity { UserName = Db.Unique("user"), Password = "pw", Group = group };
            permissions.InsertUser(user);
            Assert.True(user.Id > 0);
            Assert.Equal(user.Id, Assert.Single(permissions.SelectUserByUserName(user.UserName)).Id);
            Assert.Equal(user.Id, Assert.Single(permissions.SelectUserByGroupID(group.Id)).Id);
            Assert.Equal(user.Id, Assert.Single(permissions.SelectUserWithIdByGroupID(group.Id)).Id);
            // A group Id of -1 matches no user.
            Assert.Empty(permissions.SelectUserByGroupID(-1));

            user.Password = "changed";
            permissions.UpdateUser(user);
            // The one-argument SelectUserById loads the group, whose Id must match.
            UserEntity stored = permissions.SelectUserById(user.Id);
            Assert.Equal("changed", stored.Password);
            Assert.Equal(group.Id, stored.Group.Id);

            Additional_User_PermissionEntity extra = new Additional_User_PermissionEntity { AccessLevel = Level("read") };
            // extra needs a stored access level and function, and its composite Id names the user
            // and the function.
            extra.Id.UserID = user.Id;
            extra.Id.FunctionID = Functions(1)[0].Id;
            // Read lazily, the user has no permission list, so the update fails after saving extra.
            Assert.ThrowsAny<Exception>(() => permissions.UpdateUser(permissions.SelectUserById(user.Id, true), new List<Additional_User_PermissionEntity> { extra }));
            // The failed update leaves no additional permission behind.
            Assert.Empty(permissions.SelectUserById(user.Id, false).Additional_User_PermissionListByUserID);
            // stored was read with its lists, so the same update now succeeds and saves extra.
            permissions.UpdateUser(stored, new List<Additional_User_PermissionEntity> { extra });
            stored = permissions.SelectUserById(user.Id, false);
            Assert.Equal(extra.Id.FunctionID, Assert.Single(stored.Additional_User_PermissionListByUserID).Id.FunctionID);
            // Read with true, the list is left null.
            Assert.Null(permissions.SelectUserById(user.Id, true).Additional_User_PermissionListByUserID);
            Assert.Contains(permissions.SelectAllUser(), u => u.Id == user.Id);

            permissions.DeleteUser(stored);
            Assert.Null(permissions.SelectUserById(user.Id));
            Assert.DoesNotContain(permissions.SelectAllUser(true), u => u.Id == user.Id);
        }

        [Fact]
        public void GroupAndItsPermissionsAreStoredReadAndDeletedTogether()
        {
            List<FunctionEntity> functions = Functions(2);
            Access_LevelEntity level = Level("write");
            GroupEntity group = new GroupEntity { GroupName = Db.Unique("G") };
            List<Group_PermissionEntity> list = new List<Group_PermissionEntity>();
            foreach (FunctionEntity function in functions)
                list.Add(new Group_PermissionEntity { Function = function, AccessLevel = level });
            // The permissions carry no group Id. The insert stores the group, and both permissions
            // are then found under the group's new Id.
            modules.InsertGroupWithGroupPermissionList(group, list);
            Assert.Equal(2, permissions.SelectGroupById(group.Id).Group_PermissionListByGroupID.Count);
            // SelectAllGroup(false) loads each group's permission list.
            Assert.Contains(permissions.SelectAllGroup(false), g => g.Id == group.Id && g.Group_PermissionListByGroupID.Count == 2);

            group.GroupName += "x";
            modules.UpdateGroup(group);
            Assert.Equal(group.GroupName, permissions.SelectGroupById(group.Id).GroupName);
            group.GroupName += "y";
            // On a stored group, UpdateOrInsertGroup updates. On plain below, which has no Id yet,
            // it inserts and sets the Id.
            modules.UpdateOrInsertGroup(group);
            Assert.Equal(group.GroupName, permissions.SelectGroupById(group.Id).GroupName);

            modules.DeleteGroupWithGroupPermissionList(group, list);
            Assert.Null(permissions.SelectGroupById(group.Id));
            // Deleting with the list removes the group and its permissions.
            Assert.Empty(permissions.SelectGPByGroupID(group.Id));

            GroupEntity plain = new GroupEntity { GroupName = Db.Unique("G") };
            modules.UpdateOrInsertGroup(plain);
            Assert.True(plain.Id > 0);
            modules.DeleteGroup(plain);
            Assert.DoesNotContain(permissions.SelectAllGroup(true), g => g.Id == plain.Id);
        }

        [Fact]
        public void PermissionOnAMissingFunctionStoresNeitherTheGroupNorAnyPermission()
        {
            FunctionEntity function = Functions(1)[0];
            Access_LevelEntity level = Level("write");
            GroupEntity group = new GroupEntity { GroupName = Db.Unique("G") };
            List<Group_PermissionEntity> list = new List<Group_PermissionEntity>
            {
                new Group_PermissionEntity { Function = function, AccessLevel = level },
                new Group_PermissionEntity { Function = new FunctionEntity { Id = Db.Unique("missing") }, AccessLevel = level }
            };
            // The second permission names a function that was never stored. Neither the group nor
            // the valid first permission remains after the failure.
            Assert.ThrowsAny<Exception>(() => modules.InsertGroupWithGroupPermissionList(group, list));
            Assert.DoesNotContain(permissions.SelectAllGroup(true), g => g.GroupName == group.GroupName);
            Assert.DoesNotContain(permissions.SelectAllGroup_Permission(true), p => p.Id.FunctionID == function.Id);
            // A permission with no function also throws and stores no group.
            Assert.ThrowsAny<Exception>(() => modules.InsertGroupWithGroupPermissionList(group, new List<Group_PermissionEntity> { new Group_PermissionEntity { AccessLevel = level } }));
            Assert.DoesNotContain(permissions.SelectAllGroup(true), g => g.GroupName == group.GroupName);
        }

        [Fact]
        public void GroupPermissionListsOfOneAndOfThreeAreSavedAndDeleted()
        {
            List<FunctionEntity> functions = Functions(4);
            Access_LevelEntity read = Level("read"), write = Level("write");
            GroupEntity group = new GroupEntity { GroupName = Db.Unique("G") };
            modules.InsertGroup(group);

            // An empty list is accepted and stores nothing.
            permissions.UpdateOrInsertListGroup_Permission(new List<Group_PermissionEntity>());
            Assert.Empty(permissions.SelectGPByGroupID(group.Id));
            permissions.UpdateOrInsertListGroup_Permission(new List<Group_PermissionEntity> { Permission(group, functions[0], read) });
            Assert.Equal(read.Id, permissions.SelectGroup_PermissionById(group.Id, functions[0].Id).AccessLevel.Id);

            List<Group_PermissionEntity> three = new List<Group_PermissionEntity>
            {
                Permission(group, functions[0], write), Permission(group, functions[1], read), Permission(group, functions[2], write)
            };
            // The list holds one existing key, functions[0], now set to write, and two new keys.
            // The call updates the first and inserts the others, which gives 3 rows with
            // functions[0] at write.
            permissions.UpdateOrInsertListGroup_Permission(three);
            IList<Group_PermissionEntity> stored = permissions.SelectGroup_PermissionByGroupIDWithAccessLevel(group.Id);
            Assert.Equal(3, stored.Count);
            Group_PermissionEntity changed = Assert.Single(stored, p => p.Id.FunctionID == functions[0].Id);
            Assert.Equal(write.Id, changed.AccessLevel.Id);
            // This query also loads the access level name.
            Assert.Equal("write", changed.AccessLevel.AccessLevelName);

            // InsertGroupPermissionList adds a fourth row: 3 + 1 = 4.
            permissions.InsertGroupPermissionList(new List<Group_PermissionEntity> { Permission(group, functions[3], read) });
            Assert.Equal(4, permissions.SelectGPByGroupID(group.Id).Count);
            Assert.Contains(permissions.SelectAllGroup_Permission(false), p => p.Id.FunctionID == functions[3].Id);

            // Deletes go by composite Id, so newly built entities with the same group and function
            // remove the stored rows.
            permissions.DeleteGroupPermission(new List<Group_PermissionEntity> { Permission(group, functions[3], read) });
            permissions.DeleteGroupPermission(three);
            Assert.Empty(permissions.SelectGPByGroupID(group.Id));
            Assert.Null(permissions.SelectGroup_PermissionById(group.Id, functions[0].Id));
        }

        [Fact]
        public void ChainedListWhoseLastItemFailsStoresNoneOfIt()
        {
            List<FunctionEntity> functions = Functions(2);
            Access_LevelEntity read = Level("read");
            GroupEntity group = new GroupEntity { GroupName = Db.Unique("G") };
            modules.InsertGroup(group);
            List<Group_PermissionEntity> three = new List<Group_PermissionEntity>
            {
                Permission(group, functions[0], read), Permission(group, functions[1], read),
                Permission(group, new FunctionEntity { Id = Db.Unique("missing") }, read)
            };
            // The third item names a function that was never stored. The first two items are not
            // kept either, so the group has no permissions.
            Assert.ThrowsAny<Exception>(() => permissions.UpdateOrInsertListGroup_Permission(three));
            Assert.Empty(permissions.SelectGPByGroupID(group.Id));
        }

        [Fact]
        public void ModulesAndFunctionsAreSavedThenUpdatedAndListed()
        {
            ModuleEntity first = new ModuleEntity { Id = Db.Unique("M") }, second = new ModuleEntity { Id = Db.Unique("M") };
            modules.SaveModule(first);
            // SaveModule stores a module without functions, and SelectModuleById finds it.
            Assert.NotNull(modules.SelectModuleById(first.Id, true));
            FunctionEntity moved = new FunctionEntity { Id = Db.Unique("F"), Module = second };
            List<FunctionEntity> functions = new List<FunctionEntity> { new FunctionEntity { Id = Db.Unique("F"), Module = first }, moved };
            // first is already stored and is saved again. After this call each module has one
            // function.
            modules.SaveModuleAndFunction(new List<ModuleEntity> { first, second }, functions);
            Assert.Single(modules.SelectAllFunctionByModuleID(first.Id));

            moved.Module = first;
            // Saving moved with its module changed to first updates the stored function: first now
            // has 2 functions and second has none.
            modules.SaveModuleAndFunction(new List<ModuleEntity> { first, second }, new List<FunctionEntity> { moved });
            Assert.Equal(2, modules.SelectModuleById(first.Id, false).FKFunctionModule.Count);
            Assert.Empty(modules.SelectAllFunctionByModuleID(second.Id));
            Assert.Empty(modules.SelectAllFunctionByModuleID(Db.Unique("unknown")));

            FunctionEntity single = new FunctionEntity { Id = Db.Unique("F"), Module = second };
            modules.SaveFunction(single);
            Assert.Equal(second.Id, modules.SelectFuncionById(single.Id).Module.Id);
            // The Id list is passed as text: quoted Ids separated by a comma. first has 2
            // functions and second has 1, so 3 come back. A single Id without quotes also works
            // and gives second's one function.
            Assert.Equal(3, modules.SelectAllFunctionByModuleIDList("'" + first.Id + "', '" + second.Id + "'").Count);
            Assert.Single(modules.SelectAllFunctionByModuleIDList(second.Id));
            // With true, modules come back without their function list.
            Assert.Contains(modules.SelectAllModule(true), m => m.Id == second.Id && m.FKFunctionModule == null);
        }

        [Fact]
        public void OnlyTheLicensedModulesComeBack()
        {
            ModuleEntity licensed = new ModuleEntity { Id = Db.Unique("M") };
            modules.SaveModule(licensed);
            modules.SaveModule(new ModuleEntity { Id = Db.Unique("M") });
            IList<IModule> list = new List<IModule> { new LicensedModule { ModuleID = licensed.Id } };
            // Only modules whose Id is in the list come back, so the second saved module is left
            // out. An empty list gives none.
            Assert.Equal(licensed.Id, Assert.Single(modules.SelectAllModuleByLicenseKey(list, true)).Id);
            Assert.Empty(modules.SelectAllModuleByLicenseKey(new List<IModule>(), false));
        }

        [Fact]
        public void SecondSaveOfTheSameAdditionalPermissionUpdates()
        {
            UserEntity user = new UserEntity { UserName = Db.Unique("user"), Password = "pw" };
            permissions.InsertUser(user);
            Access_LevelEntity read = Level("read"), write = Level("write");
            Additional_User_PermissionEntity extra = new Additional_User_PermissionEntity { AccessLevel = read };
            extra.Id.UserID = user.Id;
            extra.Id.FunctionID = Functions(1)[0].Id;
            modules.SaveOrUpdateAdditional_User_Permission(extra);
            extra.AccessLevel = write;
            // The second save, with the same user and function, changes the access level instead
            // of adding a row. One row remains for the user, and it has write.
            modules.SaveOrUpdateAdditional_User_Permission(extra);
            Additional_User_PermissionEntity stored = Assert.Single(modules.SelectAllAdditional_User_Permission(), p => p.Id.UserID == user.Id);
            Assert.Equal(write.Id, stored.AccessLevel.Id);

            // Each of the three access level queries must include the levels stored here.
            Assert.Contains(modules.SelectAllAccessLevel(), l => l.Id == write.Id && l.AccessLevelName == "write");
            Assert.Contains(modules.SelectAllAccessLevel(true), l => l.Id == read.Id);
            Assert.Contains(modules.SelectAllAccess_LevelEntity(), l => l.Id == read.Id);
        }
    }
}
