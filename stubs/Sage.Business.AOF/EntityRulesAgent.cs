// Stand-in for the maker's entity rules agents: plug-ins that an entity definition lists (with their
// "Agent properties") and that the entity service activates on the entity's table with the working set.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using Sage.AOF;

namespace Sage.Business.AOF
{
    public interface IEntityRulesAgent
    {
        void Activate(WorkingSet workingset, DataTable table);
    }

    public abstract class EntityRulesAgent : IEntityRulesAgent
    {
        protected DataTable dataTable;
        protected WorkingSet workingSet;

        /// <summary>The "Agent properties" that the entity definition gives this agent.</summary>
        internal readonly Dictionary<string, string> AgentProperties = new Dictionary<string, string>();

        public void Activate(WorkingSet workingset, DataTable table)
        {
            workingSet = workingset;
            dataTable = table;
            OnActivate();
        }

        protected abstract void OnActivate();

        /// <summary>Sets the agent's "Agent properties" to the values the entity definition gives.</summary>
        protected void SetParameters(object agent)
        {
            foreach (PropertyInfo property in agent.GetType().GetProperties())
            {
                var category = (CategoryAttribute)Attribute.GetCustomAttribute(property, typeof(CategoryAttribute));
                string value;
                if (category != null && category.Category == "Agent properties" && AgentProperties.TryGetValue(property.Name, out value))
                    property.SetValue(agent, Convert.ChangeType(value, property.PropertyType), null);
            }
        }
    }

    [Serializable]
    public class DataRetrievalException : Exception
    {
        public DataRetrievalException(string message) : base(message) { }
        public DataRetrievalException(string message, Exception innerException) : base(message, innerException) { }
    }

    [Serializable]
    public class RulesValidationException : Exception
    {
        public RulesValidationException(string message) : base(message) { }
    }
}
