/*
 * Runs the job-used, field report new and show, and settings commands on a fresh copy of the
 * sample company and checks their printed output. It covers job use detection, defaults and stamps
 * on a new report, the duplicate warning, refused jobs, and the settings read for the company. A
 * "-" argument leaves the type or date to the command's default.
 */
using System;
using System.Globalization;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>The field report jobs, run as the start runs them, on a copy of the sample company.</summary>
    public partial class FieldReportTests : SampleData
    {
        readonly string _company;
        /// <summary>
        /// The date is in the invariant yyyy-MM-dd form the command prints, because a new report
        /// with no date argument gets today's date.
        /// </summary>
        readonly string _today = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

        public FieldReportTests()
        {
            _company = Copy(Path.Combine(Sample, "Companies", "Sample"), folder);
            UseApplicationData(Path.Combine(Sample, "AppData"));
        }

        [Fact]
        public void F1_JobUsedOnFieldReport()
        {
            // Job 1002 starts unused and counts as used once a report exists for it; the check is
            // made per job.
            Assert.Equal("False", Run("job-used", _company, "1002").Trim());
            Run("field-report", "new", _company, "1002", "-", "-", "1");
            Assert.Equal("True", Run("job-used", _company, "1002").Trim());
            Assert.Equal("False", Run("job-used", _company, "1003").Trim());
        }

        [Fact]
        public void F2_NewReportIsPrefilledStampedAndSaved()
        {
            // The arguments after the job are type, date and report number, followed by field
            // assignments. The sample company's next report key is 106.
            string saved = Run("field-report", "new", _company, "1001", "-", "-", "7", "FRDESC=Pour footings");
            Assert.Contains("Saved field report 106", saved);
            Assert.Contains("FRDATE = " + _today, saved);
            Assert.Contains("FRTYPE = Daily", saved);
            Assert.Contains("FRCRBY = " + Environment.UserName, saved);
            Assert.Contains("FRCRDTE = " + _today, saved);
            string shown = Run("field-report", "show", _company, "106");
            Assert.Contains("FRDESC = Pour footings", shown);
            Assert.Contains("FRNUM = 7", shown);
            // A Weekly report with its own date is saved under the next key, 107.
            Assert.Contains("Saved field report 107", Run("field-report", "new", _company, "1001", "Weekly", "2024-05-06", "7"));
        }

        [Fact]
        public void F2_DuplicateJobTypeDateNumberIsWarnedAndSaved()
        {
            // Repeating the same job, type, date and number warns but still saves. Changing either
            // the number or the type gives no warning.
            Assert.DoesNotContain("Warning", Run("field-report", "new", _company, "1001", "-", "-", "7"));
            string duplicate = Run("field-report", "new", _company, "1001", "-", "-", "7");
            Assert.Contains("Warning: A Daily field report for job 1001 dated", duplicate);
            Assert.Contains("Saved field report 107", duplicate);
            Assert.DoesNotContain("Warning", Run("field-report", "new", _company, "1001", "-", "-", "8"));
            Assert.DoesNotContain("Warning", Run("field-report", "new", _company, "1001", "Weekly", "-", "7"));
        }

        [Fact]
        public void F2_UnknownOrMissingJobIsRefused()
        {
            // An unknown job and an empty job are both refused, and the refused job is not
            // recorded as used.
            Assert.Contains("Not saved: Invalid job.", Run("field-report", "new", _company, "9999", "-", "-", "1"));
            Assert.Contains("Not saved: Job is required.", Run("field-report", "new", _company, "", "-", "-", "1"));
            Assert.Equal("False", Run("job-used", _company, "9999").Trim());
        }

        [Fact]
        public void F3_ShowListsSectionsWithNamesAndPercentComplete()
        {
            // Show resolves the job name, the prepared-by contact's name and the Job Cost percent
            // complete, and counts each section's rows. An unknown key prints a not-found line
            // instead.
            string shown = Run("field-report", "show", _company, "100");
            Assert.Contains("FRJOBNAME = Riverside Office Building", shown);
            Assert.Contains("FRPREP = 6f1c2a3e-0d4b-4c1e-9a57-1d2f3a4b5c60 (Maria Lopez)", shown);
            Assert.Contains("CurrentPercentComplete = 40", shown);
            Assert.Contains("FieldReportLabor: 1 row(s)", shown);
            Assert.Contains("No field report 555", Run("field-report", "show", _company, "555"));
        }

        [Fact]
        public void F9_PJSettings()
        {
            // Prints the company's settings as Name = Value lines.
            string settings = Run("pj-settings", _company);
            Assert.Contains("FieldReportForm = Field Report.rpt", settings);
            Assert.Contains("IncludeLabor = True", settings);
            Assert.Contains("IncludePayrollTime = False", settings);
        }
    }
}
