// Stand-in for the accounting suite's core (Sage.GoldInterop.tsxCore in tsxCoreManaged.dll): the dictionary
// update. The dictionaries the programs work with (Accounting/Dict of the Application Data Directory) are
// brought up to date from the installed ones in Accounting/WinInst, which carry the custom fields; the check
// whether a dictionary needs the upgrade is ignored, so every installed dictionary is taken.
using System.IO;
using Sage.Configuration;

namespace Sage.GoldInterop
{
    public partial class tsxCore
    {
        public void UpdateDictionariesIgnoringUpgrade()
        {
            string accounting = Path.Combine(Paths.Accounting.ApplicationDataFolder, "Accounting");
            string dictionaries = Path.Combine(accounting, "Dict");
            Directory.CreateDirectory(dictionaries);
            foreach (string installed in Directory.GetFiles(Path.Combine(accounting, "WinInst")))
            {
                if (Path.GetExtension(installed).ToUpperInvariant() == ".DCT")
                    File.Copy(installed, Path.Combine(dictionaries, Path.GetFileName(installed)), true);
            }
        }
    }
}
