using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;
using Sage.ELNETIA.FieldReportsBusiness;
using Sage.ELNETIA.FieldReportsBusiness.Agents;
using Sage.ELNETIA.FieldReportsBusiness.Services;
using Sage.FieldReports.Entities;
using Constants = Sage.ELNETIA.FieldReportsBusiness.Constants;

namespace Start
{
    /// <summary>
    /// The report screen's sections: a row added or changed, a section prefilled from the previous report, and the save
    /// (validation, save only when changed, the report's contacts to the job's contact list).
    /// </summary>
    public static partial class Program
    {
        /// <summary>
        /// field-report set COMPANY ID SECTION [ROW] COLUMN=VALUE...: the row whose key is ROW (the header when SECTION is
        /// FieldReport), else a new row, edited cell by cell as on the screen (a cell typed with its own value is not
        /// written, an empty value clears the cell), then saved.
        /// </summary>
        static void SetFieldReportRow(string[] args)
        {
            if (args.Length < 3)
                throw new ArgumentException("usage: field-report set COMPANY ID SECTION [ROW] COLUMN=VALUE...");
            IEntityService service;
            TaskSession task;
            FieldReportDataSet report = OpenFieldReport(args[1], out service, out task);
            DataTable section = Section(report, args[2]);
            string[] assignments = args.Skip(3).ToArray();
            DataRow row;
            if (section == report.FieldReport)
                row = section.Rows[0];
            else if (assignments.Length > 0 && !assignments[0].Contains("="))
            {
                row = section.Rows.Find(Convert.ChangeType(assignments[0], section.PrimaryKey[0].DataType, CultureInfo.InvariantCulture));
                if (row == null)
                    throw new ArgumentException("no row " + assignments[0] + " in " + section.TableName);
                assignments = assignments.Skip(1).ToArray();
            }
            else
                row = section.NewRow();
            try
            {
                foreach (string assignment in assignments)
                {
                    string[] parts = assignment.Split(new[] { '=' }, 2);
                    DataColumn column = section.Columns[parts[0]];
                    if (column == null || parts.Length < 2)
                        throw new ArgumentException("no column " + assignment + " in " + section.TableName);
                    object value = parts[1].Length == 0 ? DBNull.Value : Convert.ChangeType(parts[1], column.DataType, CultureInfo.InvariantCulture);
                    if (!row[column].Equals(value))
                        row[column] = value;
                }
                if (row.RowState == DataRowState.Detached)
                    section.Rows.Add(row);
            }
            catch (RowColumnException refused)
            {
                Console.WriteLine("Refused: " + refused.Message);
                return;
            }
            if (SaveFieldReport(service, task, report))
                PrintRow(row, new ContactNameRetrievalService());
        }

        /// <summary>
        /// field-report prefill COMPANY ID SECTION: the section's rows replaced by those of the previous report of the same
        /// job and type (the section's logged data columns; payroll time not as batched or sent), then saved.
        /// </summary>
        static void PrefillFieldReportSection(string[] args)
        {
            if (args.Length < 3)
                throw new ArgumentException("usage: field-report prefill COMPANY ID SECTION");
            IEntityService service;
            TaskSession task;
            FieldReportDataSet report = OpenFieldReport(args[1], out service, out task);
            DataTable section = Section(report, args[2]);
            DataRow header = report.FieldReport.Rows[0];
            var prefill = new SectionPrefillService();
            prefill.SetPrefillColumns(section.TableName, ((string[])ConstantsOf(section.TableName, "FieldsToLog"))
                .Except(new[] { Constants.FieldReportPayrollTime.Batch, Constants.FieldReportPayrollTime.SentToPayroll }).ToArray());
            prefill.SetParameters(header[Constants.FieldReport.Job].ToString(), header[Constants.FieldReport.ReportType].ToString(), (double)header[Constants.FieldReport.FieldReportId]);
            try
            {
                if (!prefill.PrefillSection(new SortableDataView(section.DefaultView), section.TableName, task, () =>
                {
                    Console.WriteLine("Replace the " + section.Rows.Count + " row(s) of " + section.TableName + "? Yes");
                    return true;
                }))
                {
                    Console.WriteLine("Nothing to prefill: no previous report of this job and type has rows in " + section.TableName);
                    return;
                }
            }
            catch (RowColumnException refused)
            {
                Console.WriteLine("Refused: " + refused.Message);
                return;
            }
            if (SaveFieldReport(service, task, report))
                foreach (DataRow row in section.Rows)
                {
                    Console.WriteLine("  -");
                    PrintRow(row, new ContactNameRetrievalService());
                }
        }

