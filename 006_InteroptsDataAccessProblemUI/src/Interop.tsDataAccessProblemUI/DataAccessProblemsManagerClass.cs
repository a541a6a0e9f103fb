/*
 * Declares the creatable COM manager class, which takes a whole collection of access problems at
 * once. ComSourceInterfaces marks _IManageDataAccessProblemEvents as the event source it can
 * raise. The name string ends with a double NUL, which closes that list.
 */
namespace Interop.tsDataAccessProblemUI
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using tsComUtils = Interop.tsComUtils;
    
    
    // CoClass: DataAccessProblemsManagerClass
    [ComImport()]
    [Guid("4C0EE922-5D11-4868-A6BA-9331E27462C0")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("Interop.tsDataAccessProblemUI._IManageDataAccessProblemEvents\0\0")]
    public class DataAccessProblemsManagerClass : IManageDataAccessProblems, DataAccessProblemsManager, _IManageDataAccessProblemEvents_Event
    {
        
        /// <summary>
        /// Takes a tsComUtils.VariantCollection as a COM interface pointer, along with an upgrade
        /// flag, and returns a bool result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern bool DisplayAndResolveProblems([In()] [MarshalAs(UnmanagedType.Interface)] tsComUtils.VariantCollection pCollectionOfAccessProblems, [In()] bool vbAllowUpgrade);
    }
}
