/*
 * Copies accounting files, report designs and global files from a source directory to
 * Utility.DestinationServerLocation, and records each step in a journal that is printed or saved.
 * Migrate runs a fixed sequence of file steps and then three security steps. Before each step it
 * sets _currentMigrateStep and _currentReportSection, and the shared _successCount and
 * _failureCount feed that step's summary lines. MigrateDataFolders walks the selected rows of a
 * companies table and, depending on the DataMigrationProcessType, copies data folders, rewrites
 * macro printer names through native calls, or copies attachments and rewrites their links through
 * a reflectively loaded assembly. Attachment migration reads the private file list that
 * PopulateAttachmentPathList fills, so that method must run first. Progress reaches the UI only
 * through the ProgressUpdate event.
 */
using System;
using System.Data;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using System.Windows.Forms;
using System.Runtime.InteropServices;
using Sage.Diagnostics;
using Sage.IO;
using Sage.Business.ELNETIA;
using Sage.Data.ELNETIA;

using Sage.STO.Security;
using Sage.STO.Security.Upgrade;
using Sage.Business.Reporting;
using Sage.Business.STO.Exceptions;


namespace Sage.Business.STO.ServerMigrator
{
    /// <summary>
    /// Transfers the production files including but not limited to dictionary and report files from the PVData folder
    /// on one server to the same PVData folder on another server.
    /// </summary>
    public class MigrateFiles
    {
        /// <summary>
        /// Raised synchronously by both UpdateProgress overloads and by
        /// UpdateDetailProgressBarSetMax, and only when a handler is attached. Handlers therefore
        /// run on the thread doing the copying, in the middle of each step.
        /// </summary>
        public event ProgressUpdateEventHandler ProgressUpdate;

        /// <summary>
        /// Reset at the start of Migrate and MigrateDataFolders. UpdateJournalSummary subtracts it
        /// from DateTime.Now to get the elapsed time it reports.
        /// </summary>
        private DateTime _startTime = DateTime.Now;

        /// <summary>
        /// Prefix that AddBulletedSummaryLine puts on every line of the summary section.
        /// </summary>
        private const string _bulletString = "     •   ";
        /// <summary>
        /// Prefix for the per-item lines in the custom report and report menu fix-up sections.
        /// </summary>
        private const string _shortBulletString = "•   ";
        /// <summary>
        /// Plain indent for file names listed under a step, so they line up under the bulleted
        /// summary text.
        /// </summary>
        private const string _indent5String = "     ";
        /// <summary>
        /// The DllImport attributes below need these names as compile-time constants, which is why
        /// they are const fields rather than settings.
        /// </summary>
        private const string _tsInqDllName = "tsInq.dll";
        private const string _tsCommonDllName = "tsCommon.dll";

        /// <summary>
        /// Created by CreateJournal or by CreateDataFolderMigrationJournal. GenerateJournal and
        /// UpdateJournalSummary test it for null, but BuildJournal and BuildMigrateDataJournal read
        /// it directly, so one of the creators must run first.
        /// </summary>
        private IJournal _journal;
        /// <summary>
        /// Read only when a journal is created, so JournalFilePath must be set before Migrate or
        /// MigrateDataFolders is called.
        /// </summary>
        private string _journalFilePath = string.Empty;
        /// <summary>
        /// Collects every bulleted summary line from all steps. BuildJournal places it before the
        /// per-step sections.
        /// </summary>
        private ISectionWithLines _moveSummary;
        /// <summary>
        /// Each of these sections collects the detail lines of one step. BuildJournal adds a
        /// section to the journal only if it has rows.
        /// </summary>
        private ISectionWithLines _dictionaryFiles;
        private ISectionWithLines _customFields;
        private ISectionWithLines _formulaFiles;
        private ISectionWithLines _inquiryFiles;
        private ISectionWithLines _reportFiles;
        private ISectionWithLines _reportMenuFiles;
        private ISectionWithLines _customReportFiles;
        private ISectionWithLines _fixUpReportMenus;
        private ISectionWithLines _globalFiles;
        private ISectionWithLines _upgradeTaskSecurity;
        private ISectionWithLines _synchronizeReportsSecurity;
        private ISectionWithLines _synchronizeInquiriesSecurity;

        /// <summary>
        /// Root that every source path in Migrate is built from. SourceServerName and the
        /// sample-folder check also read it.
        /// </summary>
        private string _sourceDirectory = string.Empty;
        /// <summary>
        /// Set by MigrateReportMenuFiles to the destination Accounting\Report folder.
        /// CopyCustomReports scans this folder, so the menu step must run before it.
        /// </summary>
        private string _reportDir = string.Empty;

        /// <summary>
        /// Shared by every section of one journal. Each journal creator replaces it.
        /// </summary>
        private FormattingService _formattingService;
        /// <summary>
        /// One entry per selected data folder, in processing order. Created by
        /// CreateDataFolderMigrationJournal, filled by MigrateDataFolder, and printed by
        /// BuildMigrateDataJournal.
        /// </summary>
        private List<DataMigrationJournalSection> _dataFolderJournalSections;

        /// <summary>
        /// One-based position passed to progress events. InitProgressItemInfo and
        /// CopyReportDirectory reset it to 1.
        /// </summary>
        private int _currentFile = 1;
        /// <summary>
        /// Step counters shared by the copy helpers. Each step clears them before it starts and its
        /// journal writer reads them when it ends. They are short, so counts above 32767 would
        /// wrap.
        /// </summary>
        private short _successCount;
        private short _failureCount;
        /// <summary>
        /// These counters total the custom-report copies and menu fix-ups across every USER.MNU
        /// file. CopyCustomReports clears them once, before its loop over the menus.
        /// </summary>
        private short _overallCustomReportSuccessCount;
        private short _overallCustomReportFailureCount;
        private short _overallFixUpReportMenuSuccessCount;
        private short _overallFixUpReportMenuFailureCount;

        /// <summary>
        /// Step reported by UpdateProgress calls in the file helpers, which take it from here
        /// rather than as a parameter.
        /// </summary>
        private MigrateStep _currentMigrateStep;
        /// <summary>
        /// Data-folder step shown in progress events. The step methods set it, and
        /// MigrateDataFolder sets the final completed value.
        /// </summary>
        private DataFolderMigrateStep _currentDataFolderMigrateStep;
        /// <summary>
        /// Target section for CopyFileByExtension detail lines and for the blank line
        /// UpdateFilesJournalSection adds. Each step assigns it before it copies anything.
        /// </summary>
        private ISectionWithLines _currentReportSection;
        /// <summary>
        /// Total number of global files expected. CopyGlobalFiles computes it before copying so
        /// that progress can show "n of total".
        /// </summary>
        private short _globalFilesCount;
        /// <summary>
        /// Running position among the global files. It is incremented before each file, so the
        /// first file reports 1.
        /// </summary>
        private short _currentGlobalFile;

        /// <summary>
        /// Path shown in data-folder progress events. Only InitProgressItemInfo sets it, so it
        /// keeps the last value given there.
        /// </summary>
        private string _currentDataFolderPath = string.Empty;
        /// <summary>
        /// Section that the data-folder step methods write to. MigrateDataFolder replaces it for
        /// every selected row.
        /// </summary>
        private DataMigrationJournalSection _currentDataFolderJournalSection;


        /// <summary>
        /// Created on first use by the CompanyEditor property and then reused for every data
        /// folder.
        /// </summary>
        private CompanyEditor _companyEditor;
        /// <summary>
        /// Created on first use by the CompanyManagementService property and then reused.
        /// </summary>
        private CompanyManagementService _companyManagementService;


        #region DataFolderMigrationVariables
        /// <summary>
        /// Replaced by the caller's table in UpdateMacroPrinterNameList and MigrateDataFolders. The
        /// code reads its OldMacroPrinterName and NewMacroPrinterName columns.
        /// </summary>
        private DataTable _printerNameList = new DataTable();
        /// <summary>
        /// One row for each distinct pair of attachment file and data folder. It keeps growing
        /// across PopulateAttachmentPathList calls until ClearFullAttachmentPathList empties it.
        /// </summary>
        private DataTable _attachmentFullFileList = new DataTable();
        /// <summary>
        /// Pipe-delimited lists of the old and new paths of the attachments copied for the current
        /// data folder. They are kept in step so that the nth entry of one pairs with the nth entry
        /// of the other, and both are handed to the link replacement call.
        /// </summary>
        private string _oldAttachmentPathsCopied = string.Empty;
        private string _newAttachmentPathsCopied = string.Empty;

        /// <summary>
        /// Total item count for data-folder progress. It is set by CountFiles,
        /// InitProgressItemInfo, or the fixed 2500 in CopyReportDirectory.
        /// </summary>
        private int _countNumFiles;
        /// <summary>
        /// One-based index of the selected data folder being processed.
        /// </summary>
        private int _currentDataFolderCount;
        /// <summary>
        /// Number of rows whose SelectColumn reads "True", counted before the loop so progress can
        /// show "n of N".
        /// </summary>
        private int _totalNumDataFoldersSelected;
        /// <summary>
        /// Per-extension counts from the report copy. Only files that actually copied are counted.
        /// </summary>
        private int _crsFileCount;
        private int _rptFileCount;
        /// <summary>
        /// Set when any data folder fails. MigrateDataFolders throws only after the journal has
        /// been generated.
        /// </summary>
        private bool _errorMigratingDataFolder;

        /// <summary>
        /// Chooses the branch in MigrateDataFolder. None matches no case, so a folder run with None
        /// gets only a journal section and a progress event.
        /// </summary>
        public enum DataMigrationProcessType { None, MigrateDataFolders, MigrateMacros, MigrateAttachments };
        /// <summary>
        /// Copied from the MigrateDataFolders argument and read for each folder, including by the
        /// catch block that decides whether to delete the destination.
        /// </summary>
        private DataMigrationProcessType _processType;

        /// <summary>
        /// Caller-supplied table. The code reads its OldAttachmentPath, NewAttachmentPath,
        /// ApplicableDataFolders, HideThisRow, OldPathIsNotUNC and OldPathIsNotAccessible columns,
        /// and it throws at the first of these that is missing.
        /// </summary>
        private DataTable _attachmentPathList;

        #endregion


        #region dllImports

        // Start MigrateMnu functions

