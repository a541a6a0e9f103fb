/*
 * Mirrors UpgradeStatus with the same values, 1 to 3, but without a GUID.
 */
namespace Interop.tsDataAccessProblemUI
{
    using System;
    
    
    // Enum UpgradeStatusEnum
    public enum UpgradeStatusEnum
    {
        
        usUPGRADE_SUCCESSFUL = 1,
        
        usNOT_ALLOWED_OR_USER_CANCELED = 2,
        
        usERROR = 3,
    }
}
