/*
 * Declares the GUID-tagged status codes that IResolveDataAccessProblems.DisplayAndResolveProblem
 * returns. The values are numbered 1 to 3 and do not start at 0.
 */
namespace Interop.tsDataAccessProblemUI
{
    using System;
    using System.Runtime.InteropServices;
    
    
    // Enum AccessibilityStatus
    [Guid("086DD249-087A-4684-BA37-4973F227CE8B")]
    public enum AccessibilityStatus
    {
        
        asFIX_SUCCESSFUL = 1,
        
        asNO_FIX_OR_USER_CANCELED = 2,
        
        asERROR = 3,
    }
}
