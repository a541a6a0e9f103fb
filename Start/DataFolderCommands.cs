using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Sage.Business.AOF;
using Sage.Business.ELNETIA;
using Sage.Business.Security;
using Sage.Business.STO.ServerMigrator;

namespace Start
{
    public static partial class Program
    {
        /// <summary>
        /// Company data folders moved to this server, as the migration wizard's data folder pages do: the folders with
        /// their security and company list entries, then the printers of their macros, then their attachments.
        /// Each prints the progress events and the journal.
        /// </summary>
        static partial void AddDataFolderCommands(IDictionary<string, Action<string[]>> commands)
        {
            // migrate-data-folders NAME=OLD=NEW...: every company of the company list is a row; the companies named are
            // selected with their old and new folders. Then the company roles and the company list.
            commands["migrate-data-folders"] = args =>
            {
                DataTable companies = DataFolderTable();
                foreach (DataRow company in new CompanyManagementService().GetAllCompaniesAndFolders().Rows)
                    companies.Rows.Add("False", company["CompanyName"], company["Description"], company["DataFolder"], "", "False", "False");
                for (int i = 1; i < args.Length; i++)
                {
                    string[] nameOldNew = args[i].Split('=');
                    DataRow[] rows = companies.Select(Constants.CompanyNameColumnName + "='" + nameOldNew[0].Replace("'", "''") + "'");
                    DataRow row = rows.Length > 0 ? rows[0] : companies.Rows.Add("", nameOldNew[0], "", "", "", "False", "False");
                    row[Constants.SelectColumnName] = "True";
                    row[Constants.OldDataColumnName] = nameOldNew[1];
                    row[Constants.NewDataColumnName] = nameOldNew[2];
                }
                MigrateDataFolders(new MigrateFiles(), companies, PrinterTable(), AttachmentPathTable(), MigrateFiles.DataMigrationProcessType.MigrateDataFolders);
                PrintCompanyRoles();
                foreach (DataRow company in new CompanyManagementService().GetAllCompaniesAndFolders().Rows)
                    Console.WriteLine("Company list: {0}: {1}", company["CompanyName"], company["DataFolder"]);
            };
            // update-company-path OLD NEW: the role of the company whose data folder is OLD (as stored) re-pointed to NEW
            commands["update-company-path"] = args =>
            {
                new CompanyEditor().UpdatePaths(args[1], args[2]);
                PrintCompanyRoles();
            };
            // migrate-macros FOLDER... OLD=NEW...: the printers named in the folders' macros, the old printer names given
            // replaced by the new ones
            commands["migrate-macros"] = args =>
            {
                var migrateFiles = new MigrateFiles();
                DataTable companies = DataFolderTable(args);
                DataTable printers = PrinterTable();
                migrateFiles.UpdateMacroPrinterNameList(companies, printers);
                SetNewNames(printers, Constants.OldMacroPrinterNameColumnName, Constants.NewMacroPrinterNameColumnName, args);
                foreach (DataRow row in printers.Rows)
                    Console.WriteLine("Printer: {0} -> {1}", row[0], row[1]);
                MigrateDataFolders(migrateFiles, companies, printers, AttachmentPathTable(), MigrateFiles.DataMigrationProcessType.MigrateMacros);
            };
            // migrate-attachments FOLDER... OLD=NEW...: the attachment folders the folders' links point to, the old
            // attachment folders given copied to the new ones (which must exist) and the links re-pointed. The start
            // marks no old folder as local or inaccessible: validate-attachment-path checks a folder.
            commands["migrate-attachments"] = args =>
            {
                var migrateFiles = new MigrateFiles();
                DataTable companies = DataFolderTable(args);
                DataTable attachmentPaths = AttachmentPathTable();
                migrateFiles.ClearFullAttachmentPathList();
                migrateFiles.PopulateAttachmentPathList(companies, attachmentPaths);
                SetNewNames(attachmentPaths, Constants.OldAttachmentPathNameColumnName, Constants.NewAttachmentPathNameColumnName, args);
                foreach (DataRow row in attachmentPaths.Select(Constants.HideThisRowColumnName + "='False'"))
                    Console.WriteLine("Attachment folder: {0} -> {1} (data folders: {2})", row[0], row[1], row[Constants.ApplicableDataFoldersColumnName].ToString().Trim('|'));
                MigrateDataFolders(migrateFiles, companies, PrinterTable(), attachmentPaths, MigrateFiles.DataMigrationProcessType.MigrateAttachments);
            };
        }

