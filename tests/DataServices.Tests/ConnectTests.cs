/*
 * Checks ServiceFactoty's connect calls with the details from Db.Info. checkConnection only tests
 * the details it is given and leaves the working connection in place. A failed InitDaoFactory
 * reports false, and a later InitDaoFactory with good details connects again.
 */
using DataServices.Factories;
using Xunit;

namespace DataServices.Tests
{
    /// <summary>
    /// Connecting.
    /// </summary>
    public class ConnectTests
    {
        [Fact]
        public void ConnectsAndCheckConnectionLeavesTheWorkingConnectionInPlace()
        {
            ServiceFactoty factory = new ServiceFactoty();
            Assert.True(factory.InitDaoFactory(Db.Info()));
            // A failed test of wrong details must not break the connection that InitDaoFactory
            // made.
            Assert.False(factory.checkConnection(Db.Info("wrong password")));
            Assert.True(factory.checkConnection(Db.Info()));
            Assert.True(factory.CreatePermissionServices().SelectCountCurrentConnection() >= 1);
        }

        [Fact]
        public void InitWithAWrongPasswordOrNoServerReportsFalseUntilInitAgain()
        {
            ServiceFactoty factory = new ServiceFactoty();
            Assert.False(factory.InitDaoFactory(Db.Info("wrong password")));
            Assert.True(factory.InitDaoFactory(Db.Info()));
            Entities.Commons.ConnectInfo noServer = Db.Info();
            // An empty server name means no server; checkConnection and InitDaoFactory must both
            // return false instead of throwing.
            noServer.ServerName = "";
            Assert.False(factory.checkConnection(noServer));
            Assert.False(factory.InitDaoFactory(noServer));
            Assert.True(factory.InitDaoFactory(Db.Info()));
        }
    }
}
