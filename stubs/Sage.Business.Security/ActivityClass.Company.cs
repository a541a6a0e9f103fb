// Stand-in for the maker's security activity entity, the lookup the company editor uses: an activity's id by its name.
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    public partial class ActivityClass
    {
        public static string GetIdFromName(IEntityService entityService, string name)
        {
            return SecurityTables.IdFromName(entityService, SecurityTables.Activities, ActivityIdentifier, ActivityColumnName, name);
        }
    }
}
