// Stand-in for the COM server tsGoldSuiteManager: the suite manager on a company's data connection. Its
// object factory creates the managed class that carries the requested ProgID, gives it the data connection
// when it works on one, and runs the initializers added to the factory manager on it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Interop.tsDataConnection;
using Interop.tsFactoryManager;
using Interop.tsObjectFactory;

namespace Interop.tsGoldSuiteManager
{
    /// <summary>An object of the suite that works on the suite manager's data connection.</summary>
    internal interface IRequireDataConnection
    {
        IDataConnection DataConnection { set; }
    }

    public class SuiteManagerClass : FactoryManager, IObjectFactory
    {
        private readonly Dictionary<string, IObjectInitializer> _initializers = new Dictionary<string, IObjectInitializer>();

        public IDataConnection DataConnection { get; set; }

        public string DeveloperID { get; set; }

        public IFactoryManager FactoryManager
        {
            get { return this; }
        }

        /// <summary>Security is the company's: it needs the data connection.</summary>
        public void InitializeSecurity()
        {
            if (DataConnection == null)
                throw new COMException("The suite manager has no data connection.");
        }

        public void AddInitializer(string progId, IObjectInitializer initializer)
        {
            _initializers[progId] = initializer;
        }

        public object CreateObject(string progId)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(assembly => assembly.GetTypes())
                .FirstOrDefault(candidate => candidate.GetCustomAttributes(typeof(ProgIdAttribute), false).Cast<ProgIdAttribute>().Any(id => id.Value == progId));
            if (type == null)
                throw new COMException("Class not registered: " + progId);
            object created = Activator.CreateInstance(type);
            var user = created as IRequireDataConnection;
            if (user != null)
                user.DataConnection = DataConnection;
            foreach (IObjectInitializer initializer in _initializers.Values)
                initializer.InitializeObject(created);
            return created;
        }
    }
}
