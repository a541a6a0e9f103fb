// Stand-in for the COM server tsGoldDataConnection: a connection to a company data folder.
using System.IO;
using Interop.tsDataConnection;

namespace Interop.tsGoldDataConnection
{
    public interface DataConnection : IDataConnection
    {
    }

    public class DataConnectionClass : DataConnection
    {
        public string Database { get; private set; }

        public void Connect(string database)
        {
            if (!Directory.Exists(database))
                throw new DirectoryNotFoundException("No company data folder: " + database);
            Database = database;
        }
    }
}
