// Stand-in for the maker's share enumeration (NetShareEnum). The shares of this machine are the ones
// Windows keeps in the registry: HKLM\SYSTEM\CurrentControlSet\Services\LanmanServer\Shares, one
// multi-string value per share ("Path=...", "Type=0", ...). Another server's shares cannot be read here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using Sage.PInvoke;

namespace Sage.IO
{
    public class ShareInfo
    {
        public ShareInfo(ShareType shareType, DirectoryInfo root)
        {
            ShareType = shareType;
            Root = root;
        }

        public ShareType ShareType { get; private set; }

        /// <summary>The shared folder.</summary>
        public DirectoryInfo Root { get; private set; }
    }

    public class ShareInfoCollection : IEnumerable<ShareInfo>
    {
        private const string SharesKey = @"SYSTEM\CurrentControlSet\Services\LanmanServer\Shares";
        private readonly List<ShareInfo> _shares = new List<ShareInfo>();

        public ShareInfoCollection(string serverName)
        {
            if (string.Compare(serverName, Environment.MachineName, StringComparison.OrdinalIgnoreCase) != 0 && serverName != "localhost")
                return;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SharesKey))
            {
                if (key == null)
                    return;
                foreach (string name in key.GetValueNames())
                {
                    string path = null;
                    uint type = 0;
                    foreach (string line in key.GetValue(name) as string[] ?? new string[0])
                    {
                        if (line.StartsWith("Path=", StringComparison.OrdinalIgnoreCase))
                            path = line.Substring(5);
                        else if (line.StartsWith("Type=", StringComparison.OrdinalIgnoreCase))
                            type = uint.Parse(line.Substring(5));
                    }
                    if (path != null)
                        _shares.Add(new ShareInfo((ShareType)type, new DirectoryInfo(path)));
                }
            }
        }

        public IEnumerator<ShareInfo> GetEnumerator()
        {
            return _shares.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
