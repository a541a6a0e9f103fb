using System;
using System.Collections;
using System.Data;
using Sage.Data.ELNETIA;
using Sage.Data.AOF;
using Sage.FieldReports.Entities;
using Sage.Business.AOF;
using Sage.Business.ELNETIA;
using Sage.AOF;
using System.Collections.Specialized;
using Sage.Diagnostics;
using Interop.tsGoldSuiteManager;
using Interop.tsAuthInterfaces;
using Interop.tsFactoryManager;
using Interop.tsObjectFactory;
using System.Collections.Generic;

namespace Sage.ELNETIA.FieldReportsBusiness
{
    /// <summary>
    /// This static class contains utility methods for the FieldReports dll
    /// </summary>
    public static class Utilities
    {
        #region Static Members
        //MetaData and RLS Manager obtained off this suite manager object
        private static SuiteManagerClass _suiteManager;
        /// <summary>
        /// Both COM objects are created lazily by the properties below and then kept for the life
        /// of the process.
        /// </summary>
        private static IRecordLevelSecurity _rlsManager;
        #endregion

        #region Public static methods
        /// <summary>
        /// This method is used to fill the Field Report DataSet based on the
        /// corresponding FieldReportID.
        /// </summary>
        /// <param name="entityService">EntityService</param>
        /// <param name="taskSession">ELNETIATaskSession</param>
        /// <param name="FRID">FieldReportID</param>
        /// <param name="WhereClause">WhereClause</param>
        /// <returns>FieldReportDataSet</returns>
        public static FieldReportDataSet GetFieldReportDataSet(IEntityService entityService, 
            Sage.AOF.TaskSession taskSession, double FRID, string WhereClause)
        {
            // Keys are table names in FieldReportDataSet and values are the entity queries that
            // fill them; every query receives the same @FieldReportId and @WhereClause.
            // Dictionary.Add throws on a repeated key, so each table can appear only once.
            Dictionary<string, string> entityNames = new Dictionary<string, string>();

            entityNames.Add("FieldReport", "HeaderForID");
            entityNames.Add("FieldReportEquipment", "EquipmentsForFieldReport");
            entityNames.Add("FieldReportEvent", "EventsForFieldReport");
            entityNames.Add("FieldReportExtraWorkOrderChangeOrder", "ExtrasWorkOrdersChangeOrdersForFieldReport");
            entityNames.Add("FieldReportJournalEntry", "JournalEntriesForFieldReport");
            entityNames.Add("FieldReportLabor", "LaborsForFieldReport");
            entityNames.Add("FieldReportMaterial", "MaterialsForFieldReport");
            entityNames.Add("FieldReportSubcontractor", "SubcontractorsForFieldReport");
            entityNames.Add("FieldReportSubcontractorHoursWorked", "SubcontractorHoursWorkedForFieldReportID");
            entityNames.Add("FieldReportVisitor", "VisitorsForFieldReport");
            entityNames.Add("FieldReportWeatherSiteCondition", "WeatherSiteConditionsForFieldReport");
            entityNames.Add("FieldReportWorkActivitiesAndProgress", "WorkActivitiesAndProgressForFieldReport");
            entityNames.Add("FieldReportPayrollTime", "PayrollTimeForFieldReport");

            Hashtable parameters = new Hashtable();
            // FRID is passed as a double, matching the (double) casts used on field report ids
            // elsewhere in this class.
            parameters.Add("@FieldReportId", FRID);
            parameters.Add("@WhereClause", WhereClause);

            FieldReportDataSet ds = new FieldReportDataSet();
            entityService.FillTypedEntitySet(ds, entityNames, parameters, taskSession);

            //If no field report is found then a new row is programatically
            //inserted in Field Report, so that at all times there'll be a 
            //Field report row to display.
            if (ds.FieldReport.Rows.Count == 0)
            {
                // The placeholder row takes the column defaults of the typed table and is added in
                // the Added state, so it has no database counterpart until saved.
                FieldReportDataSet.FieldReportRow row = ds.FieldReport.NewFieldReportRow();
                ds.FieldReport.AddFieldReportRow(row);
            }

            //Add a focus row to the FieldReport Table so that only one Field Report will be 
            //shown in the Field Report view.  This includes new and existing Field Reports.
            //The focus row is only added when one Field Report exists.  Since no pk 
            //constraint is defined between tables in Field Report, there are scenarios where
            //the Dataset will be cross producted based on the children records of the parent
            //record.  The scenario could be large or small depending on the number of children
            //records.
            if (ds.FieldReport.Rows.Count == 1)
            {
                // FOCUS_ROW is set only when exactly one header row exists, including the
                // placeholder added above; with several header rows no focus row is recorded, and
                // readers of this property must handle its absence.
                ds.FieldReport.ExtendedProperties["FOCUS_ROW"] = ds.FieldReport.Rows[0];
            }

            return ds;
        }
        /// <summary>
        /// This method is used to fill the Field Report DataSet with data from the Field 
        /// Report immediately prior to the present one based on the corresponding FieldReportID. 
        /// This does not return a full dataset - only merely header information from the 
        /// previous field report.  
        /// </summary>
        /// <param name="job">Job related to the Field Report</param>
        /// <param name="reportType">Report Type of the Field Report</param>
        /// <param name="frID">FieldReportID</param>
        /// <param name="entityService">Entity Service</param>
        /// <param name="taskSession">Task Session</param>
        /// <returns>FieldReportDataSet</returns>
        public static FieldReportDataSet GetPreviousFieldReportDataSetForPrefill(
            string job, string reportType, double frID, 
            IEntityService entityService, TaskSession taskSession)
        {
            //Default to returning null dataset to avoid any unexpected error 
            FieldReportDataSet ds = null;

            Hashtable parameters = new Hashtable();
            parameters.Add("@Job", job);
            parameters.Add("@ReportType", reportType);
            parameters.Add("@FieldReportId", frID);

            //Get any headers with this same job and report type, descending based on the field report index, 
            //except the present one
            DataSet lookUpDS = entityService.GetEntity(
                "FieldReport", 
                "HeadersForJobReportTypeSortedByFieldReportIndex", 
                parameters, 
                taskSession, 
                true);

            // Returns null when no other report shares the job and report type, so callers must
            // check for null before using the result.
            if (lookUpDS.Tables["FieldReport"].Rows.Count > 0)
            {
                // Row 0 is taken as the immediate predecessor, which relies on the query's
                // descending sort. The unboxing cast requires FRID to be stored as a double.
                double previousFRID = (double)lookUpDS.Tables["FieldReport"].Rows[0]["FRID"];
                // The full typed dataset of the previous report is loaded here, child tables
                // included.
                ds = GetFieldReportDataSet(entityService, taskSession, previousFRID, "");
            }

            return ds;
        }

