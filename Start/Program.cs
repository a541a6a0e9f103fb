/*
 * Dispatches a command-line verb to one job. Main collects the verbs into one sorted table by
 * calling each Add*Commands partial method, looks up args[0], and hands the whole argument array
 * to the matching action. Exit code 2 means no verb or an unknown one, 1 means the action threw
 * (the exception is written to stderr), and 0 means success.
 */
using System;
using System.Collections.Generic;

namespace Start
{
    /// <summary>
    /// The program's start: each typed command creates the program's classes and runs one job,
    /// as the desktop shell, the field report screens, the migration wizard or the report prompt would.
    /// </summary>
    public static partial class Program
    {
        public static int Main(string[] args)
        {
            // Sorting makes the usage line list the verbs alphabetically. The Add methods assign
            // by indexer, so a later one silently replaces an earlier verb of the same name.
            var commands = new SortedDictionary<string, Action<string[]>>();
            AddReportCommands(commands);
            AddSecurityCommands(commands);
            AddFieldReportCommands(commands);
            AddMigrationCommands(commands);
            AddDataFolderCommands(commands);
            AddParameterCommands(commands);
            Action<string[]> command;
            if (args.Length == 0 || !commands.TryGetValue(args[0], out command))
            {
                Console.Error.WriteLine("commands: " + string.Join(", ", commands.Keys));
                return 2;
            }
            try
            {
                // Actions index args themselves from args[1], so a missing argument surfaces as an
                // exception and exit code 1.
                command(args);
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return 1;
            }
        }

        /// <summary>
        /// A partial method left without an implementation has its call in Main removed by the
        /// compiler, so its verbs simply do not exist.
        /// </summary>
        static partial void AddReportCommands(IDictionary<string, Action<string[]>> commands);
        static partial void AddSecurityCommands(IDictionary<string, Action<string[]>> commands);
        static partial void AddFieldReportCommands(IDictionary<string, Action<string[]>> commands);
        static partial void AddMigrationCommands(IDictionary<string, Action<string[]>> commands);
        static partial void AddDataFolderCommands(IDictionary<string, Action<string[]>> commands);
        static partial void AddParameterCommands(IDictionary<string, Action<string[]>> commands);
    }
}
