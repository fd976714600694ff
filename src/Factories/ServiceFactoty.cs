/*
 * Builds the service layer's concrete objects. InitDaoFactory sets up the static DAO factory from
 * the connection info and then reads its connection state. The Create methods return new
 * module-component, permission, parameter and business services.
 */
namespace DataServices.Factories
{
   /// <summary>
   /// 服务工厂 
   /// </summary>

  public   class ServiceFactoty : ISevicesLib.Factories.AbstractServiceFactory
  {
      /// <summary>
      /// 初始化连接 返回是否成功连接
      /// </summary>
      public override bool InitDaoFactory(Entities.Commons.ConnectInfo connectinfo)
      {
        
          DAOInterfaces.Factories.AbstractDAOFactory.Init(connectinfo);

           // The state is read only after Init has run with this connection info.
           return    DAOInterfaces.Factories.AbstractDAOFactory.getConnectionState();
      }

      public override bool checkConnection(Entities.Commons.ConnectInfo connectinfo)
      {
          // Delegates to the DAO factory already held, without calling Init first.
          return DAOInterfaces.Factories.AbstractDAOFactory.getDAOFactory().checkConnection(connectinfo);
      }
      public override ISevicesLib.IModuleComponentServices CreateModuleComponentServices()
      {
          // Every call builds a new instance, and nothing is cached.
          return new ModuleComponentServices();
      }

      public override ISevicesLib.IPermissionServices CreatePermissionServices()
      {
          return new   PermissionServices();
      }


      public override ISevicesLib.IParamServices CreateParamServices()
      {
          return new ParamService();
      }

      public override ISevicesLib.IBusinessServices CreateBusinessServices()
      {
          return new  BusinessServices();
      }
  }
}
