// Stand-in for the maker's event log: an entry is written to the standard error.
using System;

namespace Sage.Logging
{
    public enum LogType { Information, Warning, Error }

    public enum LogSeverity { Information, Warning, Error }

    public static class Log
    {
        public static void CreateEntry(string message, LogType type, LogSeverity severity)
        {
            Console.Error.WriteLine("{0} ({1}): {2}", type, severity, message);
        }
    }
}
