// Stand-in for the maker's registry helper: reads one value of one key.
using Microsoft.Win32;

namespace Sage.Configuration
{
    public class RegistryHelper
    {
        private readonly RegistryHive _hive;
        private readonly string _key;

        public RegistryHelper(RegistryHive hive, string key)
        {
            _hive = hive;
            _key = key;
        }

        public string GetKeyValue(string name)
        {
            using (RegistryKey root = RegistryKey.OpenBaseKey(_hive, RegistryView.Default))
            using (RegistryKey key = root.OpenSubKey(_key))
            {
                return key == null ? null : key.GetValue(name) as string;
            }
        }
    }
}
