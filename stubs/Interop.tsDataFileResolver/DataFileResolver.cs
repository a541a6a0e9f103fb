// Stand-in for the COM server tsDataFileResolver: finds an application's data files in the company data
// folder of the suite manager's data connection.
using System.Runtime.InteropServices;
using Interop.tsDataConnection;
using Interop.tsDataFileManager;
using Interop.tsFactoryManager;
using Interop.tsGoldDataConnection;
using Interop.tsGoldSuiteManager;

namespace Interop.tsDataFileResolver
{
    public interface IDataFileResolverInitializer
    {
        IDataFileResolver DataFileResolver { set; }
    }

    [ProgId("Timberline.tsDataFileResolver.DataFileResolver")]
    public class DataFileResolverClass : IDataFileResolver, IRequireDataConnection
    {
        private IDataConnection _connection;

        public IDataConnection DataConnection
        {
            set { _connection = value; }
        }

        public string ResolveDataFolder(string fileType)
        {
            var connection = _connection as DataConnectionClass;
            if (connection == null || connection.Database == null)
                throw new COMException("The data file resolver has no company data folder.");
            return connection.Database;
        }
    }

    [ProgId("Timberline.tsDataFileResolver.DataFileResolverInitializer")]
    public class DataFileResolverInitializerClass : IDataFileResolverInitializer, IObjectInitializer
    {
        private IDataFileResolver _resolver;

        public IDataFileResolver DataFileResolver
        {
            set { _resolver = value; }
        }

        public void InitializeObject(object created)
        {
            var user = created as IRequireDataFileResolver;
            if (user != null)
                user.SetDataFileResolver(_resolver);
        }
    }
}
