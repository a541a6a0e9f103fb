/*
 * Each test works on a copy of the sample application data whose old server paths point into the
 * test's own folder, with three companies that each hold a MASTER.JCM in their old data folders. A
 * test runs one command of the start through Run, then checks the copied files and what the system
 * data now holds. Role and Listed read the two records a migration has to repoint: the company's
 * role grant with its role name, and its data folder in the company list. Old and New end in "/",
 * the form the assertions compare against.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Sage.Business.AOF;
using Sage.Business.ELNETIA;
using Sage.Business.STO.ServerMigrator;
using Xunit;

/// <summary>Company data folders, macros and attachments moved through the start's commands, on a copy of the sample system data whose companies live in hand-made folders.</summary>
public class DataFolderTests : SampleData
{
    /// <summary>
    /// Each sample file is copied as text with "/tmp/OldServer/" replaced. A stored
    /// /tmp/OldServer/Acme/ therefore becomes &lt;folder&gt;/Old/Acme/, so the commands find the
    /// companies under this test's folder.
    /// </summary>
    public DataFolderTests()
    {
        string sample = Path.Combine(Sample, "AppData");
        foreach (string file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
        {
            string copy = Path.Combine(folder, "AppData", file.Substring(sample.Length + 1));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.WriteAllText(copy, File.ReadAllText(file).Replace("/tmp/OldServer/", Path.Combine(folder, "Old") + "/"));
        }
        UseApplicationData(Path.Combine(folder, "AppData"));
        foreach (string company in new[] { "Acme", "Baker", "Cedar" })
            Write(Old(company) + "MASTER.JCM", "Job 100 " + company);
    }

    string Old(string company) { return Path.Combine(folder, "Old", company) + "/"; }
    string New(string company) { return Path.Combine(folder, "New", company) + "/"; }

    static void Write(string file, string text)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, text);
    }

    /// <summary>The company's role: its name and the data folder it is limited to.</summary>
    static string Role(string company)
    {
        var service = (EntityService)EntityServiceFactory.Create(SessionFactoryLoader.GetSession());
        // Single throws unless exactly one grant is limited to that name, so a migration that adds
        // or drops a grant fails here. The result reads "RoleName / LimitationValue2", for example
        // "Cedar Homes (<folder>/Old/Cedar/) / <folder>/Old/Cedar/" before any migration.
        DataRow grant = service.LoadTable("SEC_ROLE_ACTIVITY").Select("LimitationValue1='" + company + "'").Single();
        return service.LoadTable("SEC_ROLE").Select("RoleID='" + grant["RoleID"] + "'").Single()["RoleName"] + " / " + grant["LimitationValue2"];
    }

    static string Listed(string company)
    {
        return new CompanyManagementService().GetAllCompaniesAndFolders().Select("CompanyName='" + company + "'").Single()["DataFolder"].ToString();
    }

    [Fact]
    public void MigrateDataFoldersCopiesTheSelectedCompaniesAndRepointsTheirRolesAndListEntries()
    {
        Write(Old("Acme") + "Macros/reports.mac", "Printer=Plotter");

        // Each argument is "company name=old folder=new folder". Cedar is left out and is checked
        // at the end: a company that is not selected keeps its role, its list entry and its
        // folder.
        Run(0, "migrate-data-folders", "Acme Builders=" + Old("Acme") + "=" + New("Acme"), "Baker Construction=" + Old("Baker") + "=" + New("Baker"));

        Assert.Equal("Printer=Plotter", File.ReadAllText(New("Acme") + "Macros/reports.mac"));
        foreach (var company in new[] { Tuple.Create("Acme", "Acme Builders"), Tuple.Create("Baker", "Baker Construction") })
        {
            Assert.Equal("Job 100 " + company.Item1, File.ReadAllText(New(company.Item1) + "MASTER.JCM"));
            Assert.Equal(Old(company.Item1), Utility.ReadOldServerLocation(New(company.Item1)));
            Assert.Equal(company.Item2 + " (" + New(company.Item1) + ") / " + New(company.Item1), Role(company.Item2));
            Assert.Equal(New(company.Item1), Listed(company.Item2));
        }
        Assert.Equal("Cedar Homes (" + Old("Cedar") + ") / " + Old("Cedar"), Role("Cedar Homes"));
        Assert.Equal(Old("Cedar"), Listed("Cedar Homes"));
        Assert.False(Directory.Exists(New("Cedar")));
    }

    [Fact]
    public void AFailedCopyIsJournaledItsDestinationRemovedAndTheOtherCompaniesMigrated()
    {
        string missing = Path.Combine(folder, "Old", "Missing") + "/";
        // A leftover file in Cedar's destination shows that the failed copy removes the whole
        // destination folder, not only what it copied.
        Write(New("Cedar") + "stale.txt", "left from before");

        // Cedar comes first and fails because its source folder was never made. Acme still
        // migrating after it shows that one failure does not stop the rest. Run gets 1 here, where
        // the passing runs get 0.
        string output = Run(1, "migrate-data-folders", "Cedar Homes=" + missing + "=" + New("Cedar"), "Acme Builders=" + Old("Acme") + "=" + New("Acme"));

        Assert.Contains("The following error occurred copying data folder files: No " + missing, output);
        Assert.Contains("The data could not be successfully migrated", output);
        Assert.False(Directory.Exists(New("Cedar")));
        Assert.Equal(Old("Cedar"), Listed("Cedar Homes"));
        Assert.True(File.Exists(New("Acme") + "MASTER.JCM"));
        Assert.Equal(New("Acme"), Listed("Acme Builders"));
    }

    [Fact]
    public void UpdateCompanyPathRepointsOneRole()
    {
        // The new path is given without a trailing slash, yet the role is expected with one. Only
        // the role changes: the company list keeps the old folder.
        Run(0, "update-company-path", Old("Baker"), Path.Combine(folder, "New", "Baker"));

        Assert.Equal("Baker Construction (" + New("Baker") + ") / " + New("Baker"), Role("Baker Construction"));
        Assert.Equal("Acme Builders (" + Old("Acme") + ") / " + Old("Acme"), Role("Acme Builders"));
        Assert.Equal(Old("Baker"), Listed("Baker Construction"));
    }

    [Fact]
    public void MigrateMacrosReplacesTheGivenPrinterNames()
    {
        Write(New("Acme") + "reports.mac", "DataFolder=" + Old("Acme") + "\r\nRun=JC Job List\r\nPrinter=HP LaserJet 4\r\nPrinter=Plotter\r\n");
        Write(New("Acme") + "Daily/daily.mac", "Printer=hp laserjet 4\nPrinter=HP LaserJet 4\n");

        string output = Run(0, "migrate-macros", New("Acme"), "HP LaserJet 4=Office Printer");

        // Printer names match case-sensitively, so "hp laserjet 4" in daily.mac is reported and
        // kept unchanged, and a printer with no mapping maps to itself. The report lines are
        // sorted so the check does not depend on the order the files are visited.
        Assert.Equal(new[] { "Printer: HP LaserJet 4 -> Office Printer", "Printer: Plotter -> Plotter", "Printer: hp laserjet 4 -> hp laserjet 4" },
            output.Split('\n').Where(line => line.StartsWith("Printer: ")).OrderBy(line => line, StringComparer.Ordinal).ToArray());
        // The DataFolder line is repointed to the folder being migrated. Each file keeps its own
        // line endings: \r\n here and \n in daily.mac.
        Assert.Equal("DataFolder=" + New("Acme") + "\r\nRun=JC Job List\r\nPrinter=Office Printer\r\nPrinter=Plotter\r\n", File.ReadAllText(New("Acme") + "reports.mac"));
        Assert.Equal("Printer=hp laserjet 4\nPrinter=Office Printer\n", File.ReadAllText(New("Acme") + "Daily/daily.mac"));
        Assert.Contains(New("Acme") + "Daily/daily.mac", output);
    }

    [Fact]
    public void MigrateAttachmentsCopiesTheGivenFoldersAttachmentsAndRepointsTheirLinks()
    {
        string oldAttachments = Path.Combine(folder, "Attachments"), newAttachments = Path.Combine(folder, "NewAttachments");
        Write(Path.Combine(oldAttachments, "Acme", "contract.pdf"), "contract");
        Write(Path.Combine(oldAttachments, "Shared", "logo.png"), "logo");
        Directory.CreateDirectory(newAttachments);
        Write(New("Acme") + "MASTER_JCM/JCM.dct", "dictionary");
        string links = "Job 100\nLink=" + Path.Combine(oldAttachments, "Acme", "contract.pdf") + "\nJob 200\nLink=" + Path.Combine(oldAttachments, "Shared", "logo.png") + "\n";
        Write(New("Acme") + "MASTER.JCM", links);

        // Only the Acme attachment folder is mapped, and its files land directly in
        // NewAttachments: Attachments/Acme/contract.pdf becomes NewAttachments/contract.pdf. The
        // Shared folder is reported as mapping to itself, and logo.png's link stays as it is.
        string output = Run(0, "migrate-attachments", New("Acme"), Path.Combine(oldAttachments, "Acme") + "=" + newAttachments);

        Assert.Contains("Attachment folder: " + Path.Combine(oldAttachments, "Shared") + " -> " + Path.Combine(oldAttachments, "Shared") + " (data folders: " + New("Acme") + ")", output);
        Assert.Equal("contract", File.ReadAllText(Path.Combine(newAttachments, "contract.pdf")));
        Assert.Equal(links.Replace(Path.Combine(oldAttachments, "Acme", "contract.pdf"), Path.Combine(newAttachments, "contract.pdf")), File.ReadAllText(New("Acme") + "MASTER.JCM"));
        // Of the two links, only the one to contract.pdf changes.
        Assert.Contains(" 1 attachment links replaced", output);
    }
}
