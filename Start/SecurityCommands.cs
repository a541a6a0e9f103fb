/*
 * Runs the security updates that follow design changes and then dumps the resulting security tree.
 * Each verb triggers one update, either through the ReportingUpdated COM interface for one
 * application or through SecuritySynchronizer for everything, and then calls PrintReportSecurity.
 * That method opens one entity service, loads the administrator role's activity and category
 * associations once, and walks the categories in left-number order, indenting each by its depth.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sage.Business.AOF;
using Sage.Business.Reporting;
using Sage.Business.Security;

namespace Start
{
    public static partial class Program
    {
        /// <summary>
        /// Report and inquiry security: what a designer does after saving an application's designs
        /// (through the COM class ReportingUpdated), and the synchronization of every installed application.
        /// Each prints the category tree under "Reports and Inquiries" afterwards.
        /// </summary>
        static partial void AddSecurityCommands(IDictionary<string, Action<string[]>> commands)
        {
            commands["reports-updated"] = args => { ((IReportingUpdated)new ReportingUpdated()).ReportsUpdated(args[1]); PrintReportSecurity(); };
            commands["inquiries-updated"] = args => { ((IReportingUpdated)new ReportingUpdated()).InquiriesUpdated(args[1]); PrintReportSecurity(); };
            commands["sync-security"] = args =>
            {
                SecuritySynchronizer.SynchronizeReports();
                SecuritySynchronizer.SynchronizeInquiries();
                PrintReportSecurity();
            };
        }

        /// <summary>One line per category: its left/right numbers, its name, the task id of its activity, and "admin" when the administrator role holds both.</summary>
        static void PrintReportSecurity()
        {
            // A single entity service from the session is shared by every query and relation
            // object below.
            IEntityService entityService = EntityServiceFactory.Create(SessionFactoryLoader.GetSession());
            DataTable activities = ActivityClass.GetActivities(entityService);
            var roleActivities = new RoleActivityRelationClass();
            roleActivities.SetEntityService(entityService);
            var roleCategories = new RoleCategoryRelationClass();
            roleCategories.SetEntityService(entityService);
            string adminId = RoleClass.GetIdFromName(entityService, Sage.ActivitySecurity.STO.SecurityConstants.ApplicationAdministratorRole);
            // Both association tables are loaded once and passed into every AssociationExists
            // call, rather than being looked up again for each category.
            DataTable adminActivities = roleActivities.GetAssociations(adminId);
            DataTable adminCategories = roleCategories.GetAssociations(adminId);
            // One category object and one activity object are reused; LoadValues overwrites their
            // fields for each row.
            var category = new ActivityCategoryClass();
            var activity = new ActivityClass();
            var depth = new Dictionary<string, int>();
            // Sorting by left number must bring each parent ahead of its children, because depth
            // is computed from the parent's already recorded level.
            foreach (DataRow row in ActivityCategoryClass.GetActivityCategories(entityService).Select("", ActivityCategoryClass.LeftNumColumnName))
            {
                category.LoadValues(row);
                // A root, or a parent not yet seen, gives level 0. For example, if the parent is
                // at level 1, the child is at level 2 and is indented 4 spaces.
                int level = depth.ContainsKey(category.ParentActivityCategoryId) ? depth[category.ParentActivityCategoryId] + 1 : 0;
                depth[category.ActivityCategoryId] = level;
                string line = String.Format("{0}{1}-{2} {3}", new string(' ', 2 * level), category.LeftNumber, category.RightNumber, category.ActivityCategoryName);
                // An activity matches by having the category's name. Quotes are doubled for the
                // DataTable filter, so O'Brien becomes 'O''Brien'.
                DataRow[] activityRows = activities.Select(ActivityClass.ActivityColumnName + "='" + category.ActivityCategoryName.Replace("'", "''") + "'");
                if (activityRows.Length > 0)
                {
                    // Only the first matching activity is used. "admin" is added only when the
                    // role holds both that activity and the category.
                    activity.LoadValues(activityRows[0]);
                    line += " [" + activity.AlternateActivityId + "]";
                    if (roleActivities.AssociationExists(adminId, activity.ActivityId, adminActivities)
                        && roleCategories.AssociationExists(adminId, category.ActivityCategoryId, adminCategories))
                        line += " admin";
                }
                Console.WriteLine(line);
            }
        }
    }
}
