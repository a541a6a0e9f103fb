// Stand-in for the maker's entity service: entities read through the entity definitions
// (*.entities.xml beside the assemblies). An entity reads one physical table; an operation set selects
// rows with a filter (DataTable.Select after its parameters are bound, optionally through a parent table,
// sorted, the first N) or runs a command: the text that the data assembly's command provider names, else
// the stored procedure's own StoredProcedureCall text. A typed fill activates the agents that the
// entity definition lists, in order, with the working set; a save activates those of the "Done" action.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using Sage.AOF;
using Sage.Configuration;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;

namespace Sage.Business.AOF
{
    public partial interface IEntityService
    {
        DataSet GetEntity(string entityName, string operationSetName);
        DataSet GetEntity(string entityName, string operationSetName, bool tablesByEntityName);
        DataSet GetEntity(string entityName, string operationSetName, Hashtable parameters);
        DataSet GetEntity(string entityName, string operationSetName, Hashtable parameters, WorkingSet workingSet);
        DataSet GetEntity(string entityName, string operationSetName, Hashtable parameters, bool tablesByEntityName);
        DataSet GetEntity(string entityName, string operationSetName, Hashtable parameters, bool tablesByEntityName, bool flag);
        DataSet GetEntity(string entityName, string operationSetName, Hashtable parameters, WorkingSet workingSet, bool tablesByEntityName);
        DataSet GetEntity(string entityName, string operationSetName, Hashtable parameters, WorkingSet workingSet, bool tablesByEntityName, bool flag);
        void FillTypedEntitySet(DataSet typedDataSet, Dictionary<string, string> entityOperationSets, Hashtable parameters, WorkingSet workingSet);
    }

    public partial class EntityService
    {
        private static Dictionary<string, XmlElement> _entities;

        /// <summary>The entity definitions: every *.entities.xml in the program's folder.</summary>
        private static Dictionary<string, XmlElement> Definitions
        {
            get
            {
                if (_entities == null)
                {
                    var entities = new Dictionary<string, XmlElement>();
                    foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.entities.xml"))
                    {
                        var document = new XmlDocument();
                        document.Load(file);
                        foreach (XmlElement entity in document.DocumentElement.SelectNodes("Entity"))
                            entities[entity.GetAttribute("Name")] = entity;
                    }
                    _entities = entities;
                }
                return _entities;
            }
        }

        private static XmlElement Entity(string entityName)
        {
            XmlElement definition;
            if (!Definitions.TryGetValue(entityName, out definition))
                throw new ArgumentException("No entity definition: " + entityName, "entityName");
            return definition;
        }

        // The working set and the flags of these overloads change nothing here: the tables are always named
        // after their entities, and agents are activated by typed fills only.
        public DataSet GetEntity(string entityName, string operationSetName)
        {
            return GetEntity(entityName, operationSetName, new Hashtable());
        }

        public DataSet GetEntity(string entityName, string operationSetName, bool tablesByEntityName)
        {
            return GetEntity(entityName, operationSetName, new Hashtable());
        }

        public DataSet GetEntity(string entityName, string operationSetName, Hashtable parameters, WorkingSet workingSet)
        {
            return GetEntity(entityName, operationSetName, parameters);
        }

        public DataSet GetEntity(string entityName, string operationSetName, Hashtable parameters, bool tablesByEntityName)
        {
            return GetEntity(entityName, operationSetName, parameters);
        }

        public DataSet GetEntity(string entityName, string operationSetName, Hashtable parameters, bool tablesByEntityName, bool flag)
        {
            return GetEntity(entityName, operationSetName, parameters);
        }

        public DataSet GetEntity(string entityName, string operationSetName, Hashtable parameters, WorkingSet workingSet, bool tablesByEntityName)
        {
            return GetEntity(entityName, operationSetName, parameters);
        }

        public DataSet GetEntity(string entityName, string operationSetName, Hashtable parameters, WorkingSet workingSet, bool tablesByEntityName, bool flag)
        {
            return GetEntity(entityName, operationSetName, parameters);
        }

        /// <summary>Runs an operation set: one table named after the entity, plus the tables of the entity sets it fills too.</summary>
        public DataSet GetEntity(string entityName, string operationSetName, Hashtable parameters)
        {
            XmlElement entity = Entity(entityName);
            var operationSet = (XmlElement)entity.SelectSingleNode("OperationSet[@Name='" + operationSetName + "']");
            if (operationSet == null)
                throw new ArgumentException("Entity " + entityName + " has no operation set " + operationSetName, "operationSetName");
            DataTable result = operationSet.HasAttribute("Command")
                ? RunCommand((XmlElement)entity.ParentNode, operationSet.GetAttribute("Command"), parameters)
                : Select(operationSet.HasAttribute("Table") ? operationSet.GetAttribute("Table") : entity.GetAttribute("Table"), operationSet, parameters);
            result.TableName = entityName;
            var dataSet = new DataSet();
            dataSet.Tables.Add(result);
            foreach (XmlElement fill in operationSet.SelectNodes("Fill"))
            {
                DataSet other = GetEntity(fill.GetAttribute("Entity"), fill.GetAttribute("OperationSet"), parameters);
                foreach (DataTable table in other.Tables.Cast<DataTable>().ToArray())
                {
                    other.Tables.Remove(table);
                    dataSet.Tables.Add(table);
                }
            }
            return dataSet;
        }

