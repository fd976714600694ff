/*
 * Keeps one process-wide PostgreSQL connection in static fields and returns a single factory whose
 * Create methods produce the DAOs that use it. Init must run first: it replaces the shared
 * connection and records whether Open worked, which getConnectionState reports. TransactionManager
 * reads the connection through getConnection. checkConnection tries other details on a throwaway
 * connection, and ConnectionString builds the connection string for both paths.
 */
using System;
using Npgsql;
using Entities.Commons;

namespace DAOInterfaces.Factories
{
    /// <summary>
    /// Holds the one connection to PostgreSQL that every DAO shares, and creates the DAOs.
    /// </summary>
    public abstract class AbstractDAOFactory
    {
        /// <summary>
        /// Created once, when the class is first used; getDAOFactory hands back this same
        /// DAO.DAOFactory on every call.
        /// </summary>
        private static AbstractDAOFactory factory = new DAO.DAOFactory();
        /// <summary>
        /// Null until the first Init. TransactionManager compares its transaction's connection with
        /// this one, so replacing it voids a transaction begun earlier.
        /// </summary>
        private static NpgsqlConnection connection = null;
        private static bool connectionState = false;

        /// <summary>
        /// Opens the shared connection with these details, closing an earlier one, and records
        /// whether it opened. It does not throw.
        /// </summary>
        public static void Init(ConnectInfo connectInfo)
        {
            // The old connection is closed before the new one is tried, so a failed Init leaves no
            // open connection at all.
            if (connection != null)
                connection.Close();
            try
            {
                connection = new NpgsqlConnection(ConnectionString(connectInfo));
                connection.Open();
                connectionState = true;
            }
            catch (Exception)
            {
                // The exception is dropped. connection may now be an unopened object or the old
                // closed one, so check getConnectionState rather than testing for null.
                connectionState = false;
            }
        }

        public static bool getConnectionState()
        {
            return connectionState;
        }

        public static AbstractDAOFactory getDAOFactory()
        {
            return factory;
        }

        /// <summary>
        /// Internal: returns the shared connection, which is null before Init and may be unopened
        /// after a failed Init.
        /// </summary>
        internal static NpgsqlConnection getConnection()
        {
            return connection;
        }

        /// <summary>
        /// Whether these details connect, tried on a connection of its own that it closes; the
        /// shared connection stays as it is.
        /// </summary>
        public bool checkConnection(ConnectInfo connectInfo)
        {
            try
            {
                // The using block disposes the test connection both when returning true and when
                // Open throws.
                using (NpgsqlConnection test = new NpgsqlConnection(ConnectionString(connectInfo)))
                {
                    test.Open();
                    return true;
                }
            }
            catch (Exception)
            {
                // Any failure, including a null connectInfo or wrong details, returns false.
                return false;
            }
        }

        private static string ConnectionString(ConnectInfo connectInfo)
        {
            // Only host, database, user name and password are set; every other setting, such as
            // the port, keeps Npgsql's default.
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();
            builder.Host = connectInfo.ServerName;
            builder.Database = connectInfo.DatabaseName;
            builder.Username = connectInfo.UserName;
            builder.Password = connectInfo.Password;
            return builder.ConnectionString;
        }

        /// <summary>
        /// There is one Create method per DAO interface. createRelativeParamActeDAO and
        /// createRecommendedResourcesDAO start with a lowercase letter, so callers must match that
        /// casing.
        /// </summary>
        public abstract IUserDAO CreateUserDAO();
        public abstract IGroupDAO CreateGroupDAO();
        public abstract IModuleDAO CreateModuleDAO();
        public abstract IAccess_LevelDAO CreateAccess_LevelDAO();
        public abstract IAdditional_User_PermissionDAO CreateAdditional_User_PermissionDAO();
        public abstract ITypeActionIDAO CreateTypeActionDAO();
        public abstract IChairDAO CreateChairDAO();
        public abstract IGroup_PermissionDAO CreateGroup_PermissionDAO();
        public abstract IFunctionDAO CreateFunctionDAO();
        public abstract IConfigurationDAO CreateConfigurationDAO();
        public abstract IMedicineDAO CreateMedicineDAO();
        public abstract IParamActDAO CreateParamActDAO();
        public abstract IParamAct_MaterialsDAO CreateParamAct_MaterialsDAO();
        public abstract ISupplier_MaterialsDAO CreateSupplier_MaterialsDAO();
        public abstract ISupplierDAO CreateSupplierDAO();
        public abstract IExamineTypeDAO CreateExamineTypeDAO();
        public abstract IExamineType_ParamActDAO CreateExamineType_ParamActDAO();
        public abstract IParamPrescriptionDAO CreateParamPrescriptionDAO();
        public abstract IParamPrescription_MedicineDAO CreateParamPrescription_MedicineDAO();
        public abstract IProvinceDAO CreateProvinceDAO();
        public abstract IDistrictDAO CreateDistrictDAO();
        public abstract IExpenseLaboDAO CreateExpenseLaboDAO();
        public abstract IProfessionDAO CreateProfessionDAO();
        public abstract IMaterialsDAO CreateMaterialsDAO();
        public abstract IRelativeParamActeDAO createRelativeParamActeDAO();
        public abstract IRecommendedResourcesDAO createRecommendedResourcesDAO();
        public abstract IClinicalRecordDAO CreateClinicalRecordDAO();
        public abstract IDiagnosisDAO CreateDiagnosisDAO();
        public abstract IExpenseOtherDAO CreateExpenseOtherDAO();
        public abstract IReceiveOtherDAO CreateReceiveOtherDAO();
        public abstract INationalDAO CreateNationalDAO();
        public abstract IInsuranceBranchDAO CreateInsuranceBranchDAO();
    }
}
