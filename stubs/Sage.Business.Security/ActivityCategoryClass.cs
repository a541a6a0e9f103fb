// Stand-in for the maker's security activity category entity: one row of the categories table, a tree
// kept both by parent id and by nested-set left/right numbers.
using System;
using System.Data;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    public class ActivityCategoryClass
    {
        public const string ActivityCategoryIdentifier = "ActivityCategoryID";
        public const string ActivityCategoryNameColumn = "ActivityCategoryName";
        public const string ParentActivityCategoryIdentifier = "ParentActivityCategoryID";
        public const string LeftNumColumnName = "LeftNum";
        public const string RightNumColumnName = "RightNum";
        public const string RelativeOrderingColumnName = "RelativeOrdering";

        public string ActivityCategoryId { get; private set; }
        public string ActivityCategoryName { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string ParentActivityCategoryId { get; set; }
        public int LeftNumber { get; set; }
        public int RightNumber { get; set; }
        public bool Displayed { get; set; }
        public bool Tracked { get; set; }
        public short RelativeOrdering { get; set; }

        public static DataTable GetActivityCategories(IEntityService entityService)
        {
            return SecurityTables.Load(entityService, SecurityTables.Categories);
        }

        public static string GetIdFromName(IEntityService entityService, string name)
        {
            return SecurityTables.IdFromName(entityService, SecurityTables.Categories, ActivityCategoryIdentifier, ActivityCategoryNameColumn, name);
        }

        /// <summary>The categories below a category, at every depth.</summary>
        public static DataTable GetAllSubCategories(IEntityService entityService, string parentId)
        {
            DataTable all = GetActivityCategories(entityService);
            DataTable sub = all.Clone();
            new DataSet().Tables.Add(sub);
            AddSubCategories(all, parentId, sub);
            return sub;
        }

        private static void AddSubCategories(DataTable all, string parentId, DataTable sub)
        {
            foreach (DataRow row in all.Select(SecurityTables.Filter(ParentActivityCategoryIdentifier, parentId)))
            {
                sub.ImportRow(row);
                AddSubCategories(all, (string)row[ActivityCategoryIdentifier], sub);
            }
        }

        /// <summary>Numbers the tree under a category again, depth first in relative order, continuing from number, and saves it.</summary>
        public static void RecomputeLeftRightSetNumbers(IEntityService entityService, string rootCategoryId, ref int number)
        {
            DataTable categories = GetActivityCategories(entityService);
            DataRow[] root = categories.Select(SecurityTables.Filter(ActivityCategoryIdentifier, rootCategoryId));
            if (root.Length == 0)
                return;
            Number(categories, root[0], ref number);
            entityService.UpdateEntity(categories.DataSet);
        }

        private static void Number(DataTable categories, DataRow category, ref int number)
        {
            category[LeftNumColumnName] = ++number;
            foreach (DataRow child in categories.Select(SecurityTables.Filter(ParentActivityCategoryIdentifier, (string)category[ActivityCategoryIdentifier]),
                RelativeOrderingColumnName + ", " + LeftNumColumnName))
                Number(categories, child, ref number);
            category[RightNumColumnName] = ++number;
        }

        public void LoadValues(DataRow row)
        {
            ActivityCategoryId = SecurityTables.Text(row, ActivityCategoryIdentifier);
            ActivityCategoryName = SecurityTables.Text(row, ActivityCategoryNameColumn);
            DisplayName = SecurityTables.Text(row, "DisplayName");
            Description = SecurityTables.Text(row, "Description");
            ParentActivityCategoryId = SecurityTables.Text(row, ParentActivityCategoryIdentifier);
            LeftNumber = row.IsNull(LeftNumColumnName) ? 0 : (int)row[LeftNumColumnName];
            RightNumber = row.IsNull(RightNumColumnName) ? 0 : (int)row[RightNumColumnName];
            Displayed = !row.IsNull("Displayed") && (bool)row["Displayed"];
            Tracked = !row.IsNull("Tracked") && (bool)row["Tracked"];
            RelativeOrdering = row.IsNull(RelativeOrderingColumnName) ? (short)0 : (short)row[RelativeOrderingColumnName];
        }

        /// <summary>Writes the values into the row; a new category gets its id here.</summary>
        public void SaveValues(DataRow row)
        {
            if (String.IsNullOrEmpty(ActivityCategoryId))
                ActivityCategoryId = Guid.NewGuid().ToString();
            row[ActivityCategoryIdentifier] = ActivityCategoryId;
            row[ActivityCategoryNameColumn] = ActivityCategoryName;
            row["DisplayName"] = DisplayName;
            row["Description"] = Description;
            row[ParentActivityCategoryIdentifier] = ParentActivityCategoryId;
            row[LeftNumColumnName] = LeftNumber;
            row[RightNumColumnName] = RightNumber;
            row["Displayed"] = Displayed;
            row["Tracked"] = Tracked;
            row[RelativeOrderingColumnName] = RelativeOrdering;
        }
    }
}
