// Stand-in for the maker's activity security constants: the names of the built-in roles.
namespace Sage.ActivitySecurity.STO
{
    public static partial class SecurityConstants
    {
        public const string ApplicationAdministratorRole = "Application Administrator";
    }
}
