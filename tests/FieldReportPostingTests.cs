/*
 * Runs the Job Cost posting and payroll time commands against a fresh copy of the sample company.
 * It checks both their printed output and the XML tables they leave behind. Each command is run a
 * second time to show that nothing is sent twice. The stored last batch number in the processing
 * controls table is checked before and after a send.
 */
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>Posting a field report to Job Cost and sending its payroll time, as the start runs them, on a copy of the sample company.</summary>
    public class FieldReportPostingTests : SampleData
    {
        /// <summary>
        /// Each xUnit test gets a new instance, so each test gets its own copy of the company from
        /// the constructor and never sees another test's writes.
        /// </summary>
        readonly string _company;

        public FieldReportPostingTests()
        {
            _company = Copy(Path.Combine(Sample, "Companies", "Sample"), folder);
            UseApplicationData(Path.Combine(Sample, "AppData"));
        }

        /// <summary>A table of the company data, or null when it has none.</summary>
        DataTable Table(string name)
        {
            // Each table is kept as an XML file named after it. A missing file means no command
            // has written that table, which is how the refused payroll test shows that no PRT rows
            // were made.
            string file = Path.Combine(_company, name + ".xml");
            if (!File.Exists(file))
                return null;
            var table = new DataTable();
            table.ReadXml(file);
            return table;
        }

        [Fact]
        public void F7_ChangedProgressIsPostedOnceAndMovesJobCost()
        {
            // The first post writes two Job Cost transactions and updates the cost code. The
            // second post finds no changed progress left, so JCT keeps exactly those two rows and
            // show reports the new percent complete.
            string posted = Run("field-report", "post-jc", _company, "100");
            Assert.Contains("Posted 2 transaction(s) to Job Cost", posted);
            Assert.Contains("TRANTYP = 16", posted);
            Assert.Contains("TAMOUNT = 45", posted);
            Assert.Contains("TRANTYP = 17", posted);
            Assert.Contains("TUNITS = 10", posted);
            Assert.Contains("Job Cost 1001 03-100: percent complete 45, units in place 130", posted);
            Assert.Contains("Posted 0 transaction(s) to Job Cost", Run("field-report", "post-jc", _company, "100"));
            Assert.Equal(2, Table("JCT").Rows.Count);
            Assert.Contains("CurrentPercentComplete = 45", Run("field-report", "show", _company, "100"));
        }

        [Fact]
        public void F8_UnsentPayrollTimeIsSentOnceUnderANewBatch()
        {
            // The period covers one week. The two unsent entries go out under batch 41, the number
            // after the stored 40, and the stored last batch becomes 41.
            string sent = Run("field-report", "payroll", _company, "100", "2024-05-01", "2024-05-07");
            Assert.Contains("Sent 2 payroll time entries to Payroll", sent);
            Assert.Contains("PRTOBAT = 41", sent);
            Assert.Equal("41", Table("PJM_PROCESSING_CONTROLS").Rows[0]["SLSTBAT"]);
            // the entry sent before in batch 40 is not sent again
            Assert.Equal(new[] { "1004 1 8 41", "1007 2 2.5 41" },
                Table("PRT").Rows.Cast<DataRow>().Select(row => row["Employee"] + " " + row["PayID"] + " " + row["Units"] + " " + row["Batch"]));
            // A second send finds nothing unsent, so PRT stays at two rows and the stored batch
            // number stays 41.
            Assert.Contains("Not sent: There are no payroll time entries to send to Payroll.", Run("field-report", "payroll", _company, "100", "2024-05-01", "2024-05-07"));
            Assert.Equal(2, Table("PRT").Rows.Count);
            Assert.Equal("41", Table("PJM_PROCESSING_CONTROLS").Rows[0]["SLSTBAT"]);
        }

        [Fact]
        public void F8_PayrollTimeOutsideThePayPeriodIsRefused()
        {
            // One period ends before an entry's date and the other begins after it, so both are
            // refused. Neither run creates PRT or moves the stored batch off 40.
            Assert.Contains("Not sent: The dates on the payroll time entries must be earlier than or equal to the period end date.",
                Run("field-report", "payroll", _company, "100", "2024-05-01", "2024-05-05"));
            Assert.Contains("Not sent: The period begin date must be earlier than or equal to the dates on the payroll time entries.",
                Run("field-report", "payroll", _company, "100", "2024-05-07", "2024-05-13"));
            Assert.Null(Table("PRT"));
            Assert.Equal("40", Table("PJM_PROCESSING_CONTROLS").Rows[0]["SLSTBAT"]);
        }
    }
}
