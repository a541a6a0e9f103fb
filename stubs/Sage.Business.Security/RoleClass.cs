// Stand-in for the maker's security role entity: one row of the roles table.
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    public class RoleClass
    {
        public const string RoleIdentifier = "RoleID";
        public const string RoleNameColumn = "RoleName";

        public static string GetIdFromName(IEntityService entityService, string name)
        {
            return SecurityTables.IdFromName(entityService, SecurityTables.Roles, RoleIdentifier, RoleNameColumn, name);
        }
    }
}
