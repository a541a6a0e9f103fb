/*
 * Declares the dual COM interface for resolving one data-access problem and getting back an
 * AccessibilityStatus.
 */
namespace Interop.tsDataAccessProblemUI
{
    using System;
    using System.Runtime.InteropServices;
    
    
    // Interface: IResolveDataAccessProblems
    [ComImport()]
    [Guid("120DDDDC-457E-46FE-B6F7-ECC2CC1203C5")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IResolveDataAccessProblems
    {
        
        /// <summary>
        /// Has the same signature as the compatibility variant. Only the return enum differs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: ComAliasName("Interop.tsDataAccessProblemUI.AccessibilityStatus")]
        AccessibilityStatus DisplayAndResolveProblem([In()] bool vtbDisplayUI, [In()] bool vtbAllowUpgrade);
    }
}