        [DllImport(_tsInqDllName)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool GetNextReportFromUserMnu(string appAbbr, out IntPtr reportPath);

        /// <summary>
        /// Called by FixUpReportMenu with the two-character prefix of the menu file name, the
        /// design title, and the new path of the report under Accounting\Report\Custom.
        /// </summary>
        [DllImport(_tsInqDllName)]
        public static extern void FixUpCustomReportPath(string appAbbr, string designTitle, string customReportFilePath);

        // End MigrateMnu 


        // Start MigrateMacroPrinterNames

        [DllImport(_tsCommonDllName)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool GetNextPrinterNameFromMacro(string macroPath, out IntPtr printerName);

        /// <summary>
        /// Both macro loops call this in a finally block after each macro file, whether the read or
        /// update succeeded or threw.
        /// </summary>
        [DllImport(_tsCommonDllName)]
        public static extern void CloseMacroFile();

        /// <summary>
        /// UpdateMacros registers every old and new printer pair through this call before it
        /// rewrites any macro, so the pairs are in place before the first UpdateMacro.
        /// </summary>
        [DllImport(_tsCommonDllName)]
        public static extern void AddOldNewPrinterPair(string oldPrinterName, string newPrinterName);

        /// <summary>
        /// Called once per .mac file, with the destination data folder as the second argument.
        /// </summary>
        [DllImport(_tsCommonDllName)]
        public static extern void UpdateMacro(string macroPath, string newDataFolder);

        // End MigrateMacroPrinterNames

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an instance of the MigrateFiles class.
        /// </summary>
        public MigrateFiles()
        {
            // Setup the columns in the AttachmentPathList Data table.
            _attachmentFullFileList.Columns.Add("OldAttachmentFullFileName");
            // CopyAttachmentFiles and ReadAttachmentPathsForDataFiles look these columns up by
            // name. CopyAttachmentFiles also clones this schema for its per-folder subset.
            _attachmentFullFileList.Columns.Add("OldAttachmentFileDirectoryName");
            _attachmentFullFileList.Columns.Add("OldAttachmentDataFolder");
        }

        #endregion


        /// <summary>
        /// The main method for migrating the dictionary and report files of the PVData folder/directory.
        /// </summary>
        /// <param name="sourceDirectory"></param>
        public void Migrate(string sourceDirectory)
        {
            // Every source path below is built from this root.
            _sourceDirectory = sourceDirectory;

            // Progress events here always carry a zero span; no elapsed time is computed for them.
            TimeSpan span = new TimeSpan(0);

            _startTime = DateTime.Now;

            // Must come first, because every step below writes into sections that this call
            // creates.
            CreateJournal();

            // Copy all the dictionary files (.dct)
            MigrateDictionaryFiles();

            //Copy the CustomFields file (.CST)
            MigrateCustomFields();

            //Copy all the formula files (.frm)
            MigrateFormulaFiles();

            //Copy the user inquiry file
            MigrateInquiryFiles();

            //Copy all the report files (.crs and .rpt)
            MigrateReportFiles();

            //Copy the user report menu file
            MigrateReportMenuFiles();

            //Copy the custom reports
            CopyCustomReports();

            //Copy the global files (.sdm, .qlm, .qxm, .qym, tax.prx)
            MigrateGlobalFiles();

            // The three security steps run only after all file steps, and each one catches and
            // journals its own failure.
            UpgradeTaskSecurity();

            SynchronizeReportsSecurity();

            SynchronizeInquiriesSecurity();

            // Appends the elapsed time to the summary after every step has written its lines. Both
            // flags are false, so no "did not complete" line is added.
            UpdateJournalSummary(false, false, _startTime);

            // Builds the sections in a fixed order and then prints or saves them. A failure while
            // generating is recorded in the journal status and is not thrown.
            GenerateJournal(BuildJournal());

            // A final 1-of-1 event tells listeners that the whole sequence finished.
            _currentMigrateStep = MigrateStep.FinalStepCompleted;
            UpdateProgress(_currentMigrateStep, 1, 1, span);

            // Reached only when no step threw. MigrateReportFiles rethrows, and
            // CopyFileByExtension and CopyGlobalFiles can throw, so an exception there also skips
            // the journal and this status.
            Utility.ServerMigrationStatus = "Migrated";
        }

        /// <summary>
        /// Migrate the dictionary files from the PVData folder to the new Accounting\WinInst directory.
        /// </summary>
        private void MigrateDictionaryFiles()
        {
            // Points the shared helpers at the dictionary section and clears the counters that
            // UpdateFilesJournalSection will read.
            _currentMigrateStep = MigrateStep.DictionaryFiles;
            _currentReportSection = _dictionaryFiles;
            _successCount = 0;
            _failureCount = 0;

            // CopyFileByExtension matches with a case-insensitive EndsWith, so "abc.dct" matches
            // as well as "ABC.DCT".
            string fileExtension = ".DCT";
            string sourceDirectoryName = Path.Combine("Accounting", "Dict");
            // Dictionaries land in Accounting\WinInst on the destination, not in a Dict folder.
            string destDirectoryName = Path.Combine("Accounting", "WinInst");
            string filesDirectoryToSearch = Path.Combine(_sourceDirectory, sourceDirectoryName);
            string destinationDirectory = Path.Combine(Utility.DestinationServerLocation, destDirectoryName);
            // If Accounting\Dict is missing on the source, Directory.GetFiles throws inside
            // CopyFileByExtension and the exception leaves Migrate.
            CopyFileByExtension(filesDirectoryToSearch, fileExtension, destinationDirectory);

            // Writes the success and failure counts from the copy above into the summary.
            UpdateMigrateDictionaryFilesJournalSection();
        }

        /// <summary>
        /// Migrate the CustomFieldsfiles from the PVData folder to the new server location.
        /// </summary>
        private void MigrateCustomFields()
        {
            // This step uses a local success flag instead of the shared counters, so it clears
            // neither of them.
            _currentMigrateStep = MigrateStep.CustomFields;
            _currentReportSection = _customFields;

            TimeSpan span = new TimeSpan(0);
            // There is no per-file progress here, so a single 1-of-1 event stands in for the step.
            UpdateProgress(_currentMigrateStep, 1, 1, span);

            bool success = true;

            try
            {
                // Loads the assembly from a path resolved through PathRegistrar and creates the
                // type by name. A missing file, a null instance or a missing method all end in the
                // catch below.
                System.Reflection.Assembly tsxCoreAssembly = System.Reflection.Assembly.LoadFrom(Sage.Configuration.PathRegistrar.ResolveUrl("tspath://shared/tsxCoreManaged.dll"));
                object tsxCore = tsxCoreAssembly.CreateInstance("Sage.GoldInterop.tsxCore");

                System.Reflection.MethodInfo method = tsxCore.GetType().GetMethod("UpdateDictionariesIgnoringUpgrade");
                // Null arguments mean the invoked method takes no parameters. Exceptions thrown
                // inside it arrive wrapped in TargetInvocationException, so the message journaled
                // below is the wrapper's.
                method.Invoke(tsxCore, null);

                _customFields.AddLine(string.Format(StringsCustomerFacing.CustomFieldsUpgradeSuccessMessage));
            }
            catch (Exception ex)
            {
                // The step records the failure and carries on, so the remaining steps still run.
                _customFields.AddLine(string.Format(StringsCustomerFacing.Error_UpgradingCustomFields, ex.Message));
                success = false;
                // We will keep track of success but continue on.
            }
            finally
            {
                // In the finally block, so a summary line is always written. On failure the text
                // stays empty and only the bullet prefix appears.
                UpdateMigrateCustomFieldsJournalSection(success);
            }
        }

        /// <summary>
        /// Migrate the formula files from the PVData folder to the new server location.
        /// </summary>
        private void MigrateFormulaFiles()
        {
            // Clears the shared counters so that only USER.FRM is counted for this step.
            _currentMigrateStep = MigrateStep.FormulaFiles;
            _currentReportSection = _formulaFiles;
            _successCount = 0;
            _failureCount = 0;

            try
            {
                TimeSpan span = new TimeSpan(0);
                UpdateProgress(_currentMigrateStep, 1, 1, span);

                // Copy the Formula Directory.
                string accountingFormulaDir = Path.Combine("Accounting", "Formula");
                string oldFormulaPath = Path.Combine(_sourceDirectory, accountingFormulaDir);
                string newFormulaPath = Path.Combine(Utility.DestinationServerLocation, accountingFormulaDir);
                // Creates the whole Accounting\Formula path on the destination and does nothing if
                // it already exists.
                Directory.CreateDirectory(newFormulaPath);

                //global formulas can break billing if they are not available so we just copy the one and only global formula file, user.frm.
                string oldUserFrmFile = Path.Combine(oldFormulaPath, "USER.FRM");
                // Only USER.FRM is considered; every other file in the Formula folder stays
                // behind.
                if (File.Exists(oldUserFrmFile))
                {
                    // This overload passes overwrite false and swallows any exception, so the
                    // success count that follows depends only on the source file existing.
                    CopyFile(oldFormulaPath, newFormulaPath, "USER.FRM");
                    _formulaFiles.AddLine("USER.FRM");
                    _successCount++;
                }
            }
            catch (Exception ex)
            {
                // Reached when the directory cannot be created or the existence check throws. The
                // error line names USER.FRM.
                _formulaFiles.AddLine(string.Format(StringsCustomerFacing.Error_Extended, string.Empty, ex.Message, "USER.FRM"));
                _failureCount++;
                // We will keep track of success but continue on.
            }
            finally
            {
                // Runs in finally so the section always gets its summary, even after a failure.
                UpdateMigrateFormulaFilesJournalSection();
            }
        }
 
        /// <summary>
        /// Migrate the user inquiry file from the PVData folder to the new server location.
        /// </summary>
        private void MigrateInquiryFiles()
        {
            _currentMigrateStep = MigrateStep.InquiryFiles;
            _currentReportSection = _inquiryFiles;
            _successCount = 0;
            _failureCount = 0;

            // Used as a whole file-name suffix, so any file whose name ends in USER.INQ,
            // case-insensitively, is copied.
            string fileExtension = "USER.INQ";
            string inquiryDirName = Path.Combine("Accounting", "Inquiry");
            string oldInquiryPath = Path.Combine(_sourceDirectory, inquiryDirName);
            string newInquiryPath = Path.Combine(Utility.DestinationServerLocation, inquiryDirName);
            // The destination Accounting\Inquiry folder is not created here. If it is missing,
            // each copy fails and is counted as a failure.
            CopyFileByExtension(oldInquiryPath, fileExtension, newInquiryPath);

            UpdateMigrateInquiryFilesJournalSection();
        }

        /// <summary>
        /// Migrate the report .crs and .rpt files from the PVData folder to the new server location.
        /// </summary>
        private void MigrateReportFiles()
        {
            _currentMigrateStep = MigrateStep.ReportFiles;
            // The report step reports through the .crs and .rpt counts rather than the shared
            // counters, which are cleared only for consistency.
            _currentReportSection = _reportFiles;            
            _successCount = 0;
            _failureCount = 0;

            string accountingReportDir = Path.Combine("Accounting", "Report");
            // The source and destination both end in Accounting\Report, and the copy mirrors the
            // subfolders beneath it.
            string oldReportPath = Path.Combine(_sourceDirectory, accountingReportDir);
            string newReportPath = Path.Combine(Utility.DestinationServerLocation, accountingReportDir);

            try
            {
                /*
                 * CopyReportDirectory is responsible to skip the sample / shipping label report folder because of the the 
                 * clumsy .rpt recreation step some reports are iteratively calling during migration.
                 */
                Directory.CreateDirectory(newReportPath);
                // Recursive copy that skips the source Sample folder and every .mnu file and
                // counts the copied .crs and .rpt files. Files that fail to copy are silently left
                // out.
                CopyReportDirectory(oldReportPath, newReportPath);

                // The detail section lists the two type counts separately; the summary below
                // reports their total.
                _currentReportSection.AddLine(string.Format(StringsCustomerFacing.CRSFilesCopied, _crsFileCount));
                _currentReportSection.AddLine(string.Format(StringsCustomerFacing.RPTFilesCopied, _rptFileCount));
            }
            catch (Exception ex)
            {
                _currentReportSection.AddLine(string.Format(StringsCustomerFacing.Error_CopyingDataFolderFiles, ex.Message));
                // Unlike the other file steps, a failure here leaves Migrate, so none of the later
                // steps, the journal or the status run.
                throw ex;
            }

            // Reached only when the copy did not throw.
            UpdateMigrateReportFilesJournalSection();
        }

        /// <summary>
        /// Copies the USER.MNU files into the destination Accounting\Report folder and prepares the
        /// Custom subfolder that the custom report steps write into.
        /// </summary>
        private void MigrateReportMenuFiles()
        {
            // Reuses the ReportFiles step value, so progress listeners see this work as part of
            // the report step.
            _currentMigrateStep = MigrateStep.ReportFiles;
            _currentReportSection = _reportMenuFiles;
            _successCount = 0;
            _failureCount = 0;

            // Any name ending in USER.MNU matches, for example "ABUSER.MNU". CopyCustomReports
            // later reads the first two characters of each such name.
            string fileExtension = "USER.MNU";
            string sourceReportMenuFilesDirectoryToSearch = Path.Combine("Accounting", "Report");
            string destReportMenuFilesDirectoryToSearch = Path.Combine("Accounting", "Report", "Custom");
            string oldReportMenuFilesDirectoryToSearch = Path.Combine(_sourceDirectory, sourceReportMenuFilesDirectoryToSearch);
            string newReportMenuFilesDirectorytoSearch = Path.Combine(Utility.DestinationServerLocation, sourceReportMenuFilesDirectoryToSearch);
            string customReportDirectory = Path.Combine(Utility.DestinationServerLocation, destReportMenuFilesDirectoryToSearch);
            // Created now so that CopyCustomReport and the native fix-up have an existing target
            // folder.
            Directory.CreateDirectory(customReportDirectory);

            // CopyCustomReports scans this folder, so the menus it processes are the copies on the
            // destination, not the source files.
            _reportDir = newReportMenuFilesDirectorytoSearch;

            // The copies overwrite files already on the destination, because this path uses the
            // two-argument CopyFile.
            CopyFileByExtension(oldReportMenuFilesDirectoryToSearch, fileExtension, newReportMenuFilesDirectorytoSearch);

            UpdateMigrateReportMenuFilesJournalSection();
        }

        /// <summary>
        /// For every USER.MNU copied to the destination, copies the custom report designs it
        /// references and points the menu entries at their new location.
        /// </summary>
        private void CopyCustomReports()
        {
            // The per-menu overload writes into both _customReportFiles and _fixUpReportMenus.
            // This line only aims the shared section reference.
            _currentReportSection = _customReportFiles;
            _overallCustomReportSuccessCount = 0;
            _overallCustomReportFailureCount = 0;
            _overallFixUpReportMenuSuccessCount = 0;
            _overallFixUpReportMenuFailureCount = 0;

            string fileExtension = "USER.MNU";
            // Throws if _reportDir is still empty, that is, if MigrateReportMenuFiles has not run
            // first in this instance.
            string[] fileEntries = Directory.GetFiles(_reportDir).Where(f => f.EndsWith(fileExtension, StringComparison.OrdinalIgnoreCase)).ToArray();

            foreach (string fileName in fileEntries)
            {
                // Each menu is handled independently; the overload catches its own failures, so
                // one bad menu does not stop the rest.
                CopyCustomReports(fileName);
            }

            // Summarises the overall counters after all menus, as four separate success and
            // failure lines.
            UpdateMigrateCustomReportFilesJournalSection();
        }


        /// <summary>
        /// Handles one menu file. The designs come from MnuDesignProvider keyed only by the
        /// two-character prefix, not by reading mnuPath itself.
        /// </summary>
        private void CopyCustomReports(string mnuPath)
        {
            // Only the file name is used; the folder part of mnuPath plays no further role.
            string mnuFile = Path.GetFileName(mnuPath);
            string filePath = string.Empty;
            // Per-menu counters decide whether the "none" lines appear for this menu. The overall
            // fields feed the final summary.
            short customReportSuccessCount = 0;
            short customReportFailureCount = 0;
            // Both section headers are written before any design is looked at, so every menu gets
            // a header even when it has no custom reports.
            _customReportFiles.AddLine(string.Format(StringsCustomerFacing.CustomReportsFor, mnuFile));
            _fixUpReportMenus.AddLine(string.Format(StringsCustomerFacing.AdjustedCustomReportsFor, mnuFile));

            try
            {
                // A name ending in USER.MNU is at least eight characters long, so this never fails
                // on length; "ABUSER.MNU" gives "AB".
                string appAbbr = mnuFile.Substring(0, 2);

                MnuDesignProvider mnuDesignProvider = new MnuDesignProvider();
                // Any failure here, before the loop starts, lands in the outer catch and counts as
                // one failure for this menu.
                IDesignInfoCollection designInfoCollection = mnuDesignProvider.DesignsFromAppAbbreviation(appAbbr);
                foreach (IDesignInfo designInfo in designInfoCollection)
                {
                    try
                    {
                        // Kept outside the inner try so that the catch can name the path that
                        // failed.
                        filePath = designInfo.ReportPath;
                        // Only paths containing a directory separator are treated as custom. A
                        // bare file name is skipped and counted neither as success nor as failure.
                        if (filePath.Contains(Path.DirectorySeparatorChar))
                        {   // The file has a path: we need to get the custom report in there.

                            // Strip off i.e. c:, then find it in one of the shares.
                            string UNCpath = string.Empty;
                            // An empty result means the file was found under none of the source
                            // server's disk shares, and the design is skipped without a journal
                            // line.
                            UNCpath = GetReportDesignUNCPath(filePath);
                            if (UNCpath != string.Empty)
                            {
                                // Overwrites any file of the same name in the destination Custom
                                // folder and throws if the resolved path does not exist.
                                CopyCustomReport(UNCpath);
                                _customReportFiles.AddLine(_shortBulletString + UNCpath);
                                customReportSuccessCount++;
                                _overallCustomReportSuccessCount++;

                                // Runs only after a successful copy. It catches its own errors, so
                                // a failed fix-up never undoes the copy count or reaches the catch
                                // below.
                                FixUpReportMenu(mnuFile, designInfo.Title, UNCpath);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // One failing design is logged and the loop moves on to the next.
                        _customReportFiles.AddLine(string.Format(StringsCustomerFacing.Error_Extended, _shortBulletString, ex.Message, filePath));
                        customReportFailureCount++;
                        _overallCustomReportFailureCount++;
                    }
                }

                // No custom design was found for this menu, so a "none" item is written instead.
                if (customReportSuccessCount == 0 && customReportFailureCount == 0)
                {
                    _customReportFiles.AddLine(string.Format(StringsCustomerFacing.None, _shortBulletString));
                }

                // Note: There is not failure counter because the FixUpReportMenu method handles exceptions itself.
                if (customReportSuccessCount == 0)
                {
                    // With no successful copy there was no fix-up either, so this section also
                    // gets a "none" item.
                    _fixUpReportMenus.AddLine(string.Format(StringsCustomerFacing.None, _shortBulletString));
                }
            }
            catch (Exception ex)
            {
                // The outer catch only sees failures from the provider or its enumeration, and
                // filePath may still hold the last design's path.
                _customReportFiles.AddLine(string.Format(StringsCustomerFacing.Error_Extended, _shortBulletString, ex.Message, filePath));
                customReportFailureCount++;
                _overallCustomReportFailureCount++;
            }
        }


        /// <summary>
        /// For each selected company not yet scanned, collects the printer names used by every
        /// macro under its new data location, then flags the row so later calls skip it.
        /// </summary>
        public void UpdateMacroPrinterNameList(DataTable companies, DataTable printerNameList)
        {
            // New names are added to this caller-owned table, so they show up in whatever grid is
            // bound to it.
            _printerNameList = printerNameList;
            foreach (DataRow row in companies.Rows)
            {
                // DataRow values are compared through ToString, so a boolean cell reads "True" or
                // "False" and a null cell matches neither test.
                if (row[companies.Columns["SelectColumn"]].ToString() == "True" && row[companies.Columns["MacroPrintersRetrieved"]].ToString() == "False")
                {
                    // The new location is scanned, so the macros must already have been copied
                    // there.
                    string dataFolder = row[companies.Columns["NewDataLocation"]].ToString();
                    AddMacroPrinterNamesForDataFolder(dataFolder);
                    // Set only after the scan returns. If the scan throws, the row stays unflagged
                    // and the exception leaves this method.
                    row[companies.Columns["MacroPrintersRetrieved"]] = true;
                }
            }
        }


        /// <summary>
        /// Searches the folder and every subfolder for .mac files. A missing folder makes GetFiles
        /// throw to the caller.
        /// </summary>
        private void AddMacroPrinterNamesForDataFolder(string dataFolder)
        {
            string[] fileList = Directory.GetFiles(dataFolder, "*.mac", SearchOption.AllDirectories);

            foreach (string file in fileList)
            {
                AddMacroPrinterNamesForMacro(file);
            }
        }


        /// <summary>
        /// Reads printer names from one macro through repeated native calls until the native side
        /// returns false. Every failure is swallowed, and the macro file is closed at the end.
        /// </summary>
        private void AddMacroPrinterNamesForMacro(string macroPath)
        {
            IntPtr ptrPrinterName = IntPtr.Zero;
            string oldPrinterName = string.Empty;

            try
            {
                // Each call yields the next name through the out pointer. A zero pointer is
                // skipped without ending the loop.
                while (GetNextPrinterNameFromMacro(macroPath, out ptrPrinterName))
                {
                    try
                    {
                        if (ptrPrinterName != IntPtr.Zero)
                        {   // Add the printer to the collection if it is not already in there (duplicates often found)
                            // Reads a null-terminated ANSI string from native memory. The pointer
                            // is not released here.
                            oldPrinterName = Marshal.PtrToStringAnsi(ptrPrinterName);
                            bool found = false;
                            // Linear scan with an exact, case-sensitive comparison, so "Printer1"
                            // and "PRINTER1" are kept as two entries.
                            foreach (DataRow row in _printerNameList.Rows)
                            {
                                if (row[_printerNameList.Columns.IndexOf("OldMacroPrinterName")].ToString() == oldPrinterName)
                                {
                                    found = true;
                                    break;
                                }
                            }
                            if (!found)
                            {
                                DataRow printerNameRow = _printerNameList.NewRow();
                                // The new name starts out equal to the old one, so a printer the
                                // user never edits is mapped to itself when macros are updated.
                                _printerNameList.Rows.Add(printerNameRow);
                                printerNameRow[_printerNameList.Columns.IndexOf("OldMacroPrinterName")] = oldPrinterName;
                                printerNameRow[_printerNameList.Columns.IndexOf("NewMacroPrinterName")] = oldPrinterName;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Make sure we close the file now!
                CloseMacroFile();
            }
        }


        /// <summary>
        /// Removes every row but keeps the three columns set up by the constructor. Without this
        /// call the list keeps growing across PopulateAttachmentPathList calls.
        /// </summary>
        public void ClearFullAttachmentPathList()
        {
            _attachmentFullFileList.Clear();
        }

        /// <summary>
        /// Reads the attachment links of each newly selected company into both tables, then unhides
        /// only the path rows that apply to the selected data folders.
        /// </summary>
        public void PopulateAttachmentPathList(DataTable companies, DataTable attachmentPathList)
        {
            // The caller's table is stored and then updated in place, including rows added by
            // ReadAttachmentPathsForDataFiles.
            _attachmentPathList = attachmentPathList;

            // First set all the rows to "HideThisRow = true"... we will uncover them as we go along.
            string applicableDataFolders;
            // Starts with every row hidden; the second loop unhides the applicable ones. DoEvents
            // keeps the window pumping messages during these long loops.
            foreach (DataRow row in _attachmentPathList.Rows)
            {
                Application.DoEvents();
                row[_attachmentPathList.Columns["HideThisRow"]] = true;
            }

            foreach (DataRow row in companies.Rows)
            {
                Application.DoEvents();
                // Links for a company are read only once. The flag set below prevents a second
                // read when the selection changes again.
                if (row[companies.Columns["SelectColumn"]].ToString() == "True" && row[companies.Columns["AttachmentPathsRetrieved"]].ToString() == "False")
                {
                    string dataFolder = row[companies.Columns["NewDataLocation"]].ToString();
                    AddAttachmentPathsForDataFolder(dataFolder);
                    row[companies.Columns["AttachmentPathsRetrieved"]] = true;
                }

                // Now update the "HideThisRow" flag so that we only show paths applicable for the data folders being migrated.
                if (row[companies.Columns["SelectColumn"]].ToString() == "True")
                {
                    // Upper-cased on both sides so that the test below ignores case.
                    string newDataFolder = row[companies.Columns["NewDataLocation"]].ToString().ToUpper();

                    foreach (DataRow pathRow in _attachmentPathList.Rows)
                    {
                        // ApplicableDataFolders is a pipe-joined list, and Contains is a plain
                        // substring test on that whole text.
                        applicableDataFolders = pathRow[_attachmentPathList.Columns["ApplicableDataFolders"]].ToString().ToUpper();
                        if (applicableDataFolders.Contains(newDataFolder))
                        {
                            pathRow[_attachmentPathList.Columns["HideThisRow"]] = false;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Builds a pipe-joined list of data file paths in dataFolder by pairing each .dct file
        /// found anywhere below it with a file named after the .dct's parent folder.
        /// </summary>
        private string GetTimberlineDataFileListForDataFolder(string dataFolder)
        {
            // Combine all the data files into a single string concatenated by the "|" character.
            // Each item will be the path of the .dat file.
            string[] timberlineDataFileList = Directory.GetFiles(dataFolder, "*.dct", SearchOption.AllDirectories);
            string timberlineDataFiles = string.Empty;

            FileInfo fileInfo;
            string dataFolderName;
            bool isSpecialDataFolder;
            string datFolder;
            string datFile;

            foreach (string dataPath in timberlineDataFileList)
            {
                fileInfo = new FileInfo(dataPath);
                dataFolderName = fileInfo.Name.ToUpper();
                // For example "XYZ.DCT" becomes "XYZ". The name was upper-cased first, so the
                // ".DCT" text always matches.
                dataFolderName = dataFolderName.Replace(".DCT", string.Empty);

                // Dictionaries with these four names are excluded from the list.
                isSpecialDataFolder = (string.Compare(dataFolderName, "CTL", true) == 0 ||
                                              string.Compare(dataFolderName, "SBM", true) == 0 ||
                                              string.Compare(dataFolderName, "QLM", true) == 0 ||
                                               0 == string.Compare(dataFolderName, "QYM", true));

                if (isSpecialDataFolder == false)
                {
                    // Example: for D\ABC_XYZ\XYZ.DCT the parent folder "ABC_XYZ" becomes
                    // "ABC.XYZ". Replace is case-sensitive against the upper-cased name, so a
                    // lower-case folder suffix is left unchanged.
                    datFolder = fileInfo.Directory.Name;
                    datFolder = datFolder.Replace("_" + dataFolderName, "." + dataFolderName);
                    // Joined to the dataFolder root, not to the .dct's own folder, so the example
                    // gives D\ABC.XYZ.
                    datFile = Path.Combine(dataFolder, datFolder);

                    // Only files that actually exist are listed, so a .dct with no matching file
                    // is dropped.
                    if (File.Exists(datFile))
                    {
                        // A separator goes in only between entries, so the result has no leading
                        // or trailing pipe.
                        if (timberlineDataFiles.Length > 0)
                        {
                            timberlineDataFiles += "|";
                        }
                        timberlineDataFiles += datFile;
                    }
                }
            }

            // An empty string means nothing was found. AddAttachmentPathsForDataFolder uses that
            // to skip the native read.
            return timberlineDataFiles;
        }


        /// <summary>
        /// Gathers the folder's data files and, if there are any, reads their attachment links into
        /// the two tables.
        /// </summary>
        private void AddAttachmentPathsForDataFolder(string dataFolder)
        {
            string timberlineDataFiles = GetTimberlineDataFileListForDataFolder(dataFolder);

            if (timberlineDataFiles.Length > 0)
            {
                ReadAttachmentPathsForDataFiles(dataFolder, timberlineDataFiles);
            }
        }


        // Note: dataFiles is a "|" delimited list of file paths for the .dat files in the specific dataFolder.
        private void ReadAttachmentPathsForDataFiles(string dataFolder, string dataFiles)
        {
            // Any failure in this method, including a load or invoke failure, is swallowed, so the
            // folder simply contributes no attachments.
            try
            {
                // Loaded the same way as in MigrateCustomFields; the target method here is
                // ReadAllLinksForDataFolder.
                System.Reflection.Assembly tsxCoreAssembly = System.Reflection.Assembly.LoadFrom(Sage.Configuration.PathRegistrar.ResolveUrl("tspath://shared/tsxCoreManaged.dll"));
                object tsxCore = tsxCoreAssembly.CreateInstance("Sage.GoldInterop.tsxCore");

                System.Reflection.MethodInfo method = tsxCore.GetType().GetMethod("ReadAllLinksForDataFolder");

                // The four arguments are passed by position, so their order must match the invoked
                // method's parameters.
                ArrayList passValues = new ArrayList();
                passValues.Add(dataFolder);
                passValues.Add(string.Empty);   // empty string = original data folder - no permission overrides.
                passValues.Add(string.Empty);   // empty string = all IDs in the .DAT files will support this "permission"
                passValues.Add(dataFiles);
                // The reply is expected to be a pipe-joined list of full attachment file paths.
                string returnString = (string)method.Invoke(tsxCore, passValues.ToArray());

                if (returnString != string.Empty)
                {
                    // Empty entries are dropped, so doubled pipes in the reply do not produce
                    // blank rows.
                    string[] attachmentListFullPath = returnString.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                    // Looked up once. It is used later to append this data folder to the path row
                    // that covers each attachment.
                    int columnIndex = _attachmentPathList.Columns.IndexOf("ApplicableDataFolders");
                    FileInfo fileInfo;
                    string fileFolderName;
                    foreach (string attachment in attachmentListFullPath)
                    {
                        Application.DoEvents();
                        if (attachment.Length > 0)
                        {
                            bool rowFound = false;
                            fileInfo = new FileInfo(attachment);
                            // The attachment's directory becomes the key in the path table, so
                            // every file in one directory shares a single row there.
                            fileFolderName = fileInfo.DirectoryName;
                            // The relative path may not be unique, if a custom folders.dat entry is used, so we need to store the full paths.
                            foreach (DataRow row in _attachmentFullFileList.Rows)
                            {
                                Application.DoEvents();
                                // Duplicate test on the exact pair of full path and data folder.
                                // The same file under two data folders gives two rows.
                                if (row[_attachmentFullFileList.Columns.IndexOf("OldAttachmentFullFileName")].ToString() == attachment &&
                                    row[_attachmentFullFileList.Columns.IndexOf("OldAttachmentDataFolder")].ToString() == dataFolder)
                                {   // This full file path for the file is already in the collection, so we do not need to add it.  
                                    rowFound = true;
                                    break;
                                }
                            }
                            if (rowFound == false)
                            {
                                // The row is added to the table before its cells are filled.
                                DataRow newRow = _attachmentFullFileList.NewRow();
                                _attachmentFullFileList.Rows.Add(newRow);
                                newRow[_attachmentFullFileList.Columns.IndexOf("OldAttachmentFullFileName")] = attachment;
                                newRow[_attachmentFullFileList.Columns.IndexOf("OldAttachmentFileDirectoryName")] = fileFolderName;
                                newRow[_attachmentFullFileList.Columns.IndexOf("OldAttachmentDataFolder")] = dataFolder;
                            }


                            // The second pass works on the path table, which holds one row per
                            // directory across all data folders.
                            rowFound = false;
                            DataRow foundRow = null;
                            // The relative path may not be unique, if a custom folders.dat entry is used, so we need to store the full paths.
                            foreach (DataRow row in _attachmentPathList.Rows)
                            {
                                Application.DoEvents();
                                // Exact, case-sensitive match on the directory text.
                                if (row[_attachmentPathList.Columns.IndexOf("OldAttachmentPath")].ToString() == fileFolderName)
                                {   // This full file path for the file is already in the collection, so we do not need to add it.  
                                    rowFound = true;
                                    foundRow = row;
                                    break;
                                }
                            }
                            if (rowFound == false)
                            {
                                // A new directory maps to itself until the user changes
                                // NewAttachmentPath.
                                DataRow newRow = _attachmentPathList.NewRow();
                                _attachmentPathList.Rows.Add(newRow);
                                newRow[_attachmentPathList.Columns.IndexOf("OldAttachmentPath")] = fileFolderName.ToString();
                                newRow[_attachmentPathList.Columns.IndexOf("NewAttachmentPath")] = fileFolderName.ToString();
                                foundRow = newRow;
                            }

                            // Both branches above set foundRow, so this test always passes.
                            if (foundRow != null)
                            {
                                string upperCaseDataFolder = dataFolder.ToUpper();
                                string columnContents = foundRow[columnIndex].ToString().ToUpper();
                                // Case-insensitive substring test, so a data folder is listed at
                                // most once per path row.
                                if (false == columnContents.Contains(upperCaseDataFolder))
                                {
                                    // Example: an empty cell plus D1 gives "|D1", and then D2
                                    // gives "|D1|D2". The leading pipe comes from the first
                                    // append.
                                    foundRow[columnIndex] += "|" + dataFolder;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Copies one custom report design into the destination Accounting\Report\Custom folder
        /// under its own file name, overwriting any existing copy.
        /// </summary>
        private void CopyCustomReport(string path)
        {
            // Note: this is used for Custom reports only.  Standard reports will not have a path (and therefore not "go" through this rotuine).

            string newReportPath = Path.Combine(Utility.DestinationServerLocation, "Accounting", "Report", "Custom");
            string newPath = Path.Combine(newReportPath, Path.GetFileName(path));
            // This overload throws if the source is missing and overwrites the target.
            CopyFile(path, newPath);
        }


        /// <summary>
        /// This method trusts the reportDesignPath is a local path, and if not, it "inserts" 
        /// a path by looking into the shares on the server.
        /// </summary>
        /// <param name="reportDesignPath"></param>
        /// <returns></returns>
        private string GetReportDesignUNCPath(string reportDesignPath)
        {
            // A path that already starts with two backslashes is returned unchanged, without
            // checking that it exists.
            if (reportDesignPath.StartsWith(@"\\"))
            {
                return reportDesignPath;
            }

            string customReportPath = string.Empty;
            // Strips the root, so "C:\Reports\My.rpt" becomes "Reports\My.rpt".
            string reportFilePath = reportDesignPath.Substring(Path.GetPathRoot(reportDesignPath).Length);

            // Enumerates the shares of the server named in _sourceDirectory.
            ShareInfoCollection shareInfoCollection = new ShareInfoCollection(SourceServerName);
            foreach (ShareInfo shareInfo in shareInfoCollection)
            {
                // Only disk shares are searched; other share types are ignored.
                if (shareInfo.ShareType == Sage.PInvoke.ShareType.STYPE_DISKTREE)
                {
                    string root = shareInfo.Root.ToString();
                    // The first share whose Root joined with the relative path names an existing
                    // file wins, in the order the collection enumerates them.
                    string fullPath = Path.Combine(root, reportFilePath);

                    if (File.Exists(fullPath))
                    {
                        customReportPath = fullPath;
                        break;
                    }
                }
            }

            // Empty when no share holds the file, and the caller then skips the design.
            return customReportPath;
        }

        /// <summary>
        /// Points one menu entry, identified by menu prefix and design title, at the report's new
        /// path under Custom, and counts the result. It never throws.
        /// </summary>
        private void FixUpReportMenu(string mnuFileName, string designTitle, string reportFileName)
        {
            string filePath = string.Empty;

            try
            {
                string appAbbr = mnuFileName.Substring(0, 2);
                string newReportPath = Path.Combine(Utility.DestinationServerLocation, "Accounting", "Report", "Custom");
                // Built the same way as in CopyCustomReport, so this is the path the report was
                // copied to.
                filePath = Path.Combine(newReportPath, Path.GetFileName(reportFileName));
                FixUpCustomReportPath(appAbbr, designTitle, filePath);
                _fixUpReportMenus.AddLine(_shortBulletString + filePath);
                _overallFixUpReportMenuSuccessCount++;
            }
            catch (Exception ex)
            {
                // A native failure is journaled and counted. The report copy itself stays in
                // place.
                _fixUpReportMenus.AddLine(string.Format(StringsCustomerFacing.Error_Extended, _shortBulletString, ex.Message, filePath));
                _overallFixUpReportMenuFailureCount++;
            }
        }


        /// <summary>
        /// Migrate the global files from the PVData folder to the new server location.
        /// </summary>
        private void MigrateGlobalFiles()
        {
            // Clears the counters that CopyGlobalFile and CopyCPLXSR increment.
            _currentMigrateStep = MigrateStep.GlobalFiles;
            _currentReportSection = _globalFiles;
            _successCount = 0;
            _failureCount = 0;

            // This call is not wrapped in a try, so an exception from it, for example from a data
            // connection, leaves Migrate.
            CopyGlobalFiles();

            // Writes the success and failure counts from the global copy into the summary.
            UpdateMigrateGlobalFilesJournalSection();
        }

        /// <summary>
        /// Migrate the global files from the PVData folder to the new server location.
        /// </summary>
        private void CopyGlobalFiles()
        {
            TimeSpan span = new TimeSpan(0);

            // Each copy below increments this position first, so the first file reports 1.
            _currentGlobalFile = 0;
            bool includeQXM_QYMSql = false;
            bool couldBeMssqlBatch = false;
            bool includeTax = false;
            // The three unconditional copies are cpl.xsr, master.QXM and master.QYM. Each optional
            // file found adds one, so with all present the total is 6.
            _globalFilesCount = 3;  //Always have  the ASP data, QXM, QYM
            string freeFormDir = Path.Combine("Accounting", "Misc");
            //check for the existence of the PR tax file
            string oldTaxPath = Path.Combine(_sourceDirectory, freeFormDir);
            string newTaxPath = Path.Combine(Utility.DestinationServerLocation, freeFormDir);
            string oldTaxFile = Path.Combine(oldTaxPath, "Tax.PRX");
            // Tax.PRX is looked for in Accounting\Misc. Finding it creates the destination folder
            // and adds one to the count.
            if (File.Exists(oldTaxFile))
            {
                Directory.CreateDirectory(newTaxPath);
                includeTax = true;
                _globalFilesCount++;
            }
            //Copy the Gl Directory
            string globalDir = Path.Combine("Accounting", "Global");
            string oldGlobalPath = Path.Combine(_sourceDirectory, globalDir);
            string newGlobalPath = Path.Combine(Utility.DestinationServerLocation, globalDir);
            // Created before any global copy, because CopyFile does not create folders.
            Directory.CreateDirectory(newGlobalPath);

            //check for the existence of the 2 new files
            string oldSdmFile = Path.Combine(oldGlobalPath, "master.SDM");
            // master.SDM is copied later only if it exists on the source.
            if (File.Exists(oldSdmFile))
            {
                includeQXM_QYMSql = true;
                _globalFilesCount++;
            }

            // master.QLM is likewise copied only if present.
            string oldQlmFile = Path.Combine(oldGlobalPath, "master.QLM");
            if (File.Exists(oldQlmFile))
            {
                couldBeMssqlBatch = true;
                _globalFilesCount++;
            }

            //move CPL.XSR
            _currentGlobalFile++;
            // Copied from Shared\Config into the destination WinInst folder rather than into
            // Global.
            CopyCPLXSR(span);

            //move QXM
            _currentGlobalFile++;
            // One connection object is reused. Connect and Disconnect run right after each master
            // file is copied, and any exception from them is not caught here.
            Interop.tsGoldDataConnection.CoreDataConnection coreDataConnection = new Interop.tsGoldDataConnection.CoreDataConnectionClass();

            // The second name is the subfolder under Global\PVData that CopyGlobalFile also
            // copies.
            CopyGlobalFile(oldGlobalPath, newGlobalPath, "master.QXM", "MASTER_QXM", span);
            if (coreDataConnection != null)
            {
                coreDataConnection.Connect("QXM");
                coreDataConnection.Disconnect();
            }


            //move QYM
            _currentGlobalFile++;
            CopyGlobalFile(oldGlobalPath, newGlobalPath, "master.QYM", "MASTER_QYM", span);
            if (coreDataConnection != null)
            {
                coreDataConnection.Connect("QYM");
                coreDataConnection.Disconnect();
            }

            // master.SDM and its PVData folder are handled only when the file was found above.
            if (includeQXM_QYMSql)
            {
                //move SDM
                _currentGlobalFile++;
                CopyGlobalFile(oldGlobalPath, newGlobalPath, "master.SDM", "MASTER_SDM", span);
                if (coreDataConnection != null)
                {
                    coreDataConnection.Connect("SDM");
                    coreDataConnection.Disconnect();
                }
            }

            // master.QLM follows the same rule.
            if (couldBeMssqlBatch)
            {
                //move QLM
                _currentGlobalFile++;
                CopyGlobalFile(oldGlobalPath, newGlobalPath, "master.QLM", "MASTER_QLM", span);
                if (coreDataConnection != null)
                {
                    coreDataConnection.Connect("QLM");
                    coreDataConnection.Disconnect();
                }
            }

            // The tax file is copied last and without a data connection step.
            if (includeTax)
            {
                //move Taxfile
                _currentGlobalFile++;
                // Uses the Misc folders, so its PVData lookup is Misc\PVData\TAX_PRX.
                CopyGlobalFile(oldTaxPath, newTaxPath, "Tax.PRX", "TAX_PRX", span);
            }
        }

        /// <summary>
        /// Copies one global file and its matching PVData subfolder, and journals the result. Any
        /// exception is counted as a failure and not rethrown.
        /// </summary>
        private void CopyGlobalFile(string sourceDirectory, string destDirectory, string fileGatewayName, string fileFolderUnderPVData, TimeSpan span)
        {
            try
            {
                // Progress is raised before the copy, using the position CopyGlobalFiles already
                // advanced.
                UpdateProgress(_currentMigrateStep, _currentGlobalFile, _globalFilesCount, span);

                // GLobal files do not normally exist in the dest directory, so we do a quicker copy using no 'overwite' flag.  
                // We are wrapping this in a try... catch that catches potential duplicates already existing from an earlier go of the program.
                CopyFile(sourceDirectory, destDirectory, fileGatewayName, true);

                // Copy relevant files and folders in the Accounting\Global\PVData directory
                const string pvDataFolderName = @"PVData";
                // Example: "MASTER_QXM" gives PVData\MASTER_QXM under both the source and the
                // destination folder.
                string newFileFolderUnderPVData = Path.Combine(pvDataFolderName, fileFolderUnderPVData);
                string filesDirectoryToSearch = Path.Combine(sourceDirectory, newFileFolderUnderPVData);
                string destinationDirectory = Path.Combine(destDirectory, newFileFolderUnderPVData);
                // An exception from this directory copy lands in the catch below and counts the
                // whole file as a failure.
                PathUtils.CopyDirectory(filesDirectoryToSearch, destinationDirectory, true);

                // This overload of CopyFile swallows its own errors, so the success line depends
                // on the directory copy and not on the file copy.
                _globalFiles.AddLine(_indent5String + fileGatewayName);
                string AdditionalLine = "";
                // Only the tax file gets the extra note line.
                if (fileGatewayName.Contains("Tax.PRX"))
                {
                    AdditionalLine = "Note: The PR Tax location needs to be updated using File > Company Settings > File Locations for each company that uses the PR Tax file.";
                }
                if (!String.IsNullOrEmpty(AdditionalLine))
                {
                    _globalFiles.AddLine(AdditionalLine);
                }
                // One success per global file, whichever pieces actually copied.
                _successCount++;
            }
            catch (Exception ex)
            {
                _globalFiles.AddLine(string.Format(StringsCustomerFacing.Error_Extended, string.Empty, ex.Message, fileGatewayName));
                _failureCount++;
            }
        }

        /// <summary>
        /// Copies cpl.xsr into WinInst and counts it as a global file. Failures are absorbed by
        /// CopyFile, so this always records a success.
        /// </summary>
        private void CopyCPLXSR(TimeSpan span)
        {
            string sourceDirectory = Path.Combine(_sourceDirectory, "Shared", "Config");
            string destDirectory = Path.Combine(Utility.DestinationServerLocation, "Accounting", "WinInst");

            //We are wrapping this in a try... catch because there is an extra CPL.XSR that exists in the \GoldView\Config directory that we do not copy.
            //      It causes the Server Migration to go to a Green Row regardless, so this is the best solution for this.  
            //      The problematic CPL.XSR file is located in the Basic Data Migration directory.
            CopyFile(sourceDirectory, destDirectory, "cpl.xsr", true);

            _globalFiles.AddLine(_indent5String + "cpl.xsr");
            _successCount++;

            // Progress is raised after the copy here, whereas CopyGlobalFile raises it before.
            UpdateProgress(_currentMigrateStep, _currentGlobalFile, _globalFilesCount, span);
        }


        /// <summary>
        /// Progress for the Migrate steps: item n of total within the current step.
        /// </summary>
        private void UpdateProgress(MigrateStep migrateStep, int itemBeingProcessed, int totalNumberOfItems, TimeSpan span)
        {
            if (ProgressUpdate != null)
            {
                ProgressUpdate(this, new ProgressUpdateEventArgs(migrateStep, itemBeingProcessed, totalNumberOfItems, span));
            }
        }


        /// <summary>
        /// Progress for data-folder migration: the folder index and path plus the item position
        /// within that folder.
        /// </summary>
        private void UpdateProgress(DataFolderMigrateStep dataFolderMigrateStep, int currentDataFolderCount, string currentDataFolderPath, int totalNumberOfDataFolders, int itemBeingProcessed, int totalNumberOfItems, TimeSpan span)
        {
            if (ProgressUpdate != null)
            {
                ProgressUpdate(this, new ProgressUpdateEventArgs(dataFolderMigrateStep, currentDataFolderCount, currentDataFolderPath, totalNumberOfDataFolders, itemBeingProcessed, totalNumberOfItems, span));
            }
        }


        /// <summary>
        /// Sends args flagged UpdateDetailProgressBarSetMax. It is called after steps that have no
        /// per-item progress.
        /// </summary>
        private void UpdateDetailProgressBarSetMax(TimeSpan span)
        {
            // This routine is called to "fill" the progress bar because there is no way to actually do a progress update on all the File/Security Updates.
            if (ProgressUpdate != null)
            {
                ProgressUpdateEventArgs args = new ProgressUpdateEventArgs(span);
                args.UpdateDetailProgressBarSetMax = true;
                ProgressUpdate(this, args);
            }
        }


        /// <summary>
        /// Upgrades the task security.
        /// </summary>
        private void UpgradeTaskSecurity()
        {
            // Clears the counters, which this step counts in task units rather than files.
            _currentMigrateStep = MigrateStep.UpgradeTaskSecurity;
            _currentReportSection = _upgradeTaskSecurity;
            _successCount = 0;
            _failureCount = 0;
            // Declared outside the try so that the catch can work out failures from it.
            short totalTaskCount = 0;

            try
            {
                TimeSpan span = new TimeSpan(0);

                //Create the Securable Task List
                SecurableTaskListCreator taskListCreator = new SecurableTaskListCreator();
                // Builds the list of securable tasks. A failure here leaves the total at 0, so the
                // catch records 0 failures.
                SecurableTaskList taskList = taskListCreator.CreateSecurableTaskList();
                List<SecurableTask> list = taskList.GetList();

                int currentTaskIndex = 1;
                // Stored as short to match the counters.
                totalTaskCount = (short)list.Count;

                foreach (SecurableTask currentTask in list)
                {
                    // An exception from any task ends the loop, and the tasks after it are not
                    // attempted.
                    UpgradeTaskSecurity(currentTask, currentTaskIndex, totalTaskCount, span);
                    currentTaskIndex++;
                }
            }
            catch (Exception ex)
            {
                _upgradeTaskSecurity.AddLine(string.Format(StringsCustomerFacing.Error_UpgradingTaskSecurity, ex.Message));
                // Example: 10 tasks, 4 secured, the fifth throws. That gives 6 failures, which
                // include the 5 tasks never tried.
                _failureCount = (short)(totalTaskCount - _successCount);
                // We will keep track of success but continue on.
            }
            finally
            {
                // Runs in finally so the task summary is always written.
                UpdateMigrateUpgradeTaskSecurityJournalSection();
            }
        }

        /// <summary>
        /// Upgrades the task security.
        /// </summary>
        private void UpgradeTaskSecurity(SecurableTask currentTask, int currentTaskIndex, int totalNumberOfTasks, TimeSpan span)
        {
            // Raises progress before securing, so the event shows the task about to be processed.
            UpdateProgress(_currentMigrateStep, currentTaskIndex, totalNumberOfTasks, span);

            //Secure It
            currentTask.SecureIt();

            //Add it to the message
            _upgradeTaskSecurity.AddLine(_indent5String + currentTask.NewActivityCategoryName);
            // Counted only after SecureIt and the journal line both succeed.
            _successCount++;
        }

        /// <summary>
        /// Synchronizes the reports security.
        /// </summary>
        private void SynchronizeReportsSecurity()
        {
            // A single call does all the work, so progress is one 1-of-1 event.
            _currentMigrateStep = MigrateStep.SynchronizeReportsSecurity;
            _currentReportSection = _synchronizeReportsSecurity;

            TimeSpan span = new TimeSpan(0);
            UpdateProgress(_currentMigrateStep, 1, 1, span);

            bool success = true;

            try
            {
                // Any exception is journaled and the run continues with inquiries.
                SecuritySynchronizer.SynchronizeReports();

                _synchronizeReportsSecurity.AddLine(string.Format(StringsCustomerFacing.ReportsSecurity_Sync_SuccessMessage));
            }
            catch (Exception ex)
            {
                _synchronizeReportsSecurity.AddLine(string.Format(StringsCustomerFacing.Error_SynchronizingReportsSecurity, ex.Message));
                success = false;
                // We will keep track of success but continue on.
            }
            finally
            {
                // On failure an empty bulleted summary line is written, because the success text
                // stays empty.
                UpdateSynchronizeReportsSecurityJournalSection(success);
            }
        }

        /// <summary>
        /// Synchronizes the inquiries security.
        /// </summary>
        private void SynchronizeInquiriesSecurity()
        {
            // Same pattern as the reports step, for inquiries.
            _currentMigrateStep = MigrateStep.SynchronizeInquiriesSecurity;
            _currentReportSection = _synchronizeInquiriesSecurity;

            TimeSpan span = new TimeSpan(0);
            UpdateProgress(_currentMigrateStep, 1, 1, span);

            bool success = true;

            try
            {
                // Failures are journaled and swallowed, so Migrate still goes on to the summary.
                SecuritySynchronizer.SynchronizeInquiries();

                _synchronizeInquiriesSecurity.AddLine(string.Format(StringsCustomerFacing.InquiriesSecurity_Sync_SuccessMessage));
            }
            catch (Exception ex)
            {
                _synchronizeInquiriesSecurity.AddLine(string.Format(StringsCustomerFacing.Error_SynchronizingInquiriesSecurity, ex.Message));
                success = false;
                // We will keep track of success but continue on.
            }
            finally
            {
                // Writes the summary line whether the synchronisation succeeded or not.
                UpdateSynchronizeInquiriesSecurityJournalSection(success);
            }
        }


        #region Journal builder methods

        /// <summary>
        /// Creates the Journal instance.
        /// </summary>
        private void CreateJournal()
        {
            // Takes the current _journalFilePath, so JournalFilePath must be set before Migrate is
            // called.
            _journal = new Journal(_journalFilePath, StringsCustomerFacing.MigrateServer_JournalTitle);

            // Every section below shares this instance.
            _formattingService = new FormattingService();

            // All sections are rebuilt on each Migrate, so lines from an earlier run on the same
            // instance are discarded.
            _moveSummary = new SectionWithLines(_formattingService);
            _dictionaryFiles = new SectionWithLines(_formattingService);
            _customFields = new SectionWithLines(_formattingService);
            _formulaFiles = new SectionWithLines(_formattingService);
            _inquiryFiles = new SectionWithLines(_formattingService);
            _reportFiles = new SectionWithLines(_formattingService);
            _reportMenuFiles = new SectionWithLines(_formattingService);
            _customReportFiles = new SectionWithLines(_formattingService);
            _fixUpReportMenus = new SectionWithLines(_formattingService);
            _globalFiles = new SectionWithLines(_formattingService);
            _upgradeTaskSecurity = new SectionWithLines(_formattingService);
            _synchronizeReportsSecurity = new SectionWithLines(_formattingService);
            _synchronizeInquiriesSecurity = new SectionWithLines(_formattingService);
        }


        /// <summary>
        /// Writes the file counts of the current step to the summary, then closes the step's detail
        /// section with a blank line. It must run while _currentReportSection still points at that
        /// step.
        /// </summary>
        private void UpdateFilesJournalSection(string fileType)
        {
            string fileString = string.Empty;

            // With nothing counted, a "no files" line is written and both count lines below are
            // skipped.
            if (_successCount == 0 && _failureCount == 0)
            {
                AddBulletedSummaryLine(string.Format(StringsCustomerFacing.No_Files, fileType));
            }

            // The singular form is capitalised and the plural is pluralised; the count picks one
            // of them.
            string singularFile = FormattingService.ModifyString(StringsCustomerFacing.File, FormattingService.Modifier.CapitalizeFirstLetter);
            string pluralFile = FormattingService.ModifyString(StringsCustomerFacing.File, FormattingService.Modifier.Pluralize);

            if (_successCount > 0)
            {
                // Example: 1 success uses the singular form, while 3 successes use the plural.
                fileString = string.Format(StringsCustomerFacing.Files_SuccessMessage, _successCount, fileType, (_successCount == 1) ? singularFile : pluralFile);
                AddBulletedSummaryLine(fileString);
            }

            if (_failureCount > 0)
            {
                // Failures are listed on their own line, so a step can show both a success line
                // and a failure line.
                fileString = string.Format(StringsCustomerFacing.Files_FailureMessage, _failureCount, fileType, (_failureCount == 1) ? singularFile : pluralFile);
                AddBulletedSummaryLine(fileString);
            }

            // The blank line goes into the detail section, not into the summary.
            _currentReportSection.AddBlankLine();
        }


        /// <summary>
        /// Same layout as UpdateFilesJournalSection, but the counts are worded as task securities.
        /// </summary>
        private void UpgradeTaskSecurityJournalSection()
        {
            string fileString = string.Empty;

            if (_successCount == 0 && _failureCount == 0)
            {
                AddBulletedSummaryLine(StringsCustomerFacing.No_TaskSecurities);
            }

            string singularTaskSecurity = FormattingService.ModifyString(StringsCustomerFacing.TaskSecurity, FormattingService.Modifier.CapitalizeFirstLetter);
            string pluralTaskSecurity = FormattingService.ModifyString(StringsCustomerFacing.TaskSecurity, FormattingService.Modifier.Pluralize);

            if (_successCount > 0)
            {
                fileString = string.Format(StringsCustomerFacing.TaskSecurities_SuccessMessage, _successCount, (_successCount == 1) ? singularTaskSecurity : pluralTaskSecurity);
                AddBulletedSummaryLine(fileString);
            }

            if (_failureCount > 0)
            {
                fileString = string.Format(StringsCustomerFacing.TaskSecurities_FailureMessage, _failureCount, (_failureCount == 1) ? singularTaskSecurity : pluralTaskSecurity);
                AddBulletedSummaryLine(fileString);
            }

            _currentReportSection.AddBlankLine();
        }


        /// <summary>
        /// Dictionary step wrapper that supplies the file type word.
        /// </summary>
        private void UpdateMigrateDictionaryFilesJournalSection()
        {
            UpdateFilesJournalSection(StringsCustomerFacing.Dictionary);
        }


        /// <summary>
        /// Writes the success message to the summary, or an empty bulleted line on failure, then
        /// closes the detail section.
        /// </summary>
        private void UpdateMigrateCustomFieldsJournalSection(bool succeeded)
        {
            string successString = string.Empty;
            if (succeeded)
            {
                successString = StringsCustomerFacing.CustomFieldsUpgradeSuccessMessage;
            }
            AddBulletedSummaryLine(successString);

            _customFields.AddBlankLine();
        }


        /// <summary>
        /// Formula step wrapper; the counters hold 0 or 1 here.
        /// </summary>
        private void UpdateMigrateFormulaFilesJournalSection()
        {           
            UpdateFilesJournalSection(StringsCustomerFacing.Formula);
        }


        /// <summary>
        /// Inquiry step wrapper.
        /// </summary>
        private void UpdateMigrateInquiryFilesJournalSection()
        {
            UpdateFilesJournalSection(StringsCustomerFacing.Inquiry);
        }



        /// <summary>
        /// Reports the total of the .crs and .rpt counts instead of the shared counters, and never
        /// writes a failure line.
        /// </summary>
        private void UpdateMigrateReportFilesJournalSection()
        {
            string fileString = string.Empty;

            if (_crsFileCount == 0 && _rptFileCount == 0)
            {
                AddBulletedSummaryLine(string.Format(StringsCustomerFacing.No_Files, StringsCustomerFacing.ReportDesign));
            }
            else
            {
                string singularFile = FormattingService.ModifyString(StringsCustomerFacing.File, FormattingService.Modifier.CapitalizeFirstLetter);
                string pluralFile = FormattingService.ModifyString(StringsCustomerFacing.File, FormattingService.Modifier.Pluralize);

                // Example: 3 .crs plus 2 .rpt gives "5" in the plural form.
                int totalFilesCopied = _crsFileCount + _rptFileCount;
                fileString = string.Format(StringsCustomerFacing.Files_SuccessMessage, totalFilesCopied, StringsCustomerFacing.ReportDesign, (totalFilesCopied == 1) ? singularFile : pluralFile);
                AddBulletedSummaryLine(fileString);
            }

            _currentReportSection.AddBlankLine();
        }


        /// <summary>
        /// Report menu step wrapper.
        /// </summary>
        private void UpdateMigrateReportMenuFilesJournalSection()
        {
            UpdateFilesJournalSection(StringsCustomerFacing.ReportMenu);
        }

        /// <summary>
        /// Summarises the custom report copies and menu fix-ups totalled across all menus, each
        /// with its own success and failure line.
        /// </summary>
        private void UpdateMigrateCustomReportFilesJournalSection()
        {
            string fileString = string.Empty;

            if (_overallCustomReportSuccessCount == 0 && _overallCustomReportFailureCount == 0)
            {
                AddBulletedSummaryLine(StringsCustomerFacing.No_CustomReports);
            }

            // The word "report" is used for the menu fix-up lines too.
            string singularReport = FormattingService.ModifyString(StringsCustomerFacing.Report, FormattingService.Modifier.CapitalizeFirstLetter);
            string pluralReport = FormattingService.ModifyString(StringsCustomerFacing.Report, FormattingService.Modifier.Pluralize);

            if (_overallCustomReportSuccessCount > 0)
            {
                fileString = string.Format(StringsCustomerFacing.CustomReportsSuccessMessage, _overallCustomReportSuccessCount, (_overallCustomReportSuccessCount == 1) ? singularReport : pluralReport);
                AddBulletedSummaryLine(fileString);
            }

            if (_overallCustomReportFailureCount > 0)
            {
                fileString = string.Format(StringsCustomerFacing.CustomReportsFailureMessage, _overallCustomReportFailureCount, (_overallCustomReportFailureCount == 1) ? singularReport : pluralReport);
                AddBulletedSummaryLine(fileString);
            }

            // A separate "none adjusted" line, because copies can succeed while no fix-up is
            // recorded.
            if (_overallFixUpReportMenuSuccessCount == 0 && _overallFixUpReportMenuFailureCount == 0)
            {
                AddBulletedSummaryLine(StringsCustomerFacing.No_ReportMenusAdjusted);
            }

            if (_overallFixUpReportMenuSuccessCount > 0)
            {
                fileString = string.Format(StringsCustomerFacing.FixUpReportMenu_SuccessMessage, _overallFixUpReportMenuSuccessCount, (_overallFixUpReportMenuSuccessCount == 1) ? singularReport : pluralReport);
                AddBulletedSummaryLine(fileString);
            }

            if (_overallFixUpReportMenuFailureCount > 0)
            {
                fileString = string.Format(StringsCustomerFacing.FixUpReportMenu_FailureMessage, _overallFixUpReportMenuFailureCount, (_overallFixUpReportMenuFailureCount == 1) ? singularReport : pluralReport);
                AddBulletedSummaryLine(fileString);
            }

            // Both detail sections are closed with a blank line.
            _customReportFiles.AddBlankLine();
            _fixUpReportMenus.AddBlankLine();
        }

        private void UpdateMigrateGlobalFilesJournalSection()
        {
            UpdateFilesJournalSection(StringsCustomerFacing.Global);
        }

        /// <summary>
        /// Task security step wrapper.
        /// </summary>
        private void UpdateMigrateUpgradeTaskSecurityJournalSection()
        {
            UpgradeTaskSecurityJournalSection();
        }


        /// <summary>
        /// Same pattern as the custom fields summary: an empty bullet on failure.
        /// </summary>
        private void UpdateSynchronizeReportsSecurityJournalSection(bool succeeded)
        {
            string successString = string.Empty;
            if (succeeded)
            {
                successString = StringsCustomerFacing.ReportsSecurity_Sync_SuccessMessage;
            }
            AddBulletedSummaryLine(successString);

            _synchronizeReportsSecurity.AddBlankLine();
        }

        /// <summary>
        /// Same pattern for inquiries security.
        /// </summary>
        private void UpdateSynchronizeInquiriesSecurityJournalSection(bool succeeded)
        {
            string successString = string.Empty;
            if (succeeded)
            {
                successString = StringsCustomerFacing.InquiriesSecurity_Sync_SuccessMessage;
            }
            AddBulletedSummaryLine(successString);

            _synchronizeInquiriesSecurity.AddBlankLine();
        }



        /// <summary> 
        /// Gets the company editor. 
        /// </summary> 
        /// <value>The company editor.</value> 
        private CompanyEditor CompanyEditor
        {
            // Created on first access and reused for every later data folder handled by this
            // instance.
            get
            {
                if (_companyEditor == null)
                {
                    _companyEditor = new CompanyEditor();
                }
                return _companyEditor;
            }
        }

        /// <summary> 
        /// Gets the company management service instance. 
        /// </summary> 
        /// <value>The company management service.</value> 
        private CompanyManagementService CompanyManagementService
        {
            // Also created once and reused.
            get
            {
                if (_companyManagementService == null)
                {
                    _companyManagementService = new CompanyManagementService();
                }
                return _companyManagementService;
            }
        }

        #endregion Private Methods


        #region DataFolderMigrationRoutines

        /// <summary>
        /// Processes each selected company row with the given process type, writes a journal for
        /// the run, and throws afterwards if any folder failed.
        /// </summary>
        public void MigrateDataFolders(DataTable companies, DataTable printerNameList, DataTable attachmentPathList, DataMigrationProcessType processType)
        {
            // The tables are stored for the step methods. Attachment file rows come from earlier
            // PopulateAttachmentPathList calls, not from these arguments.
            _printerNameList = printerNameList;
            _attachmentPathList = attachmentPathList;
            _processType = processType;
            // Cleared so that a failure from an earlier run does not carry into this one.
            _errorMigratingDataFolder = false;
            _startTime = DateTime.Now;

            // Starts a fresh summary and a fresh list of folder sections.
            CreateDataFolderMigrationJournal();
            // Counted before the loop so progress can show "folder n of N" from the first folder.
            UpdateTotalNumDataFoldersSelected(companies);

            // One-based and advanced only for selected rows, so it matches the selected count.
            _currentDataFolderCount = 1;
            foreach (DataRow row in companies.Rows)
            {
                if (row[companies.Columns["SelectColumn"]].ToString() == "True")
                {
                    // MigrateDataFolder catches its own exceptions, so one failing folder does not
                    // stop the loop.
                    MigrateDataFolder(companies, row);
                    _currentDataFolderCount++;
                }
            }

            UpdateJournalSummary(false, false, _startTime);

            GenerateJournal(BuildMigrateDataJournal());

            // Thrown only after the journal is generated, so the journal still records every
            // folder's outcome.
            if (_errorMigratingDataFolder)
            {
                throw new Sage.Business.STO.Exceptions.ApplicationException(StringsCustomerFacing.ErrorMessage_ErrorMigratingDataFolder, new Sage.Business.STO.Exceptions.ApplicationException());
            }
        }


        /// <summary>
        /// Counts rows whose SelectColumn reads "True", using the same test as the main loop.
        /// </summary>
        private void UpdateTotalNumDataFoldersSelected(DataTable companies)
        {
            _totalNumDataFoldersSelected = 0;
            foreach (DataRow row in companies.Rows)
            {
                if (row[companies.Columns["SelectColumn"]].ToString() == "True")
                {
                    _totalNumDataFoldersSelected++;
                }
            }
        }

        /// <summary>
        /// Migrates one company row according to _processType. Failures are journaled, and in
        /// data-folder mode the failure also deletes the destination folder.
        /// </summary>
        private void MigrateDataFolder(DataTable companies, DataRow row)
        {
            string companyName = row[companies.Columns["CompanyNameColumn"]].ToString();
            string companyDescription = row[companies.Columns["CompanyDescription"]].ToString();

            string sourceFileDirectory = row[companies.Columns["OldDataLocation"]].ToString();
            string summaryString = string.Empty;

            // The section is created and listed before any work, so even a failing folder appears
            // in the journal.
            _currentDataFolderJournalSection = new DataMigrationJournalSection(_formattingService);
            // Titled with the old location in every mode.
            _currentDataFolderJournalSection.DataFolderPath = sourceFileDirectory;
            _dataFolderJournalSections.Add(_currentDataFolderJournalSection);

            string destFileDirectory = row[companies.Columns["NewDataLocation"]].ToString();

            try
            {
                switch (_processType)
                {
                    case DataMigrationProcessType.MigrateDataFolders:

                        // Rereads the same column already read above.
                        sourceFileDirectory = row[companies.Columns["OldDataLocation"]].ToString();

                        // Order matters: files are copied, then security paths are updated, then
                        // the company is registered. A throw at any stage skips the stages after
                        // it.
                        CopyDataFolderFiles(sourceFileDirectory, destFileDirectory);
                        UpdateDataFolderSecurity(sourceFileDirectory, destFileDirectory);
                        UpdateCompanyList(companyName, destFileDirectory, companyDescription);

                        _currentDataFolderMigrateStep = DataFolderMigrateStep.DataFolderMigrationCompleted;
                        _currentDataFolderJournalSection.AddLine(StringsCustomerFacing.DataFolderMigrationStepMigrationCompleteMessage);

                        // Records the old location only after all three stages succeed.
                        Utility.WriteOldServerLocation(sourceFileDirectory, destFileDirectory);

                        summaryString = string.Format(StringsCustomerFacing.DataFolder_SuccessfullyMigrated, sourceFileDirectory);
                        AddBulletedSummaryLine(summaryString);

                        break;

                    case DataMigrationProcessType.MigrateMacros:

                        // In macro mode both arguments are the new location, so the macros are
                        // rewritten in place.
                        sourceFileDirectory = row[companies.Columns["NewDataLocation"]].ToString();

                        UpdateMacros(sourceFileDirectory, destFileDirectory);

                        _currentDataFolderMigrateStep = DataFolderMigrateStep.MacroMigrationCompleted;
                        _currentDataFolderJournalSection.AddLine(StringsCustomerFacing.MacroMigrationStepMigrationCompleteMessage);

                        summaryString = string.Format(StringsCustomerFacing.Macros_SuccessfullyMigrated, sourceFileDirectory);
                        AddBulletedSummaryLine(summaryString);

                        break;

                    case DataMigrationProcessType.MigrateAttachments:

                        // The new location is also the key that ReadAttachmentPathsForDataFiles
                        // stored, so the two values must be the same text.
                        sourceFileDirectory = row[companies.Columns["NewDataLocation"]].ToString();

                        CopyAttachmentFiles(sourceFileDirectory);
                        // Runs after the copy step, which filled the old and new path lists this
                        // call reads.
                        UpdateAttachmentLinks(destFileDirectory);

                        _currentDataFolderMigrateStep = DataFolderMigrateStep.AttachmentMigrationCompleted;
                        _currentDataFolderJournalSection.AddBlankLine();
                        _currentDataFolderJournalSection.AddLine(StringsCustomerFacing.AttachmentStepMigrationCompleteMessage);

                        summaryString = string.Format(StringsCustomerFacing.AttachmentsSuccessfullyMigrated, sourceFileDirectory);
                        AddBulletedSummaryLine(summaryString);

                        break;
                }


                TimeSpan span = new TimeSpan(0);
                // Uses the counters left by whichever step ran last.
                UpdateProgress(_currentDataFolderMigrateStep, _currentDataFolderCount, _currentDataFolderPath, _totalNumDataFoldersSelected, _currentFile, _countNumFiles, span);

                _currentDataFolderJournalSection.AddBlankLine();

            }
            catch (Exception ex)
            {
                // The folder is marked failed, and MigrateDataFolders throws once the whole loop
                // has finished.
                _errorMigratingDataFolder = true;

                summaryString = string.Format(StringsCustomerFacing.Error_MigratingDataFolder, sourceFileDirectory, ex.Message);
                AddBulletedSummaryLine(summaryString);


                // Delete the data folder here because something went wrong.  
                // This way we don't have to go back to the Basic Data Migrator and deselect the folder that failed.
                if (_processType == DataMigrationProcessType.MigrateDataFolders)
                {
                    // Only data-folder mode deletes the destination. Macro and attachment modes
                    // leave any files they already changed.
                    DirectoryInfo dir = new DirectoryInfo(destFileDirectory);
                    if (dir.Exists == true)
                    {
                        dir.Delete(true);
                    }
                }

            }
        }


        /// <summary>
        /// Replaces the destination folder with a fresh copy of the source and journals the number
        /// of files counted.
        /// </summary>
        private void CopyDataFolderFiles(string sourceFileDirectory, string destFileDirectory)
        {
            TimeSpan span = new TimeSpan(0);

            _currentDataFolderMigrateStep = DataFolderMigrateStep.PreparingToCopyFiles;
            UpdateProgress(_currentDataFolderMigrateStep, _currentDataFolderCount, _currentDataFolderPath, _totalNumDataFoldersSelected, 0, 0, span);

            try
            {
                // Any existing destination folder is deleted recursively first, so the copy starts
                // empty and earlier contents are lost.
                DirectoryInfo dir = new DirectoryInfo(destFileDirectory);
                if (dir.Exists == true)
                {
                    dir.Delete(true);
                }

                if (Directory.Exists(destFileDirectory) == false)
                {
                    Directory.CreateDirectory(destFileDirectory);
                }

                // Counts the files first, then copies with overwrite. Files that fail to copy are
                // skipped silently.
                CopyDirectory(sourceFileDirectory, destFileDirectory, true);
                UpdateDetailProgressBarSetMax(span);
                // The number journaled is the counted total, not the number that actually copied.
                _currentDataFolderJournalSection.AddLine(string.Format(StringsCustomerFacing.DataFolder_FilesCopied, _countNumFiles));
            }
            catch (Exception ex)
            {
                _currentDataFolderJournalSection.AddLine(string.Format(StringsCustomerFacing.Error_CopyingDataFolderFiles, ex.Message, sourceFileDirectory));
                // Rethrown so that MigrateDataFolder records the failure and deletes the
                // destination.
                throw ex;
            }
        }


        /// <summary>
        /// Moves security references from the old path to the new one and journals the result.
        /// Errors are journaled and rethrown.
        /// </summary>
        private void UpdateDataFolderSecurity(string sourceFileDirectory, string destFileDirectory)
        {
            TimeSpan span = new TimeSpan(0);

            _currentDataFolderMigrateStep = DataFolderMigrateStep.UpdateSecurity;
            UpdateProgress(_currentDataFolderMigrateStep, _currentDataFolderCount, _currentDataFolderPath, _totalNumDataFoldersSelected, 0, 0, span);

            try
            {
                CompanyEditor.UpdatePaths(sourceFileDirectory, destFileDirectory);
                UpdateDetailProgressBarSetMax(span);
                _currentDataFolderJournalSection.AddLine(StringsCustomerFacing.DataFolder_SecurityUpdated);
            }
            catch (Exception ex)
            {
                _currentDataFolderJournalSection.AddLine(string.Format(StringsCustomerFacing.Error_UpdatingDataFolderSecurity, ex.Message));
                throw ex;
            }
        }


        /// <summary>
        /// Adds the company and path to the company list unless the path and company are already
        /// associated.
        /// </summary>
        private void UpdateCompanyList(string companyName, string destFileDirectory, string companyDescription)
        {
            TimeSpan span = new TimeSpan(0);

            _currentDataFolderMigrateStep = DataFolderMigrateStep.UpdateCompanyList;
            UpdateProgress(_currentDataFolderMigrateStep, _currentDataFolderCount, _currentDataFolderPath, _totalNumDataFoldersSelected, 0, 0, span);

            try
            {
                CompanyManagementService.DataFolderPathStatus dataFolderPathStatus = CompanyManagementService.DataFolderPathPartOfCompany(destFileDirectory, companyName);
                // Any other status, including not found, leads to an add. Only the two "already
                // related" statuses skip it.
                if (dataFolderPathStatus != CompanyManagementService.DataFolderPathStatus.PathPartOfCompany
                    && dataFolderPathStatus != CompanyManagementService.DataFolderPathStatus.CompanyPartOfPath)
                {
                    CompanyManagementService.AddCompanyAndPath(companyName, destFileDirectory, companyDescription, 0, true);
                    UpdateDetailProgressBarSetMax(span);
                    // Journaled only when an add happened, so an existing company gets no line.
                    _currentDataFolderJournalSection.AddLine(StringsCustomerFacing.CompanyListUpdated);
                }
            }
            catch (Exception ex)
            {
                _currentDataFolderJournalSection.AddLine(string.Format(StringsCustomerFacing.Error_UpdatingCompanyList, ex.Message));
                throw ex;
            }
        }

        /// <summary>
        /// Resets item progress for a new phase and sets the path and total shown in progress
        /// events.
        /// </summary>
        void InitProgressItemInfo(DataFolderMigrateStep currentDataFolderMigrateStep, string currentDataFolderPath, int countNumFiles)
        {
            _currentDataFolderMigrateStep = currentDataFolderMigrateStep;
            _currentDataFolderPath = currentDataFolderPath;
            _countNumFiles = countNumFiles;
            _currentFile = 1;
        }


        /// <summary>
        /// Registers every printer rename with the native side and then rewrites each .mac file
        /// under the destination folder.
        /// </summary>
        private void UpdateMacros(string sourceDirectory, string destFileDirectory)
        {
            // With no printers there is no header, no macro list and no count line in the journal
            // for this folder.
            if (_printerNameList.Rows.Count == 0)
            {   // nothing to do if there are no printers to "move"
                return;
            }

            // Enumerated in the destination. sourceDirectory is used only as the path shown in
            // progress.
            string[] fileList = Directory.GetFiles(destFileDirectory, "*.mac", SearchOption.AllDirectories);
            InitProgressItemInfo(DataFolderMigrateStep.MigrateMacros, sourceDirectory, fileList.Length);

            TimeSpan span = new TimeSpan(0);
            string singularFile = StringsCustomerFacing.Macro;
            string pluralFile = FormattingService.ModifyString(StringsCustomerFacing.Macro, FormattingService.Modifier.Pluralize);
            // The header uses the singular or plural word depending on how many macro files were
            // found.
            string macroOrMacros = (_countNumFiles == 1) ? singularFile : pluralFile;    // plural

            _currentDataFolderJournalSection.AddLine(macroOrMacros + ":");
            UpdateProgress(_currentDataFolderMigrateStep, _currentDataFolderCount, _currentDataFolderPath, _totalNumDataFoldersSelected, 0, 0, span);

            string oldMacroPrinterName;
            string newMacroPrinterName;
            // All pairs are registered before any macro is rewritten.
            foreach (DataRow row in _printerNameList.Rows)
            {
                oldMacroPrinterName = row[_printerNameList.Columns.IndexOf("OldMacroPrinterName")].ToString();
                newMacroPrinterName = row[_printerNameList.Columns.IndexOf("NewMacroPrinterName")].ToString();
                AddOldNewPrinterPair(oldMacroPrinterName, newMacroPrinterName);
            }

            // A macro that throws is neither journaled nor counted, and the native file is closed
            // in finally either way.
            foreach (string file in fileList)
            {
                Application.DoEvents();
                try
                {
                    UpdateMacro(file, destFileDirectory);
                    _currentDataFolderJournalSection.AddLine(file);
                    UpdateProgress(_currentDataFolderMigrateStep, _currentDataFolderCount, _currentDataFolderPath, _totalNumDataFoldersSelected, _currentFile, _countNumFiles, span);
                    _currentFile++;
                }
                catch (Exception)
                {
                }
                finally
                {
                    CloseMacroFile();
                }
            }

            string singularMacro = FormattingService.ModifyString(singularFile, FormattingService.Modifier.CapitalizeFirstLetter);
            string pluralMacro = FormattingService.ModifyString(pluralFile, FormattingService.Modifier.CapitalizeFirstLetter);
            // Reports every macro found, not just the ones updated.
            _currentDataFolderJournalSection.AddLine(string.Format(StringsCustomerFacing.Macros_Updated, _countNumFiles, (_countNumFiles == 1) ? singularMacro : pluralMacro));
        }


        /// <summary>
        /// Two-column table that maps a group title to its items joined with "|".
        /// </summary>
        private DataTable JournalGroupSectionCreateTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("GroupTitle");
            table.Columns.Add("ConcatenatedItemsUnderGroup");
            return table;
        }


        /// <summary>
        /// Appends an item to a group's list, creating the group the first time. Example: creating
        /// with "" then adding "a" gives "|a".
        /// </summary>
        private void JournalGroupSectionUpdateGroup(DataTable journalGroupSection, string groupTitle, string itemToAdd)
        {
            bool rowFound = false;
            foreach (DataRow row in journalGroupSection.Rows)
            {
                if (row[journalGroupSection.Columns.IndexOf("GroupTitle")].ToString() == groupTitle)
                {   // Found it!  add to the existing row
                    rowFound = true;
                    row[journalGroupSection.Columns.IndexOf("ConcatenatedItemsUnderGroup")] += "|" + itemToAdd;
                    break;
                }
            }

            if (!rowFound)
            {   // Did not find it, create a new row.
                DataRow row = journalGroupSection.NewRow();
                journalGroupSection.Rows.Add(row);
                row[journalGroupSection.Columns.IndexOf("GroupTitle")] = groupTitle;
                row[journalGroupSection.Columns.IndexOf("ConcatenatedItemsUnderGroup")] = itemToAdd;
            }
        }


        /// <summary>
        /// Prints groups in the order they were created. A group with no items is skipped, and
        /// empty list entries are dropped.
        /// </summary>
        private void JournalGroupSectionPrintAllGroups(DataTable journalGroupSection, ISectionWithLines journalSection, bool bBulletedItems)
        {
            foreach (DataRow row in journalGroupSection.Rows)
            {
                string concatenatedItems = row[journalGroupSection.Columns.IndexOf("ConcatenatedItemsUnderGroup")].ToString();
                if (concatenatedItems.Length > 0)
                {
                    journalSection.AddBlankLine();
                    journalSection.AddLine(row[journalGroupSection.Columns.IndexOf("GroupTitle")].ToString());

                    string[] concatenatedItemsToList = concatenatedItems.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string item in concatenatedItemsToList)
                    {
                        if (item.Length > 0)
                        {
                            string bulletString = "";
                            if (bBulletedItems)
                            {
                                bulletString = "  • ";
                            }
                            journalSection.AddLine(bulletString + item);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Copies this data folder's attachment files to their new directories, groups the outcomes
        /// for the journal, and fills the old and new path lists for UpdateAttachmentLinks.
        /// </summary>
        private void CopyAttachmentFiles(string dataFolder)
        {
            // Cleared before the early returns, so a folder with no copies leaves
            // UpdateAttachmentLinks nothing to do.
            _oldAttachmentPathsCopied = string.Empty;
            _newAttachmentPathsCopied = string.Empty;

            if (_attachmentFullFileList.Rows.Count == 0)
            {   // nothing to do if there are no attachments to "move"
                return;
            }


            // Clone copies the schema only, so the column indices below apply to both tables.
            DataTable dataFolderAttachmentFileList = _attachmentFullFileList.Clone();
            int oldFullFileNameIndex = _attachmentFullFileList.Columns.IndexOf("OldAttachmentFullFileName");
            int oldFileDirectoryNameIndex = _attachmentFullFileList.Columns.IndexOf("OldAttachmentFileDirectoryName");
            int dataFolderIndex = _attachmentFullFileList.Columns.IndexOf("OldAttachmentDataFolder");

            foreach (DataRow row in _attachmentFullFileList.Rows)
            {
                Application.DoEvents();
                // Exact match against the key stored when the links were read.
                if (row[dataFolderIndex].ToString() == dataFolder)
                {
                    DataRow newRow = dataFolderAttachmentFileList.NewRow();
                    dataFolderAttachmentFileList.Rows.Add(newRow);
                    newRow[oldFullFileNameIndex] = row[oldFullFileNameIndex].ToString();
                    newRow[oldFileDirectoryNameIndex] = row[oldFileDirectoryNameIndex].ToString();
                    newRow[dataFolderIndex] = row[dataFolderIndex].ToString();
                }
            }

            if (dataFolderAttachmentFileList.Rows.Count == 0)
            {   // nothing to do if there is no attachments in this data folder
                return;
            }


            DataTable journalGroupSection = JournalGroupSectionCreateTable();

            string summaryGroupPrefixString = StringsCustomerFacing.JournalMessage_AttachmentFilesSuccessfullyCopied;
            // Created with an empty item so that the success group is printed first, even if
            // errors come before any success.
            JournalGroupSectionUpdateGroup(journalGroupSection, summaryGroupPrefixString, string.Empty);

            _successCount = 0;
            _failureCount = 0;

            // The total is this folder's attachment count.
            InitProgressItemInfo(DataFolderMigrateStep.CopyAttachmentFiles, dataFolder, dataFolderAttachmentFileList.Rows.Count);

            TimeSpan span = new TimeSpan(0);
            UpdateProgress(_currentDataFolderMigrateStep, _currentDataFolderCount, _currentDataFolderPath, _totalNumDataFoldersSelected, _currentFile, _countNumFiles, span);

            // A constant empty string gives newFile a starting value; it is assigned only when a
            // matching path row is found.
            const string csEMPTYSTRING = @"";

            foreach (DataRow dataFolderAttachmentFileRow in dataFolderAttachmentFileList.Rows)
            {
                string fileString = string.Empty;

                try
                {
                    string oldFile = dataFolderAttachmentFileRow[oldFullFileNameIndex].ToString();
                    string newFile = csEMPTYSTRING;

                    bool matchingAttachmentPathFound = false;

                    // Looked up for every file. If either column is missing, each file fails in
                    // the catch.
                    int OldPathIsNotUNCIndex = _attachmentPathList.Columns["OldPathIsNotUNC"].Ordinal;
                    int oldPathIsNotAccessible = _attachmentPathList.Columns["OldPathIsNotAccessible"].Ordinal;

                    foreach (DataRow row in _attachmentPathList.Rows)
                    {
                        Application.DoEvents();

                        string oldPath = row[_attachmentPathList.Columns.IndexOf("OldAttachmentPath")].ToString();
                        // Exact match between the file's directory and a path row's old path.
                        if (oldPath == dataFolderAttachmentFileRow[oldFileDirectoryNameIndex].ToString())

                        {   // found oldPath match
                            // The throw is caught just below, so the file counts as a failure and
                            // its message becomes a journal group title.
                            if (row[OldPathIsNotUNCIndex].ToString() == "True")
                            {   // Local folder detected, show error to user.

                                // Copy directory doesn't throw an exception, because a directory exception may exclude files that can be copied.
                                // Since we found an attachment that cannot be copied, we throw a simple application exception.
                                // The calling routine that encounters this exception will treat this error appropriately 
                                // and throw an appropriate exception that interactive covers it as expected and cover batch "correctly" for 
                                // over.
                                // An example of this is the migrate server routine and the AccessDeniedException class.
                                // This class makes it easy to write the exception handler once and reuse it.
                                string invalidLocalFolderString = string.Format(StringsCustomerFacing.InvalidFolderException, StringsCustomerFacing.Attachment, oldFile);
                                throw new InvalidFolderException(invalidLocalFolderString, new Sage.Business.STO.Exceptions.ApplicationException());
                            }
                            // Same handling for a path flagged as not accessible.
                            if (row[oldPathIsNotAccessible].ToString() == "True")
                            {   // Access denied on another server detected, show error to user.

                                // Copy directory doesn't throw an exception, because a directory exception may exclude files that can be copied.
                                // Since we found an attachment that cannot be copied, we throw a simple application exception.
                                // The calling routine that encounters this exception will treat this error appropriately 
                                // and throw an appropriate exception that interactive covers it as expected and cover batch "correctly" for 
                                // over.
                                // An example of this is the migrate server routine and the AccessDeniedException class.
                                // This class makes it easy to write the exception handler once and reuse it.
                                string accessDeniedString = string.Format(StringsCustomerFacing.AccessDeniedException, StringsCustomerFacing.Attachment, oldFile);
                                throw new AccessDeniedException(accessDeniedString, new Sage.Business.STO.Exceptions.ApplicationException());
                            }


                            matchingAttachmentPathFound = true;
                            string newPathRoot = row[_attachmentPathList.Columns.IndexOf("NewAttachmentPath")].ToString();
                            // Replace changes every occurrence of the old path text. Example:
                            // \\A\Att\x.pdf with old \\A\Att and new \\B\Att gives \\B\Att\x.pdf.
                            newFile = oldFile.Replace(oldPath, newPathRoot);
                            break;
                        }
                    }

                    // A file whose directory matches no path row is neither copied nor counted.
                    if (matchingAttachmentPathFound)
                    {
                        // A case-insensitive match means the path was not changed, so the file is
                        // listed as not copied.
                        if (String.Compare(oldFile, newFile, true) != 0)
                        {
                            // Overwrites an existing target and throws if the source is missing.
                            // The target directory must already exist.
                            CopyFile(oldFile, newFile);

                            JournalGroupSectionUpdateGroup(journalGroupSection, summaryGroupPrefixString, newFile);
                            _successCount++;
                            // The separator is added to both lists at once, so their entries stay
                            // paired.
                            if (_oldAttachmentPathsCopied.Length != 0)
                            {
                                _oldAttachmentPathsCopied += "|";
                                _newAttachmentPathsCopied += "|";
                            }
                            _oldAttachmentPathsCopied += oldFile;
                            _newAttachmentPathsCopied += newFile;
                        }
                        else
                        {   // Another server type migration likely already updated the attachments path via one of the other server migrations.
                            JournalGroupSectionUpdateGroup(journalGroupSection, StringsCustomerFacing.JournalMessage_AttachmentFilesNotCopied, oldFile);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Files whose error messages are identical once the file path is removed share
                    // one group. Example: "Access denied." becomes "Access denied:".
                    string errorString = ex.Message.Replace(dataFolderAttachmentFileRow[oldFullFileNameIndex].ToString(), "[see file(s) below]");
                    if (errorString.EndsWith(".") || errorString.EndsWith(":"))
                    {
                        errorString = errorString.Remove(errorString.Length - 1, 1);
                    }
                    errorString += ":";
                    JournalGroupSectionUpdateGroup(journalGroupSection, errorString, dataFolderAttachmentFileRow[oldFullFileNameIndex].ToString());
                    _failureCount++;
                }

                _currentFile++;
                // Advanced after every file, even a failed one. The cap stops progress from
                // passing the total.
                if (_currentFile <= _countNumFiles)
                {   // Don't go past 100 percent progress bar (dataFolderAttachmentFileList.Rows.Count = 101 even if only 100 files were copied)
                    UpdateProgress(_currentDataFolderMigrateStep, _currentDataFolderCount, _currentDataFolderPath, _totalNumDataFoldersSelected, _currentFile, _countNumFiles, span);
                }
            }

            // Writes the groups into the folder's section with bullets.
            JournalGroupSectionPrintAllGroups(journalGroupSection, _currentDataFolderJournalSection.SectionWithLines, true);

            // Example: 1 gives "was 1 error" and 0 gives "were 0 errors".
            string wasErrorsStringPart = (_failureCount == 1) ? "was " + _failureCount.ToString() + " error" : "were " + _failureCount.ToString() + " errors";

            _currentDataFolderJournalSection.AddBlankLine();
            // Reports successes against the total number of this folder's attachments.
            _currentDataFolderJournalSection.AddLine(string.Format(StringsCustomerFacing.AttachmentFilesCopied, _successCount, _countNumFiles, wasErrorsStringPart));
        }


        /// <summary>
        /// Rewrites the attachment links in the destination data files from the old paths to the
        /// new, and journals how many were replaced.
        /// </summary>
        private void UpdateAttachmentLinks(string destDirectory)
        {
            TimeSpan span = new TimeSpan(0);

            _currentDataFolderMigrateStep = DataFolderMigrateStep.UpdateAttachmentLinks;
            UpdateProgress(_currentDataFolderMigrateStep, _currentDataFolderCount, _currentDataFolderPath, _totalNumDataFoldersSelected, 0, 0, span);

            // Nothing is called or journaled when no attachment was copied for this folder.
            if (_oldAttachmentPathsCopied.Length != 0)
            {
                int AttachmentsActuallyReplaced = 0;
                try
                {
                    System.Reflection.Assembly tsxCoreAssembly = System.Reflection.Assembly.LoadFrom(Sage.Configuration.PathRegistrar.ResolveUrl("tspath://shared/tsxCoreManaged.dll"));
                    object tsxCore = tsxCoreAssembly.CreateInstance("Sage.GoldInterop.tsxCore");

                    System.Reflection.MethodInfo method = tsxCore.GetType().GetMethod("ReplaceAllLinksForDataFolder");

                    ArrayList passValues = new ArrayList();     // Call the C API routine to make the updates.
                    passValues.Add(destDirectory);              // Pass data path.
                    passValues.Add(string.Empty);               // Pass empty string = original data folder - no permission overrides.
                    passValues.Add(string.Empty);               // Pass empty string = all IDs in the .DAT files will support this "permission"
                    // The data-file list is rebuilt from the destination folder, because the links
                    // being rewritten live there.
                    string dataFileList = GetTimberlineDataFileListForDataFolder(destDirectory);
                    passValues.Add(dataFileList);
                    passValues.Add(_oldAttachmentPathsCopied);
                    passValues.Add(_newAttachmentPathsCopied);
                    // The invoked method's result is treated as the number of links replaced.
                    AttachmentsActuallyReplaced = (int)method.Invoke(tsxCore, passValues.ToArray());

                }
                catch (Exception)
                {
                }
                finally
                {
                    // Runs in finally, so the count is always journaled. It is 0 when the call
                    // failed, because that failure is swallowed.
                    UpdateDetailProgressBarSetMax(span);
                    _currentDataFolderJournalSection.AddBlankLine();
                    _currentDataFolderJournalSection.AddLine(string.Format(StringsCustomerFacing.AttachmentLinksReplaced, AttachmentsActuallyReplaced));                    
                }
            }
        }


        /// <summary>
        /// Lays out the data-folder journal: optional criteria, the Summary heading and lines, the
        /// Detail heading, then one section per folder that has rows.
        /// </summary>
        private JournalService BuildMigrateDataJournal()
        {
            JournalService service = new JournalService();

            AddJournalHeader(service);
            AddJournalFooter(service);

            if (_journal.CriteriaDescription != string.Empty)
            {
                ISectionWithLines section = new SectionWithLines(_formattingService);
                section.AddLine(_journal.CriteriaDescription);
                section.AddBlankLine();
                service.AddSection((ISection)section);
            }

            ISectionWithLines summarySection = new SectionWithLines(_formattingService);
            // Added even when empty, because headingOnly is true, so the Summary title always
            // appears.
            AddJournalSection(summarySection, StringsCustomerFacing.SummarySection, string.Empty, service, true, true); // Add the heading, even without a summary.
            _moveSummary.AddBlankLine();
            service.AddSection((ISection)_moveSummary);

            ISectionWithLines summaryDetailSection = new SectionWithLines(_formattingService);
            AddJournalSection(summaryDetailSection, StringsCustomerFacing.DetailSection, string.Empty, service, true, true); // Add the heading, even without any details.

            foreach (DataMigrationJournalSection dataFolderSection in _dataFolderJournalSections)
            {
                // A folder section is included only when it has rows, and its continue title
                // repeats the folder path.
                AddJournalSection(dataFolderSection.SectionWithLines, string.Format(StringsCustomerFacing.DataFolder_SpecificDataFolder, dataFolderSection.DataFolderPath), string.Format(StringsCustomerFacing.DataFolder_SpecificDataFolder_Continued, dataFolderSection.DataFolderPath), service, false);
            }

            return service;
        }


        /// <summary>
        /// Pairs one folder's journal section with the folder path used in its titles.
        /// </summary>
        private class DataMigrationJournalSection
        {
            private ISectionWithLines _section;
            private string _dataFolderPath = string.Empty;

            public DataMigrationJournalSection(FormattingService formattingService)
            {
                this._section = new SectionWithLines(formattingService);
            }

            public ISectionWithLines SectionWithLines
            {
                get { return this._section; }
            }

            public void AddLine(string line)
            {
                this._section.AddLine(line);
            }

            public void AddBlankLine()
            {
                this._section.AddBlankLine();
            }

            public string DataFolderPath
            {
                get { return this._dataFolderPath; }
                set { this._dataFolderPath = value; }
            }
        }

        #endregion
        

        #region Common Journal methods

        /// <summary>
        /// Adds the elapsed-time line to the summary, plus a "did not complete" line when
        /// exceptionOccurred is set. It returns that text only in that case.
        /// </summary>
        private string UpdateJournalSummary(bool processCanceled, bool exceptionOccurred, DateTime startTime)
        {
            string localizedSummary = string.Empty;

            if (_journal != null)
            {
                string singularStep = FormattingService.ModifyString(StringsCustomerFacing.Step, FormattingService.Modifier.CapitalizeFirstLetter);
                string pluralStep = FormattingService.ModifyString(StringsCustomerFacing.Step, FormattingService.Modifier.Pluralize);

                if (exceptionOccurred)
                {
                    AddBulletedSummaryLine(StringsCustomerFacing.MoveDidNotComplete);
                    localizedSummary = StringsCustomerFacing.MoveDidNotComplete;
                }

                TimeSpan processingTime = DateTime.Now.Subtract(startTime);
                int minutes;
                // With an hour or more, hours and minutes are printed and seconds are ignored.
                // Example: 2h 10m.
                if (processingTime.Hours > 0)
                {
                    AddBulletedSummaryLine(
                        String.Format(StringsCustomerFacing.ProcessingTime,
                            processingTime.Hours, processingTime.Minutes,
                            (processingTime.Hours > 1) ? StringsCustomerFacing.Hours : StringsCustomerFacing.Hour, (processingTime.Minutes > 1) ? StringsCustomerFacing.Minutes : StringsCustomerFacing.Minute)
                            );

                }
                else if (processingTime.Minutes > 0)
                {
                    minutes = processingTime.Minutes;
                    // Minutes are rounded half up. Example: 4m 30s is reported as 5 minutes, 4m
                    // 29s as 4.
                    if (processingTime.Seconds >= 30)
                    {
                        minutes++;
                    }

                    AddBulletedSummaryLine(String.Format(StringsCustomerFacing.ProcessingTime_InHours, minutes, (minutes > 1) ? StringsCustomerFacing.Minutes : StringsCustomerFacing.Minute));
                }
                else
                {
                    // Under a minute, the seconds are printed with the plural word even when there
                    // is only one.
                    AddBulletedSummaryLine(String.Format(StringsCustomerFacing.ProcessingTime_InHours, processingTime.Seconds, StringsCustomerFacing.Seconds));
                }
            }

            return localizedSummary;
        }


        /// <summary>
        /// Every summary line goes into _moveSummary with the bullet prefix.
        /// </summary>
        private void AddBulletedSummaryLine(string lineString)
        {
            _moveSummary.AddLine(_bulletString + lineString);
        }

        /// <summary>
        /// The same bullet prefix, written to a section the caller chooses.
        /// </summary>
        private void AddBulletedSummaryLine(ISectionWithLines section, string lineString)
        {
            section.AddLine(_bulletString + lineString);
        }


        /// <summary>
        /// Prints when print settings exist, otherwise saves to the file path. Any failure is
        /// recorded in the journal status and traced, not thrown.
        /// </summary>
        private void GenerateJournal(JournalService service)
        {
            if (_journal != null)
            {
                try
                {
                    if (_journal.Settings != null)
                    {
                        service.Print(_journal.Settings);
                        _journal.Status = JournalStatus.Printed;
                    }
                    else if (_journal.FilePath != null)
                    {
                        // The path actually saved is stored back on the journal.
                        _journal.FilePath = service.SaveToFile(_journal.FilePath, true);
                        _journal.Status = JournalStatus.Saved;
                    }
                    else
                    {
                        // Thrown only to reach the catch, which marks the save as failed.
                        throw new System.ApplicationException(StringsCustomerFacing.JournalPathNotSetException);
                    }
                }
                catch (Exception ex)
                {
                    if (_journal.Settings != null)
                    {
                        _journal.Status = JournalStatus.PrintFailed;
                    }
                    else
                    {
                        _journal.Status = JournalStatus.SaveFailed;
                    }
                    ErrorTrace.WriteLine(this, ex.Message);
                }
            }
        }


        /// <summary>
        /// Lays out the Migrate journal: criteria, summary, then one section per step in a fixed
        /// order. Empty step sections are left out.
        /// </summary>
        private JournalService BuildJournal()
        {
            JournalService service = new JournalService();

            AddJournalHeader(service);
            AddJournalFooter(service);

            if (_journal.CriteriaDescription != string.Empty)
            {
                ISectionWithLines section = new SectionWithLines(_formattingService);
                section.AddLine(_journal.CriteriaDescription);
                section.AddBlankLine();
                service.AddSection((ISection)section);
            }

            _moveSummary.AddBlankLine();
            service.AddSection((ISection)_moveSummary);

            AddJournalSection(_dictionaryFiles, StringsCustomerFacing.DictionaryFiles, StringsCustomerFacing.DictionaryFiles_Continued, service);

            AddJournalSection(_customFields, StringsCustomerFacing.CustomFields, StringsCustomerFacing.CustomFieldsContinued, service);

            AddJournalSection(_formulaFiles, StringsCustomerFacing.FormulaFiles, StringsCustomerFacing.FormulaFiles_Continued, service);

            AddJournalSection(_inquiryFiles, StringsCustomerFacing.InquiryFiles, StringsCustomerFacing.Inquiry_Continued, service);

            AddJournalSection(_reportFiles, StringsCustomerFacing.ReportFiles, StringsCustomerFacing.ReportFiles_Continued, service);

            AddJournalSection(_reportMenuFiles, StringsCustomerFacing.ReportMenu_Files, StringsCustomerFacing.ReportMenu_Files_Continued, service);

            AddJournalSection(_customReportFiles, StringsCustomerFacing.CustomReports, StringsCustomerFacing.CustomReportsContinued, service);

            AddJournalSection(_fixUpReportMenus, StringsCustomerFacing.FixUpReportMenus, StringsCustomerFacing.FixUpReportMenus_Continued, service);

            AddJournalSection(_globalFiles, StringsCustomerFacing.GlobalFiles, StringsCustomerFacing.GlobalFilesContinued, service);

            AddJournalSection(_upgradeTaskSecurity, StringsCustomerFacing.TaskSecurityUpgrade, StringsCustomerFacing.TaskSecurityUpgrade_Continued, service);

            AddJournalSection(_synchronizeReportsSecurity, StringsCustomerFacing.ReportsSecurity, StringsCustomerFacing.ReportsSecurity_Continued, service);
            
            AddJournalSection(_synchronizeInquiriesSecurity, StringsCustomerFacing.InquiriesSecurity, StringsCustomerFacing.InquiriesSecurity_Continued, service);

            return service;
        }


        /// <summary>
        /// Header with a bold title column and a right-aligned column showing the current time in
        /// "g" format, which the current culture formats.
        /// </summary>
        private void AddJournalHeader(JournalService service)
        {
            JournalStringFormat titleFormat = new JournalStringFormat();
            titleFormat.Bold = true;

            ISectionWithColumns section = new SectionWithColumns(_formattingService);
            section.AddColumn("title", 65f);
            section.AddColumn("date", 35f);

            ISection genericSection = (ISection)section;
            genericSection.Columns["title"].AddText(_journal.Title, titleFormat);

            StringFormat dateFormat = new StringFormat();
            dateFormat.Alignment = StringAlignment.Far;

            JournalStringFormat format = new JournalStringFormat(dateFormat, false, false, false);
            genericSection.Columns["date"].AddText(System.DateTime.Now.ToString("g"), format);
            // A single space after the title adds spacing under it.
            genericSection.Columns["title"].AddText(" ");
            service.AddHeader(genericSection);
        }


        /// <summary>
        /// Footer holding the centered PageNumber resource text.
        /// </summary>
        private void AddJournalFooter(JournalService service)
        {
            ISectionWithLines section = new SectionWithLines(_formattingService);

            StringFormat format = new StringFormat();
            JournalStringFormat stringFormat = new JournalStringFormat(format, false, false, false);
            stringFormat.Format.Alignment = StringAlignment.Center;

            section.AddLine(StringsCustomerFacing.PageNumber, stringFormat);
            service.AddFooter((ISection)section);
        }


        /// <summary>
        /// Adds the section without a trailing blank line.
        /// </summary>
        private void AddJournalSection(ISectionWithLines sectionWithLines, string titleResourceString, string continueTitleResourceString, JournalService service)
        {
            AddJournalSection(sectionWithLines, titleResourceString, continueTitleResourceString, service, false);
        }


        /// <summary>
        /// Adds the section only if it has rows.
        /// </summary>
        private void AddJournalSection(ISectionWithLines sectionWithLines, string title, string continueTitle, JournalService service, bool addBlankLine)
        {
            AddJournalSection(sectionWithLines, title, continueTitle, service, addBlankLine, false);
        }


        /// <summary>
        /// Titles and adds the section when it has rows, or unconditionally when headingOnly is
        /// set. Both titles are bold.
        /// </summary>
        private void AddJournalSection(ISectionWithLines sectionWithLines, string title, string continueTitle, JournalService service, bool addBlankLine, bool headingOnly)
        {
            ISection section = (ISection)sectionWithLines;

            if (section.GetRowCount() > 0 || headingOnly)
            {
                JournalStringFormat format = new JournalStringFormat();
                format.Bold = true;
                sectionWithLines.SetTitle(title, false, format);
                sectionWithLines.SetContinueTitle(continueTitle, format);
                if (addBlankLine)
                {
                    sectionWithLines.AddBlankLine();
                }
                service.AddSection(section);
            }
        }


        /// <summary>
        /// Starts the data-folder journal with its own title and a fresh summary and folder list.
        /// The Migrate sections are not created here.
        /// </summary>
        private void CreateDataFolderMigrationJournal()
        {
            _journal = new Journal(_journalFilePath, StringsCustomerFacing.MigrateServerData_JournalTitle);
            _formattingService = new FormattingService();
            _moveSummary = new SectionWithLines(_formattingService);
            _dataFolderJournalSections = new List<DataMigrationJournalSection>();
        }

        #endregion



        #region File Counting Routines


        /// <summary>
        /// This method copies the files (dictionary or inquiry) of the fileExtension specified
        /// as a parameter to a destination directory on the server.
        /// </summary>
        /// <param name="directoryToSearch"></param>
        /// <param name="fileExtension"></param>
        /// <param name="destinationdirectory"></param>
        /// <returns></returns>
        private bool CopyFileByExtension(string directoryToSearch, string fileExtension, string destinationdirectory)
        {
            // Always true. Failures are counted rather than returned.
            bool success = true;

            // Matches by case-insensitive suffix. A missing directory makes GetFiles throw to the
            // caller.
            string[] fileEntries = Directory.GetFiles(directoryToSearch).Where(f => f.EndsWith(fileExtension, StringComparison.OrdinalIgnoreCase)).ToArray();
            if (fileEntries == null || fileEntries.Length == 0)
            {
                // When nothing matches, the counters are unchanged and no lines are written.
                return success;
            }

            int length = fileEntries.GetLength(0);

            int itemBeingProcessed = 0;

            TimeSpan span = new TimeSpan(0);


            foreach (string fileName in fileEntries)
            {
                Application.DoEvents();
                try
                {
                    itemBeingProcessed++;
                    // Reports file n of length before each copy.
                    UpdateProgress(_currentMigrateStep, itemBeingProcessed, length, span);

                    // Overwrites existing files. A failure, such as a missing destination folder,
                    // counts against this file only.
                    CopyFile(fileName, System.IO.Path.Combine(destinationdirectory, Path.GetFileName(fileName)));

                    _currentReportSection.AddLine(_indent5String + Path.GetFileName(fileName));

                    _successCount++;
                }
                catch (Exception ex)
                {
                    _currentReportSection.AddLine(string.Format(StringsCustomerFacing.Error_Extended, string.Empty, ex.Message, fileName));
                    _failureCount++;
                }
            }

            return success;
        }


        /// <summary>
        /// Throws a generic "file does not exist" exception when the source is missing, then copies
        /// with overwrite.
        /// </summary>
        private void CopyFile(string oldFullPath, string newFullPath)
        {
            if (File.Exists(oldFullPath) == false)
            {
                throw new Business.STO.Exceptions.ApplicationException(StringsCustomerFacing.FileDoesNotExist, new Sage.Business.STO.Exceptions.ApplicationException());
            }
            File.Copy(oldFullPath, newFullPath, true);
        }


        /// <summary>
        /// Delegates with overwrite false.
        /// </summary>
        private void CopyFile(string source, string target, string file)
        {
            CopyFile(source, target, file, false);
        }


        /// <summary>
        /// Every exception is swallowed, so callers cannot tell whether the copy happened.
        /// </summary>
        private void CopyFile(string source, string target, string file, bool overwrite)
        {
            try
            {
                File.Copy(Path.Combine(source, file), Path.Combine(target, file), overwrite);
            }
            catch
            {

            }
        }


        /// <summary>
        /// Copies the report directory files.
        /// </summary>
        /// <param name="sourceDirectory"></param>
        /// <param name="destDirectory"></param>
        public void CopyReportDirectory(string sourceDirectory, string destDirectory)
        {
            //Hard coding the number of files to 2500 because when there are more than 2500 for large customers, the estimate becomes horribly wrong.
            //      This is only part of the preparing step, but it's less confusing to have better predictability and use a straight forks.
            _countNumFiles = 2500;
            // Item progress starts at 1 against a fixed total of 2500, and the .crs and .rpt
            // counts are cleared for this copy.
            _currentFile = 1;
            _crsFileCount = 0;
            _rptFileCount = 0;
            TimeSpan span = new TimeSpan(0);

            // Raises the first progress event before any file is copied.
            UpdateProgress(_currentMigrateStep, _currentFile, _countNumFiles, span);

            //The method below skips the sample files. We guard against those being copied into PVData before they're recreated because
            //		some reports iteratively open them and create new ones.
            _CopyReportDirectory(sourceDirectory, destDirectory);
        }

        /// <summary>
        /// Recursive worker that skips the source Sample folder and all .mnu files and counts the
        /// .crs and .rpt files it copies.
        /// </summary>
        public void _CopyReportDirectory(string sourceDirectory, string destDirectory)
        {
            // When this is the Sample folder, neither it nor its subfolders are copied.
            if (IsBillingSampleFolderInSource(sourceDirectory)) return;

            TimeSpan span = new TimeSpan(0);

            if (Directory.Exists(destDirectory) == false)
            {
                Directory.CreateDirectory(destDirectory);
            }

            DirectoryInfo sourceInfo = new DirectoryInfo(sourceDirectory);
            if (sourceInfo.Exists == false)
            {
                // Thrown after the destination has already been created, so an empty destination
                // folder may be left behind.
                throw new System.ArgumentException(String.Format(StringsCustomerFacing.FolderDoesNotExist, sourceDirectory));
            }

            string destination;
            foreach (FileInfo file in sourceInfo.GetFiles())
            {
                Application.DoEvents();
                destination = Path.Combine(destDirectory, file.Name);
                try
                {
                    //Skip the user.mnu file since we are doing a custom process by only pulling in the path to the custom reports
                    if (file.Extension.ToLower() != ".mnu")
                    {
                        // No overwrite. A file already at the destination, or a locked one, is
                        // skipped and not counted.
                        file.CopyTo(destination, false);
                        switch (file.Extension.ToLower())
                        {
                            case ".crs":
                                _crsFileCount++;
                                break;
                            case ".rpt":
                                _rptFileCount++;
                                break;
                        }
                    }
                }
                catch
                {
                    // The files which are locked or existing in the target destination folder.
                }

                // The modulo wraps progress past 2500; file 2501 reports 1 of 2500.
                UpdateProgress(_currentMigrateStep, _currentFile % 2500, _countNumFiles, span);
                _currentFile++;
            }

            // Every subfolder is handled by the same rules, including the Sample check.
            foreach (DirectoryInfo subfolder in sourceInfo.GetDirectories())
            {
                destination = Path.Combine(destDirectory, subfolder.Name);
                _CopyReportDirectory(subfolder.FullName, destination);
            }
        }

        /// <summary>
        /// Exact ordinal string equality against _sourceDirectory\Accounting\Report\Sample, so a
        /// difference in case or a trailing separator means no match.
        /// </summary>
        private bool IsBillingSampleFolderInSource(string sourceDirectory)
        {
            string AccountingBillingSampleDirectory = System.IO.Path.Combine(_sourceDirectory, "Accounting", "Report", "Sample");
            if (Equals(sourceDirectory, AccountingBillingSampleDirectory)) return true;
            return false;
        }

        /// <summary>
        /// Copies the directory files.
        /// </summary>
        /// <param name="sourceDirectory"></param>
        /// <param name="destDirectory"></param>
        /// <param name="overwrite"></param>
        public void CopyDirectory(string sourceDirectory, string destDirectory, bool overwrite)
        {
            // Counting first gives the real total before InitProgressItemInfo resets the item
            // position.
            CountFiles(sourceDirectory);
            InitProgressItemInfo(DataFolderMigrateStep.CopyFiles, sourceDirectory, _countNumFiles);

            TimeSpan span = new TimeSpan(0);

            UpdateProgress(_currentDataFolderMigrateStep, _currentDataFolderCount, _currentDataFolderPath, _totalNumDataFoldersSelected, 0, 0, span);

            // The recursive copy uses the _currentFile counter just reset.
            _CopyDirectory(sourceDirectory, destDirectory, overwrite);
        }

        /// <summary>
        /// Recursive copy that creates each destination folder and swallows every per-file failure.
        /// Progress advances for each file, copied or not.
        /// </summary>
        public void _CopyDirectory(string sourceDirectory, string destDirectory, bool overwrite)
        {
            TimeSpan span = new TimeSpan(0);

            if (Directory.Exists(destDirectory) == false)
            {
                Directory.CreateDirectory(destDirectory);
            }

            DirectoryInfo sourceInfo = new DirectoryInfo(sourceDirectory);
            if (sourceInfo.Exists == false)
            {
                throw new System.ArgumentException(String.Format(StringsCustomerFacing.FolderDoesNotExist, sourceDirectory));
            }

            string destination;
            foreach (FileInfo file in sourceInfo.GetFiles())
            {
                Application.DoEvents();
                destination = Path.Combine(destDirectory, file.Name);
                try
                {
                    // With overwrite false, files already present are skipped silently.
                    file.CopyTo(destination, overwrite);
                }
                catch
                {
                    // The files which are locked or existing in the target destination folder.
                }
                UpdateProgress(_currentDataFolderMigrateStep, _currentDataFolderCount, _currentDataFolderPath, _totalNumDataFoldersSelected, _currentFile, _countNumFiles, span);
                _currentFile++;
            }

            foreach (DirectoryInfo subfolder in sourceInfo.GetDirectories())
            {
                destination = Path.Combine(destDirectory, subfolder.Name);
                _CopyDirectory(subfolder.FullName, destination, overwrite);
            }
        }


        /// <summary>
        /// Resets the total and then adds the file count of every folder below the given one.
        /// </summary>
        private void CountFiles(string directory)
        {
            _countNumFiles = 0;
            _CountFiles(directory);
        }

        private void _CountFiles(string directory)
        {
            TimeSpan span = new TimeSpan(0);

            DirectoryInfo sourceInfo = new DirectoryInfo(directory);
            if (sourceInfo.Exists == false)
            {
                // Thrown for any missing folder, which also stops the copy before it starts.
                throw new System.ArgumentException(String.Format(StringsCustomerFacing.FolderDoesNotExist, directory));
            }

            string[] fileEntries = Directory.GetFiles(directory);
            int length = fileEntries.GetLength(0);

            _countNumFiles += length;

            foreach (DirectoryInfo subfolder in sourceInfo.GetDirectories())
            {
                _CountFiles(subfolder.FullName);
            }
        }

        #endregion
        

        /// <summary>
        /// Gets the source server name.
        /// </summary>
        private string SourceServerName
        {
            // Server part of _sourceDirectory, used to enumerate shares when resolving report
            // paths.
            get
            {
                return Sage.IO.PathUtils.ServerNameFromPath(_sourceDirectory);
            }
        }

        /// <summary>
        /// Gets or sets the path to which the journal will be saved for the move operation. 
        /// </summary>
        /// <value>The journal path to set.</value>
        public string JournalFilePath
        {
            // Read when a journal is created, not when the journal is generated.
            get { return _journalFilePath; }
            set { _journalFilePath = value; }
        }
    }
}
