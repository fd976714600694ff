/*
 * Runs a console walk-through of the data services. It reads PostgreSQL connection details from
 * environment variables, falling back to fixed defaults, and initialises the service factory with
 * them. Once connected, it saves a medicine and searches for it, saves a group and then a user in
 * that group, logs the user in, and counts users and sessions. It then stores a long licence key
 * and checks that its parts read back equal to it. It ends by printing the SQL Server connection
 * string of DatabaseConnection without opening it, and exits with 1 when the factory cannot
 * connect and 0 otherwise.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataServices.Connections;
using DataServices.Factories;
using Entities;
using Entities.Commons;
using ISevicesLib;

namespace DataServicesExample
{
    /// <summary>
    /// Connects through ServiceFactoty with the details of db/setup.sh (PGHOST, PGDATABASE, PGUSER,
    /// PGPASSWORD), then stores and reads back a little through each service.
    /// </summary>
    internal class Program
    {
        private static int Main()
        {
            ConnectInfo info = new ConnectInfo();
            info.ServerName = Setting("PGHOST", "localhost");
            info.DatabaseName = Setting("PGDATABASE", "clinic");
            info.UserName = Setting("PGUSER", "clinic");
            info.Password = Setting("PGPASSWORD", "clinic");
            ServiceFactoty factory = new ServiceFactoty();
            bool connected = factory.InitDaoFactory(info);
            Console.WriteLine("Connected to " + info.DatabaseName + " on " + info.ServerName + ": " + connected);
            if (!connected)
                return 1;

            IParamServices param = factory.CreateParamServices();
            MedicineEntity medicine = new MedicineEntity();
            medicine.MedicineCode = "PAR500";
            medicine.MedicineName = "Paracetamol 500 mg";
            param.SaveMedicine(medicine);
            foreach (MedicineEntity found in param.SelectMedicineRecordByName("CETAMOL"))
                Console.WriteLine("Medicine found by \"CETAMOL\": Id " + found.Id + ", " + found.MedicineCode + ", " + found.MedicineName);

            IModuleComponentServices modules = factory.CreateModuleComponentServices();
            IPermissionServices permissions = factory.CreatePermissionServices();
            GroupEntity group = new GroupEntity();
            group.GroupName = "Reception";
            // The group is inserted before the user, whose Group property points at it.
            modules.InsertGroup(group);
            UserEntity user = new UserEntity();
            user.UserName = "anna";
            user.Password = "secret";
            user.Group = group;
            permissions.InsertUser(user);
            Console.WriteLine("Group \"" + group.GroupName + "\" saved with Id " + group.Id + ", user anna with Id " + user.Id);
            UserEntity loggedIn = permissions.LogIn("anna", "secret");
            Console.WriteLine(loggedIn == null ? "anna could not log in" : "anna logged in: user Id " + loggedIn.Id + ", group Id " + loggedIn.Group.Id);
            Console.WriteLine("Users of the group: " + permissions.SelectUserByGroupID(group.Id).Count
                + "; sessions connected: " + permissions.SelectCountCurrentConnection());

            StringBuilder key = new StringBuilder();
            // Fills key with the alphabet over and over: i = 0 gives 'A', i = 25 gives 'Z' and i =
            // 26 gives 'A' again. The test on Length stops the loop at exactly 130000 characters.
            for (int i = 0; key.Length < 130000; i++)
                key.Append((char)('A' + i % 26));
            ConfigurationEntity licence = new ConfigurationEntity();
            licence.ConfigurationName = "LicenseKey";
            licence.ConfigurationValue = key.ToString();
            licence.Description = "licence key";
            param.InsertLicenseKey(licence);
            IList<ConfigurationEntity> parts = param.SelectAllPartLicenseKey("LicenseKey");
            StringBuilder joined = new StringBuilder();
            // The parts are appended in the order the service returns them, so the comparison
            // below is true only when that order and their values rebuild the whole key.
            foreach (ConfigurationEntity part in parts)
            {
                Console.WriteLine("Licence key part Id " + part.Id + ": " + part.ConfigurationValue.Length + " characters");
                joined.Append(part.ConfigurationValue);
            }
            Console.WriteLine("Licence key read back equal: " + (joined.ToString() == licence.ConfigurationValue));

            Console.WriteLine("ConnectionString that DatabaseConnection reads (SQL Server, not opened here): "
                + DatabaseConnection.getDatabaseConnection().Connection.ConnectionString);
            return 0;
        }

        private static string Setting(string name, string fallback)
        {
            string value = Environment.GetEnvironmentVariable(name);
            // An unset variable and an empty one both give the fallback.
            return string.IsNullOrEmpty(value) ? fallback : value;
        }
    }
}
