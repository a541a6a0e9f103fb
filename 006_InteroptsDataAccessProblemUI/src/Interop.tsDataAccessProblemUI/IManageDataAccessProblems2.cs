/*
 * Extends IManageDataAccessProblems with a ResolveProblems method. That method takes only the
 * collection and has no upgrade flag. Both members stay reachable by vtable and by IDispatch.
 */
namespace Interop.tsDataAccessProblemUI
{
    using System;
    using System.Runtime.InteropServices;
    using tsComUtils = Interop.tsComUtils;
    
    
    // Interface: IManageDataAccessProblems2
    [ComImport()]
    [Guid("62F2E9DD-2645-4CDD-88C9-4D8C2978F15D")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IManageDataAccessProblems2 : IManageDataAccessProblems
    {
        
        /// <summary>
        /// This member is redeclared with new so that this interface's vtable lists it first, ahead
        /// of ResolveProblems. Without it, the COM slot order would not line up.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1)]
        new bool DisplayAndResolveProblems([In()] [MarshalAs(UnmanagedType.Interface)] tsComUtils.VariantCollection pCollectionOfAccessProblems, [In()] bool vbAllowUpgrade);
        
        /// <summary>
        /// DispId 100 keeps this member clear of the inherited DispId 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(100)]
        bool ResolveProblems([In()] [MarshalAs(UnmanagedType.Interface)] tsComUtils.VariantCollection pCollectionOfAccessProblems);
    }
}