        /// <summary>Fills the typed tables named after the entities, then activates each entity's agents on its table.</summary>
        public void FillTypedEntitySet(DataSet typedDataSet, Dictionary<string, string> entityOperationSets, Hashtable parameters, WorkingSet workingSet)
        {
            bool enforceConstraints = typedDataSet.EnforceConstraints;
            typedDataSet.EnforceConstraints = false;
            foreach (KeyValuePair<string, string> entityOperationSet in entityOperationSets)
                foreach (DataTable source in GetEntity(entityOperationSet.Key, entityOperationSet.Value, parameters).Tables)
                {
                    DataTable target = typedDataSet.Tables[source.TableName];
                    foreach (DataRow row in source.Rows)
                        target.LoadDataRow(target.Columns.Cast<DataColumn>().Select(column => Value(source, row, column)).ToArray(), true);
                }
            typedDataSet.AcceptChanges();
            typedDataSet.EnforceConstraints = enforceConstraints;
            foreach (string entityName in entityOperationSets.Keys)
                foreach (XmlElement definition in Entity(entityName).SelectNodes("Agent[not(@Action)]"))
                    Activate(definition, workingSet, typedDataSet.Tables[entityName]);
        }

        /// <summary>A save activates the agents of the "Done" action on the changed tables of the entities saved.</summary>
        partial void BeforeUpdate(DataSet dataSet)
        {
            foreach (DataTable table in dataSet.Tables)
            {
                XmlElement entity;
                if (table.GetChanges() != null && Definitions.TryGetValue(table.TableName, out entity))
                    foreach (XmlElement definition in entity.SelectNodes("Agent[@Action='Done']"))
                        Activate(definition, new WorkingSet(), table);
            }
        }

        private static void Activate(XmlElement definition, WorkingSet workingSet, DataTable table)
        {
            var agent = (IEntityRulesAgent)Activator.CreateInstance(Type.GetType(definition.GetAttribute("Type"), true), true);
            var rulesAgent = agent as EntityRulesAgent;
            if (rulesAgent != null)
                foreach (XmlElement property in definition.SelectNodes("Property"))
                    rulesAgent.AgentProperties[property.GetAttribute("Name")] = property.GetAttribute("Value");
            agent.Activate(workingSet, table);
        }

        private static object Value(DataTable source, DataRow row, DataColumn column)
        {
            if (!source.Columns.Contains(column.ColumnName) || column.Expression != "")
                return null;
            object value = row[column.ColumnName];
            return value is DBNull || column.DataType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, column.DataType);
        }

        private DataTable Select(string tableName, XmlElement operationSet, Hashtable parameters)
        {
            DataTable table = LoadTable(tableName);
            if (table == null)
                return new DataTable();
            if (operationSet.HasAttribute("Parent"))
            {
                DataTable parent = LoadTable(operationSet.GetAttribute("Parent"));
                if (parent == null)
                    return table.Clone();
                var tables = new DataSet();
                tables.Tables.Add(table);
                tables.Tables.Add(parent);
                tables.Relations.Add("Parent", parent.Columns[operationSet.GetAttribute("ParentKey")], table.Columns[operationSet.GetAttribute("Key")], false);
            }
            IEnumerable<DataRow> rows = table.Select(DataBridge.BindParameters(operationSet.GetAttribute("Filter"), parameters), operationSet.GetAttribute("Sort"));
            DataTable result = table.Clone();
            foreach (DataRow row in rows)
                result.ImportRow(row);
            return result;
        }

        /// <summary>Runs a command: the command provider's text for it, else the stored procedure's call text.</summary>
        private DataTable RunCommand(XmlElement definitions, string commandName, Hashtable parameters)
        {
            string text = "";
            if (definitions.HasAttribute("CommandProvider"))
                text = ((IDbCommands)Activator.CreateInstance(TypeOf(definitions.GetAttribute("CommandProvider")))).Command(commandName);
            if (string.IsNullOrEmpty(text))
                text = ((StoredProcedureCallAttribute)TypeOf(definitions.GetAttribute("StoredProcedures")).GetMethod(commandName)
                    .GetCustomAttributes(typeof(StoredProcedureCallAttribute), false)[0]).Call;
            Match call = Regex.Match(text, @"^call\s+(?<type>[^;]+;[^;]+);(?<method>\w+)(?<arguments>.*)$");
            MethodInfo method = TypeOf(call.Groups["type"].Value).GetMethod(call.Groups["method"].Value);
            var arguments = new List<object>();
            foreach (Match argument in Regex.Matches(call.Groups["arguments"].Value, @"\[!\w+:\w+:\w+:(?<parameter>@\w+)\]"))
            {
                object value = parameters[argument.Groups["parameter"].Value];
                Type type = method.GetParameters()[arguments.Count].ParameterType;
                arguments.Add(value == null || type == typeof(object) ? value : Convert.ChangeType(value, type));
            }
            arguments.Add(new DataBridge(LoadTable));
            arguments.Add(0);
            var result = (DataSet)method.Invoke(null, arguments.ToArray());
            DataTable table = result.Tables[0];
            result.Tables.Remove(table);
            return table;
        }

        /// <summary>A type named "tspath://shared/ASSEMBLY.dll;TYPE".</summary>
        private static Type TypeOf(string location)
        {
            string[] parts = location.Split(';');
            return Assembly.LoadFrom(PathRegistrar.ResolveUrl(parts[0])).GetType(parts[1], true);
        }

        partial void PhysicalTableOf(DataTable table, ref string physicalTable)
        {
            XmlElement entity;
            if (Definitions.TryGetValue(table.TableName, out entity))
                physicalTable = entity.GetAttribute("Table");
            BackUpForTransaction(physicalTable);
        }
    }
}
