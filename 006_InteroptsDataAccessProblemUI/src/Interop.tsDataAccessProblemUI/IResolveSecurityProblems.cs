/*
 * Declares the dual COM interface for security problems. Its single member only displays the
 * problem and returns no status.
 */
namespace Interop.tsDataAccessProblemUI
{
    using System;
    using System.Runtime.InteropServices;
    
    
    // Interface: IResolveSecurityProblems
    [ComImport()]
    [Guid("B614FD30-18A2-41F7-A166-6A58B90BD825")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IResolveSecurityProblems
    {
        
        /// <summary>
        /// DispId 2 matches SecurityProblemResolverClass.DisplayProblem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(2)]
        void DisplayProblem();
    }
}
