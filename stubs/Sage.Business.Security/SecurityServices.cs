// Stand-in for the maker's security services: deleting an activity or a category with the relations
// that name it, and the security cache.
using System.Data;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    public class ActivityServices
    {
        private string _activityId;

        public IEntityService EntityService { get; set; }

        public void GetActivityById(string id)
        {
            _activityId = id;
        }

        public void DeleteActivity()
        {
            SecurityTables.Delete(EntityService, SecurityTables.Activities, ActivityClass.ActivityIdentifier, _activityId);
            SecurityTables.Delete(EntityService, SecurityTables.CategoryActivities, ActivityClass.ActivityIdentifier, _activityId);
            SecurityTables.Delete(EntityService, SecurityTables.RoleActivities, ActivityClass.ActivityIdentifier, _activityId);
        }
    }

    public class ActivityCategoryServices
    {
        private string _categoryId;

        public IEntityService EntityService { get; set; }

        /// <summary>The category-activity relations of the category last read.</summary>
        public DataTable CachedCategoryActivities { get; private set; }

        public void GetActivityCategory(string id)
        {
            _categoryId = id;
            CachedCategoryActivities = SecurityTables.Select(EntityService, SecurityTables.CategoryActivities, ActivityCategoryClass.ActivityCategoryIdentifier, id);
        }

        public void DeleteActivityCategory()
        {
            SecurityTables.Delete(EntityService, SecurityTables.Categories, ActivityCategoryClass.ActivityCategoryIdentifier, _categoryId);
            SecurityTables.Delete(EntityService, SecurityTables.CategoryActivities, ActivityCategoryClass.ActivityCategoryIdentifier, _categoryId);
            SecurityTables.Delete(EntityService, SecurityTables.RoleCategories, ActivityCategoryClass.ActivityCategoryIdentifier, _categoryId);
        }
    }

    public static partial class SecurityServices
    {
        /// <summary>The stand-ins read the tables on every call and keep no cache, so there is nothing to refresh.</summary>
        public static void ForceCacheRefresh()
        {
        }
    }
}
