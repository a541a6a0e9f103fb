// Stand-in for the COM runtime's release of COM objects (System.Runtime.InteropServices.Marshal), where the
// payroll service releases the Timberline COM objects: here those are managed stand-ins, which the
// runtime refuses (they are no __ComObject). Declared in the payroll service's namespace, so that the
// service finds it before the runtime's class; a real COM object is still released by the runtime.
namespace Sage.ELNETIA.FieldReportsBusiness.Services
{
    public static class Marshal
    {
        public static int ReleaseComObject(object o)
        {
            return System.Runtime.InteropServices.Marshal.IsComObject(o) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(o) : 0;
        }

        public static int FinalReleaseComObject(object o)
        {
            return System.Runtime.InteropServices.Marshal.IsComObject(o) ? System.Runtime.InteropServices.Marshal.FinalReleaseComObject(o) : 0;
        }
    }
}
