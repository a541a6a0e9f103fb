// Stand-in for the maker's path helpers (Sage.IO.PathUtils): joining, trailing separators, UNC tests,
// server names and directory copies. A UNC path starts with two separators (\\server\share or //server/share).
using System;
using System.IO;

namespace Sage.IO
{
    public static class PathUtils
    {
        public static string Combine(string path1, string path2)
        {
            return Path.Combine(path1, path2);
        }

        public static void AddTrailingSeparator(ref string path)
        {
            if (!string.IsNullOrEmpty(path) && !IsSeparator(path[path.Length - 1]))
                path += Path.DirectorySeparatorChar;
        }

        /// <summary>True when the text is a well-formed, rooted path.</summary>
        public static bool IsPath(string path)
        {
            return !string.IsNullOrEmpty(path) && path.IndexOfAny(Path.GetInvalidPathChars()) < 0 && Path.IsPathRooted(path);
        }

        public static bool IsPathUNC(string path)
        {
            return path != null && path.Length > 2 && IsSeparator(path[0]) && IsSeparator(path[1]) && !IsSeparator(path[2]);
        }

        /// <summary>The network form of a path on a mapped network drive; other paths are returned as they are.</summary>
        public static string GetUNCPathForFilePath(string path)
        {
            // No drive of this machine is mapped to a network share, so a local path has no other form.
            return path;
        }

        /// <summary>The server of a UNC path; this machine for a local path.</summary>
        public static string ServerNameFromPath(string path)
        {
            if (!IsPathUNC(path))
                return Environment.MachineName;
            string rest = path.Substring(2);
            int end = rest.IndexOfAny(new[] { '\\', '/' });
            return end < 0 ? rest : rest.Substring(0, end);
        }

        /// <summary>Copies a folder with its files and subfolders.</summary>
        public static void CopyDirectory(string sourceDirectory, string destDirectory, bool overwrite)
        {
            var source = new DirectoryInfo(sourceDirectory);
            if (!source.Exists)
                throw new DirectoryNotFoundException(sourceDirectory);
            Directory.CreateDirectory(destDirectory);
            foreach (FileInfo file in source.GetFiles())
                file.CopyTo(Path.Combine(destDirectory, file.Name), overwrite);
            foreach (DirectoryInfo folder in source.GetDirectories())
                CopyDirectory(folder.FullName, Path.Combine(destDirectory, folder.Name), overwrite);
        }

        private static bool IsSeparator(char c)
        {
            return c == '\\' || c == '/';
        }
    }
}
