using System;
using DataServices.Factories;
using Entities.Commons;
using Xunit;

// The tests share one database, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataServices.Tests
{
    /// <summary>
    /// The details of db/setup.sh, from the same variables and defaults, and a factory connected
    /// with them as the program's screens connect.
    /// </summary>
    internal static class Db
    {
        public static ConnectInfo Info(string password = null)
        {
            ConnectInfo info = new ConnectInfo();
            info.ServerName = Setting("PGHOST", "localhost");
            info.DatabaseName = Setting("PGDATABASE", "clinic");
            info.UserName = Setting("PGUSER", "clinic");
            info.Password = password ?? Setting("PGPASSWORD", "clinic");
            return info;
        }

        public static ServiceFactoty Connect()
        {
            ServiceFactoty factory = new ServiceFactoty();
            Assert.True(factory.InitDaoFactory(Info()));
            return factory;
        }

        /// <summary>
        /// A text no other test or run uses, for names that the tests search by.
        /// </summary>
        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static string Setting(string name, string fallback)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }
    }
}
