/*
 * Tests that report and inquiry security records follow the installed report and inquiry designs.
 * Each test copies the sample application data into its own temporary folder and points the
 * application data directory at it, so every fact starts from the same data; the base class
 * restores the directory and deletes the folder afterwards. Facts run an update through
 * ReportingUpdated or SecuritySynchronizer, then read the results back through Secured, which also
 * checks the category tree's nested-set numbers and the count of category–activity links.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Sage.Business.AOF;
using Sage.Business.Reporting;
using Sage.Business.Security;
using Xunit;

namespace Tests
{
    /// <summary>Report and inquiry security on a copy of the sample system data.</summary>
    public class SecurityTests : SampleData
    {
        /// <summary>
        /// xUnit makes a new instance for each fact, so each fact gets a fresh copy before any
        /// service is created.
        /// </summary>
        public SecurityTests()
        {
            UseApplicationData(Copy(Path.Combine(Sample, "AppData"), folder));
        }

        /// <summary>
        /// Builds an entity service over the loader's session; the facts call it anew each time
        /// they read data.
        /// </summary>
        static IEntityService Service()
        {
            return EntityServiceFactory.Create(SessionFactoryLoader.GetSession());
        }

        /// <summary>Category name, task id of its activity, and whether the administrator holds both, under a parent category in tree order.</summary>
        static List<string> Secured(string parentName)
        {
            IEntityService service = Service();
            DataTable categories = ActivityCategoryClass.GetActivityCategories(service);
            DataTable activities = ActivityClass.GetActivities(service);
            string adminId = RoleClass.GetIdFromName(service, "Application Administrator");
            var roleActivities = new RoleActivityRelationClass();
            roleActivities.SetEntityService(service);
            var roleCategories = new RoleCategoryRelationClass();
            roleCategories.SetEntityService(service);
            DataTable adminActivities = roleActivities.GetAssociations(adminId);
            DataTable adminCategories = roleCategories.GetAssociations(adminId);
            var result = new List<string>();
            string parentId = ActivityCategoryClass.GetIdFromName(service, parentName);
            // Sorting the children by LeftNum gives their tree order in a nested set.
            foreach (DataRow category in categories.Select("ParentActivityCategoryID='" + parentId + "'", "LeftNum"))
            {
                // Single fails the test unless exactly one activity has the category's name.
                DataRow activity = activities.Select("ActivityName='" + category["ActivityCategoryName"] + "'").Single();
                // The administrator counts only when linked to both the activity and the category,
                // checked against the association tables fetched above.
                bool admin = roleActivities.AssociationExists(adminId, (string)activity["ActivityID"], adminActivities)
                    && roleCategories.AssociationExists(adminId, (string)category["ActivityCategoryID"], adminCategories);
                // Gives entries such as "AP - Invoice Aging.Report AP6010 admin".
                result.Add(category["ActivityCategoryName"] + " " + activity["AlternateActivityID"] + (admin ? " admin" : ""));
            }
            // The whole tree under 'Reports and Inquiries' must be numbered from 1 without gaps,
            // re-checked after every update.
            AssertNested(categories, categories.Select("ActivityCategoryName='Reports and Inquiries'").Single(), 1);
            // The category–activity links must number exactly the activities other than 'Company'.
            Assert.Equal(activities.Select("ActivityName <> 'Company'").Length, CategoryActivityRelationClass.GetAssociations(service).Rows.Count);
            return result;
        }

        /// <summary>The nested-set numbers of a tree run without gaps: left, the children's numbers in order, right.</summary>
        static int AssertNested(DataTable categories, DataRow category, int number)
        {
            // Example: a root given 1 with two leaf children; the first child gets 2 and must have
            // right 3, the second gets 4 and right 5, so the root needs right 6 and returns 6.
            Assert.Equal(number, (int)category["LeftNum"]);
            foreach (DataRow child in categories.Select("ParentActivityCategoryID='" + category["ActivityCategoryID"] + "'", "LeftNum"))
                number = AssertNested(categories, child, number + 1);
            Assert.Equal(number + 1, (int)category["RightNum"]);
            return number + 1;
        }

        /// <summary>
        /// Only AP is updated, so the JC categories stay empty.
        /// </summary>
        [Fact]
        public void ReportsAndInquiriesUpdated()
        {
            IReportingUpdated updated = new ReportingUpdated();
            updated.ReportsUpdated("AP");
            updated.InquiriesUpdated("AP");

            Assert.Equal(new[] { "AP - Invoice Aging.Report AP6010 admin", "AP - Invoice Audit.Report AP6011 admin",
                "AP - Vendor List.Report AP6012 admin", "AP - Vendor Aging.Report AP6013 admin" }, Secured("AP Reports"));
            Assert.Equal(new[] { "AP - Vendor Inquiry.Inq AP5010 admin", "AP - Vendor Balance.Inq AP5011 admin",
                "AP - Invoice Inquiry.Inq AP5012 admin" }, Secured("AP Inquiries"));
            Assert.Empty(Secured("JC Reports"));
        }

        [Fact]
        public void SyncSecurityForEveryInstalledApplication()
        {
            // With no application given, both AP and JC get their records.
            SecuritySynchronizer.SynchronizeReports();
            SecuritySynchronizer.SynchronizeInquiries();

            Assert.Equal(4, Secured("AP Reports").Count);
            Assert.Equal(3, Secured("AP Inquiries").Count);
            Assert.Equal(new[] { "JC - Job Cost Summary.Report JC6010 admin", "JC - Job List.Report JC6011 admin",
                "JC - Cost Code List.Report JC6012 admin" }, Secured("JC Reports"));
            Assert.Equal(new[] { "JC - Job Inquiry.Inq JC5010 admin", "JC - Cost Inquiry.Inq JC5011 admin" }, Secured("JC Inquiries"));
        }

        [Fact]
        public void RemovedDesignLosesItsSecurityAndRenamedDesignGetsANewActivity()
        {
            // The first sync creates the AP records, so the Vendor List activity id can be saved
            // before the menu changes.
            SecuritySynchronizer.SynchronizeReports("AP");
            string oldId = ActivityClass.GetActivities(Service()).Select("ActivityName='AP - Vendor List.Report'").Single()["ActivityID"].ToString();

            string menu = Path.Combine(folder, "Accounting", "Report", "APuser.mnu");
            byte[] data = File.ReadAllBytes(menu);
            data[108] = 3;                                   // drop the last design, Vendor Aging
            // The new title goes into a zero-filled buffer, so any bytes left from the longer old
            // title are overwritten.
            byte[] title = new byte[31];
            System.Text.Encoding.ASCII.GetBytes("Vendor Roster").CopyTo(title, 0);
            title.CopyTo(data, 140 + 356);                   // rename the second design, Vendor List
            File.WriteAllBytes(menu, data);
            // This second sync must drop the removed design and treat the renamed one as new.
            SecuritySynchronizer.SynchronizeReports("AP");

            Assert.Equal(new[] { "AP - Invoice Aging.Report AP6010 admin", "AP - Invoice Audit.Report AP6011 admin",
                "AP - Vendor Roster.Report AP6012 admin" }, Secured("AP Reports"));
            DataTable activities = ActivityClass.GetActivities(Service());
            Assert.Equal(3, activities.Select("ActivityName <> 'Company'").Length);
            // The old id is gone, so the rename made a new activity and did not keep the old one.
            Assert.Empty(activities.Select("ActivityID='" + oldId + "'"));
            var roleActivities = new RoleActivityRelationClass();
            roleActivities.SetEntityService(Service());
            // The administrator is left with three activity links, the same as the activities
            // other than 'Company'.
            Assert.Equal(3, roleActivities.GetAssociations(RoleClass.GetIdFromName(Service(), "Application Administrator")).Rows.Count);
        }
    }
}
