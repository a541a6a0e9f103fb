// Stand-in for the maker's security relation entities: the tables that join a category to its
// activities and a role to the activities and categories it is granted.
using System.Data;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    public abstract class RelationClassBase
    {
        private readonly string _table;
        private readonly string _parentColumn;
        private readonly string _childColumn;
        private IEntityService _entityService;

        protected RelationClassBase(string table, string parentColumn, string childColumn)
        {
            _table = table;
            _parentColumn = parentColumn;
            _childColumn = childColumn;
        }

        public void SetEntityService(IEntityService entityService)
        {
            _entityService = entityService;
        }

        public string ParentColumnName()
        {
            return _parentColumn;
        }

        public string ChildColumnName()
        {
            return _childColumn;
        }

        /// <summary>The relation rows of one parent.</summary>
        public DataTable GetAssociations(string parentId)
        {
            return SecurityTables.Select(_entityService, _table, _parentColumn, parentId);
        }

        public bool AssociationExists(string parentId, string childId, DataTable associations)
        {
            return associations.Select(SecurityTables.Filter(_parentColumn, parentId) + " AND " + SecurityTables.Filter(_childColumn, childId)).Length > 0;
        }

        public void AddAssociation(string parentId, string childId, DataTable associations)
        {
            DataRow row = associations.NewRow();
            row[_parentColumn] = parentId;
            row[_childColumn] = childId;
            associations.Rows.Add(row);
        }
    }

    public class CategoryActivityRelationClass : RelationClassBase
    {
        public CategoryActivityRelationClass()
            : base(SecurityTables.CategoryActivities, ActivityCategoryClass.ActivityCategoryIdentifier, ActivityClass.ActivityIdentifier)
        {
        }

        /// <summary>Every category-activity relation.</summary>
        public static DataTable GetAssociations(IEntityService entityService)
        {
            return SecurityTables.Load(entityService, SecurityTables.CategoryActivities);
        }
    }

    public class RoleActivityRelationClass : RelationClassBase
    {
        public RoleActivityRelationClass()
            : base(SecurityTables.RoleActivities, RoleClass.RoleIdentifier, ActivityClass.ActivityIdentifier)
        {
        }
    }

    public class RoleCategoryRelationClass : RelationClassBase
    {
        public RoleCategoryRelationClass()
            : base(SecurityTables.RoleCategories, RoleClass.RoleIdentifier, ActivityCategoryClass.ActivityCategoryIdentifier)
        {
        }
    }
}
