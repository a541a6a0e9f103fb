// Stand-in for the maker's journal contract: what a finished job's journal is called, where it is
// saved or printed, and how that went.
using System.Drawing.Printing;

namespace Sage.Business.ELNETIA
{
    public enum JournalStatus
    {
        Printed,
        Saved,
        PrintFailed,
        SaveFailed
    }

    public interface IJournal
    {
        string DataType { get; set; }
        string Title { get; set; }
        PrinterSettings Settings { get; set; }
        string FilePath { get; set; }
        string FileType { get; set; }
        string CriteriaDescription { get; set; }
        JournalStatus Status { get; set; }
    }
}
