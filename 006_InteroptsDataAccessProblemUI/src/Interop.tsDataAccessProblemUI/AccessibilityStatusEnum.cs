/*
 * Mirrors AccessibilityStatus with the same three values, 1 to 3, but without a GUID attribute.
 */
namespace Interop.tsDataAccessProblemUI
{
    using System;
    
    
    // Enum AccessibilityStatusEnum
    public enum AccessibilityStatusEnum
    {
        
        asFIX_SUCCESSFUL = 1,
        
        asNO_FIX_OR_USER_CANCELED = 2,
        
        asERROR = 3,
    }
}
