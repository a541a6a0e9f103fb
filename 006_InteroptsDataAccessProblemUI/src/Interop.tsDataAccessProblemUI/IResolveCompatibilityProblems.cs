/*
 * Declares the dual COM interface for resolving one compatibility problem and getting back an
 * UpgradeStatus.
 */
namespace Interop.tsDataAccessProblemUI
{
    using System;
    using System.Runtime.InteropServices;
    
    
    // Interface: IResolveCompatibilityProblems
    [ComImport()]
    [Guid("D68394D5-94F8-4957-A3A9-466358A3996A")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IResolveCompatibilityProblems
    {
        
        /// <summary>
        /// DispId 3 is shared with the class member of the same name, so IDispatch lookups resolve
        /// to the same member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: ComAliasName("Interop.tsDataAccessProblemUI.UpgradeStatus")]
        UpgradeStatus DisplayAndResolveProblem([In()] bool vtbDisplayUI, [In()] bool vtbAllowUpgrade);
    }
}
