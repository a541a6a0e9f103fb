// Stand-in for the maker's security services: enforcing the security restrictions directly, not through a cache.
namespace Sage.Business.Security
{
    public static partial class SecurityServices
    {
        /// <summary>The stand-ins always read the security tables directly, so there is no other mode to leave.</summary>
        public static void EnforceSecurityRestrictionsDirect()
        {
        }
    }
}
