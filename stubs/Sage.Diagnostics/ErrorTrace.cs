// Stand-in for the maker's error trace: a traced error goes to the standard error with its sender.
using System;

namespace Sage.Diagnostics
{
    public static class ErrorTrace
    {
        public static void WriteLine(object sender, string message)
        {
            Console.Error.WriteLine("{0}: {1}", sender == null ? "" : sender.GetType().FullName, message);
        }
    }
}
