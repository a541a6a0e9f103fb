// Stand-in for the maker's path registrar: resolves "tspath://shared/FILE" to the folder that holds the
// program's assemblies (all parts are built into one folder).
using System;
using System.IO;

namespace Sage.Configuration
{
    public static class PathRegistrar
    {
        private const string Shared = "tspath://shared/";

        public static string ResolveUrl(string url)
        {
            if (!url.StartsWith(Shared, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Unknown path: " + url, "url");
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, url.Substring(Shared.Length));
        }
    }
}
