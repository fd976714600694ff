/*
 * Checks the audit and error trail against a live database. Each test runs a service call through
 * Logged, which notes the log file's length before the call and returns only the text appended
 * during it. The test then searches that text for Monitor or ParamService lines. The last test
 * needs no database: it hands AbstractTranslator a PostgresException built by hand.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using DataServices.Connections;
using Entities;
using ExceptionTranslator;
using ISevicesLib;
using Npgsql;
using Xunit;

namespace DataServices.Tests
{
    /// <summary>
    /// The shared SQL Server connection, audit lines, the error log and the
    /// translation of key errors.
    /// </summary>
    public class AuditLogTests
    {
        /// <summary>
        /// Expected to be the same file PKNKLog appends to, which lies next to the PKNKLog
        /// assembly.
        /// </summary>
        private static readonly string logFile = Path.Combine(AppContext.BaseDirectory, "PKNKLog.log");
        /// <summary>
        /// Each test instance gets a freshly connected factory, and Db.Connect asserts that
        /// InitDaoFactory succeeded, so an unreachable database fails the test before it runs.
        /// </summary>
        private readonly DataServices.Factories.ServiceFactoty factory = Db.Connect();

        /// <summary>
        /// What the log gains while action runs.
        /// </summary>
        private static string Logged(Action action)
        {
            // Is 0 when the file doesn't exist yet, so then the whole new file is returned.
            long start = File.Exists(logFile) ? new FileInfo(logFile).Length : 0;
            // Exceptions are swallowed so that a failing call's log lines can still be checked;
            // tests that need the exception itself use Assert.ThrowsAny instead.
            try
            {
                action();
            }
            catch (Exception)
            {
            }
            // OpenRead throws FileNotFoundException if no file existed before the call and the
            // call wrote nothing.
            using (FileStream stream = File.OpenRead(logFile))
            {
                // Skips the earlier content: a 5,000-byte log that grows to 5,120 bytes returns
                // only the last 120 bytes.
                stream.Seek(start, SeekOrigin.Begin);
                return new StreamReader(stream).ReadToEnd();
            }
        }

        [Fact]
        public void DatabaseConnectionIsOneInstanceBuiltFromTheConnectionStringSetting()
        {
            // The instance must be the same object on both calls, and its connection string must
            // match the ConnectionString app setting.
            DatabaseConnection connection = DatabaseConnection.getDatabaseConnection();
            Assert.Same(connection, DatabaseConnection.getDatabaseConnection());
            Assert.Equal(ConfigurationManager.AppSettings["ConnectionString"], connection.Connection.ConnectionString);
            Assert.Contains("Initial Catalog=clinic", connection.Connection.ConnectionString);
        }

        [Fact]
        public void InsertsUpdatesAndDeletesLeaveAuditLinesAndAFailedInsertNone()
        {
            IParamServices param = factory.CreateParamServices();
            ProfessionEntity profession = new ProfessionEntity { ProfessionName = Db.Unique("dentist") };
            // The Id is not known before the insert, so only the prefix is matched; update and
            // delete then expect the Id that the insert left on the entity.
            Assert.Contains("Monitors.Monitor [] Insert ProfessionEntity Id = ", Logged(() => param.InsertProfession(profession)));
            Assert.Contains("Update ProfessionEntity Id = " + profession.Id, Logged(() => param.UpdateProfession(profession)));
            Assert.Contains("Delete ProfessionEntity Id = " + profession.Id, Logged(() => param.DeleteProfession(profession)));
            UserEntity user = new UserEntity { UserName = Db.Unique("user") };
            Assert.Contains("Insert UserEntity Id = ", Logged(() => factory.CreatePermissionServices().InsertUser(user)));

            // National Id -1 refers to no stored row, so the insert fails with a foreign-key
            // error.
            ProvinceEntity orphan = new ProvinceEntity { ProvinceName = "orphan", National = new NationalEntity { Id = -1 } };
            Assert.DoesNotContain("Monitors.Monitor", Logged(() => param.InsertProvince(orphan)));
        }

        [Fact]
        public void AFailedParamServiceCallLogsItsError()
        {
            ProvinceEntity orphan = new ProvinceEntity { ProvinceName = "orphan", National = new NationalEntity { Id = -1 } };
            string logged = Logged(() => factory.CreateParamServices().InsertProvince(orphan));
            // ParamService logs a failure at ERROR under its own type name, with the SqlState
            // 23503 first in the message.
            Assert.Contains("ERROR DataServices.ParamService [] 23503:", logged);
        }

        [Fact]
        public void FunctionOfAMissingModuleFailsInPlainWordsAndStoresNeitherList()
        {
            IModuleComponentServices modules = factory.CreateModuleComponentServices();
            ModuleEntity module = new ModuleEntity { Id = Db.Unique("M") };
            FunctionEntity function = new FunctionEntity { Id = Db.Unique("F"), Module = new ModuleEntity { Id = Db.Unique("missing") } };
            // The function's module is a third Id that is never saved, so the call must fail with
            // a foreign-key error.
            Exception e = Assert.ThrowsAny<Exception>(() => modules.SaveModuleAndFunction(new List<ModuleEntity> { module }, new List<FunctionEntity> { function }));
            Assert.StartsWith("The record cannot be saved or deleted: it refers to a record that does not exist", e.Message);
            Assert.Equal("23503", ((PostgresException)e.InnerException).SqlState);
            // The valid module sent in the same call must not have been kept either.
            Assert.Null(modules.SelectModuleById(module.Id, true));
            Assert.Null(modules.SelectFuncionById(function.Id));
        }

        [Fact]
        public void UniqueKeyErrorsAreTranslatedAndOtherErrorsComeBackUnchanged()
        {
            // The SqlState is set to 23505 by hand, so no database is involved.
            PostgresException duplicate = new PostgresException("duplicate key", "ERROR", "ERROR", PostgresErrorCodes.UniqueViolation);
            Exception translated = AbstractTranslator.ThrowException(duplicate);
            Assert.Equal("The record cannot be saved: another record already has the same key.", translated.Message);
            Assert.Same(duplicate, translated.InnerException);
            Exception other = new InvalidOperationException("other");
            // An exception that is not from Postgres comes back as the same object, not wrapped.
            Assert.Same(other, AbstractTranslator.ThrowException(other));
        }
    }
}
