/*
 * Shared lookup values for the migrator: folder paths relative to a data-space root, file names
 * and search filters, a registry location, status and log names, and the column names of the
 * tables and grids the tool builds. CompanyEditor uses the last two as the column names of its
 * company table.
 */
using System.IO;
using System.Drawing;

namespace Sage.Business.STO.ServerMigrator
{
    /// <summary>
    /// This class provides a constant server location name
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// This relative path is relative to the root of the data space.
        /// </summary>
        public const string SHARED_FOLDER_RELATIVE_PATH = @"Shared";

        /// <summary>
        /// This relative path is relative to the root of the data space.
        /// </summary>
        public const string SHARED_CONFIG_FOLDER_RELATIVE_PATH = @"Shared\Config";

        /// <summary>
        /// This relative path is relative to the root of the data space.
        /// </summary>
        public const string ACCOUNTING_FOLDER_RELATIVE_PATH = @"Accounting";

        /// <summary>
        /// These subfolders sit under ACCOUNTING_FOLDER_RELATIVE_PATH and use literal backslashes,
        /// so they are Windows-style relative paths meant to be joined to a data-space root.
        /// </summary>
        public const string DICTIONARY_FOLDER_RELATIVE_PATH = @"Accounting\Dict";
        public const string FORMULA_FOLDER_RELATIVE_PATH = @"Accounting\Formula";
        public const string MISC_FOLDER_RELATIVE_PATH = @"Accounting\Misc";
        public const string MIGRATION_FOLDER_RELATIVE_PATH = @"Accounting\Migration";
        public const string DATA_FOLDER_RELATIVE_PATH = @"Data";
        public const string PVDATA_FOLDER_RELATIVE_PATH = @"PVData";

        public const string GLOBAL_FOLDER_RELATIVE_PATH = @"Accounting\Global";

        /// <summary>
        /// Each group of three ties an abbreviation to a folder name and a gateway file name in one
        /// pattern. For example, "QLM" pairs with folder "MASTER_QLM" and file "master.QLM"; a new
        /// group should follow the same pattern.
        /// </summary>
        public const string GLOBAL_FOLDER_SDM_FILE_ABBREVIATION = "SDM";
        public const string GLOBAL_FOLDER_UNDER_PVDATA_SDM = "MASTER_SDM";
        public const string GLOBAL_SDM_GATEWAY_NAME = "master.SDM";

        public const string GLOBAL_FOLDER_QLM_FILE_ABBREVIATION = "QLM";
        public const string GLOBAL_FOLDER_UNDER_PVDATA_QLM = "MASTER_QLM";
        public const string GLOBAL_QLM_GATEWAY_NAME = "master.QLM";

        public const string GLOBAL_FOLDER_QXM_FILE_ABBREVIATION = "QXM";
        public const string GLOBAL_FOLDER_UNDER_PVDATA_QXM = "MASTER_QXM";
        public const string GLOBAL_QXM_GATEWAY_NAME = "master.QXM";

        public const string GLOBAL_FOLDER_QYM_FILE_ABBREVIATION = "QYM";
        public const string GLOBAL_FOLDER_UNDER_PVDATA_QYM = "MASTER_QYM";
        public const string GLOBAL_QYM_GATEWAY_NAME = "master.QYM";

        // X (PRX, TAX files)
        public const string MISC_FOLDER_UNDER_PVDATA_PRX = "TAX_PRX";
                
        /// <summary>
        /// Goes with MISC_FOLDER_UNDER_PVDATA_PRX; the note after it is text shown to the user as
        /// it stands.
        /// </summary>
        public const string MISC_PRX_GATEWAY_NAME = "Tax.PRX";
        public const string PRX_NOTE_ABOUT_FILE_LOCATIONS = "Note: The PR Tax location needs to be updated using File > Company Settings > File Locations for each company that uses the PR Tax file.";

        public const string INQUIRY_FOLDER_RELATIVE_PATH = @"Accounting\Inquiry";
        public const string REPORT_FOLDER_RELATIVE_PATH = @"Accounting\Report";
        /// <summary>
        /// Lies under REPORT_FOLDER_RELATIVE_PATH, so any walk of the report folder also reaches
        /// this subfolder unless the caller skips it.
        /// </summary>
        public const string REPORT_FOLDER_RELATIVE_PATH_EXCLUDE_SAMPLE = @"Accounting\Report\Sample";
        public const string REPORT_CUSTOM_FOLDER_RELATIVE_PATH = @"Accounting\Report\Custom";
        public const string WININST_FOLDER_RELATIVE_PATH = @"Accounting\WinInst";

