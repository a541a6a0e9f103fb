// Stand-in for the COM server tsGoldSuiteManager: the suite manager on a company's data connection. Its
// object factory creates the managed class that carries the requested ProgID.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Interop.tsDataConnection;
using Interop.tsFactoryManager;
using Interop.tsObjectFactory;

namespace Interop.tsGoldSuiteManager
{
    public class SuiteManagerClass : FactoryManager, IObjectFactory
    {
        public IDataConnection DataConnection { get; set; }

        public string DeveloperID { get; set; }

        public object CreateObject(string progId)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(assembly => assembly.GetTypes())
                .FirstOrDefault(candidate => candidate.GetCustomAttributes(typeof(ProgIdAttribute), false).Cast<ProgIdAttribute>().Any(id => id.Value == progId));
            if (type == null)
                throw new COMException("Class not registered: " + progId);
            return Activator.CreateInstance(type);
        }
    }
}
