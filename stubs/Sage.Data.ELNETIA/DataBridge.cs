// Stand-in for the maker's data bridge, through which a managed stored procedure scans one table. Here a
// scan reads the table's file in the company data folder (see EntityService.LoadTable), binds the
// parameters into the filter and evaluates it with DataTable.Select.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Sage.Data.ELNETIA
{
    public enum LockAction
    {
        None
    }

    public interface IDataBridge
    {
        DataTable ExecuteScan(string tableName, string whereExpr, Hashtable whereParams, Hashtable databaseMappings,
            StringCollection columns, Hashtable joins, LockAction lockAction, string sort);
    }

    [Serializable]
    public class StoredProcedureException : Exception
    {
        public StoredProcedureException(string message) : base(message) { }
    }

    public class DataBridge : IDataBridge
    {
        private readonly Func<string, DataTable> _loadTable;

        /// <param name="loadTable">Reads all rows of a physical table, or null when it has none.</param>
        public DataBridge(Func<string, DataTable> loadTable)
        {
            _loadTable = loadTable;
        }

        /// <summary>The selected columns of the rows that match the filter (no mappings or joins are used by the procedures here).</summary>
        public DataTable ExecuteScan(string tableName, string whereExpr, Hashtable whereParams, Hashtable databaseMappings,
            StringCollection columns, Hashtable joins, LockAction lockAction, string sort)
        {
            DataTable table = _loadTable(tableName);
            var result = new DataTable(tableName);
            foreach (string column in columns)
                result.Columns.Add(column, table != null && table.Columns.Contains(column) ? table.Columns[column].DataType : typeof(string));
            if (table == null)
                return result;
            foreach (DataRow row in table.Select(BindParameters(whereExpr, whereParams), sort))
                result.Rows.Add(columns.Cast<string>().Select(column => table.Columns.Contains(column) ? row[column] : DBNull.Value).ToArray());
            result.AcceptChanges();
            return result;
        }

        /// <summary>Replaces each parameter name in a filter by its value written as a DataTable.Select literal.</summary>
        public static string BindParameters(string expression, IDictionary parameters)
        {
            foreach (string name in parameters.Keys.Cast<string>().OrderByDescending(name => name.Length))
            {
                string literal = Literal(parameters[name]);
                expression = Regex.Replace(expression, "(?<![\\w@])" + Regex.Escape(name) + "(?!\\w)", match => literal);
            }
            return expression;
        }

        private static string Literal(object value)
        {
            if (value == null || value is DBNull)
                return "NULL";
            if (value is string)
                return "'" + ((string)value).Replace("'", "''") + "'";
            if (value is DateTime)
                return "#" + ((DateTime)value).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            if (value is bool)
                return (bool)value ? "true" : "false";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class StoredProcedureAliasInformationAttribute : Attribute
    {
        public StoredProcedureAliasInformationAttribute(string[] columns, string[] columnAliases, string[] tables, string[] tableAliases)
        {
            Columns = columns;
            ColumnAliases = columnAliases;
            Tables = tables;
            TableAliases = tableAliases;
        }

        public string[] Columns { get; private set; }
        public string[] ColumnAliases { get; private set; }
        public string[] Tables { get; private set; }
        public string[] TableAliases { get; private set; }
    }

    /// <summary>How the data layer calls the procedure: "call ASSEMBLY;TYPE;METHOD [!Type:Name:Default:@Parameter], ...".</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class StoredProcedureCallAttribute : Attribute
    {
        public StoredProcedureCallAttribute(string call)
        {
            Call = call;
        }

        public string Call { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class StoredProcedureColumnsAttribute : Attribute
    {
        public StoredProcedureColumnsAttribute(string[] columns)
        {
            Columns = columns;
        }

        public string[] Columns { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class StoredProcedureOriginalQueryAttribute : Attribute
    {
        public StoredProcedureOriginalQueryAttribute(string query)
        {
            Query = query;
        }

        public string Query { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class StoredProcedureTableNameAttribute : Attribute
    {
        public StoredProcedureTableNameAttribute(string tableName)
        {
            TableName = tableName;
        }

        public string TableName { get; private set; }
    }
}
