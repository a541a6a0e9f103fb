using System;
using System.Data;

using Sage.Business.AOF;
using Sage.Diagnostics;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.FieldReportsBusiness
{
    /// <summary>
    /// The PJ settings object. This class provides simple access the PJControl Settings (TSMSETTINGS) entity
    /// </summary>
    /// <remarks>
    /// The object will only access data that has been specified in the Constants.Settings class, which
    /// is only a partial representation of the PJControl settings entity
    /// 
    /// This class does not support changing the PJ settings.
    /// </remarks>
    public class PJSettings
    {
        /// <summary>
        /// Used only to read the settings entity. This class never writes settings back.
        /// </summary>
        private IEntityService _service;

        /// <summary>
        /// These fields are written only by _PopulateFields and are exposed through get-only
        /// properties. They form a snapshot of the last successful refresh and do not track
        /// database changes until RefreshEntity is called again.
        /// </summary>
        private string _transmittalForm;
        private string _rfiForm;
        private string _submittalForm;
        private string _meetingMinutesForm;
        private string _drawingForm;
        private string _fieldReportForm;
        private string _changeRequestForm;
        private string _changeOrderForm;
        private string _subcontractChangeOrderForm;
        private string _purchaseOrderChangeOrderForm;
        /// <summary>
        /// Boolean settings are read by direct cast, so each of these columns must hold a non-null
        /// bool in the settings row for a refresh to succeed.
        /// </summary>
        private bool _showContractAmount;
        private bool _useLastJob;
        private bool _includeAttachmentsWhenSending;
        private bool _includeAttachmentsOnTransmittals;
        private bool _jobRSEnabled;
        private string _laborCategory;
        private string _materialCategory;
        private string _subcontractCategory;
        private string _equipmentCategory;
        private string _overheadCategory;
        private string _otherCategory;
        private bool _autoAssignCommitmentItem;
        private bool _includeWeatherSiteConditions;
        private bool _includeLabor;
        private bool _includeSubcontractors;
        private bool _includeEquipment;
        private bool _includeMaterials;
        private bool _includePayrollTime;
        private bool _includeWorkActivitiesAndProgress;
        private bool _includeExtrasWorkOrdersChangeOrders;
        private bool _includeEvents;
        private bool _includeVisitors;
        private bool _includeJournalEntries;
        private bool _archivedFile;


        #region Constructors

        /// <summary>
        /// Create a new PJSettings object
        /// </summary>
        /// <param name="session">An active Sage ELNETIA session</param>
        /// <exception cref="System.ArgumentNullException">If the session parameter is null</exception>
        public PJSettings(ELNETIASession session)
        {
            // Validate before creating the service, so a null session fails with
            // ArgumentNullException rather than inside the factory.
            ArgumentValidator.ValidateNonNullReference(session, "ELNETIASession", typeof(PJSettings).Name);
            // The service is kept for the object's lifetime so RefreshEntity can requery later
            // with the same session.
            _service = EntityServiceFactory.Create(session);
            // Loading in the constructor means a PJSettings object is never handed out unloaded.
            // If the settings cannot be read, construction fails with DataRetrievalException
            // instead.
            RefreshEntity();
        }
        #endregion

        /// <summary>
        /// Refresh this object from the database
        /// </summary>
        /// <exception cref="Sage.Business.AOF.DataRetrievalException">If the settings cannot be retrieved</exception>
        public void RefreshEntity()
        {
            DataSet ds;
            try
            {
                // The entity name and the query name both come from Constants.Entities.PJSettings,
                // so they must change together with the server-side entity definition.
                ds = _service.GetEntity(Constants.Entities.PJSettings.EntityName, Constants.Entities.PJSettings.GetSettings);
            }
            catch (Exception ex)
            {
                // Any failure from the service is rethrown as DataRetrievalException with the
                // original as InnerException. Callers need only catch the one documented type for
                // retrieval errors.
                string msg = "Error occurred retrieving PJ Settings in " + typeof(PJSettings).Name + ".RefreshEntity";
                throw new DataRetrievalException(msg, ex);
            }

            //check for exactly one settings row
            if ((ds.Tables.Count != 1) || (ds.Tables[0].Rows.Count != 1))
            {
                string msg = "Error occurred retrieving PJ Settings in " + typeof(PJSettings).Name + ".RefreshEntity";
                // No inner exception is attached. Callers can tell a bad result shape from a
                // failed service call only by InnerException being null.
                throw new DataRetrievalException(msg);
            }

            // The check above guarantees this row exists.
            DataRow drSettingsRow = ds.Tables[0].Rows[0];
            // Fields are only replaced once the shape check has passed. A failed retrieval or
            // shape check leaves the previous values in place.
            _PopulateFields(drSettingsRow);
        }



        #region Plain Props

        /// <summary>
        /// Get the default form used for transmittals
        /// </summary>
        public string TransmittalForm
        {
            get
            {
                // The string properties return an empty string rather than null when the stored
                // column was null.
                return _transmittalForm;
            }
        }

        /// <summary>
        /// Get the default form used for RFIs
        /// </summary>
        public string RFIForm
        {
            get
            {
                return _rfiForm;
            }
        }

        /// <summary>
        /// Get the default form used for submittals
        /// </summary>
        public string SubmittalForm
        {
            get
            {
                return _submittalForm;
            }
        }

        /// <summary>
        /// Get the default form used for meeting minutes
        /// </summary>
        public string MeetingMinutesForm
        {
            get
            {
                return _meetingMinutesForm;
            }
        }

        /// <summary>
        /// Get the default form used for drawings
        /// </summary>
        public string DrawingForm
        {
            get
            {
                return _drawingForm;
            }
        }

        /// <summary>
        /// Get the default form used for field reports
        /// </summary>
        public string FieldReportForm
        {
            get
            {
                return _fieldReportForm;
            }
        }

        /// <summary>
        /// Get the default for used for change requests
        /// </summary>
        public string ChangeRequestForm
        {
            get
            {
                return _changeRequestForm;
            }
        }

        /// <summary>
        /// Get the default form used for change orders
        /// </summary>
        public string ChangeOrderForm
        {
            get
            {
                return _changeOrderForm;
            }
        }

        /// <summary>
        /// Get the default form used for subcontract change orders
        /// </summary>
        public string SubcontractChangeOrderForm
        {
            get
            {
                return _subcontractChangeOrderForm;
            }
        }

        /// <summary>
        /// Get the default form used for purchase order change orders
        /// </summary>
        public string PurchaseOrderChangeOrderForm
        {
            get
            {
                return _purchaseOrderChangeOrderForm;
            }
        }

        /// <summary>
        /// Get the value for whether or not the user wants to include the Job amount when emailing the job's Job Cost Report / Summary
        /// </summary>
        public bool ShowContractAmount
        {
            get
            {
                // The boolean properties reflect the row as of the last refresh. Their value after
                // a failed refresh is whatever the previous successful load, or the partial load
                // described in _PopulateFields, left behind.
                return _showContractAmount;
            }
        }

        /// <summary>
        /// Get the value for whether or not the last job entered into field reports will be used by default
        /// </summary>
        public bool UseLastJob
        {
            get
            {
                return _useLastJob;
            }
        }

        /// <summary>
        /// Get the value for whether or not the user wants to include attachments when sending emails
        /// </summary>
        public bool IncludeAttachmentsWhenSending
        {
            get
            {
                return _includeAttachmentsWhenSending;
            }
        }

        /// <summary>
        /// Get the value for whether or not the user wants to include attachments on transmittals
        /// </summary>
        public bool IncludeAttachmentsOnTransmittals
        {
            get
            {
                return _includeAttachmentsOnTransmittals;
            }
        }


        /// <summary>
        /// Get the value for whether or not the user wants to have the Job Roadsheet enabled
        /// </summary>
        public bool JobRSEnabled
        {
            get
            {
                return _jobRSEnabled;
            }
        }

        /// <summary>
        /// Get the default labor cost category
        /// </summary>
        public string LaborCategory
        {
            get
            {
                return _laborCategory;
            }
        }

        /// <summary>
        /// Get the default material cost category
        /// </summary>
        public string MaterialCategory
        {
            get
            {
                return _materialCategory;
            }
        }

        /// <summary>
        /// Get the default subcontract cost category
        /// </summary>
        public string SubcontractCategory
        {
            get
            {
                return _subcontractCategory;
            }
        }

        /// <summary>
        /// Get the default equipment cost category
        /// </summary>
        public string EquipmentCategory
        {
            get
            {
                return _equipmentCategory;
            }
        }

        /// <summary>
        /// Get the default overhead cost category
        /// </summary>
        public string OverheadCategory
        {
            get
            {
                return _overheadCategory;
            }
        }

        /// <summary>
        /// Get the default other cost category
        /// </summary>
        public string OtherCategory
        {
            get
            {
                return _otherCategory;
            }
        }

        /// <summary>
        /// Get the value for whether or not the user wants to have commitment items in Job Roadsheet auto assigned
        /// </summary>
        public bool AutoAssignCommitmentItem
        {
            get
            {
                return _autoAssignCommitmentItem;
            }
        }


        /***** Field Report Options *****/
        /// <summary>
        /// Get the value for whether or not the user wants to include Weather - Site Conditions in field reports
        /// </summary>
        public bool IncludeWeatherSiteConditions
        {
            get
            {
                return _includeWeatherSiteConditions
                ;
            }
        }

        /// <summary>
        /// Get the value for whether or not the user wants to include labor in field reports
        /// </summary>
        public bool IncludeLabor
        {
            get
            {
                return _includeLabor;
            }
        }

        /// <summary>
        /// Get the value for whether or not the user wants to include subcontractors in field reports
        /// </summary>
        public bool IncludeSubcontractors
        {
            get
            {
                return _includeSubcontractors
                ;
            }
        }

        /// <summary>
        /// Get the value for whether or not the user wants to include equipment in field reports
        /// </summary>
        public bool IncludeEquipment
        {
            get
            {
                return _includeEquipment;
            }
        }

        /// <summary>
        /// Get the value for whether or not the user wants to include materials in field reports
        /// </summary>
        public bool IncludeMaterials
        {
            get
            {
                return _includeMaterials
                ;
            }
        }

        /// <summary>
        /// Get the value for whether or not the user wants to include payroll time in field reports
        /// </summary>
        public bool IncludePayrollTime
        {
            get
            {
                return _includePayrollTime;
            }
        }

        /// <summary>
        /// Get the value for whether or not the user wants to include work activities and progress in field reports
        /// </summary>
        public bool IncludeWorkActivitiesAndProgress
        {
            get
            {
                return _includeWorkActivitiesAndProgress;
            }
        }

        /// <summary>
        /// Get the value for whether or not the user wants to include extras/work orders/change orders in field reports
        /// </summary>
        public bool IncludeExtrasWorkOrdersChangeOrders
        {
            get
            {
                return _includeExtrasWorkOrdersChangeOrders
                ;
            }
        }

        /// <summary>
        /// Get the value for whether or not the user wants to include events in field reports
        /// </summary>
        public bool IncludeEvents
        {
            get
            {
                return _includeEvents;
            }
        }

        /// <summary>
        /// Get the value for whether or not the user wants to include visitors in field reports
        /// </summary>
        public bool IncludeVisitors
        {
            get
            {
                return _includeVisitors;
            }
        }

        /// <summary>
        /// Get the value for whether or not the user wants to include journal entries in field reports
        /// </summary>
        public bool IncludeJournalEntries
        {
            get
            {
                return _includeJournalEntries;
            }
        }

        /// <summary>
        /// Get the value for whether or not the user wants to archive field report files
        /// </summary>
        public bool ArchivedFile
        {
            get
            {
                return _archivedFile;
            }
        }

        #endregion


        /// <summary>
        /// Copies one settings row into the fields. Every column named in Constants.Settings must
        /// be present in the row, because the DataRow string indexer throws ArgumentException for
        /// an unknown column. Adding a setting here therefore also needs the column in the settings
        /// result.
        /// </summary>
        private void _PopulateFields(DataRow drSettingsRow)
        {
            // ToString turns a DBNull column into an empty string, so after a successful load the
            // form and category fields are never null, only possibly empty.
            _transmittalForm = drSettingsRow[Constants.Settings.TransmittalForm].ToString();
            _rfiForm = drSettingsRow[Constants.Settings.RFIForm].ToString();
            _submittalForm = drSettingsRow[Constants.Settings.SubmittalForm].ToString();
            _meetingMinutesForm = drSettingsRow[Constants.Settings.MeetingMinutesForm].ToString();
            _drawingForm = drSettingsRow[Constants.Settings.DrawingForm].ToString();
            _fieldReportForm = drSettingsRow[Constants.Settings.FieldReportForm].ToString();
            _changeRequestForm = drSettingsRow[Constants.Settings.ChangeRequestForm].ToString();
            _changeOrderForm = drSettingsRow[Constants.Settings.ChangeOrderForm].ToString();
            _subcontractChangeOrderForm = drSettingsRow[Constants.Settings.SubcontractChangeOrderForm].ToString();
            _purchaseOrderChangeOrderForm = drSettingsRow[Constants.Settings.PurchaseOrderChangeOrderForm].ToString();
            // The cast is a plain unboxing, so a DBNull or non-bool value here throws
            // InvalidCastException. It is not wrapped in DataRetrievalException, and the fields
            // assigned above it in this method keep their new values.
            _showContractAmount = (bool)drSettingsRow[Constants.Settings.ShowContractAmount];
            _useLastJob = (bool)drSettingsRow[Constants.Settings.UseLastJob];
            _includeAttachmentsWhenSending = (bool)drSettingsRow[Constants.Settings.IncludeAttachmentsWhenSending];
            _includeAttachmentsOnTransmittals = (bool)drSettingsRow[Constants.Settings.IncludeAttachmentsOnTransmittals];
            _jobRSEnabled = (bool)drSettingsRow[Constants.Settings.JobRSEnabled];
            _laborCategory = drSettingsRow[Constants.Settings.LaborCategory].ToString();
            _materialCategory = drSettingsRow[Constants.Settings.MaterialCategory].ToString();
            _subcontractCategory = drSettingsRow[Constants.Settings.SubcontractCategory].ToString();
            _equipmentCategory = drSettingsRow[Constants.Settings.EquipmentCategory].ToString();
            _overheadCategory = drSettingsRow[Constants.Settings.OverheadCategory].ToString();
            _otherCategory = drSettingsRow[Constants.Settings.OtherCategory].ToString();
            _autoAssignCommitmentItem = (bool)drSettingsRow[Constants.Settings.AutoAssignCommitmentItem];
            _includeWeatherSiteConditions = (bool)drSettingsRow[Constants.Settings.IncludeWeatherSiteConditions];
            _includeLabor = (bool)drSettingsRow[Constants.Settings.IncludeLabor];
            _includeSubcontractors = (bool)drSettingsRow[Constants.Settings.IncludeSubcontractors];
            _includeEquipment = (bool)drSettingsRow[Constants.Settings.IncludeEquipment];
            _includeMaterials = (bool)drSettingsRow[Constants.Settings.IncludeMaterials];
            _includePayrollTime = (bool)drSettingsRow[Constants.Settings.IncludePayrollTime];
            _includeWorkActivitiesAndProgress = (bool)drSettingsRow[Constants.Settings.IncludeWorkActivitiesAndProgress];
            _includeExtrasWorkOrdersChangeOrders = (bool)drSettingsRow[Constants.Settings.IncludeExtrasWorkOrdersChangeOrders];
            _includeEvents = (bool)drSettingsRow[Constants.Settings.IncludeEvents];
            _includeVisitors = (bool)drSettingsRow[Constants.Settings.IncludeVisitors];
            _includeJournalEntries = (bool)drSettingsRow[Constants.Settings.IncludeJournalEntries];
            _archivedFile = (bool)drSettingsRow[Constants.Settings.ArchivedFile];
        }

    }
}
