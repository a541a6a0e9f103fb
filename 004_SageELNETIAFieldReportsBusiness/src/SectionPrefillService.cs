using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Sage.Diagnostics;
using Sage.AOF;
using Sage.Data.AOF;
using Sage.Messaging;
using Sage.Data.ELNETIA;
using Sage.Business.AOF;

using Sage.FieldReports.Entities;

namespace Sage.ELNETIA.FieldReportsBusiness.Services
{
    /// <summary>
    /// This service encapsulates the logic necessary for the section to go out and retreive information
    /// and prefill itself.
    /// </summary>
    public class SectionPrefillService
    {
        /// <summary>
        /// The value -1 and the empty strings mean SetParameters has not run yet. _refreshDataSet
        /// starts true, so the first prefill always reads the previous report.
        /// </summary>
        private double currentFRID = -1;
        private string currentJob = string.Empty;
        private string currentReportType = string.Empty;
        private bool _refreshDataSet = true;
        private Hashtable _prefillColumns;
        /// <summary>
        /// The previous field report, reused for every section until the job, type or id changes.
        /// </summary>
        private FieldReportDataSet _previousFRDS;


        /// <summary>
        /// Creates the service with an empty set of prefill columns.
        /// </summary>
        public SectionPrefillService()
        {
            this._prefillColumns = new Hashtable();
        }

        #region Configuration
        /// <summary>
        /// Used to configure the PrefillSection method so that it knows which columns to prefill.
        /// ie: SetPrefillColumns(LaborHours.TableName, new string[] {LaborHours.WorkDate, LaborHours.CostCode}) 
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnNames"></param>
        public void SetPrefillColumns(string tableName, string[] columnNames)
        {
            // Replaces any earlier column list for the same table, instead of failing on a
            // duplicate key.
            if (this._prefillColumns.ContainsKey(tableName))
            {
                this._prefillColumns.Remove(tableName);
            }

            this._prefillColumns.Add(tableName, columnNames);
        }

        /// <summary>
        /// Sets the job, report type and field report id used to look up the previous field report.
        /// A change of any of them causes the previous field report to be read again.
        /// </summary>
        /// <param name="job"></param>
        /// <param name="reportType"></param>
        /// <param name="frID"></param>
        public void SetParameters(string job, string reportType, double frID)
        {
            ArgumentValidator.ValidateNonNullReference(job,"Parameter : Job", GetType().Name);
            ArgumentValidator.ValidateNonEmptyString(job, "Parameter : Job", GetType().Name);
            ArgumentValidator.ValidateNonNullReference(reportType, "Parameter: Report Type", GetType().Name);
            ArgumentValidator.ValidateNonEmptyString(reportType, "Parameter : Report Type", GetType().Name);
            ArgumentValidator.ValidateNonNullReference(frID, "Parameter: Field Report ID", GetType().Name);

            // Only a real change forces a reread. Calling again with the same values keeps the
            // cached data set.
            if (currentJob != job || currentReportType != reportType || currentFRID != frID)
            {
                _refreshDataSet = true;
                currentJob = job;
                currentReportType = reportType;
                currentFRID = frID;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Prefills the section with values from the previous field report.
        /// </summary>
        /// <param name="sectionView">The view representing the section that needs prefilling.</param>
        /// <param name="sectionName">The fieldreports.entities database table associated with the section</param>
        /// <param name="taskSession">The task session used for generic dataset processing</param>
        /// <param name="cppd">The delegate function provided to service context specific requests for confirmation</param>
        /// <returns>Returns true if the prefill completed normally, otherwise returns false</returns>
        public bool PrefillSection(SortableDataView sectionView, string sectionName, TaskSession taskSession,
            confirmPrefillPreviousDelegate cppd)
        {
            bool retVal = false;
            
            // Both checks throw before any data is read. The section must already have its columns
            // set through SetPrefillColumns.
            _ValidateParameters();
            _ValidatePrefillColumns(sectionName);

            ELNETIASession session = ELNETIASessionFactory.GetELNETIASession();

            IEntityService entityService = EntityServiceFactory.Create(session);

            //if these conditions are met we must refresh the FieldReportDataSet of the previous field report
            if (_previousFRDS == null || _refreshDataSet)
            {
                // This may return null. In that case _previousFRDS stays null, and the next call
                // reads again even though _refreshDataSet has been cleared.
                _previousFRDS =
                    Utilities.GetPreviousFieldReportDataSetForPrefill(currentJob, currentReportType, currentFRID,
                    entityService, taskSession);

                //If we have refreshed the _prevFRDS indicate this so we dont' keep coming back here
                _refreshDataSet = false;
            }

            //if the provided DataSet exists
            if (_previousFRDS != null)
            {
                DataTable resultTable = _previousFRDS.Tables[sectionName];
                if (resultTable != null && resultTable.Rows.Count > 0)
                {
                    // are we suppost to prompt user before prefilling ( default to no prompt )
                    DataRowCollection dataRows = sectionView.UnderlyingDataView.Table.Rows;
                    // An empty section is filled without asking, and a section with rows is
                    // replaced only when cppd returns true. The count includes rows already marked
                    // deleted, so such a section still prompts.
                    if (dataRows.Count < 1 || cppd())
                    {
                        string[] columns = (string[])_prefillColumns[sectionName];

                        // ok, clear out the section
                        for (int i = (dataRows.Count - 1); i >= 0; i--)
                        {
                            // The loop walks backwards because deleting a newly added row removes
                            // it from the collection and shifts later indexes. Rows already
                            // deleted are skipped, since deleting them again throws.
                            if (dataRows[i].RowState != DataRowState.Deleted)
                            {
                                dataRows[i].Delete();
                            }
                        }

                        // now add values in result table to relevant section's current dataview
                        foreach (DataRow resultRow in resultTable.Rows)
                        {
                            DataRow newDataRow = sectionView.UnderlyingDataView.Table.NewRow();
                            for (int i = 0; i < columns.Length; i++)
                            {
                                // Only the configured columns are copied, and every other column
                                // keeps its default. Each name must exist in both tables.
                                newDataRow[columns[i]] = resultRow[columns[i]];
                            }
                            sectionView.UnderlyingDataView.Table.Rows.Add(newDataRow);
                        }

                        // False means there was no previous report, no rows for this section, or
                        // the user declined.
                        retVal = true;
                    }
                }
            }

            return retVal;
        }//End PrefillSection

        #endregion
        private void _ValidateParameters()
        {
            ArgumentValidator.ValidateNonNullReference(currentJob, "Parameter : Job", GetType().Name);
            ArgumentValidator.ValidateNonNullReference(currentReportType, "Parameter: Report Type", GetType().Name);
            ArgumentValidator.ValidateNonNullReference(currentFRID, "Parameter: Field Report ID", GetType().Name);
        }

        private void _ValidatePrefillColumns(string sectionName)
        {
            if (!this._prefillColumns.ContainsKey(sectionName))
            {
                throw new ArgumentException(
                    string.Format("PrefillColumns does not contain the section {0}.",
                                    sectionName),
                        "PrefillColumns");
            }

        }
    }//End class
}//End namespace
