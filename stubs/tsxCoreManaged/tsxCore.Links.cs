// Stand-in for the accounting suite's core (Sage.GoldInterop.tsxCore in tsxCoreManaged.dll): the links from
// the records of a data folder's data files to attachment files. A data file is plain text, one record a
// line; a line "Link=PATH" links the record above it to the attachment file PATH. The data files come as a
// "|"-separated list (relative names are in the data folder); the folder and ID overrides, always empty
// from the migrator (the data folder's own folder, every ID), are not used.
using System;
using System.Collections.Generic;
using System.IO;

namespace Sage.GoldInterop
{
    public partial class tsxCore
    {
        private const string LinkPrefix = "Link=";

        /// <summary>The attachment files linked from the data files, each once, "|"-separated.</summary>
        public string ReadAllLinksForDataFolder(string dataFolder, string folderOverride, string idOverride, string dataFiles)
        {
            var links = new List<string>();
            foreach (string dataFile in dataFiles.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                foreach (string line in File.ReadAllLines(Path.Combine(dataFolder, dataFile)))
                    if (line.StartsWith(LinkPrefix) && !links.Contains(line.Substring(LinkPrefix.Length)))
                        links.Add(line.Substring(LinkPrefix.Length));
            return string.Join("|", links);
        }

        /// <summary>Re-points the links to each old attachment file ("|"-separated) to the new one at the same place; returns the number of links changed.</summary>
        public int ReplaceAllLinksForDataFolder(string dataFolder, string folderOverride, string idOverride, string dataFiles, string oldPaths, string newPaths)
        {
            string[] oldPath = oldPaths.Split('|');
            string[] newPath = newPaths.Split('|');
            int replaced = 0;
            foreach (string dataFile in dataFiles.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string file = Path.Combine(dataFolder, dataFile);
                string[] lines = File.ReadAllLines(file);
                for (int i = 0; i < lines.Length; i++)
                {
                    if (!lines[i].StartsWith(LinkPrefix))
                        continue;
                    int n = Array.FindIndex(oldPath, p => string.Equals(p, lines[i].Substring(LinkPrefix.Length), StringComparison.OrdinalIgnoreCase));
                    if (n >= 0 && n < newPath.Length)
                    {
                        lines[i] = LinkPrefix + newPath[n];
                        replaced++;
                    }
                }
                File.WriteAllLines(file, lines);
            }
            return replaced;
        }
    }
}
