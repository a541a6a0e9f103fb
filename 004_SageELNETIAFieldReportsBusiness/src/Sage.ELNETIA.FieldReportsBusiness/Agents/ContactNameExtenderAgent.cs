/*
 * Adds a prepared-by contact column and a matching name column to the agent's table. On activation
 * it fills both from document/contact pairs read through the native pjComServer.dll search,
 * matches the pairs to each row by its field report id, and gets each name from
 * ContactNameRetrievalService. After that, a ColumnChanged handler keeps the name column in step
 * whenever the prepared-by value changes. The handler is attached only after the fill, so the load
 * sets both columns itself without triggering it.
 */
#region Using Directives

using System;
using System.Text;
using Sage.Business.AOF;
using System.Runtime.InteropServices;
using Sage.ELNETIA.FieldReportsBusiness.Services;
using System.Data;
using Sage.Data.ELNETIA;
using Sage.AOF;
using Sage.Data.AOF;
using System.ComponentModel;

#endregion

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    public class ContactNameExtenderAgent : EntityRulesAgent
    {
       #region Member Variables, Constants, Static Methods

        private const string m_pjComServerDllName = "pjComServer.dll";

        /// <summary>
        /// Turns a contact id into the display name written to the name column, both during the
        /// fill and in the change handler.
        /// </summary>
        private ContactNameRetrievalService _contactNameRetriever;

        private IEntityService _entityService;

        private string _metaDataTableName;
        
        /// <summary>
        /// Starts the native search and returns a file number; AddContactColumns treats any value
        /// above zero as a usable search.
        /// </summary>
        [DllImport(m_pjComServerDllName, EntryPoint = "InitFieldReportDocContactSearch")]
        public static extern int InitFieldReportDocContactSearch();

        /// <summary>
        /// Fills the two buffers with one document id and one contact id per call; firstCall is
        /// true only on the opening call, and AddContactColumns keeps calling until it returns
        /// false.
        /// </summary>
        [DllImport(m_pjComServerDllName, EntryPoint = "GetFieldReportDocContact")]
        public static extern bool GetFieldReportDocContact(int fileNum, bool firstCall, StringBuilder outDID, StringBuilder outDCID);

        #endregion

        #region Public Properties

        [Description("The table name for retrieving meta data.")]
        [Category("Agent properties")]
        public string MetaDataTableName
        {
            get { return _metaDataTableName; }
            set { _metaDataTableName = value; }
        }

        #endregion
        
        #region Overrides

        protected override void OnActivate()
        {
            _contactNameRetriever = new ContactNameRetrievalService();
            _entityService = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());
            AddContactColumns();

            base.dataTable.ColumnChanged += new DataColumnChangeEventHandler(_table_ColumnChanged);
        }


        #endregion

  
        #region EventHandler Methods

        private void _table_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {

            if (Constants.FieldReport.PreparedBy == e.Column.ColumnName)
            {
                // The name column is the prepared-by column name with NAME appended, the same
                // column AddContactColumns creates, so each new prepared-by value gets its name
                // looked up again.
                e.Row[String.Format("{0}NAME", Constants.FieldReport.PreparedBy)] = _contactNameRetriever.RetrieveContactName(e.ProposedValue.ToString());
            }
        }

        #endregion

        #region Private Methods

        private void AddContactColumns()
        {
            //Add display columns for the contact names
            base.dataTable.Columns.Add(Constants.FieldReport.PreparedBy);
            base.dataTable.Columns[Constants.FieldReport.PreparedBy].Caption = "Prepared By";
            string caption = String.Format("{0}NAME", Constants.FieldReport.PreparedBy);
            base.dataTable.Columns.Add(caption);
            // The name column takes the same Prepared By caption as the id column.
            base.dataTable.Columns[caption].Caption = base.dataTable.Columns[Constants.FieldReport.PreparedBy].Caption;

            // retrieve the contacts

            DataTable dt = new DataTable();
            dt.Columns.Add(Constants.PJDocumentContact.DocumentIndex, Type.GetType("System.String"));
            dt.Columns.Add(Constants.PJDocumentContact.ContactId, Type.GetType("System.String"));

            int fileNum = InitFieldReportDocContactSearch();
            
            if(fileNum > 0)
            {
                StringBuilder docID = new StringBuilder(11);
                StringBuilder docContactID = new StringBuilder(37);
                // The first call passes true and each later call passes false; the loop ends on
                // the first false result, so an empty search adds no rows.
                bool retrieveStatus = GetFieldReportDocContact(fileNum, true, docID, docContactID);
                while(retrieveStatus)
                {
                    DataRow row = dt.NewRow();
                    row[Constants.PJDocumentContact.DocumentIndex] = docID;
                    row[Constants.PJDocumentContact.ContactId] = docContactID;
                    dt.Rows.Add(row);
                    retrieveStatus = GetFieldReportDocContact(fileNum, false, docID, docContactID);
                }
            }
            
            foreach ( DataRow fieldReportRow in base.dataTable.Rows )
            {
                string docContact = string.Empty; 
                // Quotes in the field report id are doubled so the Select filter stays a valid
                // string literal, e.g. O'Hara becomes 'O''Hara'.
                DataRow[] selectedRows = dt.Select(String.Format("{0} = '{1}'", Constants.PJDocumentContact.DocumentIndex, fieldReportRow[Constants.FieldReport.FieldReportId].ToString().Replace("'", "''")));

                //Should only be one: the Prepared By Employee
                if(1 == selectedRows.Length)
                {
                    // Only exactly one match fills the row; with no match or several, both contact
                    // columns stay empty.
                    docContact = selectedRows[0][Constants.PJDocumentContact.ContactId].ToString();
                    fieldReportRow[Constants.FieldReport.PreparedBy] = docContact;
                    fieldReportRow[String.Format("{0}NAME", Constants.FieldReport.PreparedBy)] = _contactNameRetriever.RetrieveContactName(docContact);
                }

                // AcceptChanges marks the row unchanged so the values added here don't show up as
                // user edits.
                fieldReportRow.AcceptChanges();
            }
            
        } 

        #endregion

  
    }
}