        /// <summary>
        /// This method gets the default (i.e. "System Record") report type for the 
        /// Field Reports custom list 585.
        /// </summary>
        /// <returns>A string containing the name of the default report type</returns>
        public static string DefaultFieldReportType()
        {
            FormattingService appSvc = new FormattingService();
            DataTable dt = appSvc.GetCustomListForFieldCode(Constants.FieldReport.ReportTypeCustomListFieldCode);
            string defReportType = "";
            // The first row flagged Default wins; with no flagged row, defReportType is returned
            // as initialised. The casts require Default and Description to hold non-null bool and
            // string values.
            foreach (DataRow row in dt.Rows)
            {
                bool defFlag = (bool) row["Default"];
                if (defFlag == true)
                {
                    defReportType = (string) row["Description"];
                    break;
                }
            }

            return defReportType;
        }

        /// <summary>
        /// This method gets the default (i.e. "System Record") report type for the 
        /// Field Reports custom list 585.
        /// </summary>
        /// <returns>The integer ID of the first non-default report type</returns>
        public static uint DefaultFieldReportTypeId()
        {
            FormattingService appSvc = new FormattingService();
            DataTable dt = appSvc.GetCustomListForFieldCode(Constants.FieldReport.ReportTypeCustomListFieldCode);
            string defReportType = "";
            uint frTypeId = 0;
            foreach (DataRow row in dt.Rows)
            {
                bool defFlag = (bool)row["Default"];
                if (defFlag == true)
                {
                    defReportType = (string)row["Description"];
                    break;
                }
            }

            // Second pass: looks for a row not flagged Default whose Description equals the
            // default's Description, using String.Compare (culture-sensitive, case-sensitive).
            // There is no break, so the last such row's Id wins; with no match the result is 0.
            foreach (DataRow row in dt.Rows)
            {
                bool defFlag = (bool)row["Default"];
                if ((defFlag == false) && 
                    (String.Compare(row["Description"].ToString(),defReportType)==0))
                {
                    // The unboxing cast requires Id to be stored as UInt32; any other numeric type
                    // throws InvalidCastException.
                    frTypeId = (uint)row["Id"];
                }
            }

            return frTypeId;
        }

