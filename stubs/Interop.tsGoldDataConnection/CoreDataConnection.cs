// Stand-in for the COM server tsGoldDataConnection, its core connection: connecting to a global gateway
// opens that gateway's file, master.GATEWAY in Accounting/Global of the Application Data Directory,
// and holds it until Disconnect.
using System.IO;
using Sage.Configuration;

namespace Interop.tsGoldDataConnection
{
    public interface CoreDataConnection
    {
        void Connect(string gateway);
        void Disconnect();
    }

    public class CoreDataConnectionClass : CoreDataConnection
    {
        private FileStream _gateway;

        public void Connect(string gateway)
        {
            Disconnect();
            string folder = Path.Combine(Paths.Accounting.ApplicationDataFolder, "Accounting", "Global");
            _gateway = new FileStream(Path.Combine(folder, "master." + gateway), FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
        }

        public void Disconnect()
        {
            if (_gateway != null)
                _gateway.Dispose();
            _gateway = null;
        }
    }
}
