// Declarations from the tsMiddleLayer type library (a native COM server that cannot be had here; the ids are placeholders).
using System.Runtime.InteropServices;

namespace Interop.tsMiddleLayer
{
    public enum AccessProblem
    {
    }

    public enum DataCompatibility
    {
    }

    [ComImport]
    [Guid("0B8E2F51-3C7A-4D0B-9E21-7A1F4C6D2E01")]
    public interface IInitializeDataAccessProblemResolvers
    {
        void Initialize([In, MarshalAs(UnmanagedType.BStr)] string bstrPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrDescription, [In] AccessProblem AccessibilityProblem, [In, MarshalAs(UnmanagedType.IDispatch)] object pObject);
    }

    [ComImport]
    [Guid("0B8E2F51-3C7A-4D0B-9E21-7A1F4C6D2E02")]
    public interface IInitializeCompatibilityProblemResolvers
    {
        void Initialize([In, MarshalAs(UnmanagedType.BStr)] string bstrPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrDescription, [In] DataCompatibility CompatibilityProblem);
    }

    [ComImport]
    [Guid("0B8E2F51-3C7A-4D0B-9E21-7A1F4C6D2E03")]
    public interface IInitializeSecurityProblemResolvers
    {
        void Initialize([In, MarshalAs(UnmanagedType.BStr)] string bstrPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrDescription);
    }
}
