using System.Runtime.InteropServices;

namespace Sage.ELNETIA.FieldReportsBusiness.Services
{
    /// <summary>
    /// The Field Report functionality that outside applications call through COM interop
    /// </summary>
    [ComVisible(true),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
    GuidAttribute("E52A2F7E-7E68-4E23-854B-BAB1EF26BD78")
    ]
    public interface IFieldReportsServices
    {
        /// <summary>
        /// Indicates whether the given job number is referenced by one or more field reports
        /// </summary>
        bool IsJobUsedOnFieldReport(string JobNumber);
    }
}
