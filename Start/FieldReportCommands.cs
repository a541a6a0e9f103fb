using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;
using Sage.ELNETIA.FieldReportsBusiness;
using Sage.ELNETIA.FieldReportsBusiness.Services;
using Sage.FieldReports.Entities;
using Sage.Messaging;
using Constants = Sage.ELNETIA.FieldReportsBusiness.Constants;

namespace Start
{
    /// <summary>
    /// Field report commands, as another application (job-used) or the field report screens would run them.
    /// The first argument after the command is the company data folder (choosing a company at log-in).
    /// </summary>
    public static partial class Program
    {
        static partial void AddFieldReportCommands(IDictionary<string, Action<string[]>> commands)
        {
            commands["job-used"] = args => Console.WriteLine(new FieldReportsServices().IsJobUsedOnFieldReport(Company(args, 1)[1]));
            commands["pj-settings"] = args => PrintPJSettings(Company(args, 1));
            commands["field-report"] = args =>
            {
                if (args.Length > 1 && args[1] == "new")
                    NewFieldReport(Company(args, 2));
                else if (args.Length > 1 && args[1] == "show")
                    ShowFieldReport(Company(args, 2));
                else if (args.Length > 1 && args[1] == "set")
                    SetFieldReportRow(Company(args, 2));
                else if (args.Length > 1 && args[1] == "prefill")
                    PrefillFieldReportSection(Company(args, 2));
                else if (args.Length > 1 && PostingCommands.ContainsKey(args[1]))
                    PostingCommands[args[1]](Company(args, 2));
                else
                    throw new ArgumentException("usage: field-report new COMPANY JOB TYPE|- DATE|- NUMBER [COLUMN=VALUE...] | field-report show COMPANY ID"
                        + " | field-report set COMPANY ID SECTION [ROW] COLUMN=VALUE... | field-report prefill COMPANY ID SECTION"
                        + " | field-report post-jc COMPANY ID | field-report payroll COMPANY ID BEGIN END");
            };
        }

        /// <summary>Logs in to the company whose data folder is args[index].</summary>
        static string[] Company(string[] args, int index)
        {
            if (args.Length <= index)
                throw new ArgumentException("the company data folder is missing");
            ELNETIASessionFactory.CompanyDataFolder = args[index];
            return args.Skip(index).ToArray();
        }

        /// <summary>
        /// field-report new COMPANY JOB TYPE DATE NUMBER [COLUMN=VALUE...]: the new report screen (its agents prefill it),
        /// the given values ("-" keeps the prefilled type or date), its warnings, then the save.
        /// </summary>
        static void NewFieldReport(string[] args)
        {
            if (args.Length < 5)
                throw new ArgumentException("usage: field-report new COMPANY JOB TYPE|- DATE|- NUMBER [COLUMN=VALUE...]");
            IEntityService service = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());
            var task = new TaskSession();
            task.MessageBoard().TargetCache.AddRunningTarget("Warning", new WarningTarget());
            FieldReportDataSet report = Utilities.GetFieldReportDataSet(service, task, 0, "");
            DataRow header = report.FieldReport.Rows[0];
            header[Constants.FieldReport.Job] = args[1];
            if (args[2] != "-")
                header[Constants.FieldReport.ReportType] = args[2];
            if (args[3] != "-")
                header[Constants.FieldReport.ReportDate] = DateTime.Parse(args[3], CultureInfo.InvariantCulture);
            header[Constants.FieldReport.ReportNumber] = args[4];
            foreach (string assignment in args.Skip(5))
            {
                string[] parts = assignment.Split(new[] { '=' }, 2);
                DataColumn column = report.FieldReport.Columns[parts[0]];
                header[column] = Convert.ChangeType(parts[1], column.DataType, CultureInfo.InvariantCulture);
            }
            if (SaveFieldReport(service, task, report))
                PrintRow(header);
        }

        /// <summary>field-report show COMPANY ID: the report screen with every section and the columns its agents add, then its job's contact list.</summary>
        static void ShowFieldReport(string[] args)
        {
            double id = double.Parse(args[1], CultureInfo.InvariantCulture);
            if (!Utilities.DoesFieldReportExist(id))
            {
                Console.WriteLine("No field report " + args[1]);
                return;
            }
            IEntityService service = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());
            FieldReportDataSet report = Utilities.GetFieldReportDataSet(service, new TaskSession(), id, "");
            var contacts = new ContactNameRetrievalService();
            foreach (DataTable section in report.Tables)
            {
                Console.WriteLine(section.TableName + ": " + section.Rows.Count + " row(s)");
                foreach (DataRow row in section.Rows)
                {
                    Console.WriteLine("  -");
                    PrintRow(row, contacts);
                }
            }
            PrintJobContactList(service, report.FieldReport.Rows[0][Constants.FieldReport.Job].ToString());
        }

        /// <summary>pj-settings COMPANY: the project management settings.</summary>
        static void PrintPJSettings(string[] args)
        {
            var settings = new PJSettings(ELNETIASessionFactory.GetELNETIASession());
            foreach (var property in typeof(PJSettings).GetProperties())
                Console.WriteLine(property.Name + " = " + property.GetValue(settings, null));
        }

        /// <summary>One row, column by column (empty ones left out); a contact column (marked by the contact key property) also shows the contact's name.</summary>
        static void PrintRow(DataRow row, ContactNameRetrievalService contacts = null)
        {
            foreach (DataColumn column in row.Table.Columns)
            {
                string value = Text(row[column]);
                if (value.Length == 0)
                    continue;
                if (contacts != null && column.ExtendedProperties.ContainsKey("ContactKey") && value.Length > 0)
                    value += " (" + contacts.RetrieveContactName(value) + ")";
                Console.WriteLine("  " + column.ColumnName + " = " + value);
            }
        }

        static string Text(object value)
        {
            if (value is DateTime)
            {
                var date = (DateTime)value;
                return date.ToString(date.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>The screen's warning display: prints the warning; the user saves anyway.</summary>
        class WarningTarget : IMessageTargetWithReturn
        {
            public string ReceiveMessage(string xmlTypeDescriptor, object argument)
            {
                Console.WriteLine("Warning: " + ((Exception)argument).Message);
                return new SuccessResponse("No").Xml;
            }
        }
    }
}
