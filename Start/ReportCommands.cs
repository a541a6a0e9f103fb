/*
 * Lists report and inquiry designs through the design providers. "designs" chooses the provider
 * from the file's extension, while "app-designs" and "installed-designs" choose it from a kind
 * word. All three print through PrintDesigns, which writes one header line per design collection
 * and one line per design.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Sage.Business.Reporting;

namespace Start
{
    public static partial class Program
    {
        static partial void AddReportCommands(IDictionary<string, Action<string[]>> commands)
        {
            // designs FILE: the designs of one .mnu or .inq file
            commands["designs"] = args =>
            {
                // The comparison ignores case, so ".INQ" counts as an inquiry file; every other
                // extension, including a typo, is read as a menu file.
                ProviderBase provider = Path.GetExtension(args[1]).Equals(".inq", StringComparison.OrdinalIgnoreCase)
                    ? (ProviderBase)new InqDesignProvider() : new MnuDesignProvider();
                PrintDesigns(provider.DesignsFromFileAndPath(args[1]));
            };
            // app-designs report|inquiry APP: the application's user file (made from the default when missing) with the default designs not in it
            commands["app-designs"] = args =>
            {
                ProviderBase provider = DesignProvider(args[1]);
                Console.WriteLine("User file exists: {0}", provider.UserFileExists(args[2]));
                PrintDesigns(provider.DesignsFromAppAbbreviation(args[2]));
            };
            // installed-designs report|inquiry [NON-EIS-APP...]: the designs of every installed application
            commands["installed-designs"] = args =>
            {
                ProviderBase provider = DesignProvider(args[1]);
                // Non-EIS applications are registered on the provider before InstalledDesigns
                // runs, so that they are part of the enumeration.
                for (int i = 2; i < args.Length; i++)
                    provider.AddNoEISApp(args[i]);
                foreach (IAppDesignInfoCollection app in provider.InstalledDesigns())
                {
                    Console.WriteLine("{0} {1}", app.AppAbbrev, app.DisplayName);
                    PrintDesigns(app.DesignInfoCollection);
                }
            };
        }

        static ProviderBase DesignProvider(string kind)
        {
            // Only the exact word "inquiry" selects inquiries; "report" or any other word falls
            // back to menu designs.
            return kind == "inquiry" ? (ProviderBase)new InqDesignProvider() : new MnuDesignProvider();
        }

        static void PrintDesigns(IDesignInfoCollection designs)
        {
            // A null collection, when there is no design file, prints one line instead of throwing
            // on the property reads below.
            if (designs == null)
            {
                Console.WriteLine("No design file");
                return;
            }
            // Version is trimmed because it may carry padding; Count is the number of design lines
            // that follow.
            Console.WriteLine("{0}: version {1}, read-only {2}, processed {3}, {4} designs",
                designs.FileNameAndPath, designs.Version.Trim(), designs.ReadOnly, designs.Processed, designs.Count);
            foreach (IDesignInfo design in designs)
                Console.WriteLine("  {0} | {1} | {2}", design.Title, design.SubMenu, design.ReportPath);
        }
    }
}