        /// <summary>
        /// Convert the integer code representing an internal report type
        /// to a custom-defined report type. 
        /// </summary>
        /// <param name="reportType">An integer in range 1..n where n is the number 
        /// of report types</param>
        /// <returns>The string name of the report type, e.g. Maintenance. If the 
        /// code is out of range, an empty string is returned.</returns>
        public static string ConvertReportTypeToString(int reportType)
        {
            string retVal = "";
            FormattingService appSvc = new FormattingService();
            string defValue = "";
            StringCollection sc = Utilities.GetCustomListItems(
                Constants.FieldReport.ReportTypeCustomListFieldCode, appSvc, ref defValue);
            // reportType is 1-based over the sanitized list order: 1 gives sc[0], and with three
            // items 3 gives sc[2], while 0 or 4 fall outside and leave retVal unchanged.
            if ((reportType >= 1) && (reportType <= sc.Count))
            {
                retVal = sc[reportType - 1];
            }
            return retVal;
        }

            /// <summary>
            /// To check if the value being entered is already present in the DataSet.
            /// If the Value already exists then the corresponding row is returned.  
            /// Else, null value is returned.
            /// </summary>
            /// <param name="existingRowCollection">DataRow collection of the source Table</param>
            /// <param name="existingColName">Column name of the source Table </param>
            /// <param name="inputRow">The input row, this has the value to be searched for in the DataRow collection </param>
            /// <param name="inputColName">Column name of the input row</param>
            /// <returns></returns>
        public static bool ValueExists(DataRowCollection existingRowCollection, string existingColName, DataRow inputRow, string inputColName)
        {
            //Default return value.
            bool AlreadyExists = false;

            ArgumentValidator.ValidateNonNullReference(existingRowCollection, "existingRowCollection", typeof(Utilities).Name);
            ArgumentValidator.ValidateNonEmptyString(existingColName, "existingColName", typeof(Utilities).Name);
            ArgumentValidator.ValidateNonNullReference(inputRow, "inputRow", typeof(Utilities).Name);
            ArgumentValidator.ValidateNonEmptyString(inputColName, "inputColName", typeof(Utilities).Name);

            // Stops at the first match; duplicate values in the collection do not change the
            // result.
            foreach (DataRow row in existingRowCollection)
            {
                //Arguments are of the same type.  
                ArgumentValidator.ValidateIsInstanceOfType(inputRow[inputColName], "Input Column Type", typeof(Utilities).Name, row[existingColName].GetType());

                if (row[existingColName].Equals(inputRow[inputColName]))
                {
                    AlreadyExists = true;
                    break;
                }
            }

            return AlreadyExists;
        }

        /// <summary>
        /// This method is used to get the values contained in the custom list.
        /// </summary>
        /// <param name="fieldCode"></param>
        /// <param name="fm"></param>
        /// <returns></returns>
        public static StringCollection GetCustomListItems(int fieldCode, FormattingService fm, ref string defItem)
        {
            StringCollection sc = new StringCollection();
            DataTable customListDescriptionsWithoutSpaces = fm.GetSanitizedCustomListForFieldCode(fieldCode);

            // When the sanitized list is null, an empty collection is returned and defItem keeps
            // whatever value the caller passed in.
            if (customListDescriptionsWithoutSpaces != null)
            {
                string defValue = "";
                foreach (DataRow row in customListDescriptionsWithoutSpaces.Rows)
                {
                    sc.Add(row["Description"].ToString());
                    // No break here: every description is collected, and if several rows are
                    // flagged Default the last one becomes defItem. The cast requires Default to
                    // be a non-null bool.
                    if ((bool)row["Default"])
                    {
                        defValue = row["Description"].ToString();
                    }
                }
                defItem = defValue;
            }
            return sc;
        }

        /// <summary>
        /// This method is used to get the subcontractor custom list field names used in the database.
        /// </summary>
        /// <param name="classification"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static string GetSubcontractorCustomListFieldName(string classification, string fieldName)
        {
            string fieldValue = string.Empty;
            // Builds a column name by suffixing the classification: "Electrical" with HeadCount
            // gives "Electrical_Head_Count". Any other fieldName throws ArgumentException.
            if (fieldName == Constants.FieldReportSubcontractorHoursWorked.HeadCount)
                fieldValue = classification + "_Head_Count";
            else if (fieldName == Constants.FieldReportSubcontractorHoursWorked.HoursWorked)
                fieldValue = classification + "_Hours_Worked";
            else
                throw new ArgumentException("Field Name is neither HeadCount or HoursWorked.", "Utilities GetSubcontractorCustomListFieldName");

            return fieldValue;
        }

