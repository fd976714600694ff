using Entities.Commons;

namespace ISevicesLib.Factories
{
    /// <summary>
    /// What the program's screens use to connect and to get the services.
    /// </summary>
    public abstract class AbstractServiceFactory
    {
        public abstract bool InitDaoFactory(ConnectInfo connectinfo);
        public abstract bool checkConnection(ConnectInfo connectinfo);
        public abstract IModuleComponentServices CreateModuleComponentServices();
        public abstract IPermissionServices CreatePermissionServices();
        public abstract IParamServices CreateParamServices();
        public abstract IBusinessServices CreateBusinessServices();
    }
}
