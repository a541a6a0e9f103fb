// Stand-in for the maker's task security: a task of the applications' task list (table SEC_TASK in the
// system data: TaskID, Application, TaskName) that activity security does not cover yet. Securing it gives
// it an activity and a category of the same name ("AP - Enter Invoices") under the application's task
// category ("AP Tasks", under the root of the category tree), both granted to the Application Administrator role.
using System.Collections.Generic;
using System.Data;
using Sage.ActivitySecurity.STO;
using Sage.Business.AOF;
using Sage.Business.Security;

namespace Sage.STO.Security
{
    public class SecurableTask
    {
        private readonly string _taskId;
        private readonly string _application;
        private readonly string _taskName;

        public SecurableTask(string taskId, string application, string taskName)
        {
            _taskId = taskId;
            _application = application;
            _taskName = taskName;
        }

        public string NewActivityCategoryName
        {
            get { return _application + " - " + _taskName; }
        }

        public void SecureIt()
        {
            IEntityService entityService = EntityServiceFactory.Create(SessionFactoryLoader.GetSession());
            DataTable activities = ActivityClass.GetActivities(entityService);
            DataTable categories = ActivityCategoryClass.GetActivityCategories(entityService);
            var granted = new List<string>();

            DataRow[] roots = categories.Select(ActivityCategoryClass.ParentActivityCategoryIdentifier + " IS NULL OR " + ActivityCategoryClass.ParentActivityCategoryIdentifier + "=''",
                ActivityCategoryClass.LeftNumColumnName);
            string rootId = roots.Length > 0 ? (string)roots[0][ActivityCategoryClass.ActivityCategoryIdentifier] : Category(categories, "Tasks", null, granted);
            string applicationId = Category(categories, _application + " Tasks", rootId, granted);
            string categoryId = Category(categories, NewActivityCategoryName, applicationId, granted);

            var activity = new ActivityClass { ActivityName = NewActivityCategoryName, AlternateActivityId = _taskId, DisplayName = _taskName, Description = NewActivityCategoryName };
            DataRow activityRow = activities.NewRow();
            activity.SaveValues(activityRow);
            activities.Rows.Add(activityRow);
            entityService.UpdateEntity(activities.DataSet);
            entityService.UpdateEntity(categories.DataSet);

            DataTable categoryActivities = CategoryActivityRelationClass.GetAssociations(entityService);
            new CategoryActivityRelationClass().AddAssociation(categoryId, activity.ActivityId, categoryActivities);
            entityService.UpdateEntity(categoryActivities.DataSet);

            string adminId = RoleClass.GetIdFromName(entityService, SecurityConstants.ApplicationAdministratorRole);
            var roleActivities = new RoleActivityRelationClass();
            roleActivities.SetEntityService(entityService);
            DataTable adminActivities = roleActivities.GetAssociations(adminId);
            roleActivities.AddAssociation(adminId, activity.ActivityId, adminActivities);
            entityService.UpdateEntity(adminActivities.DataSet);
            var roleCategories = new RoleCategoryRelationClass();
            roleCategories.SetEntityService(entityService);
            DataTable adminCategories = roleCategories.GetAssociations(adminId);
            foreach (string id in granted)
                roleCategories.AddAssociation(adminId, id, adminCategories);
            entityService.UpdateEntity(adminCategories.DataSet);

            int number = 0;
            ActivityCategoryClass.RecomputeLeftRightSetNumbers(entityService, rootId, ref number);
        }

        /// <summary>The id of the named category, which is added when missing (numbered again with its tree).</summary>
        private static string Category(DataTable categories, string name, string parentId, List<string> added)
        {
            string id = "";
            foreach (DataRow existing in categories.Select(ActivityCategoryClass.ActivityCategoryNameColumn + "='" + name.Replace("'", "''") + "'"))
                id = (string)existing[ActivityCategoryClass.ActivityCategoryIdentifier];
            if (id != "")
                return id;
            var category = new ActivityCategoryClass { ActivityCategoryName = name, DisplayName = name, Description = name, ParentActivityCategoryId = parentId,
                Displayed = true, Tracked = true };
            DataRow row = categories.NewRow();
            category.SaveValues(row);
            categories.Rows.Add(row);
            added.Add(category.ActivityCategoryId);
            return category.ActivityCategoryId;
        }
    }

    public class SecurableTaskList
    {
        private readonly List<SecurableTask> _list;

        public SecurableTaskList(List<SecurableTask> list)
        {
            _list = list;
        }

        public List<SecurableTask> GetList()
        {
            return _list;
        }
    }
}
