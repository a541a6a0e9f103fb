// Stand-in for the maker's role services: one role read with its activity grants, their limitation values
// changed, and the role saved.
using System.Data;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    public class RoleServices
    {
        private DataTable _role;
        private DataTable _roleActivities;

        public IEntityService EntityService { get; set; }

        public CachedRoleClass CachedRole { get; private set; }

        public void GetRoleById(string id)
        {
            _role = SecurityTables.Select(EntityService, SecurityTables.Roles, RoleClass.RoleIdentifier, id);
            _roleActivities = SecurityTables.Select(EntityService, SecurityTables.RoleActivities, RoleClass.RoleIdentifier, id);
            CachedRole = new CachedRoleClass(_role.Rows[0]);
        }

        public string GetLimitation1(string activityId)
        {
            return SecurityTables.Text(Grant(activityId), "LimitationValue1");
        }

        public void SetLimitation2(string activityId, string value)
        {
            Grant(activityId)["LimitationValue2"] = value;
        }

        public void SaveRole()
        {
            EntityService.UpdateEntity(_role.DataSet);
            EntityService.UpdateEntity(_roleActivities.DataSet);
        }

        private DataRow Grant(string activityId)
        {
            return _roleActivities.Select(SecurityTables.Filter(ActivityClass.ActivityIdentifier, activityId))[0];
        }
    }

    public class CachedRoleClass
    {
        private readonly DataRow _row;

        public CachedRoleClass(DataRow row)
        {
            _row = row;
        }

        public string RoleName
        {
            set { _row[RoleClass.RoleNameColumn] = value; }
        }
    }
}
