using System;
using System.Collections.Generic;
using System.IO;
using Sage.Business.STO.ServerMigrator;

namespace Start
{
    public static partial class Program
    {
        static partial void AddMigrationCommands(IDictionary<string, Action<string[]>> commands)
        {
            // validate-location PATH source|destination|datafolder: what the validator says of an old or new server
            // location, or of a data folder (as the wizard checks one: no subfolders, a local path allowed)
            commands["validate-location"] = args =>
            {
                string kind = args.Length > 2 ? args[2] : "source";
                var validator = new ServerLocationValidator(kind == "source" ? Utility.ServerLocationTypeEnum.Source : Utility.ServerLocationTypeEnum.Destination);
                validator.ServerLocation = args[1];
                if (kind == "datafolder")
                {
                    validator.IsDataFolderValidation = true;
                    validator.DisableSubFolderValidation();
                    validator.ValidationEnabledForUNCPath = false;
                }
                PrintValidation(() => validator.ValidateServerLocation(), args[1]);
            };
            // validate-attachment-path PATH: what the validator says of an attachment folder
            commands["validate-attachment-path"] = args => PrintValidation(() => Utility.ValidateAttachmentPath(args[1]), args[1]);
            // migrate SOURCE: the shared server files of the old server at SOURCE to this server (the registry's
            // Application Data Directory), with each progress event, then the journal's path and the status
            commands["migrate"] = args =>
            {
                string source = Path.GetFullPath(args[1]).TrimEnd('/', '\\');
                Utility.CreateDefaultMigrationFolder();
                var migrateFiles = new MigrateFiles();
                migrateFiles.JournalFilePath = Utility.GetDefaultMigrationJournalPath(Constants.DefaultServerMigrationJournalName);
                migrateFiles.ProgressUpdate += (sender, e) => Console.WriteLine("{0}/{1} {2} ({3}/{4})",
                    e.StepBeingProcessed, e.TotalNumberOfSteps, e.Message, e.ItemBeingProcessed, e.TotalNumberOfItems);
                migrateFiles.Migrate(source);
                Console.WriteLine("Journal: {0}", migrateFiles.JournalFilePath);
                Console.WriteLine("Status: {0}", Utility.ServerMigrationStatus);
            };
            // migration-status [FOLDER]: this server, the migration status and the old location of a migrated folder
            commands["migration-status"] = args =>
            {
                Console.WriteLine("Destination: {0}", Utility.DestinationServerLocation);
                Console.WriteLine("Status: {0}", Utility.ServerMigrationStatus);
                if (args.Length > 1)
                    Console.WriteLine("Old location of {0}: {1}", args[1], Utility.ReadOldServerLocation(args[1]));
            };
        }

        /// <summary>Prints "Valid" or the exception the validator threw, with its cause.</summary>
        static void PrintValidation(Action validate, string path)
        {
            try
            {
                validate();
                Console.WriteLine("Valid: {0}", path);
            }
            catch (Exception e)
            {
                Console.WriteLine("{0}: {1}", e.GetType().Name, e.Message);
                if (e.InnerException != null && !(e.InnerException is Sage.Business.STO.Exceptions.ApplicationException))
                    Console.WriteLine("  cause: {0}: {1}", e.InnerException.GetType().Name, e.InnerException.Message);
            }
        }
    }
}
