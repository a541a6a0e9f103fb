/*
 * Declares the dual COM interface for managing a collection of data-access problems. Dual means
 * callers can reach it through the vtable or through IDispatch using the DispIds.
 */
namespace Interop.tsDataAccessProblemUI
{
    using System;
    using System.Runtime.InteropServices;
    using tsComUtils = Interop.tsComUtils;
    
    
    // Interface: IManageDataAccessProblems
    [ComImport()]
    [Guid("D4627E2C-8DB1-4556-8219-2509CCC3D068")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IManageDataAccessProblems
    {
        
        /// <summary>
        /// DispId 1 gives late-bound callers the same slot on the manager class and on
        /// IManageDataAccessProblems2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool DisplayAndResolveProblems([In()] [MarshalAs(UnmanagedType.Interface)] tsComUtils.VariantCollection pCollectionOfAccessProblems, [In()] bool vbAllowUpgrade);
    }
}
