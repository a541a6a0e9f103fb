/*
 * Copies the sample application data and an old server folder into the test folder, then registers
 * the old server copy as a share named OLDSERVER in the local machine registry. The tests run the
 * server migrator against that share and check location validation, the files and report paths the
 * migration leaves, its journal text, and the stored migration status. The share value is removed
 * again on dispose.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Sage.Business.Reporting;
using Sage.Business.STO.ServerMigrator;
using Xunit;

/// <summary>Server migration from a copy of the sample old server to a copy of the sample application data.</summary>
public class MigrationTests : SampleData
{
    /// <summary>
    /// Each value under this key names a share, and its Path= entry points at the shared folder.
    /// </summary>
    const string SharesKey = @"SYSTEM\CurrentControlSet\Services\LanmanServer\Shares";
    readonly string appData, oldServer;

    public MigrationTests()
    {
        appData = Copy(Path.Combine(Sample, "AppData"), Path.Combine(folder, "AppData"));
        oldServer = Copy(Path.Combine(Sample, "OldServer"), Path.Combine(folder, "OldServer"));
        UseApplicationData(appData);
        Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + SharesKey, "OLDSERVER", new[] { "Path=" + oldServer, "Type=0" });
    }

    public override void Dispose()
    {
        // Deletes only the share value this class added, before the base class runs its own
        // cleanup.
        using (RegistryKey shares = Registry.LocalMachine.OpenSubKey(SharesKey, true))
            shares.DeleteValue("OLDSERVER");
        base.Dispose();
    }

    string Migrate()
    {
        // Creates the default migration folder first, then points the journal at its default name,
        // so the whole journal can be read back once Migrate returns.
        Utility.CreateDefaultMigrationFolder();
        var migrateFiles = new MigrateFiles { JournalFilePath = Utility.GetDefaultMigrationJournalPath(Constants.DefaultServerMigrationJournalName) };
        migrateFiles.Migrate(oldServer);
        return File.ReadAllText(migrateFiles.JournalFilePath);
    }

    string AppData(params string[] path)
    {
        // Builds a path under the copied application data from its parts.
        return Path.Combine(new[] { appData }.Concat(path).ToArray());
    }

    static Exception Validate(Action validate)
    {
        // Returns the exception the action throws, or null when it completes.
        return Record.Exception(validate);
    }

    [Fact]
    public void ValidateLocationFailsOnTheUncTestOrTheNtfsAccessCheckUnderMono()
    {
        // A source given as a local folder rather than a share path is rejected as an invalid
        // folder.
        var source = new ServerLocationValidator(Utility.ServerLocationTypeEnum.Source) { ServerLocation = oldServer };
        Assert.IsType<InvalidFolderException>(Validate(source.ValidateServerLocation));
        foreach (string path in new[] { oldServer, Path.Combine(folder, "missing") })
        {
            // With the UNC test turned off and sub-folders unchecked, both an existing and a
            // missing destination reach the access check. On this platform that check fails as
            // access denied, wrapping PlatformNotSupportedException.
            var dataFolder = new ServerLocationValidator(Utility.ServerLocationTypeEnum.Destination) { ServerLocation = path, ValidationEnabledForUNCPath = false };
            dataFolder.DisableSubFolderValidation();
            Exception error = Validate(dataFolder.ValidateServerLocation);
            Assert.IsType<AccessDeniedException>(error);
            Assert.IsType<PlatformNotSupportedException>(error.InnerException);
        }
    }

    [Fact]
    public void ValidateAttachmentPathNeedsAnExistingUncFolderAndTheNtfsAccessCheck()
    {
        // A local path is refused as not UNC. A leading slash turns the absolute path into a
        // double-slash UNC form: a missing folder then throws FolderDoesNotExistException, and an
        // existing one reaches the access check.
        Assert.IsType<InvalidFolderException>(Validate(() => Utility.ValidateAttachmentPath(oldServer)));
        Assert.IsType<FolderDoesNotExistException>(Validate(() => Utility.ValidateAttachmentPath("/" + Path.Combine(folder, "missing"))));
        Assert.IsType<PlatformNotSupportedException>(Validate(() => Utility.ValidateAttachmentPath("/" + oldServer)));
    }

    [Fact]
    public void MigrateCopiesTheSharedServerFilesSecuresTasksAndSetsTheStatus()
    {
        string journal = Migrate();

        // The paths are written with slashes and then split, so Path.Combine joins them with the
        // platform's separator under Accounting.
        foreach (string file in new[] { "WinInst/AP.DCT", "WinInst/cpl.xsr", "Dict/JC.DCT", "Formula/USER.FRM", "Inquiry/APuser.inq", "Report/apaging.rpt",
            "Report/apaging.crs", "Report/Custom/vendaging.rpt", "Global/master.QXM", "Global/PVData/MASTER_SDM/master.dat", "Misc/PVData/TAX_PRX/tax.dat" })
            Assert.True(File.Exists(AppData(new[] { "Accounting" }.Concat(file.Split('/')).ToArray())), file);
        // The migrated AP dictionary keeps the custom field defined on the old server.
        Assert.Contains("custom field VENDOR_REGION", File.ReadAllText(AppData("Accounting", "Dict", "AP.DCT")));
        // Only the custom Vendor Aging design gets a report path, rewritten to the new Custom
        // folder; every other AP design has an empty path.
        foreach (IDesignInfo design in new MnuDesignProvider().DesignsFromAppAbbreviation("AP"))
            Assert.Equal(design.Title == "Vendor Aging" ? AppData("Accounting", "Report", "Custom", "vendaging.rpt") : "", design.ReportPath);
        // The journal lists migrated tasks indented by five spaces and records a processing time
        // in whole seconds.
        Assert.Contains("     AP - Enter Invoices", journal);
        Assert.Matches(@"Migration Processing Time: \d+ sec", journal);
        Assert.Equal("Migrated", Utility.ServerMigrationStatus);
    }

    [Fact]
    public void MigrateKeepsTheUserFormulasSkipsTheSampleReportsAndJournalsFailures()
    {
        // A formula file already on the new server before migration must survive unchanged.
        Directory.CreateDirectory(AppData("Accounting", "Formula"));
        File.WriteAllText(AppData("Accounting", "Formula", "USER.FRM"), "new server formulas");
        // Removing the MASTER_QYM folder from the old server means master.QYM is never listed as
        // migrated.
        Directory.Delete(Path.Combine(oldServer, "Accounting", "Global", "PVData", "MASTER_QYM"), true);

        string journal = Migrate();

        Assert.Equal("new server formulas", File.ReadAllText(AppData("Accounting", "Formula", "USER.FRM")));
        Assert.False(Directory.Exists(AppData("Accounting", "Report", "Sample")));
        Assert.Contains("     AP.DCT\n", journal);
        Assert.Contains("     master.QXM\n", journal);
        Assert.DoesNotContain("     master.QYM", journal);
        // Failures go into an error detail section, each failed file listed after a bullet with
        // its full destination path.
        Assert.Contains("Error Detail:", journal);
        Assert.Contains("Files could not be successfully migrated", journal);
        Assert.Contains("•   " + AppData("Accounting", "Report", "Custom", "vendaging.rpt"), journal);
    }

    [Fact]
    public void MigrationStatusShowsTheDestinationTheStatusAndAFoldersOldLocation()
    {
        Utility.ServerMigrationStatus = "Migrated";
        // The old location is stored against the destination folder and read back by that folder.
        Utility.WriteOldServerLocation(oldServer, appData);

        Assert.Equal(appData, Utility.DestinationServerLocation);
        Assert.Equal("Migrated", Utility.ServerMigrationStatus);
        Assert.Equal(oldServer, Utility.ReadOldServerLocation(appData));
    }
}