        /// <summary>The wizard's data folder list; the arguments without "=" are selected data folders (their new locations).</summary>
        static DataTable DataFolderTable(params string[] args)
        {
            var companies = new DataTable();
            foreach (string column in new[] { Constants.SelectColumnName, Constants.CompanyNameColumnName, Constants.CompanyDescriptionColumnName,
                Constants.OldDataColumnName, Constants.NewDataColumnName, Constants.MacroPrintersRetrievedColumnName, Constants.AttachmentPathsRetrievedColumnName })
                companies.Columns.Add(column);
            for (int i = 1; i < args.Length; i++)
                if (!args[i].Contains("="))
                    companies.Rows.Add("True", "", "", args[i], args[i], "False", "False");
            return companies;
        }

        static DataTable PrinterTable()
        {
            var printers = new DataTable();
            printers.Columns.Add(Constants.OldMacroPrinterNameColumnName);
            printers.Columns.Add(Constants.NewMacroPrinterNameColumnName);
            return printers;
        }

        static DataTable AttachmentPathTable()
        {
            var attachmentPaths = new DataTable();
            foreach (string column in new[] { Constants.OldAttachmentPathNameColumnName, Constants.NewAttachmentPathNameColumnName, Constants.OldPathIsNotUNC,
                Constants.OldPathIsNotAccessible, Constants.ApplicableDataFoldersColumnName, Constants.HideThisRowColumnName })
                attachmentPaths.Columns.Add(column);
            return attachmentPaths;
        }

        /// <summary>The new name of each row whose old name an OLD=NEW argument gives (trailing separators aside).</summary>
        static void SetNewNames(DataTable table, string oldColumn, string newColumn, string[] args)
        {
            for (int i = 1; i < args.Length; i++)
            {
                int equals = args[i].IndexOf('=');
                if (equals < 0)
                    continue;
                foreach (DataRow row in table.Rows)
                    if (row[oldColumn].ToString().TrimEnd('/', '\\') == args[i].Substring(0, equals).TrimEnd('/', '\\'))
                        row[newColumn] = args[i].Substring(equals + 1);
            }
        }

        /// <summary>Runs one data folder pass with its progress printed, then prints the journal (also when the pass failed).</summary>
        static void MigrateDataFolders(MigrateFiles migrateFiles, DataTable companies, DataTable printers, DataTable attachmentPaths, MigrateFiles.DataMigrationProcessType processType)
        {
            Utility.CreateDefaultMigrationFolder();
            migrateFiles.JournalFilePath = Utility.GetDefaultMigrationJournalPath(Constants.DefaultServerDataMigrationJournalName);
            migrateFiles.ProgressUpdate += (sender, e) =>
            {
                if (!e.UpdateDetailProgressBarSetMax)
                    Console.WriteLine("{0}/{1} {2} ({3}/{4}) {5}", e.CurrentDataFolderCount, e.TotalNumberofDataFolders, e.DataFolderMessage,
                        e.ItemBeingProcessed, e.TotalNumberOfItems, e.OverallProgressMessage);
            };
            try
            {
                migrateFiles.MigrateDataFolders(companies, printers, attachmentPaths, processType);
            }
            finally
            {
                Console.WriteLine("Journal: {0}", migrateFiles.JournalFilePath);
                if (File.Exists(migrateFiles.JournalFilePath))
                    Console.WriteLine(File.ReadAllText(migrateFiles.JournalFilePath));
            }
        }

        /// <summary>Each role granted the Company activity: its name, then the company and data folder it is limited to.</summary>
        static void PrintCompanyRoles()
        {
            IEntityService service = EntityServiceFactory.Create(SessionFactoryLoader.GetSession());
            var relation = new ActivityRoleRelationClass();
            relation.SetEntityService(service);
            DataTable roles = ((EntityService)service).LoadTable("SEC_ROLE");
            foreach (DataRow grant in relation.GetAssociations(ActivityClass.GetIdFromName(service, Sage.ActivitySecurity.STO.SecurityConstants.CompanyActivity)).Rows)
                Console.WriteLine("Role {0}: {1}, {2}", roles.Select("RoleID='" + grant["RoleID"] + "'")[0]["RoleName"], grant["LimitationValue1"], grant[relation.LimitationValue2ColumnName()]);
        }
    }
}
