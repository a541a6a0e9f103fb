// Stand-in for the maker's path registrar: resolves tspath:// addresses. tspath://shared/ is the folder
// of the installed assemblies, which here is the program's folder, the one output folder of the build.
using System;
using System.IO;

namespace Sage.Configuration
{
    public static class PathRegistrar
    {
        private const string SharedPrefix = "tspath://shared/";

        public static string ResolveUrl(string url)
        {
            if (!url.StartsWith(SharedPrefix, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Unknown path address: " + url, "url");
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, url.Substring(SharedPrefix.Length).Replace('/', Path.DirectorySeparatorChar));
        }
    }
}
