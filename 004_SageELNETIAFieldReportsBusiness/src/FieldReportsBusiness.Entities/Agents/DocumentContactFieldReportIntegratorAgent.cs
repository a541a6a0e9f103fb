/*
 * Mirrors the contact links stored in the PJDocumentContact table as extra string columns on the
 * field report header and its eight detail tables, and keeps the two sides in step while the data
 * is edited. OnActivate first adds the columns and hooks ColumnChanged and RowDeleting on each
 * table, then fills the columns from the existing contact rows. While filling, the
 * _ignoreContactChange flag stops the newly hooked handlers from writing back. After activation,
 * typing a contact adds or updates a contact row, clearing it deletes that row, and deleting a
 * detail row deletes its contacts. Changing the header Job rewrites the job index on every live
 * contact row, looked up through a per-instance job cache.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using Sage.Business.AOF;
using Sage.Business.ELNETIA;
using Sage.ELNETIA.FieldReportsBusiness.Properties;
using Sage.Data.ELNETIA;
using Constants = Sage.ELNETIA.FieldReportsBusiness.Constants;
using Entities = Sage.FieldReports.Entities;

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    /// <summary>
    /// The field report business integration.
    /// </summary>
    internal class DocumentContactFieldReportIntegratorAgent
        : EntityRulesAgent
    {
        #region Member Variables
        /// <summary>
        /// The _entity service
        /// </summary>
        IEntityService _entityService;

        /// <summary>
        /// Indicates if we're changing things through code while contact column is changed.
        /// </summary>
        Boolean _ignoreContactChange;
        /// <summary>
        /// Maps a job number to the JID returned by the Jobs lookup, so each job is queried at most
        /// once per agent instance; only lookups that found a job are stored, so an unknown number
        /// is queried again on every request.
        /// </summary>
        Dictionary<string, Double> _jobNumberToIndexCache = new Dictionary<string, Double>();
        #endregion

        #region Overrides
        /// <summary>
        /// Called when [activate].
        /// </summary>
        protected override void OnActivate()
        {
            // Columns must exist before PopulateData writes to them, and AddColumns also attaches
            // the change handlers, which is why PopulateData has to suppress them.
            AddColumns();
            // Runs with the handlers already live, so each value it writes raises ColumnChanged;
            // PopulateRow's flag keeps those writes from creating duplicate contact rows.
            PopulateData();
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Adds the columns.
        /// </summary>
        private void AddColumns()
        {
            // Every table used by the agent comes from the DataSet that owns dataTable, including
            // the PJDocumentContact table read later, so all lookups below are against this one
            // in-memory set.
            DataSet dataset = dataTable.DataSet;
            
            /// Extract out the document tables
            DataTable documentTable = dataset.Tables[Constants.FieldReport.TableName];
            // The detail tables are fetched by name; each gets its own contact columns plus a
            // ColumnChanged and a RowDeleting handler below.
            DataTable equipmentTable = dataset.Tables[Constants.FieldReportEquipment.TableName];
            DataTable eventTable = dataset.Tables[Constants.FieldReportEvent.TableName];
            DataTable extraTable = dataset.Tables[Constants.FieldReportExtraWorkOrderChangeOrder.TableName];
            DataTable laborTable = dataset.Tables[Constants.FieldReportLabor.TableName];
            DataTable materialTable = dataset.Tables[Constants.FieldReportMaterial.TableName];
            DataTable subcontractorTable = dataset.Tables[Constants.FieldReportSubcontractor.TableName];
            DataTable visitorTable = dataset.Tables[Constants.FieldReportVisitor.TableName];
            DataTable workActivityTable = dataset.Tables[Constants.FieldReportWorkActivitiesAndProgress.TableName];

            /// Extend with the contact columns - be sure to mark the contact key properties.
            documentTable.Columns.Add(Constants.FieldReport.PreparedBy);
            // Columns.Add with only a name creates a string column, matching the string DCID
            // contact id that PopulateRow copies in.
            documentTable.Columns[Constants.FieldReport.PreparedBy].Caption = Resources.PreparedByCaption;
            // Each added contact column is tagged with the ContactKeyColumn extended property set
            // to true, which marks it as holding a contact key rather than plain text.
            documentTable.Columns[Constants.FieldReport.PreparedBy].ExtendedProperties.Add(Resources.ContactKeyColumn, true);
            // The header handler watches two columns: PreparedBy, like the detail handlers, and
            // Job, whose change rewrites the job index on all contact rows.
            documentTable.ColumnChanged += new DataColumnChangeEventHandler(header_ColumnChanged);
            // Deleting the header row removes the contact rows whose DID equals the field report
            // id.
            documentTable.RowDeleting += new DataRowChangeEventHandler(header_RowDeleting);
            
            equipmentTable.Columns.Add(Constants.FieldReportEquipment.RentingParty);
            equipmentTable.Columns[Constants.FieldReportEquipment.RentingParty].Caption = Resources.RentingPartyCaption;
            equipmentTable.Columns[Constants.FieldReportEquipment.RentingParty].ExtendedProperties.Add(Resources.ContactKeyColumn, true);
            // RentingParty maps to the RentingParty usage under the FieldReportEquipment document
            // type.
            equipmentTable.ColumnChanged += new DataColumnChangeEventHandler(equipment_ColumnChanged);
            equipmentTable.RowDeleting += new DataRowChangeEventHandler(equipment_RowDeleting);
            
            // The event table carries two contact columns; one shared handler tells them apart by
            // column name and maps them to the Employee and PartyInvolved usages.
            eventTable.Columns.Add(Constants.FieldReportEvent.Employee);
            eventTable.Columns[Constants.FieldReportEvent.Employee].Caption = Resources.EmployeeCaption;
            eventTable.Columns[Constants.FieldReportEvent.Employee].ExtendedProperties.Add(Resources.ContactKeyColumn, true);
            eventTable.Columns.Add(Constants.FieldReportEvent.PartyInvolved);
            eventTable.Columns[Constants.FieldReportEvent.PartyInvolved].Caption = Resources.PartyInvolvedCaption;
            eventTable.Columns[Constants.FieldReportEvent.PartyInvolved].ExtendedProperties.Add(Resources.ContactKeyColumn, true);
            // Both event contact columns share this handler and this document type; only the usage
            // differs.
            eventTable.ColumnChanged += new DataColumnChangeEventHandler(eventTable_ColumnChanged);
            eventTable.RowDeleting += new DataRowChangeEventHandler(eventTable_RowDeleting);
            
            // The extra work order/change order Subcontractor column uses the Subcontractor usage,
            // like the subcontractor table, but is stored under the FieldReportExtra document
            // type.
            extraTable.Columns.Add(Constants.FieldReportExtraWorkOrderChangeOrder.Subcontractor);
            extraTable.Columns[Constants.FieldReportExtraWorkOrderChangeOrder.Subcontractor].Caption = Resources.SubcontractorCaption;
            extraTable.Columns[Constants.FieldReportExtraWorkOrderChangeOrder.Subcontractor].ExtendedProperties.Add(Resources.ContactKeyColumn, true);
            extraTable.ColumnChanged += new DataColumnChangeEventHandler(extra_ColumnChanged);
            extraTable.RowDeleting += new DataRowChangeEventHandler(extra_RowDeleting);
            
            // The labor Employee column maps to the Employee usage under the FieldReportLabor
            // document type.
            laborTable.Columns.Add(Constants.FieldReportLabor.Employee);
            laborTable.Columns[Constants.FieldReportLabor.Employee].Caption = Resources.EmployeeCaption;
            laborTable.Columns[Constants.FieldReportLabor.Employee].ExtendedProperties.Add(Resources.ContactKeyColumn, true);
            laborTable.ColumnChanged += new DataColumnChangeEventHandler(labor_ColumnChanged);
            laborTable.RowDeleting += new DataRowChangeEventHandler(labor_RowDeleting);

            // Material rows carry three contact columns, mapped to the ReceivedBy, FreightCompany
            // and PurchasedFrom usages.
            materialTable.Columns.Add(Constants.FieldReportMaterial.ReceivedBy);
            materialTable.Columns[Constants.FieldReportMaterial.ReceivedBy].Caption = Resources.ReceivedByCaption;
            materialTable.Columns[Constants.FieldReportMaterial.ReceivedBy].ExtendedProperties.Add(Resources.ContactKeyColumn, true);
            materialTable.Columns.Add(Constants.FieldReportMaterial.FreightCompany);
            materialTable.Columns[Constants.FieldReportMaterial.FreightCompany].Caption = Resources.FreightCompanyCaption;
            materialTable.Columns[Constants.FieldReportMaterial.FreightCompany].ExtendedProperties.Add(Resources.ContactKeyColumn, true);
            materialTable.Columns.Add(Constants.FieldReportMaterial.PurchasedFrom);
            materialTable.Columns[Constants.FieldReportMaterial.PurchasedFrom].Caption = Resources.PurchasedFromCaption;
            materialTable.Columns[Constants.FieldReportMaterial.PurchasedFrom].ExtendedProperties.Add(Resources.ContactKeyColumn, true);
            materialTable.ColumnChanged += new DataColumnChangeEventHandler(material_ColumnChanged);
            materialTable.RowDeleting += new DataRowChangeEventHandler(material_RowDeleting);
            
            // The subcontractor table's Subcontractor column maps to the Subcontractor usage under
            // the FieldReportSubcontractor document type.
            subcontractorTable.Columns.Add(Constants.FieldReportSubcontractor.Subcontractor);
            subcontractorTable.Columns[Constants.FieldReportSubcontractor.Subcontractor].Caption = Resources.SubcontractorCaption;
            subcontractorTable.Columns[Constants.FieldReportSubcontractor.Subcontractor].ExtendedProperties.Add(Resources.ContactKeyColumn, true);
            subcontractorTable.ColumnChanged += new DataColumnChangeEventHandler(subcontractor_ColumnChanged);
            subcontractorTable.RowDeleting += new DataRowChangeEventHandler(subcontractor_RowDeleting);
            
            // Visitor rows carry three contact columns, mapped to the VisitingCompany,
            // PersonVisited and InternalFollowUp usages.
            visitorTable.Columns.Add(Constants.FieldReportVisitor.VisitingCompany);
            visitorTable.Columns[Constants.FieldReportVisitor.VisitingCompany].Caption = Resources.VisitingCompanyCaption;
            visitorTable.Columns[Constants.FieldReportVisitor.VisitingCompany].ExtendedProperties.Add(Resources.ContactKeyColumn, true);
            visitorTable.Columns.Add(Constants.FieldReportVisitor.PersonVisited);
            visitorTable.Columns[Constants.FieldReportVisitor.PersonVisited].Caption = Resources.PersonVisitedCaption;
            visitorTable.Columns[Constants.FieldReportVisitor.PersonVisited].ExtendedProperties.Add(Resources.ContactKeyColumn, true);
            visitorTable.Columns.Add(Constants.FieldReportVisitor.InternalFollowUpContact);
            visitorTable.Columns[Constants.FieldReportVisitor.InternalFollowUpContact].Caption = Resources.InternalFollowUpContactCaption;
            visitorTable.Columns[Constants.FieldReportVisitor.InternalFollowUpContact].ExtendedProperties.Add(Resources.ContactKeyColumn, true);
            visitorTable.ColumnChanged += new DataColumnChangeEventHandler(visitor_ColumnChanged);
            visitorTable.RowDeleting += new DataRowChangeEventHandler(visitor_RowDeleting);
            
            // ResponsibleCompany is stored under the Responsible usage, not a usage of the same
            // name.
            workActivityTable.Columns.Add(Constants.FieldReportWorkActivitiesAndProgress.ResponsibleCompany);
            workActivityTable.Columns[Constants.FieldReportWorkActivitiesAndProgress.ResponsibleCompany].Caption = Resources.ResponsibleCompanyCaption;
            workActivityTable.Columns[Constants.FieldReportWorkActivitiesAndProgress.ResponsibleCompany].ExtendedProperties.Add(Resources.ContactKeyColumn, true);
            workActivityTable.ColumnChanged += new DataColumnChangeEventHandler(workActivity_ColumnChanged);
            workActivityTable.RowDeleting += new DataRowChangeEventHandler(workActivity_RowDeleting);
        }

        /// <summary>
        /// Populates the new columns with the right data.
        /// </summary>
        private void PopulateData()
        {
            /// Get the document contact table so we can loop through the rows.
            DataTable documentContactTable = dataTable.DataSet.Tables[Constants.PJDocumentContact.TableName];
            /// Field name for conditionals below.
            String fieldName;
            // Typed row view of each contact row, giving direct access to DID, DCID, DDTYPE and
            // DCTYPE.
            Entities.FieldReportDataSet.PJDocumentContactRow documentContactRow;
            // Each contact row is routed by its document type DDTYPE to a target table. Where that
            // table has several contact columns, the usage DCTYPE picks the column. DID is the key
            // of the target row.
            foreach(DataRow row in documentContactTable.Rows)
            {
                // Reset on every pass so a column name chosen for the previous contact row is
                // never reused for this one.
                fieldName = string.Empty;
                // The rows of this table are expected to be the typed PJDocumentContactRow
                // generated for the field report dataset.
                documentContactRow = row as Entities.FieldReportDataSet.PJDocumentContactRow;
                // DDTYPE is stored as a number and cast to the document type enum to choose the
                // branch.
                switch((Constants.PJDocumentContact.DocumentTypeEnum)documentContactRow.DDTYPE)
                {
                    // A header contact always lands in PreparedBy, keyed by the field report id.
                    case Constants.PJDocumentContact.DocumentTypeEnum.FieldReport:
                        PopulateRow(
                            documentContactRow.DID, 
                            documentContactRow.DCID,
                            Constants.FieldReport.TableName,
                            Constants.FieldReport.FieldReportId,
                            Constants.FieldReport.PreparedBy);
                        break;
                    case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportEquipment:
                        PopulateRow(
                            documentContactRow.DID, 
                            documentContactRow.DCID,
                            Constants.FieldReportEquipment.TableName,
                            Constants.FieldReportEquipment.FieldReportEquipmentId,
                            Constants.FieldReportEquipment.RentingParty);
                        break;
                    case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportEvent:
                        // Event contacts are split by usage: for example, DCTYPE equal to the
                        // Employee usage fills the Employee column of the event row whose id
                        // equals DID.
                        if((short)Constants.PJDocumentContact.ContactUsageEnum.Employee == documentContactRow.DCTYPE)
                        {
                            fieldName = Constants.FieldReportEvent.Employee;
                        }
                        else if((short)Constants.PJDocumentContact.ContactUsageEnum.PartyInvolved == documentContactRow.DCTYPE)
                        {
                            fieldName = Constants.FieldReportEvent.PartyInvolved;
                        }
                        // fieldName here is whichever event column the usage selected above.
                        PopulateRow(
                            documentContactRow.DID, 
                            documentContactRow.DCID,
                            Constants.FieldReportEvent.TableName,
                            Constants.FieldReportEvent.FieldReportEventId,
                            fieldName);
                        break;
                    case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportExtra:
                        PopulateRow(
                            documentContactRow.DID, 
                            documentContactRow.DCID,
                            Constants.FieldReportExtraWorkOrderChangeOrder.TableName,
                            Constants.FieldReportExtraWorkOrderChangeOrder.FieldReportExtraWorkOrderChangeOrderId,
                            Constants.FieldReportExtraWorkOrderChangeOrder.Subcontractor);
                        break;
                    case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportLabor:
                        PopulateRow(
                            documentContactRow.DID, 
                            documentContactRow.DCID,
                            Constants.FieldReportLabor.TableName,
                            Constants.FieldReportLabor.FieldReportLaborId,
                            Constants.FieldReportLabor.Employee);
                        break;
                    case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportMaterial:
                        // Material contacts are split across three columns by usage, checked in
                        // the order ReceivedBy, FreightCompany, PurchasedFrom.
                        if((short)Constants.PJDocumentContact.ContactUsageEnum.ReceivedBy == documentContactRow.DCTYPE)
                        {
                            fieldName = Constants.FieldReportMaterial.ReceivedBy;
                        }
                        else if((short)Constants.PJDocumentContact.ContactUsageEnum.FreightCompany == documentContactRow.DCTYPE)
                        {
                            fieldName = Constants.FieldReportMaterial.FreightCompany;
                        }
                        else if((short)Constants.PJDocumentContact.ContactUsageEnum.PurchasedFrom == documentContactRow.DCTYPE)
                        {
                            fieldName = Constants.FieldReportMaterial.PurchasedFrom;
                        }
                        // Writes DCID into the material column chosen above, on the row whose
                        // material id equals DID.
                        PopulateRow(
                            documentContactRow.DID, 
                            documentContactRow.DCID,
                            Constants.FieldReportMaterial.TableName,
                            Constants.FieldReportMaterial.FieldReportMaterialId,
                            fieldName);
                        break;
                    case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportSubcontractor:
                        PopulateRow(
                            documentContactRow.DID, 
                            documentContactRow.DCID,
                            Constants.FieldReportSubcontractor.TableName,
                            Constants.FieldReportSubcontractor.FieldReportSubcontractorId,
                            Constants.FieldReportSubcontractor.Subcontractor);
                        break;
                    case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportVisitor:
                        // Visitor contacts are split across three columns by usage, in the same
                        // way as the material contacts.
                        if((short)Constants.PJDocumentContact.ContactUsageEnum.VisitingCompany == documentContactRow.DCTYPE)
                        {
                            fieldName = Constants.FieldReportVisitor.VisitingCompany;
                        }
                        else if((short)Constants.PJDocumentContact.ContactUsageEnum.PersonVisited == documentContactRow.DCTYPE)
                        {
                            fieldName = Constants.FieldReportVisitor.PersonVisited;
                        }
                        else if((short)Constants.PJDocumentContact.ContactUsageEnum.InternalFollowUp == documentContactRow.DCTYPE)
                        {
                            fieldName = Constants.FieldReportVisitor.InternalFollowUpContact;
                        }
                        PopulateRow(
                            documentContactRow.DID, 
                            documentContactRow.DCID,
                            Constants.FieldReportVisitor.TableName,
                            Constants.FieldReportVisitor.FieldReportVisitorId,
                            fieldName);
                        break;
                    // Work activity contacts always go to ResponsibleCompany.
                    case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportWorkActivity:
                        PopulateRow(
                            documentContactRow.DID, 
                            documentContactRow.DCID,
                            Constants.FieldReportWorkActivitiesAndProgress.TableName,
                            Constants.FieldReportWorkActivitiesAndProgress.FieldReportWorkActivitiesAndProgressId,
                            Constants.FieldReportWorkActivitiesAndProgress.ResponsibleCompany);
                        break;
                    // Contact rows of any other document type have no mirrored column and are
                    // skipped.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Populates the row.
        /// </summary>
        /// <param name="keyId">The key id.</param>
        /// <param name="contactId">The contact id.</param>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="keyName">Name of the key.</param>
        /// <param name="fieldName">Name of the field.</param>
        private void PopulateRow(Double keyId, String contactId, String tableName, String keyName, String fieldName)
        {
            // Get our target table
            DataTable targetTable = dataTable.DataSet.Tables[tableName];

            // Look for the key id
            DataRow[] rows = targetTable.Select(string.Format("{0} = {1}", keyName, keyId));

            // If something is found, update the column value
            if(rows.Length == 1)
            {
                // Assigning the column raises ColumnChanged, which would otherwise call
                // HandleContactColumnChanged and update or add a contact row for a value that came
                // from that table in the first place.
                _ignoreContactChange = true;
                // The finally block clears the flag even if the assignment throws, so later user
                // edits are still mirrored.
                try
                {
                    // The target row is found with a filter such as "<key column> = 42" for keyId
                    // 42. The value is written only when exactly one row matches; with no match,
                    // the contact has no row to show on.
                    rows[0][fieldName] = contactId;
                    // Accepting the row keeps the mirrored value from counting as a pending
                    // modification, so a freshly loaded report does not look edited.
                    rows[0].AcceptChanges();
                }
                finally
                {
                    // From here on, changes to contact columns are treated as user edits again.
                    _ignoreContactChange = false;
                }
            }
        }

        /// <summary>
        /// Deletes the document contact.
        /// </summary>
        /// <param name="id">The id.</param>
        private void DeleteDocumentContact(Double id)  
        {
            // Get our target table
            DataTable docContactTable = dataTable.DataSet.Tables[Constants.PJDocumentContact.TableName];

            // Look for the key id
            DataRow[] rows = docContactTable.Select(string.Format("DID = {0}", id));

            // Delete everything we found
            foreach(DataRow row in rows)
            {
                // Every contact row with this DID is removed, whatever its usage; for a visitor
                // row, that means all three of its contacts. A row added since the last accept is
                // dropped outright, while an existing one is only marked Deleted.
                row.Delete();
            }
        }

        /// <summary>
        /// Core of the sync: it finds the contact row by document id plus usage (DID and DCTYPE),
        /// then deletes, creates or updates that row to match the proposed column value.
        /// </summary>
        private void HandleContactColumnChanged(String proposedValue, 
            Double id, 
            Constants.PJDocumentContact.ContactUsageEnum contactUsage,
            Constants.PJDocumentContact.DocumentTypeEnum docType)
        {
            // Writes made by PopulateRow while it fills the columns are ignored here.
            if(!_ignoreContactChange)
            {
                // Contact rows are looked up with a filter such as "DID = 42 AND DCTYPE = 3", so
                // each usage of a detail row has at most one matching contact row to act on.
                Entities.FieldReportDataSet.PJDocumentContactDataTable documentContactTable = 
                    dataTable.DataSet.Tables[Constants.PJDocumentContact.TableName] as Entities.FieldReportDataSet.PJDocumentContactDataTable;

                /// Get our contact row if it exists.
                DataRow[] rows = documentContactTable.Select(
                    string.Format("DID = {0} AND DCTYPE = {1}", id, (Int16)contactUsage));

                /// If the proposed value is empty
                if(proposedValue.Length == 0)
                {
                    /// Delete the row if we found one
                    if(rows.Length == 1)
                    {
                        // Clearing a column removes its contact link. The caller passes
                        // ProposedValue.ToString(), and DBNull converts to an empty string, so
                        // setting the column to null also lands here.
                        rows[0].Delete();
                    }
                }
                /// We got text
                else
                {
                    // The job and field report id for a new row are always read from the first
                    // header row.
                    DataTable mainDocumentTable = dataTable.DataSet.Tables[Constants.FieldReport.TableName];
                    /// There is no row, so create one.
                    if(0 == rows.Length)
                    {
                        // No contact exists yet for this document and usage, so a new contact row
                        // is built with all its link fields before it is added.
                        Entities.FieldReportDataSet.PJDocumentContactRow row = documentContactTable.NewPJDocumentContactRow();
                        row.DID = id;
                        row.DCTYPE = (Int16)contactUsage;
                        // New links always get sequence 1, since only one contact per document and
                        // usage is mirrored.
                        row.DSEQ = 1;
                        row.DCID = proposedValue;
                        // The job number is taken from the header as text and converted to its job
                        // index; if the lookup finds nothing, the index is 0.
                        string jobNumber = mainDocumentTable.Rows[0][Constants.FieldReport.Job].ToString();
                        row.DDJOB = GetJobIndexFromJobNumber(jobNumber);
                        row.DDTYPE = (Int16)docType;
                        // Every contact row also points back to the owning field report, whatever
                        // its document type.
                        row.DDFRID = (Double)mainDocumentTable.Rows[0][Constants.FieldReport.FieldReportId];
                        // The detail id is copied into the foreign key field for that document
                        // type. A header contact (FieldReport) falls through to default, because
                        // DDFRID was already set above.
                        switch(docType)
                        {
                            case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportEquipment:
                                row.DDFEQID = id;
                                break;
                            case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportEvent:
                                row.DDFEVID = id;
                                break;
                            case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportExtra:
                                row.DDFEXID = id;
                                break;
                            case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportLabor:
                                row.DDFRLID = id;
                                break;
                            case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportMaterial:
                                row.DDFRMID = id;
                                break;
                            case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportSubcontractor:
                                row.DDFSBID = id;
                                break;
                            case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportVisitor:
                                row.DDFRVID = id;
                                break;
                            case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportWorkActivity:
                                row.DDFWAID = id;
                                break;
                            default:
                                break;
                        }
                        // Adding the row raises no column events on the detail table, so this does
                        // not come back into this method.
                        documentContactTable.AddPJDocumentContactRow(row);
                    }
                    /// Else, the row exists, so update the DCID field.
                    else if(1 == rows.Length)
                    {
                        // An existing link is repointed by overwriting its contact id; DID, usage
                        // and document type stay the same.
                        rows[0][Constants.PJDocumentContact.ContactId] = proposedValue;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the job index from job number.
        /// </summary>
        /// <param name="jobNum">The job num.</param>
        /// <returns></returns>
        private Double GetJobIndexFromJobNumber(string jobNum)
        {
            // The value returned when the job is neither cached nor found by the lookup.
            Double jobIndex = 0;

            // A cache hit avoids creating a session and calling the entity service.
            if(_jobNumberToIndexCache.ContainsKey(jobNum))
            {
                jobIndex = _jobNumberToIndexCache[jobNum];
            }
            else
            {
                // The entity service is created on first use and kept for the life of the agent,
                // so later lookups reuse it.
                if(null == _entityService)
                {
                    ELNETIASession session = ELNETIASessionFactory.GetELNETIASession();
                    _entityService = EntityServiceFactory.Create(session);
                }

                // The job number is passed as the @JOBNUM argument of the Jobs entity's
                // GetPJJobByNumber call.
                Hashtable arguments = new Hashtable();
                arguments.Add("@JOBNUM", jobNum);

                DataSet dataset = _entityService.GetEntity("Jobs", 
                    "GetPJJobByNumber", 
                    arguments, 
                    true);
                // An empty result leaves jobIndex at 0 and adds no cache entry, so the same number
                // is queried again next time.
                if(dataset.Tables[0].Rows.Count > 0)
                {
                    // The first returned row's JID is the index. For example, job number "1001"
                    // returning JID 57 yields 57, and 57 is then served from the cache.
                    jobIndex = (Double)dataset.Tables[0].Rows[0]["JID"];
                    _jobNumberToIndexCache.Add(jobNum, jobIndex);
                }
            }

            // Callers store this value directly as DDJOB or JobIndex, so an unknown job is written
            // as 0.
            return jobIndex;
        }
        #endregion

        #region Event Handling
        
        /// <summary>
        /// Handles the RowDeleting event of the workActivity control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.DataRowChangeEventArgs"/> instance containing the event data.</param>
        private void workActivity_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // RowDeleting fires before the row is removed, so its id can still be read here.
            // Deleting it also removes its contact rows.
            DeleteDocumentContact((Double)e.Row[Constants.FieldReportWorkActivitiesAndProgress.FieldReportWorkActivitiesAndProgressId]);
        }
        
        /// <summary>
        /// Handles the RowDeleting event of the visitor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.DataRowChangeEventArgs"/> instance containing the event data.</param>
        private void visitor_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // Removes all three visitor contacts at once, because DeleteDocumentContact matches on
            // DID only.
            DeleteDocumentContact((Double)e.Row[Constants.FieldReportVisitor.FieldReportVisitorId]);
        }
        
        /// <summary>
        /// Handles the RowDeleting event of the subcontractor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.DataRowChangeEventArgs"/> instance containing the event data.</param>
        private void subcontractor_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // RowDeleting fires before removal, so the subcontractor id can still be read and its
            // contact rows deleted.
            DeleteDocumentContact((Double)e.Row[Constants.FieldReportSubcontractor.FieldReportSubcontractorId]);
        }
        
        /// <summary>
        /// Handles the RowDeleting event of the material control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.DataRowChangeEventArgs"/> instance containing the event data.</param>
        private void material_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // Removes the ReceivedBy, FreightCompany and PurchasedFrom links together, since they
            // share this DID.
            DeleteDocumentContact((Double)e.Row[Constants.FieldReportMaterial.FieldReportMaterialId]);
        }
        
        /// <summary>
        /// Handles the RowDeleting event of the labor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.DataRowChangeEventArgs"/> instance containing the event data.</param>
        private void labor_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // The labor row's id is read before removal and its Employee contact row is deleted.
            DeleteDocumentContact((Double)e.Row[Constants.FieldReportLabor.FieldReportLaborId]);
        }
        
        /// <summary>
        /// Handles the RowDeleting event of the extra control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.DataRowChangeEventArgs"/> instance containing the event data.</param>
        private void extra_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // The extra work order/change order id is read before removal and its Subcontractor
            // contact row is deleted.
            DeleteDocumentContact((Double)e.Row[Constants.FieldReportExtraWorkOrderChangeOrder.FieldReportExtraWorkOrderChangeOrderId]);
        }

        /// <summary>
        /// Handles the RowDeleting event of the eventTable control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.DataRowChangeEventArgs"/> instance containing the event data.</param>
        private void eventTable_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // Removes both the Employee and PartyInvolved links of the event row.
            DeleteDocumentContact((Double)e.Row[Constants.FieldReportEvent.FieldReportEventId]);
        }
        
        /// <summary>
        /// Handles the RowDeleting event of the equipment control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.DataRowChangeEventArgs"/> instance containing the event data.</param>
        private void equipment_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // The equipment row's id is read before removal and its RentingParty contact row is
            // deleted.
            DeleteDocumentContact((Double)e.Row[Constants.FieldReportEquipment.FieldReportEquipmentId]);
        }

        /// <summary>
        /// Handles the RowDeleting event of the header control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.DataRowChangeEventArgs"/> instance containing the event data.</param>
        private void header_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // Only contact rows whose DID equals the field report id are removed here; links owned
            // by detail rows use the detail ids as DID.
            DeleteDocumentContact((Double)e.Row[Constants.FieldReport.FieldReportId]);
        }
        
        /// <summary>
        /// Handles the ColumnChanged event of the workActivity control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.DataColumnChangeEventArgs"/> instance containing the event data.</param>
        private void workActivity_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Other work activity columns are ignored; only ResponsibleCompany edits are mirrored.
            if(Constants.FieldReportWorkActivitiesAndProgress.ResponsibleCompany == e.Column.ColumnName)
            {
                Double id = (Double)e.Row[Constants.FieldReportWorkActivitiesAndProgress.FieldReportWorkActivitiesAndProgressId];
                Constants.PJDocumentContact.ContactUsageEnum dcType = Constants.PJDocumentContact.ContactUsageEnum.Responsible;
                Constants.PJDocumentContact.DocumentTypeEnum docType = Constants.PJDocumentContact.DocumentTypeEnum.FieldReportWorkActivity;
                // ColumnChanged fires after the value is set; ProposedValue carries the new value,
                // so an empty or null entry deletes the link.
                HandleContactColumnChanged(e.ProposedValue.ToString(), id, dcType, docType);
            }
        }
        
        /// <summary>
        /// Handles the ColumnChanged event of the visitor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.DataColumnChangeEventArgs"/> instance containing the event data.</param>
        private void visitor_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Only the three visitor contact columns are mirrored; edits to any other column
            // return without touching contacts.
            if(Constants.FieldReportVisitor.PersonVisited == e.Column.ColumnName ||
               Constants.FieldReportVisitor.InternalFollowUpContact == e.Column.ColumnName ||
               Constants.FieldReportVisitor.VisitingCompany == e.Column.ColumnName)
            {
                Double id = (Double)e.Row[Constants.FieldReportVisitor.FieldReportVisitorId];
                // Starting value only; the branches below always replace it, because the outer
                // test guarantees one of the three names matches.
                Constants.PJDocumentContact.ContactUsageEnum dcType = Constants.PJDocumentContact.ContactUsageEnum.PersonVisited;

                if(Constants.FieldReportVisitor.PersonVisited == e.Column.ColumnName)
                {
                    dcType = Constants.PJDocumentContact.ContactUsageEnum.PersonVisited;
                }
                else if(Constants.FieldReportVisitor.InternalFollowUpContact == e.Column.ColumnName)
                {
                    dcType = Constants.PJDocumentContact.ContactUsageEnum.InternalFollowUp;
                }
                else if(Constants.FieldReportVisitor.VisitingCompany == e.Column.ColumnName)
                {
                    dcType = Constants.PJDocumentContact.ContactUsageEnum.VisitingCompany;
                }

                // All three visitor columns share this document type and differ only in usage, so
                // each has its own contact row.
                HandleContactColumnChanged(e.ProposedValue.ToString(), id, dcType, 
                    Constants.PJDocumentContact.DocumentTypeEnum.FieldReportVisitor);
            }
        }
        
        /// <summary>
        /// Handles the ColumnChanged event of the subcontractor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.DataColumnChangeEventArgs"/> instance containing the event data.</param>
        private void subcontractor_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Only Subcontractor edits on the subcontractor table are mirrored.
            if(Constants.FieldReportSubcontractor.Subcontractor == e.Column.ColumnName)
            {
                Double id = (Double)e.Row[Constants.FieldReportSubcontractor.FieldReportSubcontractorId];
                Constants.PJDocumentContact.ContactUsageEnum dcType = Constants.PJDocumentContact.ContactUsageEnum.Subcontractor;
                Constants.PJDocumentContact.DocumentTypeEnum docType = Constants.PJDocumentContact.DocumentTypeEnum.FieldReportSubcontractor;
                HandleContactColumnChanged(e.ProposedValue.ToString(), id, dcType, docType);
            }
        }
        
        /// <summary>
        /// Handles the ColumnChanged event of the material control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.DataColumnChangeEventArgs"/> instance containing the event data.</param>
        private void material_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Only the three material contact columns pass this test.
            if(Constants.FieldReportMaterial.ReceivedBy == e.Column.ColumnName ||
                Constants.FieldReportMaterial.FreightCompany == e.Column.ColumnName ||
                Constants.FieldReportMaterial.PurchasedFrom == e.Column.ColumnName)
            {
                Double id = (Double)e.Row[Constants.FieldReportMaterial.FieldReportMaterialId];
                // Starting value only; one of the branches below always sets the actual usage.
                Constants.PJDocumentContact.ContactUsageEnum dcType = Constants.PJDocumentContact.ContactUsageEnum.ReceivedBy;
                
                if(Constants.FieldReportMaterial.ReceivedBy == e.Column.ColumnName)
                {
                    dcType = Constants.PJDocumentContact.ContactUsageEnum.ReceivedBy;
                }
                else if(Constants.FieldReportMaterial.FreightCompany == e.Column.ColumnName)
                {
                    dcType = Constants.PJDocumentContact.ContactUsageEnum.FreightCompany;
                }
                else if(Constants.FieldReportMaterial.PurchasedFrom == e.Column.ColumnName)
                {
                    dcType = Constants.PJDocumentContact.ContactUsageEnum.PurchasedFrom;
                }

                Constants.PJDocumentContact.DocumentTypeEnum docType = Constants.PJDocumentContact.DocumentTypeEnum.FieldReportMaterial;
                // The same DID serves all three usages, and the usage keeps their contact rows
                // apart.
                HandleContactColumnChanged(e.ProposedValue.ToString(), id, dcType, docType);
            }
        }
        
        /// <summary>
        /// Handles the ColumnChanged event of the labor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.DataColumnChangeEventArgs"/> instance containing the event data.</param>
        private void labor_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // The Employee column is the only labor column mirrored.
            if(Constants.FieldReportLabor.Employee == e.Column.ColumnName)
            {
                Double id = (Double)e.Row[Constants.FieldReportLabor.FieldReportLaborId];
                HandleContactColumnChanged(e.ProposedValue.ToString(), id, 
                    Constants.PJDocumentContact.ContactUsageEnum.Employee, 
                    Constants.PJDocumentContact.DocumentTypeEnum.FieldReportLabor);
            }
        }
        
        /// <summary>
        /// Handles the ColumnChanged event of the extra control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.DataColumnChangeEventArgs"/> instance containing the event data.</param>
        private void extra_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // The Subcontractor column is the only extra work order/change order column mirrored;
            // it is stored under the FieldReportExtra document type.
            if(Constants.FieldReportExtraWorkOrderChangeOrder.Subcontractor == e.Column.ColumnName)
            {
                Double id = (Double)e.Row[Constants.FieldReportExtraWorkOrderChangeOrder.FieldReportExtraWorkOrderChangeOrderId];
                HandleContactColumnChanged(e.ProposedValue.ToString(), id, 
                    Constants.PJDocumentContact.ContactUsageEnum.Subcontractor, 
                    Constants.PJDocumentContact.DocumentTypeEnum.FieldReportExtra);
            }
        }
        
        /// <summary>
        /// Handles the ColumnChanged event of the eventTable control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.DataColumnChangeEventArgs"/> instance containing the event data.</param>
        private void eventTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Only the two event contact columns reach the mapping below.
            if(Constants.FieldReportEvent.Employee == e.Column.ColumnName || 
                Constants.FieldReportEvent.PartyInvolved == e.Column.ColumnName)
            {
                Double id = (Double)e.Row[Constants.FieldReportEvent.FieldReportEventId];
                // Starting value; it is replaced by the branch that matches the changed column.
                Constants.PJDocumentContact.ContactUsageEnum dcType = Constants.PJDocumentContact.ContactUsageEnum.Employee;
                
                if(Constants.FieldReportEvent.Employee == e.Column.ColumnName)
                {
                    dcType = Constants.PJDocumentContact.ContactUsageEnum.Employee;
                }
                else if(Constants.FieldReportEvent.PartyInvolved == e.Column.ColumnName)
                {
                    dcType = Constants.PJDocumentContact.ContactUsageEnum.PartyInvolved;
                }

                HandleContactColumnChanged(e.ProposedValue.ToString(), id, dcType, 
                    Constants.PJDocumentContact.DocumentTypeEnum.FieldReportEvent);
            }
        }
        
        /// <summary>
        /// Handles the ColumnChanged event of the equipment control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.DataColumnChangeEventArgs"/> instance containing the event data.</param>
        private void equipment_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // RentingParty is the only equipment column mirrored.
            if(Constants.FieldReportEquipment.RentingParty == e.Column.ColumnName)
            {
                Double id = (Double)e.Row[Constants.FieldReportEquipment.FieldReportEquipmentId];
                HandleContactColumnChanged(e.ProposedValue.ToString(), id, 
                    Constants.PJDocumentContact.ContactUsageEnum.RentingParty, 
                    Constants.PJDocumentContact.DocumentTypeEnum.FieldReportEquipment);
            }
        }

        /// <summary>
        /// Responsible for updating job indices.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.DataColumnChangeEventArgs"/> instance containing the event data.</param>
        private void header_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            /// Handle the changing job
            if(Constants.FieldReport.Job == e.Column.ColumnName)
            {
                // The new job number is resolved once, then applied to all contact rows. For
                // example, changing Job to a number whose JID is 57 sets JobIndex to 57 on each
                // live contact row, and an unknown number sets it to 0.
                Double jobIndex = GetJobIndexFromJobNumber(e.ProposedValue.ToString());
                /// Loop through each DocumentContact that is not deleted and update the JID.
                foreach(DataRow row in dataTable.DataSet.Tables[Constants.PJDocumentContact.TableName].Rows)
                {
                    // Reading or writing a Deleted row's current values throws in ADO.NET, so
                    // deleted links are skipped and keep their old index.
                    if(row.RowState != DataRowState.Deleted)
                    {
                        // Rows of every document type are updated here, not just the header's own
                        // links.
                        row[Constants.PJDocumentContact.JobIndex] = jobIndex;
                    }
                }
            }
            /// or the prepared by contact.
            else if(Constants.FieldReport.PreparedBy == e.Column.ColumnName)
            {
                // The PreparedBy link uses the field report id as DID and needs no detail foreign
                // key.
                Double id = (Double)e.Row[Constants.FieldReport.FieldReportId];
                // Under the FieldReport document type, HandleContactColumnChanged's switch takes
                // the default branch, because DDFRID already identifies the owner.
                HandleContactColumnChanged(e.ProposedValue.ToString(), id, 
                    Constants.PJDocumentContact.ContactUsageEnum.PreparedBy, 
                    Constants.PJDocumentContact.DocumentTypeEnum.FieldReport);
            }
        }
        
        #endregion
    }
}
