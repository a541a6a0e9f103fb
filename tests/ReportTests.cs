/*
 * Tests the menu and inquiry design providers against design files written by the test into a
 * temporary application data folder. It covers reading one file's header and records, merging an
 * application's default designs into its user file, and listing installed applications' designs.
 * The constructor marks GL as not available in the current user's registry, which the installed
 * designs test relies on.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using Sage.Business.Reporting;
using Xunit;

public class ReportTests : SampleData
{
    public ReportTests()
    {
        Directory.CreateDirectory(Path.Combine(folder, "Accounting", "Report"));
        Directory.CreateDirectory(Path.Combine(folder, "Accounting", "Inquiry"));
        Directory.CreateDirectory(Path.Combine(folder, "System"));
        UseApplicationData(folder);
        // GL is listed as not available, so InstalledDesigns leaves it out even though
        // InstalledApps.txt marks it True.
        Registry.SetValue(@"HKEY_CURRENT_USER\Software\Timberline\Information Assistant", "AppsNotAvailable", "GL");
    }

    /// <summary>Writes a design file: 140-byte header, then one record per design (title|submenu|report path).</summary>
    string Write(string relativePath, bool processed, params string[] designs)
    {
        string file = Path.Combine(folder, relativePath);
        bool menu = file.EndsWith(".mnu");
        // Menu records are 356 bytes and inquiry records 100, both following the header. Two menu
        // designs, for example, make a file of 140 + 2 × 356 = 852 bytes.
        var data = new byte[140 + designs.Length * (menu ? 356 : 100)];
        Encoding.ASCII.GetBytes("8.5").CopyTo(data, 0);
        // The design count goes at offset 108 and the processed flag at 128, both as 16-bit
        // values.
        BitConverter.GetBytes((short)designs.Length).CopyTo(data, 108);
        BitConverter.GetBytes((short)1).CopyTo(data, 124);
        BitConverter.GetBytes((short)(processed ? 1 : 0)).CopyTo(data, 128);
        for (int i = 0; i < designs.Length; i++)
        {
            string[] fields = designs[i].Split('|');
            int at = 140 + i * (menu ? 356 : 100);
            Encoding.ASCII.GetBytes(fields[0]).CopyTo(data, at);
            // Title at the record start, submenu 31 bytes in, a 16-bit 7 at 90 that the provider
            // reads back as ReportType, and, for menus only, the report path at 100.
            Encoding.ASCII.GetBytes(fields[1]).CopyTo(data, at + 31);
            BitConverter.GetBytes((short)7).CopyTo(data, at + 90);
            if (menu)
                Encoding.ASCII.GetBytes(fields[2]).CopyTo(data, at + 100);
        }
        File.WriteAllBytes(file, data);
        return file;
    }

    static System.Collections.Generic.IEnumerable<IDesignInfo> Designs(IDesignInfoCollection designs)
    {
        foreach (IDesignInfo design in designs)
            yield return design;
    }

    [Fact]
    public void DesignsOfOneFile()
    {
        string menu = Write("AP.mnu", false, "Vendor List|Vendors|", "Aging|Payables|C:\\Reports\\aging.rpt");
        IDesignInfoCollection designs = new MnuDesignProvider().DesignsFromFileAndPath(menu);

        // The version comes from a fixed-width field, so its padding is trimmed.
        Assert.Equal("8.5", designs.Version.Trim());
        Assert.True(designs.ReadOnly);
        Assert.False(designs.Processed);
        // A design without a path reads back an empty path, which is why the first expected string
        // ends in a space.
        Assert.Equal(new[] { "Vendors Vendor List ", "Payables Aging C:\\Reports\\aging.rpt" },
            Designs(designs).Select(d => d.SubMenu + " " + d.Title + " " + d.ReportPath));

        IDesignInfoCollection inquiries = new InqDesignProvider().DesignsFromFileAndPath(Write("AP.inq", true, "Vendor Inquiry|Vendors|"));
        Assert.True(inquiries.Processed);
        Assert.Equal(7, inquiries[0].ReportType);
        // A missing file gives null rather than an empty collection.
        Assert.Null(new MnuDesignProvider().DesignsFromFileAndPath(Path.Combine(folder, "none.mnu")));
    }

    [Fact]
    public void ApplicationDesignsAddUnprocessedDefaultsToTheUserFile()
    {
        Write(Path.Combine("Accounting", "Report", "AP.mnu"), false, "Vendor List|Vendors|", "Aging|Payables|");
        Write(Path.Combine("Accounting", "Report", "APuser.mnu"), false, "Vendor List|Vendors|");
        Write(Path.Combine("Accounting", "Report", "JC.mnu"), false, "Job List|Jobs|");
        Write(Path.Combine("Accounting", "Inquiry", "AP.inq"), true, "Vendor Inquiry|Vendors|");
        Write(Path.Combine("Accounting", "Inquiry", "APuser.inq"), false, "Own Inquiry|Vendors|");
        var provider = new MnuDesignProvider();

        // The AP user file holds only Vendor List; the unprocessed default Aging from AP.mnu is
        // added to it.
        Assert.Equal(new[] { "Vendor List", "Aging" }, Designs(provider.DesignsFromAppAbbreviation("AP")).Select(d => d.Title));
        // no user file yet: no designs
        Assert.Null(provider.DesignsFromAppAbbreviation("JC"));
        // UserFileExists creates the missing user file, as the next check shows, after which JC
        // returns its default designs.
        Assert.True(provider.UserFileExists("JC"));
        Assert.True(File.Exists(Path.Combine(folder, "Accounting", "Report", "JCuser.mnu")));
        Assert.Equal("Job List", provider.DesignsFromAppAbbreviation("JC")[0].Title);
        // a processed default adds nothing
        Assert.Equal(new[] { "Own Inquiry" }, Designs(new InqDesignProvider().DesignsFromAppAbbreviation("AP")).Select(d => d.Title));
    }

    [Fact]
    public void InstalledDesignsLeaveOutUnavailableAndNonEisApplications()
    {
        // The third field marks an application as EIS. EQ is False and is left out. PR is also
        // False but is kept because it is registered through AddNoEISApp.
        File.WriteAllLines(Path.Combine(folder, "System", "InstalledApps.txt"),
            new[] { "AP,Accounts Payable,True", "PR,Payroll,False", "EQ,Equipment,False", "GL,General Ledger,True" });
        foreach (string app in new[] { "AP", "PR", "EQ", "GL" })
            Write(Path.Combine("Accounting", "Report", app + ".mnu"), false, app + " List|Lists|");
        var provider = new MnuDesignProvider();
        provider.AddNoEISApp("PR");

        IAppDesignInfoCollection[] apps = provider.InstalledDesigns();

        Assert.Equal(new[] { "AP", "PR" }, apps.Select(a => a.AppAbbrev));
        Assert.Equal("Payroll", apps[1].DisplayName);
        Assert.Equal("PR List", apps[1].DesignInfoCollection[0].Title);
    }
}
