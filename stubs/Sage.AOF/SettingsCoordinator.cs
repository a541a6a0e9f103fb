// Stand-in for the maker's settings coordinator: the settings a user's programs remember, one registry
// value per store under HKCU\Software\Timberline\Settings\BUCKET.
using System;
using Microsoft.Win32;

namespace Sage.AOF
{
    public class SettingsCoordinator
    {
        public string BucketName { get; set; }

        /// <summary>The store's value as the given type, or null when nothing is stored.</summary>
        public object Load(string storeName, Type type, bool perUser)
        {
            object value = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Timberline\Settings\" + BucketName, storeName, null);
            return value == null ? null : Convert.ChangeType(value, type);
        }
    }
}
