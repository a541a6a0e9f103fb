// Stand-in for the maker's security database: its tables (activities, categories, roles and their
// relations), read and written through the entity service as files in the system data folder.
using System.Data;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    internal static class SecurityTables
    {
        public const string Activities = "SEC_ACTIVITY";
        public const string Categories = "SEC_ACTIVITY_CATEGORY";
        public const string CategoryActivities = "SEC_CATEGORY_ACTIVITY";
        public const string Roles = "SEC_ROLE";
        public const string RoleActivities = "SEC_ROLE_ACTIVITY";
        public const string RoleCategories = "SEC_ROLE_CATEGORY";

        /// <summary>All rows of a table, in a data set of its own so that it can be saved with UpdateEntity.</summary>
        public static DataTable Load(IEntityService entityService, string table)
        {
            DataTable data = ((EntityService)entityService).LoadTable(table);
            new DataSet().Tables.Add(data);
            return data;
        }

        /// <summary>The rows of a table whose column holds the value.</summary>
        public static DataTable Select(IEntityService entityService, string table, string column, string value)
        {
            DataTable all = Load(entityService, table);
            DataTable rows = all.Clone();
            new DataSet().Tables.Add(rows);
            foreach (DataRow row in all.Select(Filter(column, value)))
                rows.ImportRow(row);
            return rows;
        }

        /// <summary>Deletes the rows of a table whose column holds the value.</summary>
        public static void Delete(IEntityService entityService, string table, string column, string value)
        {
            DataTable all = Load(entityService, table);
            foreach (DataRow row in all.Select(Filter(column, value)))
                row.Delete();
            entityService.UpdateEntity(all.DataSet);
        }

        public static string IdFromName(IEntityService entityService, string table, string idColumn, string nameColumn, string name)
        {
            DataRow[] rows = Load(entityService, table).Select(Filter(nameColumn, name));
            return rows.Length == 0 ? "" : (string)rows[0][idColumn];
        }

        public static string Filter(string column, string value)
        {
            return column + "='" + (value ?? "").Replace("'", "''") + "'";
        }

        public static string Text(DataRow row, string column)
        {
            return row.IsNull(column) ? "" : (string)row[column];
        }
    }
}
