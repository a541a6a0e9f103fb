// Stand-in for the maker's Sage.Configuration: the folders that the accounting programs share,
// read from the registry values that the installed programs read.
using System.IO;
using Microsoft.Win32;

namespace Sage.Configuration
{
    public static class Paths
    {
        public static class Accounting
        {
            /// <summary>HKLM\Software\Timberline\General "Application Data Directory".</summary>
            public static string ApplicationDataFolder
            {
                get { return (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Timberline\General", "Application Data Directory", null); }
            }

            /// <summary>The system data (security, company list, installed applications): a folder under the application data.</summary>
            public static string SystemFolder
            {
                get { return string.IsNullOrEmpty(ApplicationDataFolder) ? null : Path.Combine(ApplicationDataFolder, "System"); }
            }
        }
    }
}