        /// <summary>
        /// Used to get the custom field mapping names for a table.
        /// </summary>
        /// <param name="tableName">Table name to find names for.</param>
        /// <returns>Array of field mapping names in the table.</returns>
        public static string[] GetCustomFieldMappingNames(string tableName)
        {
            string[] fieldNames = null;

            // Returns null for any table name not listed, so callers must check before indexing.
            // Each array has four entries in CustomField1..4 order, matching by index the array
            // GetCustomFieldColumnNames returns for the same table.
            switch (tableName)
            {
                case "FieldReportWeatherSiteCondition":

                    fieldNames = new string[]
                    {
                        Constants.FieldReportWeatherSiteCondition.CustomField1,
                        Constants.FieldReportWeatherSiteCondition.CustomField2,
                        Constants.FieldReportWeatherSiteCondition.CustomField3,
                        Constants.FieldReportWeatherSiteCondition.CustomField4
                    };
                    break;

                case "FieldReportLabor":

                    fieldNames = new string[]
                    {
                        Constants.FieldReportLabor.CustomField1,
                        Constants.FieldReportLabor.CustomField2,
                        Constants.FieldReportLabor.CustomField3,
                        Constants.FieldReportLabor.CustomField4
                    };
                    break;

                case "FieldReportSubcontractor":

                    fieldNames = new string[]
                    {
                        Constants.FieldReportSubcontractor.CustomField1,
                        Constants.FieldReportSubcontractor.CustomField2,
                        Constants.FieldReportSubcontractor.CustomField3,
                        Constants.FieldReportSubcontractor.CustomField4
                    };
                    break;

                case "FieldReportEquipment":

                    fieldNames = new string[]
                    {   Constants.FieldReportEquipment.CustomField1,
                        Constants.FieldReportEquipment.CustomField2,
                        Constants.FieldReportEquipment.CustomField3,
                        Constants.FieldReportEquipment.CustomField4
                    };
                    break;

                case "FieldReportMaterial":

                    fieldNames = new string[]
                    {
                        Constants.FieldReportMaterial.CustomField1,
                        Constants.FieldReportMaterial.CustomField2,
                        Constants.FieldReportMaterial.CustomField3,
                        Constants.FieldReportMaterial.CustomField4,
                    };
                    break;

                case "FieldReportWorkActivitiesAndProgress":

                    fieldNames = new string[]
                    {
                        Constants.FieldReportWorkActivitiesAndProgress.CustomField1,
                        Constants.FieldReportWorkActivitiesAndProgress.CustomField2,
                        Constants.FieldReportWorkActivitiesAndProgress.CustomField3,
                        Constants.FieldReportWorkActivitiesAndProgress.CustomField4,
                    };
                    break;

                case "FieldReportExtraWorkOrderChangeOrder":

                    fieldNames = new string[]
                    {
                        Constants.FieldReportExtraWorkOrderChangeOrder.CustomField1,
                        Constants.FieldReportExtraWorkOrderChangeOrder.CustomField2,
                        Constants.FieldReportExtraWorkOrderChangeOrder.CustomField3,
                        Constants.FieldReportExtraWorkOrderChangeOrder.CustomField4,
                    };
                    break;

                case "FieldReportEvent":

                    fieldNames = new string[]
                    {
                        Constants.FieldReportEvent.CustomField1,
                        Constants.FieldReportEvent.CustomField2,
                        Constants.FieldReportEvent.CustomField3,
                        Constants.FieldReportEvent.CustomField4,
                    };
                    break;

                case "FieldReportVisitor":

                    fieldNames = new string[]
                    {
                        Constants.FieldReportVisitor.CustomField1,
                        Constants.FieldReportVisitor.CustomField2,
                        Constants.FieldReportVisitor.CustomField3,
                        Constants.FieldReportVisitor.CustomField4,
                    };
                    break;

                case "FieldReportJournalEntry":

                    fieldNames = new string[]
                    {
                        Constants.FieldReportJournalEntry.CustomField1,
                        Constants.FieldReportJournalEntry.CustomField2,
                        Constants.FieldReportJournalEntry.CustomField3,
                        Constants.FieldReportJournalEntry.CustomField4,
                    };
                    break;

                case "FieldReportPayrollTime":

                    fieldNames = new string[]
                    {
                        Constants.FieldReportPayrollTime.CustomField1,
                        Constants.FieldReportPayrollTime.CustomField2,
                        Constants.FieldReportPayrollTime.CustomField3,
                        Constants.FieldReportPayrollTime.CustomField4,
                    };
                    break;
            }

            return fieldNames;
        }

