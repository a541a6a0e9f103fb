/*
 * Declares a creatable COM class whose method bodies sit outside managed code, because every
 * member is extern with InternalCall. It joins three contracts in one object. Initialize, from
 * tsMiddleLayer's compatibility initializer, takes a path, a description and a DataCompatibility
 * value. DisplayAndResolveProblem reports the outcome as an UpgradeStatus.
 */
namespace Interop.tsDataAccessProblemUI
{
    using System;
    using System.Runtime.InteropServices;
    using tsMiddleLayer = Interop.tsMiddleLayer;
    
    
    // CoClass: CompatibilityProblemResolverClass
    [ComImport()]
    [Guid("68B8C64B-2A3D-448B-B2C9-C5B6B4AAFF6B")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CompatibilityProblemResolverClass : IResolveCompatibilityProblems, CompatibilityProblemResolver, tsMiddleLayer.IInitializeCompatibilityProblemResolvers
    {
        
        /// <summary>
        /// DispId 3 matches IResolveCompatibilityProblems, so late-bound IDispatch callers reach
        /// the same member. The two flags are passed through as-is to the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: ComAliasName("Interop.tsDataAccessProblemUI.UpgradeStatus")]
        public virtual extern UpgradeStatus DisplayAndResolveProblem([In()] bool vtbDisplayUI, [In()] bool vtbAllowUpgrade);
        
        /// <summary>
        /// Both strings are marshaled as COM BSTRs, and the enum is passed by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.BStr)] string bstrPath, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrDescription, [In()] [ComAliasName("Interop.tsMiddleLayer.DataCompatibility")] tsMiddleLayer.DataCompatibility CompatibilityProblem);
    }
}
