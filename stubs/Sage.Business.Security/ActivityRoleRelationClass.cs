// Stand-in for the maker's activity-role relation: the role-activity table seen from the activity, with the
// limitation values a grant carries (LimitationValue1, LimitationValue2; for the Company activity the company
// name and its data folder).
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    public class ActivityRoleRelationClass : RelationClassBase
    {
        private IEntityService _entityService;

        public ActivityRoleRelationClass()
            : base(SecurityTables.RoleActivities, ActivityClass.ActivityIdentifier, RoleClass.RoleIdentifier)
        {
        }

        public new void SetEntityService(IEntityService entityService)
        {
            _entityService = entityService;
            base.SetEntityService(entityService);
        }

        public IEntityService EntityService()
        {
            return _entityService;
        }

        public string LimitationValue2ColumnName()
        {
            return "LimitationValue2";
        }
    }
}