        /// <summary>
        /// Used to get the custom field mapping table names and column names for a table.
        /// </summary>
        /// <param name="tableName">Table name to find names for.</param>
        /// <returns>Array of Colum name strings.</returns>
        public static string[] GetCustomFieldColumnNames(string tableName)
        {
            string[] fieldNames = null;

            // Each name is "%" + field code + "I"; a field code of 123 gives "%123I". Index i here
            // corresponds to index i in GetCustomFieldMappingNames, and unlisted tables return
            // null.
            switch (tableName)
            {
                case "FieldReportWeatherSiteCondition":

                    fieldNames = new string[]
                    {
                        "%" + Constants.FieldReportWeatherSiteCondition.CustomField1FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportWeatherSiteCondition.CustomField2FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportWeatherSiteCondition.CustomField3FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportWeatherSiteCondition.CustomField4FieldCode.ToString()+ "I",
                    };
                    break;

                case "FieldReportLabor":

                    fieldNames = new string[]
                    {
                        "%" + Constants.FieldReportLabor.CustomField1FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportLabor.CustomField2FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportLabor.CustomField3FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportLabor.CustomField4FieldCode.ToString()+ "I",
                    };
                    break;

                case "FieldReportSubcontractor":

                    fieldNames = new string[]
                    {
                        "%" + Constants.FieldReportSubcontractor.CustomField1FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportSubcontractor.CustomField2FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportSubcontractor.CustomField3FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportSubcontractor.CustomField4FieldCode.ToString()+ "I",
                    };
                    break;

                case "FieldReportEquipment":

                    fieldNames = new string[]
                    {
                        "%" + Constants.FieldReportEquipment.CustomField1FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportEquipment.CustomField2FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportEquipment.CustomField3FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportEquipment.CustomField4FieldCode.ToString()+ "I"
                    };
                    break;

                case "FieldReportMaterial":

                    fieldNames = new string[]
                    {
                        "%" + Constants.FieldReportMaterial.CustomField1FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportMaterial.CustomField2FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportMaterial.CustomField3FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportMaterial.CustomField4FieldCode.ToString()+ "I",
                    };
                    break;

                case "FieldReportWorkActivitiesAndProgress":

                    fieldNames = new string[]
                    {
                        "%" + Constants.FieldReportWorkActivitiesAndProgress.CustomField1FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportWorkActivitiesAndProgress.CustomField2FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportWorkActivitiesAndProgress.CustomField3FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportWorkActivitiesAndProgress.CustomField4FieldCode.ToString()+ "I",
                    };
                    break;

                case "FieldReportExtraWorkOrderChangeOrder":

                    fieldNames = new string[]
                    {
                        "%" + Constants.FieldReportExtraWorkOrderChangeOrder.CustomField1FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportExtraWorkOrderChangeOrder.CustomField2FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportExtraWorkOrderChangeOrder.CustomField3FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportExtraWorkOrderChangeOrder.CustomField4FieldCode.ToString()+ "I",
                    };
                    break;

                case "FieldReportEvent":

                    fieldNames = new string[]
                    {
                        "%" + Constants.FieldReportEvent.CustomField1FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportEvent.CustomField2FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportEvent.CustomField3FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportEvent.CustomField4FieldCode.ToString()+ "I",
                    };
                    break;

                case "FieldReportVisitor":

                    fieldNames = new string[]
                    {
                        "%" + Constants.FieldReportVisitor.CustomField1FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportVisitor.CustomField2FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportVisitor.CustomField3FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportVisitor.CustomField4FieldCode.ToString()+ "I"
                    };
                    break;

                case "FieldReportJournalEntry":

                    fieldNames = new string[]
                    {
                        "%" + Constants.FieldReportJournalEntry.CustomField1FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportJournalEntry.CustomField2FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportJournalEntry.CustomField3FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportJournalEntry.CustomField4FieldCode.ToString()+ "I",
                    };
                    break;

                case "FieldReportPayrollTime":

                    fieldNames = new string[]
                    {
                        "%" + Constants.FieldReportPayrollTime.CustomField1FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportPayrollTime.CustomField2FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportPayrollTime.CustomField3FieldCode.ToString()+ "I",
                        "%" + Constants.FieldReportPayrollTime.CustomField4FieldCode.ToString()+ "I",
                    };
                    break;
            }

            return fieldNames;
        }

        /// <summary>
        /// This method is used to get the values of a custom list.  The values are sanitized what ever that is.
        /// </summary>
        /// <param name="fieldCode"></param>
        /// <param name="fm"></param>
        /// <param name="defItem"></param>
        /// <returns></returns>
        public static DataTable GetCustomList(int fieldCode, FormattingService fm, ref string defItem)
        {
            // The default description is read from the unsanitized list, first flagged row only,
            // while the table returned is the sanitized one; the two lists are fetched separately.
            DataTable customListWhichHasTheDefaultDescription = fm.GetCustomListForFieldCode(fieldCode);
            string defValue = "";
            foreach (DataRow row in customListWhichHasTheDefaultDescription.Rows)
            {
                bool defFlag = (bool)row["Default"];
                if (defFlag == true)
                {
                    defValue = (string)row["Description"];
                    break;
                }
            }

            DataTable customListDescriptionsWithoutSpaces = fm.GetSanitizedCustomListForFieldCode(fieldCode);
            // defItem is always overwritten, even when no row is flagged Default.
            defItem = defValue;

            return customListDescriptionsWithoutSpaces;
        }

