// Stand-in for the maker's security activity entity: one row of the activities table.
using System;
using System.Data;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    public partial class ActivityClass
    {
        public const string ActivityIdentifier = "ActivityID";
        public const string ActivityColumnName = "ActivityName";
        public const string AlternateActivityIdentifier = "AlternateActivityID";

        public string ActivityId { get; private set; }
        public string ActivityName { get; set; }
        public string AlternateActivityId { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }

        public static DataTable GetActivities(IEntityService entityService)
        {
            return SecurityTables.Load(entityService, SecurityTables.Activities);
        }

        public void LoadValues(DataRow row)
        {
            ActivityId = SecurityTables.Text(row, ActivityIdentifier);
            ActivityName = SecurityTables.Text(row, ActivityColumnName);
            AlternateActivityId = SecurityTables.Text(row, AlternateActivityIdentifier);
            DisplayName = SecurityTables.Text(row, "DisplayName");
            Description = SecurityTables.Text(row, "Description");
        }

        /// <summary>Writes the values into the row; a new activity gets its id here.</summary>
        public void SaveValues(DataRow row)
        {
            if (String.IsNullOrEmpty(ActivityId))
                ActivityId = Guid.NewGuid().ToString();
            row[ActivityIdentifier] = ActivityId;
            row[ActivityColumnName] = ActivityName;
            row[AlternateActivityIdentifier] = AlternateActivityId;
            row["DisplayName"] = DisplayName;
            row["Description"] = Description;
        }
    }
}
