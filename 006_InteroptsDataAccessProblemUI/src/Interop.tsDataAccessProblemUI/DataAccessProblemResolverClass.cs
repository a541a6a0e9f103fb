/*
 * Declares a creatable COM class whose extern InternalCall members are carried out by the COM
 * object and not in managed code. Initialize, from tsMiddleLayer's data-access initializer, takes
 * a path, a description, an AccessProblem value and an object passed as IDispatch.
 * DisplayAndResolveProblem returns an AccessibilityStatus.
 */
namespace Interop.tsDataAccessProblemUI
{
    using System;
    using System.Runtime.InteropServices;
    using tsMiddleLayer = Interop.tsMiddleLayer;
    
    
    // CoClass: DataAccessProblemResolverClass
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("C434D1A5-2990-4671-8B1D-774435E12736")]
    public class DataAccessProblemResolverClass : IResolveDataAccessProblems, DataAccessProblemResolver, tsMiddleLayer.IInitializeDataAccessProblemResolvers
    {
        
        /// <summary>
        /// DispId 3 matches IResolveDataAccessProblems. The return is aliased to
        /// AccessibilityStatus, whose codes run from 1 to 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: ComAliasName("Interop.tsDataAccessProblemUI.AccessibilityStatus")]
        public virtual extern AccessibilityStatus DisplayAndResolveProblem([In()] bool vtbDisplayUI, [In()] bool vtbAllowUpgrade);
        
        /// <summary>
        /// pObject is marshaled as an IDispatch pointer, so it must be an object that COM can
        /// expose through IDispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.BStr)] string bstrPath, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrDescription, [In()] [ComAliasName("Interop.tsMiddleLayer.AccessProblem")] tsMiddleLayer.AccessProblem AccessibilityProblem, [In()] [MarshalAs(UnmanagedType.IDispatch)] object pObject);
    }
}