        /// <summary>
        /// This method is used to tell if there are transactions that need to be posted to job costing. 
        /// 
        /// **This does not tell IF the transactions were posted - simply tells if there are transactions that 
        /// should be.**
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool TransactionsToProcess(DataTable dt)
        {
            // Any table other than the work activities table is rejected with ArgumentException
            // before any row is read.
            if (dt.TableName != Constants.FieldReportWorkActivitiesAndProgress.TableName)
            {
                throw new System.ArgumentException("Invalid view");
            }

            bool queued = false;

            foreach (DataRow row in dt.Rows)
            {
                bool processed = false;
                
                
                // Deleted rows are skipped because reading a column of a Deleted DataRow throws
                // DeletedRowInaccessibleException.
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                
                // A row counts if either flag is true; the second flag is read only when the first
                // is false. Convert.ToBoolean throws on DBNull, so both columns need values.
                processed = Convert.ToBoolean(row[Constants.FieldReportWorkActivitiesAndProgress.ProcessPCTransactions]);

                if (!processed)
                {
                    processed = Convert.ToBoolean(row[Constants.FieldReportWorkActivitiesAndProgress.ProcessPUIPTransactions]);
                }

                if (processed)
                {
                    queued = true;
                    // One flagged row is enough, so the scan stops early.
                    break;
                }
            }

            return queued;
            
        }

        /// <summary>
        /// This method wipes out the "transaction to process" for all rows within a job costing
        /// view object.
        /// </summary>
        /// <param name="dt"></param>
        /// <returns>None.</returns>
        public static void ResetTransactionsToProcess(DataTable dt)
        {
            if (dt.TableName != Constants.FieldReportWorkActivitiesAndProgress.TableName)
            {
                throw new System.ArgumentException("Invalid view");
            }

            foreach (DataRow row in dt.Rows)
            {
                // Deleted rows are left alone because their columns cannot be written; every other
                // row gets both flags cleared.
                if (row.RowState != DataRowState.Deleted)
                {
                    row[Constants.FieldReportWorkActivitiesAndProgress.ProcessPCTransactions] = false;
                    row[Constants.FieldReportWorkActivitiesAndProgress.ProcessPUIPTransactions] = false;
                }

            }
        }

        /// <summary>
        /// This method is to tell if there are record(s) that should be processed for
        /// job costing.  
        /// 
        /// The FIRST time post has been requested for this dataset
        /// However, this public method does not tell a caller if this dataset has ever
        /// been posted - simply tells if we should look at posting it. It should be used in 
        /// conjunction with flags that tell us if the data has been posted.
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool TransactionsToProcessFirstTime(DataTable dt)
        {
            if (dt.TableName != Constants.FieldReportWorkActivitiesAndProgress.TableName)
            {
                throw new System.ArgumentException("Invalid view");
            }

            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                
                // DBNull is read as 0 on both sides, so a null and a 0 count as equal. Example:
                // PercentComplete 40 with CurrentPercentComplete null compares 40 with 0 and
                // returns true.
                double pc = 0;
                if (row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete].GetType() != typeof(System.DBNull))
                {
                    pc = Convert.ToDouble(row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete]);
                }

