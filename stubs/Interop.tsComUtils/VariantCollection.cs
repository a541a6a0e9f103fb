// Declaration from the tsComUtils type library (a native COM server that cannot be had here; its id is a placeholder).
using System.Runtime.InteropServices;

namespace Interop.tsComUtils
{
    [ComImport]
    [Guid("6F3C1D0E-5B0A-4E55-9B6E-2C7E1A0C3D41")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface VariantCollection
    {
    }
}
