// Stand-in for the COM server tsDataFileManager: the data files an application opens. A resource names a
// data file by its type (PRT, PRM, ...) and two numbers; opening the data files asks the data file resolver
// for the folder of each. A data file is the table of the company data named by its type (PRT.xml).
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Interop.tsFactoryManager;
using Sage.Business.AOF;
using Sage.Data.ELNETIA;

namespace Interop.tsDataFileManager
{
    public enum RecordSecurityPolicyEnum
    {
        ACCESSRIGHTGROUP
    }

    public enum OpenModeEnum
    {
        OPENNORMAL
    }

    public enum ShareModeEnum
    {
        SHARENORMAL
    }

    public interface IDataFileResolver
    {
        /// <summary>The folder that holds the data file of the given type.</summary>
        string ResolveDataFolder(string fileType);
    }

    public interface IRequireDataFileResolver
    {
        void SetDataFileResolver(IDataFileResolver resolver);
    }

    public interface IDataFileResource
    {
        void InitDataFileResource(string fileType, int fileSet, int resourceId);
        void SetFileMode(RecordSecurityPolicyEnum recordSecurity, OpenModeEnum openMode, ShareModeEnum shareMode, bool required);
    }

    public interface IDataFileManagerResources
    {
        IDataFileResource FindDataFileResource(string fileType, int fileSet, int resourceId);
        void CreateAddResource(string fileType, int fileSet, int resourceId);
        void AddResource(IDataFileResource resource);
    }

    public interface IDataFileManagerControl
    {
        void OpenDataFiles(int context);
    }

    public interface IDataFileManager
    {
    }

    public interface DataFileManager : IDataFileManager
    {
    }

    public interface IDataFileManagerInitializer
    {
        DataFileManager DataFileManager { set; }
    }

    /// <summary>An object that works on the data files of a data file manager.</summary>
    internal interface IRequireDataFileManager
    {
        void SetDataFileManager(DataFileManager dataFileManager);
    }

    [ProgId("Timberline.tsDataFileManager.DataFileResource")]
    public class DataFileResourceClass : IDataFileResource
    {
        internal string FileType;
        internal int FileSet;
        internal int ResourceId;
        internal string Folder;

        public void InitDataFileResource(string fileType, int fileSet, int resourceId)
        {
            FileType = fileType;
            FileSet = fileSet;
            ResourceId = resourceId;
        }

        /// <summary>Record security and sharing belong to the native data files; the table files have none.</summary>
        public void SetFileMode(RecordSecurityPolicyEnum recordSecurity, OpenModeEnum openMode, ShareModeEnum shareMode, bool required)
        {
        }
    }

    [ProgId("Timberline.tsDataFileManager.DataFileManager")]
    public class DataFileManagerClass : DataFileManager, IDataFileManagerResources, IRequireDataFileResolver, IDataFileManagerControl
    {
        private readonly List<DataFileResourceClass> _resources = new List<DataFileResourceClass>();
        private IDataFileResolver _resolver;

        public IDataFileResource FindDataFileResource(string fileType, int fileSet, int resourceId)
        {
            return _resources.FirstOrDefault(resource => resource.FileType == fileType && resource.FileSet == fileSet && resource.ResourceId == resourceId);
        }

        public void CreateAddResource(string fileType, int fileSet, int resourceId)
        {
            var resource = new DataFileResourceClass();
            resource.InitDataFileResource(fileType, fileSet, resourceId);
            AddResource(resource);
        }

        public void AddResource(IDataFileResource resource)
        {
            _resources.Add((DataFileResourceClass)resource);
        }

        public void SetDataFileResolver(IDataFileResolver resolver)
        {
            _resolver = resolver;
        }

        public void OpenDataFiles(int context)
        {
            if (_resolver == null)
                throw new COMException("The data file manager has no data file resolver.");
            foreach (DataFileResourceClass resource in _resources)
                resource.Folder = _resolver.ResolveDataFolder(resource.FileType);
        }

        /// <summary>The company data holding an open data file, and the file's table.</summary>
        internal EntityService OpenDataFile(string fileType, out string table)
        {
            DataFileResourceClass resource = _resources.FirstOrDefault(candidate => candidate.FileType == fileType && candidate.Folder != null);
            if (resource == null)
                throw new COMException("The data file " + fileType + " is not open.");
            table = fileType;
            return new EntityService(new ELNETIASession { CompanyDataFolder = resource.Folder });
        }
    }

    [ProgId("Timberline.tsDataFileManager.DataFileManagerInitializer")]
    public class DataFileManagerInitializerClass : IDataFileManagerInitializer, IObjectInitializer
    {
        private DataFileManager _dataFileManager;

        public DataFileManager DataFileManager
        {
            set { _dataFileManager = value; }
        }

        public void InitializeObject(object created)
        {
            var user = created as IRequireDataFileManager;
            if (user != null)
                user.SetDataFileManager(_dataFileManager);
        }
    }
}
