// Stand-in for the installed-applications list of the accounting suite. The list is the plain file
// InstalledApps.txt in the system data folder, one application a line: ABBREVIATION,Display name,EIS (True/False).
using System.Collections.Generic;
using System.IO;
using Sage.Configuration;

namespace Sage.GoldInterop
{
    public class tsxInstalledApps
    {
        public class tsInstalledAppInfo
        {
            public string Abbreviation;
            public string DisplayName;
            public bool EIS_Enabled;
        }

        public tsInstalledAppInfo[] GetApplicationInfo()
        {
            var apps = new List<tsInstalledAppInfo>();
            string file = Path.Combine(Paths.Accounting.SystemFolder, "InstalledApps.txt");
            foreach (string line in File.ReadAllLines(file))
            {
                string[] fields = line.Split(',');
                if (fields.Length < 3)
                    continue;
                apps.Add(new tsInstalledAppInfo { Abbreviation = fields[0].Trim(), DisplayName = fields[1].Trim(), EIS_Enabled = bool.Parse(fields[2].Trim()) });
            }
            return apps.ToArray();
        }
    }
}