        /// <summary>Opens a saved report as its screen does: warnings shown, and a new section row belongs to the report.</summary>
        static FieldReportDataSet OpenFieldReport(string id, out IEntityService service, out TaskSession task)
        {
            double reportId = double.Parse(id, CultureInfo.InvariantCulture);
            if (!Utilities.DoesFieldReportExist(reportId))
                throw new ArgumentException("no field report " + id);
            service = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());
            task = new TaskSession();
            task.MessageBoard().TargetCache.AddRunningTarget("Warning", new WarningTarget());
            FieldReportDataSet report = Utilities.GetFieldReportDataSet(service, task, reportId, "");
            foreach (DataTable section in report.Tables)
            {
                string reportIdColumn = (string)ConstantsOf(section.TableName, "FieldReportId");
                if (reportIdColumn != null && section != report.FieldReport)
                    section.TableNewRow += (sender, e) => e.Row[reportIdColumn] = reportId;
            }
            return report;
        }

        static DataTable Section(FieldReportDataSet report, string name)
        {
            DataTable section = report.Tables[name];
            if (section == null || section == report.PJDocumentContact)
                throw new ArgumentException("no section " + name + "; the sections: " + string.Join(", ", report.Tables.Cast<DataTable>().Select(table => table.TableName).Where(table => table != report.PJDocumentContact.TableName)));
            return section;
        }

        /// <summary>A static property of a table's Constants class (null when it has none).</summary>
        static object ConstantsOf(string tableName, string property)
        {
            Type table = typeof(Constants).GetNestedType(tableName);
            PropertyInfo info = table == null ? null : table.GetProperty(property);
            return info == null ? null : info.GetValue(null, null);
        }

        /// <summary>
        /// Saves the report when it is valid and changed; the save's own checks may refuse it. Then the report's contacts go to
        /// the job's contact list. Returns whether it was saved.
        /// </summary>
        static bool SaveFieldReport(IEntityService service, TaskSession task, FieldReportDataSet report)
        {
            DataRow header = report.FieldReport.Rows[0];
            var validation = new ValidationService();
            try
            {
                validation.FieldReportValid(header);
                if (!validation.FieldReportChanged(new FieldReportDataManager { ParentRow = header, taskSession = task }))
                {
                    Console.WriteLine("No changes to save");
                    return false;
                }
                service.UpdateEntity(report);
            }
            catch (Exception refused) when (refused is RowColumnException || refused is RulesValidationException)
            {
                Console.WriteLine("Not saved: " + refused.Message);
                return false;
            }
            AddContactsToJobContactList(task, report);
            Console.WriteLine("Saved field report " + Text(header[Constants.FieldReport.FieldReportId]));
            return true;
        }

        /// <summary>The contacts of the report's contact columns (Constants.*.FieldsForJCL) added to its job's contact list.</summary>
        static void AddContactsToJobContactList(TaskSession task, FieldReportDataSet report)
        {
            var contacts = new StringCollection();
            foreach (DataTable section in report.Tables)
                foreach (string field in (string[])ConstantsOf(section.TableName, "FieldsForJCL") ?? new string[0])
                    foreach (DataRow row in section.Rows)
                        if (row[field].ToString().Length > 0 && !contacts.Contains(row[field].ToString()))
                            contacts.Add(row[field].ToString());
            task.SetValue("PJJobID", report.FieldReport.Rows[0][Constants.FieldReport.Job]);
            task.SetValue("ABContactIDCollection", contacts);
            new PJJobInteropAddToJCLAgent().Activate(task, report.FieldReport);
        }

        /// <summary>The contact list of the report's job, by name.</summary>
        static void PrintJobContactList(IEntityService service, string job)
        {
            var contacts = new ContactNameRetrievalService();
            DataTable list = service.GetEntity("JobContacts", "ContactsForJob", new Hashtable { { "@JOBNUM", job } }).Tables[0];
            Console.WriteLine("Job " + job + " contact list: " + string.Join(", ", list.Rows.Cast<DataRow>().Select(row => contacts.RetrieveContactName(row["CTID"].ToString()))));
        }
    }
}
