using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Business.ELNETIA;
using Sage.Data.ELNETIA;
using Sage.ELNETIA.FieldReportsBusiness;
using Sage.ELNETIA.FieldReportsBusiness.Services;
using Sage.FieldReports.Entities;
using Constants = Sage.ELNETIA.FieldReportsBusiness.Constants;

namespace Start
{
    /// <summary>The field report screen's posting: work-activity progress to Job Cost, payroll time to Payroll.</summary>
    public static partial class Program
    {
        /// <summary>The company's Job Cost transaction file; with no entry batches pending the new and current files are the same.</summary>
        const string JctFile = "JCT";

        static readonly Dictionary<string, Action<string[]>> PostingCommands = new Dictionary<string, Action<string[]>>
        {
            { "post-jc", PostToJobCost },
            { "payroll", SendPayroll },
        };

        /// <summary>
        /// field-report post-jc COMPANY ID: posts the changed percent complete and units in place of the report's work activities
        /// to Job Cost, then prints the transactions written and Job Cost's figures.
        /// </summary>
        static void PostToJobCost(string[] args)
        {
            if (args.Length < 2)
                throw new ArgumentException("usage: field-report post-jc COMPANY ID");
            IEntityService service;
            TaskSession task;
            FieldReportDataSet report = OpenFieldReport(args[1], out service, out task);
            DataTable activities = report.FieldReportWorkActivitiesAndProgress;
            var jobCost = new EntityService(ELNETIASessionFactory.GetELNETIASession());
            DataTable before = jobCost.LoadTable(JctFile);
            int posted = before == null ? 0 : before.Rows.Count;

            var transactions = new FieldReportTransactionService(task) { NewJCTFileName = JctFile, CurrentJCTFileName = JctFile };
            transactions.Initialize();
            transactions.ProcessTransactions(report.FieldReport.Rows[0], Utilities.TransactionsToProcessFirstTime(activities));
            transactions.PostTransactions();
            transactions.Dispose();
            Utilities.ResetTransactionsToProcess(activities);

            DataTable after = jobCost.LoadTable(JctFile);
            IEnumerable<DataRow> written = after == null ? new DataRow[0] : after.Rows.Cast<DataRow>().Skip(posted);
            Console.WriteLine("Posted " + written.Count() + " transaction(s) to Job Cost");
            foreach (DataRow transaction in written)
            {
                Console.WriteLine("  -");
                PrintRow(transaction);
            }
            string job = report.FieldReport.Rows[0][Constants.FieldReport.Job].ToString();
            var figures = new JobCostData();
            foreach (DataRow activity in activities.Rows)
            {
                string extra = activity[Constants.FieldReportWorkActivitiesAndProgress.Extra].ToString();
                string costCode = activity[Constants.FieldReportWorkActivitiesAndProgress.CostCode].ToString();
                string category = activity[Constants.FieldReportWorkActivitiesAndProgress.Category].ToString();
                Console.Write("Job Cost " + string.Join(" ", new[] { job, extra, costCode, category }.Where(part => part.Length > 0)));
                Console.Write(": percent complete " + Text(figures.GetPercentComplete(job, extra, costCode, category)));
                Console.WriteLine(costCode.Length > 0 ? ", units in place " + Text(figures.GetProductionUnitsInPlace(job, extra, costCode)) : "");
            }
        }

        /// <summary>
        /// field-report payroll COMPANY ID BEGIN END: checks the report's payroll time not yet sent and its dates against the pay
        /// period, sends it to Payroll, then saves the report (its rows marked sent, with their batch).
        /// </summary>
        static void SendPayroll(string[] args)
        {
            if (args.Length < 4)
                throw new ArgumentException("usage: field-report payroll COMPANY ID BEGIN END");
            IEntityService service;
            TaskSession task;
            FieldReportDataSet report = OpenFieldReport(args[1], out service, out task);
            DateTime begin = DateTime.Parse(args[2], CultureInfo.InvariantCulture);
            DateTime end = DateTime.Parse(args[3], CultureInfo.InvariantCulture);
            var screen = new FieldReportDataManager { ParentRow = report.FieldReport.Rows[0], taskSession = task };
            DataRow[] unsent = report.FieldReportPayrollTime.Select(Constants.FieldReportPayrollTime.SentToPayroll + " IS NULL OR " + Constants.FieldReportPayrollTime.SentToPayroll + " = false");

            var payroll = new PayrollService();
            try
            {
                payroll.ValidatePRDataBeforeSendingTransactions(screen);
                payroll.ValidateDate(screen, begin, end);
            }
            catch (FieldReportPayrollDataValidationException refused)
            {
                Console.WriteLine("Not sent: " + refused.Message);
                return;
            }
            payroll.SendTransactionsToPayroll(screen, begin, end);
            payroll.CleanUp();
            service.UpdateEntity(report);

            Console.WriteLine("Sent " + unsent.Length + " payroll time entr" + (unsent.Length == 1 ? "y" : "ies") + " to Payroll");
            foreach (DataRow row in unsent)
            {
                Console.WriteLine("  -");
                PrintRow(row);
            }
        }
    }
}
