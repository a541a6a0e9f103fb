/*
 * Checks, when the agent is activated, that each contact key column in added rows, and in modified
 * rows whose value changed, refers to a contact that the entity service can load. A missing
 * contact raises a RulesValidationException that names the column caption in lower case.
 * OnActivate creates the entity service and gets the marked columns from GetContactGuidColumns. It
 * then calls DoesContactExist for each value to test. Empty values count as existing without a
 * query. The found-contacts list is emptied on exit whether or not validation throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using Sage.AOF;
using Sage.Business.AOF;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;


using Sage.ELNETIA.FieldReportsBusiness.Properties;

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    public class ContactExistsAgent : EntityRulesAgent
    {
        #region private/const members

        private const string ABContactEntityName = "ABContact";
        private const string ABOperationSetContactByIdName = "GetContactByID";

        #endregion

        #region private members

        /// <summary>
        /// DoesContactExist checks this list first, and a value already in it skips the query.
        /// </summary>
        private List<string> _foundContacts = new List<string>();

        #endregion

        #region public properties

        [Category("Agent properties")]
        [Description("The table name for retrieving meta data.")]
        public string MetaDataTableName
        {
            get { return _metaDataTableName; }
            set { _metaDataTableName = value; }
        }

        #endregion

        #region private members

        private string _metaDataTableName;
        private IEntityService _entityService;

        #endregion

        #region EntityRulesAgent overrides

        /// <summary>
        /// Handles the Done agent action for a specific agent.
        /// </summary>
        protected override void OnActivate()
        {
            // setup the entity service to be used
            ELNETIASession session =
                ELNETIASessionFactory.GetELNETIASession();

            // Kept in a field because DoesContactExist uses it, so that method must not run before
            // this line.
            _entityService = EntityServiceFactory.Create(session);

            // The columns are chosen once for each activation. If no column is marked, the row
            // loop checks nothing.
            List<DataColumn> contactKeyColumns = GetContactGuidColumns();

            // token exception to determine if the validation failed
            RulesValidationException exception = null;

            try
            {
                // loop thru all rows involved in crud operation
                foreach (DataRow dataRow in this.dataTable.Rows)
                {
                    // find the contact key columns
                    bool contactExists = true;
                    foreach (DataColumn dataColumn in contactKeyColumns)
                    {
                        // Rows that are unchanged, and modified rows whose column still equals its
                        // original value, skip the lookup and keep the earlier true result.
                        if (System.Data.DataRowState.Added == dataRow.RowState)
                        {
                            // value exist test
                            contactExists = this.DoesContactExist(dataRow[dataColumn.ColumnName].ToString());
                        }
                        else if (System.Data.DataRowState.Modified == dataRow.RowState
                            && !dataRow[dataColumn.ColumnName].Equals(
                                dataRow[dataColumn.ColumnName, DataRowVersion.Original]))
                        {
                            // value exist test
                            contactExists = this.DoesContactExist(dataRow[dataColumn.ColumnName].ToString());
                        }

                        // did value not exist?
                        if (!contactExists)
                        {
                            // new value not found in foundValues dictionary
                            string message = String.Format(Resources.ContactDoesNotExist,
                                dataColumn.Caption.ToLower());
                            // throw new system validation exception
                            exception = new RulesValidationException(message);
                            // The first missing contact stops the loop, so later columns and rows
                            // are not checked in that activation.
                            throw exception;
                        }
                    }//End foreach contact key
                } // end foreach row
            }
            finally
            {
                // This runs after a normal finish and after a throw, so no entries are carried
                // into the next activation.
                _foundContacts.Clear();
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Returns true without a query when the value is empty or already listed. Otherwise it
        /// loads the contact by ID through the service that OnActivate set.
        /// </summary>
        private bool DoesContactExist(string guid)
        {
            bool exist = true;

            // DBNull.ToString() returns an empty string, so a null key column is treated as
            // existing.
            if (0 < guid.Length && !_foundContacts.Contains(guid))
            {
                Hashtable parameters = new Hashtable();
                parameters.Add("@ID", guid);

                DataSet dataSet = _entityService.GetEntity(ABContactEntityName,
                    ABOperationSetContactByIdName, parameters, this.workingSet);

                // Reads only the first table. With zero rows the result is false, and OnActivate
                // then throws.
                if (dataSet.Tables[0].Rows.Count == 0)
                {
                    exist = false;
                }
                else
                {
                    _foundContacts.Add(dataSet.Tables[0].Rows[0]["CTNAME"].ToString());
                }
            }

            return exist;
        }

        /// <summary>
        /// Retrieves a list of the contact key columns.
        /// </summary>
        /// <returns>list of valid columns</returns>
        private List<DataColumn> GetContactGuidColumns()
        {
            List<DataColumn> columns = new List<DataColumn>();

            // iterate thru all columns
            foreach (DataColumn dataColumn in this.dataTable.Columns)
            {
                // A column is selected only by whether the ContactKeyColumn extended property is
                // present. The property's value is not read.
                if (dataColumn.ExtendedProperties.ContainsKey(
                        Resources.ContactKeyColumn))
                {
                    columns.Add(dataColumn);
                }
            }

            return columns;
        }

        #endregion

    }
}
