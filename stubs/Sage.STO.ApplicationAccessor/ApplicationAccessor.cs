// Stand-in for the maker's application accessor: whether an application of the suite is installed,
// by the installed-applications list of the system data.
using System;
using System.IO;
using System.Linq;
using Sage.Configuration;
using Sage.GoldInterop;

namespace Sage.STO.ApplicationAccessor
{
    public static class ApplicationAccessor
    {
        public static bool IsApplicationInstalled(string applicationAbbreviation)
        {
            if (Paths.Accounting.SystemFolder == null || !File.Exists(Path.Combine(Paths.Accounting.SystemFolder, "InstalledApps.txt")))
                return false;
            return new tsxInstalledApps().GetApplicationInfo().Any(app => string.Equals(app.Abbreviation, applicationAbbreviation, StringComparison.OrdinalIgnoreCase));
        }
    }
}