                double pcOld = 0;
                if (row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete].GetType() != typeof(System.DBNull))
                {
                    pcOld = Convert.ToDouble(row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete]);
                }

                // Exact double equality: 40.0 against 40.0000001 counts as a change. The first
                // differing row ends the scan.
                if (!pc.Equals(pcOld))
                {
                    return true;
                }

                double pu = 0;
                if (row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace].GetType() != typeof(System.DBNull))
                {
                    pu = Convert.ToDouble(row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace]);
                }

                double puOld = 0;
                if (row[Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace].GetType() != typeof(System.DBNull))
                {
                    puOld = Convert.ToDouble(row[Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace]);
                }

                if (!pu.Equals(puOld))
                {
                    return true;
                }

            }
            // False only when every non-deleted row has matching percent complete and production
            // unit pairs; an empty table also gives false.
            return false;
        }

        /// <summary>
        /// This method is used to provide access D3 Manager object
        /// </summary>
        public static SuiteManagerClass SuiteManager
        {
            get
            {
                // Built once and cached in a static field; nothing in this class resets it.
                if (_suiteManager == null)
                {
                    SuiteManagerClass suiteManager = new SuiteManagerClass();
                    ELNETIASession elnetiaSession = ELNETIASessionFactory.GetELNETIASession();
                    AccountingConnectionInfo cnnInfo;
                    cnnInfo = elnetiaSession.CompanyDataFolderConnection;
                    // The cast requires the company data folder connection to be an
                    // ELNETIAPervasiveConnectionInfo; any other type throws InvalidCastException.
                    // The connection is opened before it is handed to the suite manager.
                    Interop.tsGoldDataConnection.DataConnection cnn = new Interop.tsGoldDataConnection.DataConnectionClass();
                    ((Interop.tsDataConnection.IDataConnection)cnn).Connect(((ELNETIAPervasiveConnectionInfo)cnnInfo).Database);
                    suiteManager.DataConnection = (Interop.tsDataConnection.IDataConnection)cnn;

                    suiteManager.DeveloperID = "807568A0-5E88-4bfe-B856-C0240513767A";
                    // Assigned to the static field only after the connection and developer id are
                    // set, so if any step above throws, the field stays null and the next access
                    // tries again.
                    _suiteManager = suiteManager;
                }
                return _suiteManager;
            }
        }

        /// <summary>
        /// This method is used to provide access D3 RLS Manager object
        /// </summary>
        public static IRecordLevelSecurity RLSManager
        {
            get
            {
                if (_rlsManager == null)
                {
                    // Goes through SuiteManager, so the first access here also creates and
                    // connects the suite manager.
                    FactoryManager fm = (FactoryManager)(object)SuiteManager;
                    // The security manager is created by ProgID through the suite's object factory
                    // and cached; if creation throws, the field stays null and the next access
                    // tries again.
                    _rlsManager = (IRecordLevelSecurity)((IObjectFactory)fm).CreateObject("tsGoldSecurityManager.RecordLevelSecurityManager");
                }
                return _rlsManager;
            }
        }

        /// <summary>
        /// This method is used to check if a Job exists or not
        /// </summary>
        /// <param name="job">Job Number</param>
        /// <returns>Returns True if Job exists else false</returns>
        public static bool PJJobExists(string job)
        {
            // An empty job throws before any query runs.
            ArgumentValidator.ValidateNonEmptyString(job, "job", "Sage.ELNETIA.FieldReportsBusiness.Utilities");

            ELNETIASession session = ELNETIASessionFactory.GetELNETIASession();
            IEntityService entityService = EntityServiceFactory.Create(session);

            Hashtable parameters = new Hashtable();
            parameters.Add("@STATUS1", 1);
            parameters.Add("@STATUS2", 2);
            parameters.Add("@STATUS3", 3);

            DataSet ds = entityService.GetEntity("Jobs", "GetPJJobNames", parameters);
            DataTable jobDataTable = ds.Tables[0];
            foreach (DataRow row in jobDataTable.Rows)
            {
                // Exact, case-sensitive string match on JNUM against the jobs returned for the
                // three status values; leading or trailing spaces in either value prevent a match.
                if (row["JNUM"].ToString() == job)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A wrapper method to Merge the passed in FieldReport DataRow with the DataRow 
        /// that is currently selected in the DataGrid.
        /// </summary>
        /// <param name="parentRow">The original row</param>
        /// <param name="selectedRow">The currently selected DataRow in the grid</param>
        /// <param name="selectedView">The currently selected DataView of the grid</param>
        public static DataRow RefreshFieldReport(DataRow parentRow, DataRow selectedRow, DataView selectedView)
        {
            DataTable parentDT = null;
            DataTable listDT = null;
            // -1 marks that no row is selected; MergeTable treats any id not greater than 0 as a
            // request to match on the parent's first row instead.
            double frId = -1;
            
            if (selectedRow != null)
            {
                listDT = selectedRow.Table;
                // The unboxing cast requires FieldReportId to hold a double; DBNull throws.
                frId = (double)selectedRow[Constants.FieldReport.FieldReportId];
            }
            else if (selectedView != null)
            {
                //Last resort method of refreshing
                listDT = selectedView.Table;
            }

            if (parentRow != null)
            {
                parentDT = parentRow.Table;
            }
            
            // With neither selectedRow nor selectedView, listDT stays null and MergeTable returns
            // null.
            return Utilities.MergeTable(listDT, parentDT, Constants.FieldReport.FieldReportId, frId);
        }

        /// <summary>
        /// Checks whether a given FieldReportID exists in the FieldReport table 
        /// on the database.
        /// </summary>
        /// <param name="FRID">The FieldReport ID to look for.</param>
        /// <returns>
        /// True, if the FieldReportID was found in the table, or false otherwise.
        /// </returns>
        public static bool DoesFieldReportExist(double FRID)
        {
            ELNETIASession session = ELNETIASessionFactory.GetELNETIASession();
            IEntityService entityService = EntityServiceFactory.Create(session);
            Hashtable parameters = new Hashtable();
            parameters.Add("@FieldReportId", FRID);

            // Same HeaderForID query that fills the header table, here without a @WhereClause
            // parameter; any returned row means the id exists.
            DataSet ds = entityService.GetEntity("FieldReport", "HeaderForID", parameters);
            DataTable workDt = ds.Tables[0];
            if (workDt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region Private static methods
        
        /// <summary>
        /// To synchronize the data in the main grid i.e. listDT to reflect any 
        /// updatesmade to the record in the Carousel i.e. parentDT.
        /// </summary>
        /// <param name="listDT">List DataTable</param>
        /// <param name="parentDT">Parent DataTable</param>
        /// <param name="pkColName">Primary Key Column Name</param>
        /// <param name="frID">FieldReport ID</param> 
        private static DataRow MergeTable(DataTable listDT, DataTable parentDT, string pkColName, double frID)
        {
            if (listDT != null && parentDT != null)
            {
                // A positive id merges into the list row with that id. Zero or negative, such as
                // the -1 from RefreshFieldReport, means the id is taken from the parent's first
                // row, which must exist.
                if (frID.CompareTo(0) > 0)
                {
                    DoMerge(listDT, parentDT, pkColName, frID);
                }
                else
                {
                    //This gets rid of duplicated rows.
                    bool rowExists = false;

                    //Get the focus row
                    double frIDCompMin = (double)parentDT.Rows[0][pkColName];
                    
                    // Looks up the parent's id in the list so that a report already listed is
                    // updated instead of being added a second time.
                    foreach (DataRow listRow in listDT.Rows)
                    {
                        double frIDInListRow = (double)listRow[pkColName];
                        if (frIDInListRow.Equals(frIDCompMin))
                        {
                            rowExists = true;
                            break;
                        }
                    }

                    if (rowExists)
                    {
                        DoMerge(listDT, parentDT, pkColName, frIDCompMin);
                    }
                    else
                    {
                        // The new list row copies every parent column by name, so listDT must
                        // contain each column of parentDT; a missing column name throws
                        // ArgumentException. Only this branch returns a row.
                        DataRow dr = listDT.NewRow();

                        foreach (DataColumn dc in parentDT.Columns)
                        {
                            dr[dc.ColumnName] = parentDT.Rows[0][dc.ColumnName];
                        }

                        listDT.Rows.Add(dr);
                        return dr;
                    }
                }
            }

            // Reached with a null parent and a positive id: the list row with that id is removed.
            // From RefreshFieldReport, frID > 0 implies a selected row, so listDT is non-null
            // here.
            if (parentDT == null && frID.CompareTo(0) > 0)
            {
                // then it is a cancel


                foreach (DataRow listRow in listDT.Rows)
                {
                    if ((double)listRow[pkColName] == frID)
                    {
                        // remove it
                        listDT.Rows.Remove(listRow);
                        // The break is required: removing from Rows inside the foreach would make
                        // the next iteration throw InvalidOperationException. Only the first row
                        // with a matching id is removed.
                        break;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// A private method to do the actual merge from parent to list.
        /// </summary>
        /// <param name="listDT">The DataTable from the List</param>
        /// <param name="parentDT">The DataTable from the Carousel</param>
        /// <param name="pkColName">The Primary Key Column Name</param>
        /// <param name="frID">The Primary Key to Match values on</param>
        private static void DoMerge(DataTable listDT, DataTable parentDT, string pkColName, double frID)
        {
            foreach (DataRow listRow in listDT.Rows)
            {
                // No break, so every list row with a matching id is overwritten from the parent's
                // first row.
                if (((double)listRow[pkColName]).Equals(frID) )
                {
                    foreach (DataColumn dc in parentDT.Columns)
                    {
                        // The key column is skipped so the list row keeps its own id.
                        if (dc.ColumnName != pkColName)
                        {
                            listRow[dc.ColumnName] = parentDT.Rows[0][dc.ColumnName];
                        }
                    }
                    // AcceptChanges makes the copied values the row's original values, so the list
                    // row is not left in a Modified state after the merge.
                    listRow.AcceptChanges();
                }
            }
        }

        #endregion

    }
}
