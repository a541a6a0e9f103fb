/*
 * Declares the GUID-tagged status codes that DisplayAndResolveProblem on the compatibility
 * resolver returns. The values are numbered 1 to 3.
 */
namespace Interop.tsDataAccessProblemUI
{
    using System;
    using System.Runtime.InteropServices;
    
    
    // Enum UpgradeStatus
    [Guid("2A26D910-882D-4542-AF48-C997D88652EC")]
    public enum UpgradeStatus
    {
        
        usUPGRADE_SUCCESSFUL = 1,
        
        usNOT_ALLOWED_OR_USER_CANCELED = 2,
        
        usERROR = 3,
    }
}