        /// <summary>
        /// A subkey path under a registry hive, followed by the name of the value read from that
        /// key.
        /// </summary>
        public const string REGKEY_SUBKEY_ACCOUNTING_SERVER = @"Software\Timberline\General";
        public const string REGKEY_VALUE_APP_DATA_DIRECTORY = "Application Data Directory";
        /// <summary>
        /// The leading backslash lets this be joined straight onto a folder path that has no
        /// trailing separator. For example, "D:\Data" plus this gives
        /// "D:\Data\Sage.STO.ServerMigrator.Status.sys".
        /// </summary>
        public const string SERVER_MIGRATION_STATUS_FILE = @"\Sage.STO.ServerMigrator.Status.sys";

        public const string DICTIONARY_FILE_EXTENSION = ".DCT";
        /// <summary>
        /// Filters are put together at compile time: "*" + ".DCT" gives "*.DCT".
        /// FORMULA_FILE_FILTER becomes "*USER.FRM", which matches any name ending in USER.FRM, such
        /// as "ABCUSER.FRM".
        /// </summary>
        public const string DICTIONARY_FILE_FILTER = "*" + DICTIONARY_FILE_EXTENSION;

        public const string FORMULA_FILE_PATTERN = "USER.FRM";
        public const string FORMULA_FILE_FILTER = "*" + FORMULA_FILE_PATTERN;

        public const string WILDCARD_FILE_FILTER = "*.*";

        public const string USER_INQUIRY_FILE_PATTERN = "USER.INQ";
        public const string USER_INQUIRY_FILE_FILTER = "*" + USER_INQUIRY_FILE_PATTERN;

        /// <summary>
        /// Has no wildcard, so as a filter it matches only the exact name USER.MNU.
        /// </summary>
        public const string USER_REPORT_MENU_FILE_FILTER = "USER.MNU";

        public const string CUSTOM_REPORT_FILE_FILTER = "*.RPT";

        public const string CPLXSR_FILE_NAME = "cpl.xsr";

        public const string TASK_SECURITY_UPGRADE_FILENAME = "MASTER.QXM";

        /// <summary>
        /// Color is a struct and cannot be a const, so this is a static field instead; it is not
        /// readonly, so any code can assign it.
        /// </summary>
        public static Color ReadOnlyCellBackgroundColor = Color.LightGray;

        /// <summary>
        /// The column keys below are looked up by name; renaming one changes every table or grid
        /// that uses it.
        /// </summary>
        public const string SelectColumnName = "SelectColumn";
        public const string CompanyNameColumnName = "CompanyNameColumn";
        public const string CompanyDescriptionColumnName = "CompanyDescription";
        public const string OldDataColumnName = "OldDataLocation";
        public const string NewDataColumnName = "NewDataLocation";
        public const string BrowseColumnName = "Browse";
        public const string MacroPrintersRetrievedColumnName = "MacroPrintersRetrieved";
        public const string AttachmentPathsRetrievedColumnName = "AttachmentPathsRetrieved";
        public const string OldMacroPrinterNameColumnName = "OldMacroPrinterName";
        public const string NewMacroPrinterNameColumnName = "NewMacroPrinterName";
        public const string ChangeColumnName = "Change";
        public const string OldAttachmentPathNameColumnName = "OldAttachmentPath";
        public const string NewAttachmentPathNameColumnName = "NewAttachmentPath";
        public const string OldPathIsNotUNC = "OldPathIsNotUNC";
        public const string OldPathIsNotAccessible = "OldPathIsNotAccessible";
        public const string ApplicableDataFoldersColumnName = "ApplicableDataFolders";
        public const string HideThisRowColumnName = "HideThisRow";
        public const string OldAttachmentFullFileNameColumnName = "OldAttachmentFullFileName";
        public const string OldAttachmentFileDirectoryNameColumnName = "OldAttachmentFileDirectoryName";
        public const string OldAttachmentDataFolderColumnName = "OldAttachmentDataFolder";
        public const string GroupTitleColumnName = "GroupTitle";
        public const string ConcatenatedItemsUnderGroupColumnName = "ConcatenatedItemsUnderGroup";

        /// <summary>
        /// Status text for a completed migration and default base names for the two migration logs.
        /// </summary>
        public const string ServerMigrationStatusMigrated = "Migrated";
        public const string DefaultServerMigrationJournalName = "ServerMigrationLog";
        public const string DefaultServerDataMigrationJournalName = "ServerDataMigrationLog";

        // For CompanyEditor Datatable
        public const string CompanyEditorCompanyPathColumnName = "Company Path";
        /// <summary>
        /// LoadCompanyTable adds the path column first and this one second, matching
        /// CompanyEditor's column indexes 0 and 1. This column holds the security role id that
        /// UpdatePaths finds by path.
        /// </summary>
        public const string CompanyEditorCompanyIdColumnName = "CompanyId";        
    }

}
