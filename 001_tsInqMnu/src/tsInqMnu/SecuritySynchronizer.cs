/*
 * Mirrors the report and inquiry designs installed for each application into the activity-security
 * store as activities, each paired with a category of the same name under that application's
 * "<abbr> Reports" or "<abbr> Inquiries" category. Each public entry point loads the activity and
 * category tables once and hides every existing child of the parent category. It then walks the
 * designs: known activities are shown again and given their task slot, and new ones get an
 * activity row and a category row. After the tables are saved, categories still hidden are deleted
 * with their activities, category-activity links are added for the new names, and the nested
 * numbering is recomputed. Finally the application administrator role is granted each new activity
 * and category, and the security cache is refreshed after each batch of saves.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;

using Sage.Business.AOF;
using Sage.Business.Security;
using Sage.Logging;

namespace Sage.Business.Reporting
{
    /// <summary>
    /// Every member is static, so the DataTables loaded at the start of a sync are the shared
    /// state; each step edits them in memory until UpdateEntity saves them.
    /// </summary>
    public class SecuritySynchronizer
    {
        /// <summary>
        /// The constructor holds no state; callers use the static methods directly.
        /// </summary>
        public SecuritySynchronizer()
        {
        }

        /// <summary>
        /// Synchronizes the inquiry activities of one application.
        /// </summary>
        public static void SynchronizeInquiries(String sAppAbbr)
        {
            // A null or empty abbreviation ends the sync before any store access.
            if (String.IsNullOrEmpty(sAppAbbr))
                return;

            IEntityService entityService = GetEntityService();
            DataTable dtActivities = GetActivities(entityService);
            DataTable dtCategories = GetActivityCategories(entityService);
            // New categories take left numbers after the highest right number already in use. The
            // counter is passed by ref, so each created category consumes two numbers from it.
            int iLeftNumber = NextLeftNum(dtCategories);
            String sCategoryId = InquiriesCategoryId(sAppAbbr);
            // Every category directly under the app's Inquiries category is hidden in memory
            // first. Those whose design still exists are shown again by CreateActivities, and the
            // rest stay hidden and are deleted after the save.
            HideExistingCategories(sCategoryId, dtCategories);

            InqDesignProvider provider = new InqDesignProvider();
            // These apps are registered through AddNoEISApp before InstalledDesigns is read, so
            // their designs can be part of the list.
            provider.AddNoEISApp("AB");
            provider.AddNoEISApp("FS");

            IAppDesignInfoCollection appDesigns = null;
            foreach (IAppDesignInfoCollection designs in provider.InstalledDesigns())
            {
                // The abbreviation is matched with an ordinal, case-sensitive string comparison.
                if (designs.AppAbbrev == sAppAbbr)
                {
                    appDesigns = designs;
                    break;
                }
            }

            // If the app has no installed designs, the method returns before any UpdateEntity
            // call, so the categories hidden above are never saved.
            if (appDesigns == null)
                return;

            // Inquiry task ids start at 5010 and rise by one per design processed. The returned
            // collection holds only the names of activities that did not exist before.
            StringCollection createdActivities = CreateActivities(dtActivities, dtCategories, sAppAbbr,
                appDesigns.DesignInfoCollection, 5010, "Inquiry", sCategoryId, ref iLeftNumber);
            // Activities and categories are saved before the deletion step, because
            // DeleteHiddenActivityCategory reads sub categories from the store through a new
            // entity service rather than from these tables.
            entityService.UpdateEntity(dtActivities.DataSet);
            entityService.UpdateEntity(dtCategories.DataSet);
            SecurityServices.ForceCacheRefresh();

            DeleteHiddenActivityCategory(sCategoryId);

            // Category-activity links are added only for newly created names; existing activities
            // keep the links they already have.
            DataTable dtAssociations = CategoryActivityRelationClass.GetAssociations(entityService);
            AssociateActivities(dtActivities, dtCategories, dtAssociations, createdActivities);
            entityService.UpdateEntity(dtAssociations.DataSet);
            // The nested left/right numbering is rebuilt only after the new categories and their
            // links have been saved.
            RecomputeActivityCategories();

            // The administrator role is granted each new activity and category, with duplicates
            // skipped against the loaded associations.
            String sAdminId = ApplicationAdminId();
            RoleActivityRelationClass roleActivities = new RoleActivityRelationClass();
            roleActivities.SetEntityService(entityService);
            DataTable dtRoleActivities = roleActivities.GetAssociations(sAdminId);
            RoleCategoryRelationClass roleCategories = new RoleCategoryRelationClass();
            roleCategories.SetEntityService(entityService);
            DataTable dtRoleCategories = roleCategories.GetAssociations(sAdminId);

            AssociateAdministrator(sAdminId, dtActivities, dtRoleActivities, dtCategories, dtRoleCategories, createdActivities);
            entityService.UpdateEntity(dtRoleActivities.DataSet);
            entityService.UpdateEntity(dtRoleCategories.DataSet);
            SecurityServices.ForceCacheRefresh();
        }

        /// <summary>
        /// Synchronizes the report activities of one application.
        /// </summary>
        public static void SynchronizeReports(String sAppAbbr)
        {
            if (String.IsNullOrEmpty(sAppAbbr))
                return;

            IEntityService entityService = GetEntityService();
            DataTable dtActivities = GetActivities(entityService);
            DataTable dtCategories = GetActivityCategories(entityService);
            int iLeftNumber = NextLeftNum(dtCategories);
            String sCategoryId = ReportsCategoryId(sAppAbbr);
            // Same flow as the inquiry sync, but with the app's Reports category as the parent.
            HideExistingCategories(sCategoryId, dtCategories);

            MnuDesignProvider provider = new MnuDesignProvider();
            // Only one app is registered here, unlike the inquiry provider.
            provider.AddNoEISApp("AB");

            IAppDesignInfoCollection appDesigns = null;
            foreach (IAppDesignInfoCollection designs in provider.InstalledDesigns())
            {
                if (designs.AppAbbrev == sAppAbbr)
                {
                    appDesigns = designs;
                    break;
                }
            }

            if (appDesigns == null)
                return;

            // Report task ids start at 6010, and the entity "Reports" gives activity names the
            // ".Report" suffix.
            StringCollection createdActivities = CreateActivities(dtActivities, dtCategories, sAppAbbr,
                appDesigns.DesignInfoCollection, 6010, "Reports", sCategoryId, ref iLeftNumber);
            entityService.UpdateEntity(dtActivities.DataSet);
            entityService.UpdateEntity(dtCategories.DataSet);
            SecurityServices.ForceCacheRefresh();

            DeleteHiddenActivityCategory(sCategoryId);

            DataTable dtAssociations = CategoryActivityRelationClass.GetAssociations(entityService);
            AssociateActivities(dtActivities, dtCategories, dtAssociations, createdActivities);
            entityService.UpdateEntity(dtAssociations.DataSet);
            RecomputeActivityCategories();

            String sAdminId = ApplicationAdminId();
            RoleActivityRelationClass roleActivities = new RoleActivityRelationClass();
            roleActivities.SetEntityService(entityService);
            DataTable dtRoleActivities = roleActivities.GetAssociations(sAdminId);
            RoleCategoryRelationClass roleCategories = new RoleCategoryRelationClass();
            roleCategories.SetEntityService(entityService);
            DataTable dtRoleCategories = roleCategories.GetAssociations(sAdminId);

            AssociateAdministrator(sAdminId, dtActivities, dtRoleActivities, dtCategories, dtRoleCategories, createdActivities);
            entityService.UpdateEntity(dtRoleActivities.DataSet);
            entityService.UpdateEntity(dtRoleCategories.DataSet);
            SecurityServices.ForceCacheRefresh();
        }

        /// <summary>
        /// Synchronizes the report activities of all installed applications.
        /// </summary>
        public static void SynchronizeReports()
        {
            IEntityService entityService = GetEntityService();
            DataTable dtActivities = GetActivities(entityService);
            DataTable dtCategories = GetActivityCategories(entityService);
            // One counter serves every app, so categories created for successive apps never
            // receive overlapping left/right numbers.
            int iLeftNumber = NextLeftNum(dtCategories);
            List<StringCollection> createdPerApp = new List<StringCollection>();

            MnuDesignProvider provider = new MnuDesignProvider();
            provider.AddNoEISApp("AB");
            IAppDesignInfoCollection[] installed = provider.InstalledDesigns();

            // The array holds one parent category id per installed app, so every app's hidden
            // categories can be deleted after the single save below.
            String[] categoryIds = new String[installed.GetLength(0)];
            int nIndex = 0;
            foreach (IAppDesignInfoCollection designs in installed)
            {
                String sCategoryId = ReportsCategoryId(designs.AppAbbrev);
                categoryIds[nIndex++] = sCategoryId;
                // Each app's categories are hidden just before its own designs are processed, and
                // the shared tables collect the changes for all apps.
                HideExistingCategories(sCategoryId, dtCategories);
                createdPerApp.Add(CreateActivities(dtActivities, dtCategories, designs.AppAbbrev,
                    designs.DesignInfoCollection, 6010, "Reports", sCategoryId, ref iLeftNumber));
            }
            // All apps' activity and category changes are saved together in one pass.
            entityService.UpdateEntity(dtActivities.DataSet);
            entityService.UpdateEntity(dtCategories.DataSet);
            SecurityServices.ForceCacheRefresh();

            foreach (String sCategoryId in categoryIds)
                DeleteHiddenActivityCategory(sCategoryId);

            DataTable dtAssociations = CategoryActivityRelationClass.GetAssociations(entityService);
            // New names are kept per app and associated app by app; all links are saved with one
            // UpdateEntity call.
            foreach (StringCollection created in createdPerApp)
                AssociateActivities(dtActivities, dtCategories, dtAssociations, created);
            entityService.UpdateEntity(dtAssociations.DataSet);
            RecomputeActivityCategories();

            String sAdminId = ApplicationAdminId();
            RoleActivityRelationClass roleActivities = new RoleActivityRelationClass();
            roleActivities.SetEntityService(entityService);
            DataTable dtRoleActivities = roleActivities.GetAssociations(sAdminId);
            RoleCategoryRelationClass roleCategories = new RoleCategoryRelationClass();
            roleCategories.SetEntityService(entityService);
            DataTable dtRoleCategories = roleCategories.GetAssociations(sAdminId);

            foreach (StringCollection created in createdPerApp)
                AssociateAdministrator(sAdminId, dtActivities, dtRoleActivities, dtCategories, dtRoleCategories, created);
            entityService.UpdateEntity(dtRoleActivities.DataSet);
            entityService.UpdateEntity(dtRoleCategories.DataSet);
            SecurityServices.ForceCacheRefresh();
        }

        /// <summary>
        /// Synchronizes the inquiry activities of all installed applications.
        /// </summary>
        public static void SynchronizeInquiries()
        {
            IEntityService entityService = GetEntityService();
            DataTable dtActivities = GetActivities(entityService);
            DataTable dtCategories = GetActivityCategories(entityService);
            // The shared counter keeps nested numbers unique across every app's inquiry categories
            // created in this run.
            int iLeftNumber = NextLeftNum(dtCategories);
            List<StringCollection> createdPerApp = new List<StringCollection>();

            InqDesignProvider provider = new InqDesignProvider();
            provider.AddNoEISApp("AB");
            provider.AddNoEISApp("FS");
            IAppDesignInfoCollection[] installed = provider.InstalledDesigns();

            // One parent category id is kept per installed app for the deletion step after the
            // save.
            String[] categoryIds = new String[installed.GetLength(0)];
            int nIndex = 0;
            foreach (IAppDesignInfoCollection designs in installed)
            {
                String sCategoryId = InquiriesCategoryId(designs.AppAbbrev);
                categoryIds[nIndex++] = sCategoryId;
                HideExistingCategories(sCategoryId, dtCategories);
                // Each app's inquiry task ids restart at 5010, so the app abbreviation in the
                // alternate id is what keeps them distinct.
                createdPerApp.Add(CreateActivities(dtActivities, dtCategories, designs.AppAbbrev,
                    designs.DesignInfoCollection, 5010, "Inquiry", sCategoryId, ref iLeftNumber));
            }
            entityService.UpdateEntity(dtActivities.DataSet);
            entityService.UpdateEntity(dtCategories.DataSet);
            SecurityServices.ForceCacheRefresh();

            foreach (String sCategoryId in categoryIds)
                DeleteHiddenActivityCategory(sCategoryId);

            DataTable dtAssociations = CategoryActivityRelationClass.GetAssociations(entityService);
            foreach (StringCollection created in createdPerApp)
                AssociateActivities(dtActivities, dtCategories, dtAssociations, created);
            entityService.UpdateEntity(dtAssociations.DataSet);
            RecomputeActivityCategories();

            String sAdminId = ApplicationAdminId();
            RoleActivityRelationClass roleActivities = new RoleActivityRelationClass();
            roleActivities.SetEntityService(entityService);
            DataTable dtRoleActivities = roleActivities.GetAssociations(sAdminId);
            RoleCategoryRelationClass roleCategories = new RoleCategoryRelationClass();
            roleCategories.SetEntityService(entityService);
            DataTable dtRoleCategories = roleCategories.GetAssociations(sAdminId);

            foreach (StringCollection created in createdPerApp)
                AssociateAdministrator(sAdminId, dtActivities, dtRoleActivities, dtCategories, dtRoleCategories, created);
            entityService.UpdateEntity(dtRoleActivities.DataSet);
            entityService.UpdateEntity(dtRoleCategories.DataSet);
            SecurityServices.ForceCacheRefresh();
        }

        internal static IEntityService GetEntityService()
        {
            // Each call builds a new entity service from the current session, and several helpers
            // call it again, so one sync uses several service instances.
            return EntityServiceFactory.Create(SessionFactoryLoader.GetSession());
        }

        internal static DataTable GetActivities(IEntityService ies)
        {
            return ActivityClass.GetActivities(ies);
        }

        internal static DataTable GetActivityCategories(IEntityService ies)
        {
            return ActivityCategoryClass.GetActivityCategories(ies);
        }

        internal static String ReportsCategoryId(String sAppAbbr)
        {
            // Looks up the category named by the abbreviation plus " Reports"; for example, "AP"
            // gives "AP Reports".
            return ActivityCategoryClass.GetIdFromName(GetEntityService(), sAppAbbr + " Reports");
        }

        internal static String InquiriesCategoryId(String sAppAbbr)
        {
            // For example, "AP" gives the category name "AP Inquiries".
            return ActivityCategoryClass.GetIdFromName(GetEntityService(), sAppAbbr + " Inquiries");
        }

        internal static String ReportsAndInquiriesCategoryId()
        {
            // This is the root of the tree whose numbering RecomputeActivityCategories rebuilds.
            return ActivityCategoryClass.GetIdFromName(GetEntityService(), "Reports and Inquiries");
        }

        internal static String ApplicationAdminId()
        {
            // Resolves the administrator role's id by its name from SecurityConstants.
            return RoleClass.GetIdFromName(GetEntityService(),
                Sage.ActivitySecurity.STO.SecurityConstants.ApplicationAdministratorRole);
        }

        internal static String ActivityName(String sAppAbbr, String sEntity, String sTitle)
        {
            // For example, ("AP", "Reports", "Aged Balance") gives "AP - Aged Balance.Report",
            // "Inquiry" gives the ".Inq" suffix instead, and any other entity adds no suffix.
            String sName = sTitle;
            if (sEntity.Equals("Reports"))
                sName = String.Format("{0}{1}", sTitle, ".Report");
            else if (sEntity.Equals("Inquiry"))
                sName = String.Format("{0}{1}", sTitle, ".Inq");

            return sAppAbbr + " - " + sName;
        }

        internal static String ActivityCategoryName(String sAppAbbr, String sEntity, String sTitle)
        {
            // The category name is the same string as the activity name, which is how
            // GetCategoryId later finds the category paired with an activity.
            return ActivityName(sAppAbbr, sEntity, sTitle);
        }

        internal static int NextLeftNum(DataTable dtActivityCategories)
        {
            // The filter uses a DataTable aggregate to select the rows whose right number equals
            // the column's maximum.
            DataRow[] rows = dtActivityCategories.Select(ActivityCategoryClass.RightNumColumnName
                + "=Max(" + ActivityCategoryClass.RightNumColumnName + ")");
            // If exactly one row holds the maximum right number of 40, the result is 41. An empty
            // table, or a tie for the maximum, gives 1.
            if (rows != null && rows.Length == 1)
            {
                ActivityCategoryClass category = new ActivityCategoryClass();
                category.LoadValues(rows[0]);
                return category.RightNumber + 1;
            }
            return 1;
        }

        internal static StringCollection CreateActivities(DataTable dtActivities, DataTable dtActivityCategories, String sAppAbbr,
            IDesignInfoCollection designCollection, short iTaskStartId, String sEntity, String sParentActivityCategoryId,
            ref int iRunningLeftNumber)
        {
            // created collects the names of new activities. handledSubMenus records the sub menus
            // whose designs have already been emitted as a group.
            StringCollection created = new StringCollection();
            StringCollection handledSubMenus = new StringCollection();
            // The task id advances for every design processed, including designs whose activity
            // already exists, so each design's id depends on its position in the grouped order.
            short iTaskId = iTaskStartId;

            for (int i = 0; i < designCollection.Count; i++)
            {
                String sSubMenu = designCollection[i].SubMenu;
                // This skips a design whose sub menu group was already emitted when its first
                // member was reached.
                if (!String.IsNullOrEmpty(sSubMenu) && handledSubMenus.Contains(sSubMenu))
                    continue;

                // For example, with designs A (sub menu S), B (no sub menu) and C (sub menu S) and
                // a start of 5010: A gets 5010, C gets 5011 in the inner loop, and B gets 5012.
                // When the outer loop reaches C, it is skipped.
                String sName = CreateActivity(dtActivities, dtActivityCategories, sEntity, designCollection[i].Title,
                    sAppAbbr, iTaskId++, sParentActivityCategoryId, ref iRunningLeftNumber);
                // An empty name means an existing activity was updated rather than created.
                if (!String.IsNullOrEmpty(sName))
                    created.Add(sName);

                if (!String.IsNullOrEmpty(sSubMenu))
                {
                    // Keep the remaining designs of the same sub menu together
                    for (int j = i + 1; j < designCollection.Count; j++)
                    {
                        // A later design with a null sub menu never equals sSubMenu, so it stays
                        // outside the group.
                        if (sSubMenu.Equals(designCollection[j].SubMenu))
                        {
                            sName = CreateActivity(dtActivities, dtActivityCategories, sEntity, designCollection[j].Title,
                                sAppAbbr, iTaskId++, sParentActivityCategoryId, ref iRunningLeftNumber);
                            if (!String.IsNullOrEmpty(sName))
                                created.Add(sName);
                        }
                    }
                    // The sub menu is recorded only after its whole group has been emitted.
                    handledSubMenus.Add(sSubMenu);
                }
            }
            return created;
        }

        internal static String CreateActivity(DataTable dtActivities, DataTable dtActivityCategories, String sEntity, String sTitle,
            String sAppAbbr, short iTaskId, String sParentActivityCategoryId, ref int iRunningLeftNumber)
        {
            // An existing activity is updated in place, and "" is returned so the caller neither
            // lists it nor adds links or role grants for it.
            if (FindAndUpdateExistingActivity(dtActivities, dtActivityCategories, sEntity, sTitle, sAppAbbr, iTaskId))
                return "";

            String sName = ActivityName(sAppAbbr, sEntity, sTitle);

            DataRow activityRow = dtActivities.NewRow();
            ActivityClass activity = new ActivityClass();
            activity.ActivityName = sName;
            // For example, "AP" and 6010 give "AP6010". This id ties the activity to its task
            // slot, and FindAndUpdateExistingActivity uses it to free the slot from other
            // activities.
            activity.AlternateActivityId = sAppAbbr + iTaskId.ToString();
            activity.DisplayName = sTitle;
            activity.Description = sName;
            activity.SaveValues(activityRow);
            dtActivities.Rows.Add(activityRow);

            // The paired category gets the same name, is displayed and tracked, is ordered by task
            // id, and sits under the app's parent category.
            DataRow categoryRow = dtActivityCategories.NewRow();
            ActivityCategoryClass category = new ActivityCategoryClass();
            category.ActivityCategoryName = sName;
            category.DisplayName = sTitle;
            category.Description = sName;
            category.Displayed = true;
            category.Tracked = true;
            category.RelativeOrdering = iTaskId;
            category.ParentActivityCategoryId = sParentActivityCategoryId;
            // The category takes a nested-set pair: a running value of 41 gives left 41 and right
            // 42, leaving 43 for the next category.
            category.LeftNumber = iRunningLeftNumber++;
            category.RightNumber = iRunningLeftNumber++;
            category.SaveValues(categoryRow);
            dtActivityCategories.Rows.Add(categoryRow);

            return sName;
        }

        internal static bool FindAndUpdateExistingActivity(DataTable dtActivities, DataTable dtCategories, String sEntity,
            String sTitle, String sAppAbbr, short iTaskId)
        {
            // The result is true when any row with the name exists, whether the row is reused or
            // only logged as a duplicate.
            bool bFound = false;
            String sName = ActivityName(sAppAbbr, sEntity, sTitle);
            String sAlternateId = sAppAbbr + iTaskId.ToString();

            // Single quotes are doubled for the filter expression syntax; for example, "Owner's
            // List" becomes "Owner''s List".
            DataRow[] rows = dtActivities.Select(ActivityClass.ActivityColumnName + "='" + sName.Replace("'", "''") + "'");
            foreach (DataRow row in rows)
            {
                ActivityClass activity = new ActivityClass();
                activity.LoadValues(row);
                // DataTable.Select compares strings case-insensitively unless the table's
                // CaseSensitive is set. A row can therefore match while differing in case, and
                // such a row is logged as a duplicate rather than reused.
                if (activity.ActivityName != sName)
                {
                    bFound = true;
                    if (sName.EndsWith(".Report"))
                        Log.CreateEntry(String.Format(Strings.DuplicateReportActivityError, sTitle), LogType.Warning, LogSeverity.Warning);
                    else if (sName.EndsWith(".Inq"))
                        Log.CreateEntry(String.Format(Strings.DuplicateInquiryActivityError, sTitle), LogType.Warning, LogSeverity.Warning);
                    else
                        Log.CreateEntry(String.Format(Strings.DuplicateActivityError, sTitle), LogType.Warning, LogSeverity.Warning);
                }
                else
                {
                    // For an exact match, the task slot is reassigned if it changed. The category
                    // is then shown again with the new ordering, which undoes
                    // HideExistingCategories.
                    if (activity.AlternateActivityId != sAlternateId)
                    {
                        activity.AlternateActivityId = sAlternateId;
                        activity.SaveValues(row);
                    }
                    HideShowActivityCategory(sName, dtCategories, iTaskId, true);
                    bFound = true;
                }
            }

            // Release the task id from any other activity that still holds it
            rows = dtActivities.Select(ActivityClass.AlternateActivityIdentifier + "='" + sAlternateId.Replace("'", "''") + "'");
            // For example, if "AP6012" was held by "AP - Old.Report" and now belongs to another
            // name, the old activity loses the id. Its category is hidden with ordering 0 so the
            // deletion step can remove it.
            foreach (DataRow row in rows)
            {
                ActivityClass activity = new ActivityClass();
                activity.LoadValues(row);
                if (activity.ActivityName != sName)
                {
                    if (!String.IsNullOrEmpty(activity.AlternateActivityId))
                    {
                        activity.AlternateActivityId = "";
                        activity.SaveValues(row);
                    }
                    HideShowActivityCategory(activity.ActivityName, dtCategories, 0, false);
                }
            }
            return bFound;
        }

        internal static void HideExistingCategories(String sParentCategoryId, DataTable dtCategories)
        {
            // An empty parent id, as returned when the category name was not found, leaves every
            // category unchanged.
            if (String.IsNullOrEmpty(sParentCategoryId))
                return;

            // Only direct children of the parent, matched by parent id, are selected.
            DataRow[] rows = dtCategories.Select(ActivityCategoryClass.ParentActivityCategoryIdentifier
                + "='" + sParentCategoryId.Replace("'", "''") + "'");
            foreach (DataRow row in rows)
            {
                ActivityCategoryClass category = new ActivityCategoryClass();
                category.LoadValues(row);
                // Only categories still displayed are rewritten.
                if (category.Displayed)
                {
                    category.Displayed = false;
                    category.SaveValues(row);
                }
            }
        }

        internal static void HideShowActivityCategory(String sName, DataTable dtCategories, short iTaskId, bool bShow)
        {
            // Every category with the name is updated, with ordering set to the task id, or 0 when
            // hiding.
            DataRow[] rows = dtCategories.Select(ActivityCategoryClass.ActivityCategoryNameColumn + "='" + sName.Replace("'", "''") + "'");
            foreach (DataRow row in rows)
            {
                ActivityCategoryClass category = new ActivityCategoryClass();
                category.LoadValues(row);
                category.Displayed = bShow;
                category.RelativeOrdering = iTaskId;
                category.SaveValues(row);
            }
        }

        internal static void DeleteHiddenActivityCategory(String sParentCategoryId)
        {
            // The method reads from the store through a new service, so it sees only changes saved
            // before the call; that is why callers save first.
            IEntityService entityService = GetEntityService();
            DataTable dtSubCategories = ActivityCategoryClass.GetAllSubCategories(entityService, sParentCategoryId);
            // One category object is reused for every row and reloaded by LoadValues each time.
            ActivityCategoryClass category = new ActivityCategoryClass();
            CategoryActivityRelationClass relation = new CategoryActivityRelationClass();
            // This is the relation table column that holds the activity id.
            String sActivityColumn = relation.ChildColumnName();

            ActivityCategoryServices categoryServices = new ActivityCategoryServices();
            categoryServices.EntityService = entityService;
            ActivityServices activityServices = new ActivityServices();
            activityServices.EntityService = entityService;

            foreach (DataRow row in dtSubCategories.Rows)
            {
                category.LoadValues(row);
                // Only categories still hidden after the sync are deleted, together with every
                // activity linked to them.
                if (!category.Displayed)
                {
                    // The category is loaded into the service before its cached activities are
                    // read and before DeleteActivityCategory, which takes no argument.
                    categoryServices.GetActivityCategory(category.ActivityCategoryId);
                    DataTable dtCategoryActivities = categoryServices.CachedCategoryActivities;
                    foreach (DataRow activityRow in dtCategoryActivities.Rows)
                    {
                        // Each linked activity is loaded by its id from the relation row and then
                        // deleted.
                        activityServices.GetActivityById(activityRow[sActivityColumn].ToString());
                        activityServices.DeleteActivity();
                    }
                    categoryServices.DeleteActivityCategory();
                }
            }
        }

        internal static String GetActivityId(String sName, DataTable dtActivities)
        {
            DataRow[] rows = dtActivities.Select(ActivityClass.ActivityColumnName + "='" + sName.Replace("'", "''") + "'");
            // Exactly one match returns its id. No match or several matches return "", which
            // callers treat as not found and skip.
            if (rows != null && 1 == rows.Length)
            {
                ActivityClass activity = new ActivityClass();
                activity.LoadValues(rows[0]);
                return activity.ActivityId;
            }
            return "";
        }

        internal static String GetCategoryId(String sName, DataTable dtCategories)
        {
            DataRow[] rows = dtCategories.Select(ActivityCategoryClass.ActivityCategoryNameColumn + "='" + sName.Replace("'", "''") + "'");
            // The same single-match rule applies to categories: none or several matches give "".
            if (rows != null && 1 == rows.Length)
            {
                ActivityCategoryClass category = new ActivityCategoryClass();
                category.LoadValues(rows[0]);
                return category.ActivityCategoryId;
            }
            return "";
        }

        internal static void AddActivityAssociation(String sActivityName, DataTable dtActivities, DataTable dtCategories, DataTable dtAssociations)
        {
            // Both ids are looked up with one name because CreateActivity gives an activity and
            // its category the same name.
            String sActivityId = GetActivityId(sActivityName, dtActivities);
            String sCategoryId = GetCategoryId(sActivityName, dtCategories);
            CategoryActivityRelationClass relation = new CategoryActivityRelationClass();
            // A link is added only when both ids are found and the pair is not already present, so
            // repeated runs add no duplicates.
            if (!String.IsNullOrEmpty(sActivityId) && !String.IsNullOrEmpty(sCategoryId)
                && !relation.AssociationExists(sCategoryId, sActivityId, dtAssociations))
            {
                relation.AddAssociation(sCategoryId, sActivityId, dtAssociations);
            }
        }

        internal static void AssociateActivities(DataTable dtActivities, DataTable dtCategories, DataTable dtAssociations, StringCollection sActivityNames)
        {
            foreach (String sActivityName in sActivityNames)
                AddActivityAssociation(sActivityName, dtActivities, dtCategories, dtAssociations);
        }

        internal static void RecomputeActivityCategories()
        {
            IEntityService entityService = GetEntityService();
            // Numbering starts from 0 and is passed by ref into the recompute of the tree under
            // the Reports and Inquiries category.
            int iNumber = 0;
            ActivityCategoryClass.RecomputeLeftRightSetNumbers(entityService, ReportsAndInquiriesCategoryId(), ref iNumber);
        }

        internal static void AssociateAdministrator(String sAdminId, DataTable dtActivities, DataTable dtRoleActivities,
            DataTable dtCategories, DataTable dtRoleCategories, StringCollection scCreatedActivities)
        {
            // These instances only supply column names and existence checks; the rows are added
            // directly to the tables passed in.
            RoleActivityRelationClass roleActivity = new RoleActivityRelationClass();
            RoleCategoryRelationClass roleCategory = new RoleCategoryRelationClass();

            foreach (String sName in scCreatedActivities)
            {
                String sActivityId = GetActivityId(sName, dtActivities);
                // Adds a role-activity row with the administrator as parent and the activity as
                // child, skipping unknown ids and existing links.
                if (!String.IsNullOrEmpty(sActivityId) && !roleActivity.AssociationExists(sAdminId, sActivityId, dtRoleActivities))
                {
                    DataRow row = dtRoleActivities.NewRow();
                    row[roleActivity.ParentColumnName()] = sAdminId;
                    row[roleActivity.ChildColumnName()] = sActivityId;
                    dtRoleActivities.Rows.Add(row);
                }

                String sCategoryId = GetCategoryId(sName, dtCategories);
                // Applies the same rule to the category with the same name, so the role sees both
                // the activity and its category.
                if (!String.IsNullOrEmpty(sCategoryId) && !roleCategory.AssociationExists(sAdminId, sCategoryId, dtRoleCategories))
                {
                    DataRow row = dtRoleCategories.NewRow();
                    row[roleCategory.ParentColumnName()] = sAdminId;
                    row[roleCategory.ChildColumnName()] = sCategoryId;
                    dtRoleCategories.Rows.Add(row);
                }
            }
        }
    }
}
