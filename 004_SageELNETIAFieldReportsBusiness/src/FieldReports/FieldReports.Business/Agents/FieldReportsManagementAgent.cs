namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using Sage.AOF;
    using Constants = Sage.ELNETIA.FieldReportsBusiness.Constants;
    using Sage.Business.AOF;
    using Sage.Business.ELNETIA;
    using Sage.FieldReports.Entities;

    /// <summary>
    /// Adds computed work activity columns and one headcount and one hours column per subcontractor
    /// classification, then fills them. It also keeps FieldReportSubcontractorHoursWorked in step
    /// with edits to those columns.
    /// </summary>
    public class FieldReportsManagementAgent : IEntityRulesAgent
    {
        private FieldReportDataSet _fieldReports; // Field Reports tablespace data set, all tables
        private JobCostData _jcd; // Interface to Full Job Cost data
        private StringCollection _classifications; // Custom list of classifications

        #region IEntityRulesAgent Members

        /// <summary>
        /// Order matters here. _fieldReports must be set before any Add or Prefill call, and the
        /// columns must exist before data is copied into them. The RowChanged handler is attached
        /// last, because the value assignments made while filling raise RowChanged with Change.
        /// Attached earlier, they would be written straight back to the hours table.
        /// </summary>
        public void Activate(WorkingSet workingset, DataTable table)
        {
            string defaultClassification = "";

            // Instantiate class to make Full Job Cost interface
            _jcd = new JobCostData();

            FormattingService fs = new FormattingService();

            // Get list of subcontractor hours and headcount classifications 
            _classifications = Utilities.GetCustomListItems(Constants.FieldReportSubcontractor.ClassificationCustomListFieldCode, 
                                                            fs, 
                                                            ref defaultClassification);

            // Cast table to the field reports tablespace data set
            _fieldReports = table.DataSet as FieldReportDataSet;

            // The cast uses "as", so a data set of another type leaves _fieldReports null and the
            // calls below throw.
            AddWorkActivitiesExtendedColumns();
            PrefillWorkActivitiesExtendedColumns();

            AddSubcontractorExtendedColumns();
            AddSubcontractorExtendedColumnsData();

            // Set up row change event handlers
            _fieldReports.FieldReportSubcontractor.RowChanged += _tableSubcontractors_TableRowChanged;
        }

        /// <summary>
        /// Only Add and Change are handled; Commit from AcceptChanges, Delete and Rollback are
        /// ignored. Each classification is handled on its own. If both headcount and hours are
        /// empty or zero, its hours row is deleted; otherwise the row is created or updated.
        /// </summary>
        void _tableSubcontractors_TableRowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                bool isNewRow = false;

                // for each of the dynamic custom list items, if either the headcount or hours worked are 
                // populated in the subcontractor table, add those rows to the hours and headcount table,
                // and vice versa
                foreach (string subcontractorClassification in _classifications)
                {
                    // Get hours worked row in hours and headcount table, if it exists
                    DataRow hoursWorkedRow = GetHoursWorkedRowByIDAndClassification((double)e.Row[Constants.FieldReportSubcontractor.FieldReportSubcontractorId],
                                                                                     subcontractorClassification);

                    // The test is on the text form. DBNull gives an empty string, and only a value
                    // whose ToString is exactly "0" counts as zero.
                    if ((string.IsNullOrEmpty(e.Row[Utilities.GetSubcontractorCustomListFieldName(subcontractorClassification, Constants.FieldReportSubcontractorHoursWorked.HeadCount)].ToString())
                        || e.Row[Utilities.GetSubcontractorCustomListFieldName(subcontractorClassification, Constants.FieldReportSubcontractorHoursWorked.HeadCount)].ToString() == "0")
                        &&
                        (string.IsNullOrEmpty(e.Row[Utilities.GetSubcontractorCustomListFieldName(subcontractorClassification, Constants.FieldReportSubcontractorHoursWorked.HoursWorked)].ToString())
                        || e.Row[Utilities.GetSubcontractorCustomListFieldName(subcontractorClassification, Constants.FieldReportSubcontractorHoursWorked.HoursWorked)].ToString() == "0"))
                    {
                        // If both headcount and hours are 0 or empty, delete row in headcount and hours table
                        if (hoursWorkedRow != null)
                        {
                            hoursWorkedRow.Delete();
                        }
                    }
                    else 
                    {
                        if (hoursWorkedRow == null)
                        {
                            _fieldReports.FieldReportSubcontractor.ExtendedProperties["FOCUS_ROW"] = e.Row;
                            // If no row exists for this classification, create one
                            hoursWorkedRow = _fieldReports.FieldReportSubcontractorHoursWorked.NewRow();
                            isNewRow = true;
                            hoursWorkedRow[Constants.FieldReportSubcontractorHoursWorked.Classification] = subcontractorClassification;
                            // The id and classification are set here so
                            // GetHoursWorkedRowByIDAndClassification finds this row on the next
                            // change.
                            hoursWorkedRow[Constants.FieldReportSubcontractorHoursWorked.FieldReportSubcontractorId] = e.Row[Constants.FieldReportSubcontractor.FieldReportSubcontractorId];
                        }

                        // For these rows import data from extended columns in subcontractor table
                        hoursWorkedRow[Constants.FieldReportSubcontractorHoursWorked.HeadCount] = e.Row[Utilities.GetSubcontractorCustomListFieldName(subcontractorClassification, Constants.FieldReportSubcontractorHoursWorked.HeadCount)];
                        hoursWorkedRow[Constants.FieldReportSubcontractorHoursWorked.HoursWorked] = e.Row[Utilities.GetSubcontractorCustomListFieldName(subcontractorClassification, Constants.FieldReportSubcontractorHoursWorked.HoursWorked)];

                        // A new row is added only after headcount and hours are set, so it enters
                        // the table complete. Existing rows are updated in place.
                        if (isNewRow)
                        {
                            _fieldReports.FieldReportSubcontractorHoursWorked.Rows.Add(hoursWorkedRow);
                            isNewRow = false;
                        }
                    }
                }                
            }
        }

        /// <summary>
        /// Linear scan that returns the first match, or null if none. Deleted rows are skipped
        /// because reading their current values throws DeletedRowInaccessibleException. The double
        /// cast throws if a row's id is DBNull.
        /// </summary>
        private DataRow GetHoursWorkedRowByIDAndClassification(double subcontractorID, string classification)
        {
            foreach (DataRow row in _fieldReports.FieldReportSubcontractorHoursWorked.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (((double)row[Constants.FieldReportSubcontractorHoursWorked.FieldReportSubcontractorId]).Equals(subcontractorID)
                        && Convert.ToString(row[Constants.FieldReportSubcontractorHoursWorked.Classification]).Equals(classification))
                    {
                        return row;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Copies each hours row into the matching pair of columns on its subcontractor row. It
        /// compares every subcontractor row with every hours row. AcceptChanges keeps these loaded
        /// values from looking like user edits.
        /// </summary>
        private void AddSubcontractorExtendedColumnsData()
        {
            // Pull data from Hours and Headcount table for dynamic custom list into data rows
            string hoursExtendedFieldName;
            string headcountExtendedFieldName;
            foreach (DataRow row in _fieldReports.Tables[Constants.FieldReportSubcontractor.TableName].Rows)
            {
                foreach (DataRow hoursWorkedRow in _fieldReports.Tables[Constants.FieldReportSubcontractorHoursWorked.TableName].Rows)
                {
                    // This is object.Equals on boxed values, so both ids must have the same type
                    // to match. For example, double 5 equals double 5.
                    if (row[Constants.FieldReportSubcontractor.FieldReportSubcontractorId].Equals(hoursWorkedRow[Constants.FieldReportSubcontractorHoursWorked.FieldReportSubcontractorId]))
                    {
                        hoursExtendedFieldName = Utilities.GetSubcontractorCustomListFieldName(
                                                    hoursWorkedRow[Constants.FieldReportSubcontractorHoursWorked.Classification].ToString(),
                                                    Constants.FieldReportSubcontractorHoursWorked.HoursWorked);
                        headcountExtendedFieldName = Utilities.GetSubcontractorCustomListFieldName(
                                                    hoursWorkedRow[Constants.FieldReportSubcontractorHoursWorked.Classification].ToString(),
                                                    Constants.FieldReportSubcontractorHoursWorked.HeadCount);

                        // For now, in the rare case that the classifications have changed, ignore missing fields.
                        // Proper Fix is to delete records with no table representation.
                        try
                        {
                            // An ArgumentException here means the classification has no column in
                            // this table, and that pair is skipped. The headcount is assigned
                            // first, so it may already be set when the hours assignment throws.
                            row[headcountExtendedFieldName] = hoursWorkedRow[Constants.FieldReportSubcontractorHoursWorked.HeadCount];
                            row[hoursExtendedFieldName] = hoursWorkedRow[Constants.FieldReportSubcontractorHoursWorked.HoursWorked];
                            row.AcceptChanges();
                        }
                        catch (ArgumentException)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each new column copies its type, AllowDBNull and ReadOnly from the matching column in
        /// the hours table, so values copy across unchanged. The Contains checks mean activating
        /// again adds nothing twice.
        /// </summary>
        private void AddSubcontractorExtendedColumns()
        {
            // Add extended columns for dynamic custom list items
            DataTable subcontractorTable = _fieldReports.Tables[Constants.FieldReportSubcontractor.TableName];
            DataTable hoursWorkedTable = _fieldReports.Tables[Constants.FieldReportSubcontractorHoursWorked.TableName];
            string columnName;

            foreach (string personnelClassification in _classifications)
            {
                // do the headcount extended column first
                columnName = Utilities.GetSubcontractorCustomListFieldName(personnelClassification,
                                                                           Constants.FieldReportSubcontractorHoursWorked.HeadCount);

                if (!subcontractorTable.Columns.Contains(columnName))
                {
                    DataColumn column = new DataColumn();
                    column.ColumnName = columnName;
                    column.DataType = hoursWorkedTable.Columns[Constants.FieldReportSubcontractorHoursWorked.HeadCount].DataType;
                    column.AllowDBNull = hoursWorkedTable.Columns[Constants.FieldReportSubcontractorHoursWorked.HeadCount].AllowDBNull;
                    column.ReadOnly = hoursWorkedTable.Columns[Constants.FieldReportSubcontractorHoursWorked.HeadCount].ReadOnly;
                    // It is important to set this extended property so that the setValue operations work properly
                    // later on when the data table is accessed via an entity.
                    // If not defined, the ColumnName will be the empty string. This happens when evaluation is replaced
                    // with entity run.
                    // TO reproduce - instead of evaluating this data table extension, add an aof file with a runoperation
                    //  then open the new entity
                    column.ExtendedProperties.Add("ColumnName",
                                                  columnName);
                    // The caption is set equal to the name.
                    column.Caption = columnName;
                    subcontractorTable.Columns.Add(column);
                }

                // Do for hours as well
                columnName = Utilities.GetSubcontractorCustomListFieldName(personnelClassification,
                                                                           Constants.FieldReportSubcontractorHoursWorked.HoursWorked);
                if (!subcontractorTable.Columns.Contains(columnName))
                {
                    DataColumn column = new DataColumn();
                    column.ColumnName = columnName;
                    column.DataType = hoursWorkedTable.Columns[Constants.FieldReportSubcontractorHoursWorked.HoursWorked].DataType;
                    column.AllowDBNull = hoursWorkedTable.Columns[Constants.FieldReportSubcontractorHoursWorked.HoursWorked].AllowDBNull;
                    column.ReadOnly = hoursWorkedTable.Columns[Constants.FieldReportSubcontractorHoursWorked.HoursWorked].ReadOnly;
                    // It is important to set this extended property so that the setValue operations work properly
                    // later on when the data table is accessed via an entity.
                    // If not defined, the ColumnName will be the empty string. This happens when evaluation is replaced
                    // with entity run.
                    // TO reproduce - instead of evaluating this data table extension, add an aof file with a runoperation
                    //  then open the new entity
                    column.ExtendedProperties.Add("ColumnName",
                                                  columnName);
                    column.Caption = columnName;
                    subcontractorTable.Columns.Add(column);
                }

                // Make sure NewRow picks up these columns
                subcontractorTable.AcceptChanges();
            }
        }

        /// <summary>
        /// Runs only when activity rows exist. Percent complete is fetched for every row.
        /// </summary>
        private void PrefillWorkActivitiesExtendedColumns()
        {
            // Fill with extended information fetched from Job Cost row by row -- not always the current time period
            if (_fieldReports.FieldReportWorkActivitiesAndProgress.Rows.Count > 0)
            {
                // The job is taken from the first FieldReport row, so that row must exist whenever
                // activity rows do.
                string job = _fieldReports.FieldReport.Rows[0][Constants.FieldReport.Job].ToString();

                foreach (DataRow row in _fieldReports.FieldReportWorkActivitiesAndProgress.Rows)
                {
                    string extra = row[Constants.FieldReportWorkActivitiesAndProgress.Extra].ToString();
                    string costCode = row[Constants.FieldReportWorkActivitiesAndProgress.CostCode].ToString();
                    string category = row[Constants.FieldReportWorkActivitiesAndProgress.Category].ToString();
                    row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete] = _jcd.GetPercentComplete(job, extra, costCode, category);
                    // Units in place and UOM are looked up by cost code without category, so they
                    // are fetched only when a cost code is present.
                    if (costCode.Length != 0)
                    {
                        row[Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace] = _jcd.GetProductionUnitsInPlace(job, extra, costCode);
                        row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsUOM] = _jcd.GetProductionUnitsUOM(job, extra, costCode);
                    }

                    // Accepted so the prefilled values are not treated as pending changes.
                    row.AcceptChanges();
                }    
            }
        }


        /// <summary>
        /// Each column is added only if missing. Adding a name that already exists would throw
        /// DuplicateNameException on a repeated activation.
        /// </summary>
        private void AddWorkActivitiesExtendedColumns()
        {
            // Work Activity table columns
            if (!_fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Contains(Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete))
            {
                DataColumn pColumn = new DataColumn();
                pColumn.ColumnName = Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete;
                pColumn.DataType = typeof(Double);
                pColumn.AllowDBNull = true;
                pColumn.ReadOnly = false;
                pColumn.Caption = "Current Percent Complete";
                _fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Add(pColumn);
            }

            if (!_fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Contains(Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace))
            {
                DataColumn cuipColumn = new DataColumn();
                cuipColumn.ColumnName = Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace;
                cuipColumn.DataType = typeof(Double);
                cuipColumn.AllowDBNull = true;
                cuipColumn.ReadOnly = false;
                cuipColumn.Caption = "Current Production Units In Place";
                _fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Add(cuipColumn);
            }

            if (!_fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Contains(Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsUOM))
            {
                DataColumn uomColumn = new DataColumn();
                uomColumn.ColumnName = Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsUOM;
                uomColumn.DataType = typeof(string);
                uomColumn.AllowDBNull = true;
                uomColumn.ReadOnly = false;
                uomColumn.Caption = "Production Units UOM";
                _fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Add(uomColumn);
            }
            
            // Apply transactions to JC column for transaction service
            if (!_fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Contains(Constants.FieldReportWorkActivitiesAndProgress.ProcessPCTransactions))
            {
                // With DefaultValue false, both rows already in the table and new rows read false
                // rather than DBNull.
                DataColumn ppccColumn = new DataColumn(Constants.FieldReportWorkActivitiesAndProgress.ProcessPCTransactions, typeof(bool));
                ppccColumn.DefaultValue = false;
                _fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Add(ppccColumn);
            }

            if (!_fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Contains(Constants.FieldReportWorkActivitiesAndProgress.ProcessPUIPTransactions))
            {
                DataColumn ppuipcColumn = new DataColumn(Constants.FieldReportWorkActivitiesAndProgress.ProcessPUIPTransactions, typeof(bool));
                ppuipcColumn.DefaultValue = false;
                _fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Add(ppuipcColumn);
            }
        }
        #endregion
    }
}
