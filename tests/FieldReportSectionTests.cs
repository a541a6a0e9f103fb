/*
 * Edits sections of sample report 100 through the set command and checks what happens around each
 * change. It covers new row keys and default units, values filled from Job Cost and payroll
 * records, refused or unsaved edits, the job contact list updated on save, and prefill of a
 * section from an earlier report. A number right after the table name selects an existing row to
 * change; without one, a new row is added.
 */
using System.Globalization;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The report's sections: rows added or changed with their agents, the save, prefill.</summary>
    public partial class FieldReportTests
    {
        /// <summary>
        /// Contact IDs that exist in the sample company, used wherever a report field holds a
        /// contact.
        /// </summary>
        const string Tom = "a1b2c3d4-e5f6-4a7b-8c9d-0e1f2a3b4c5d", SteelFrame = "5e6f7a8b-9c0d-4e1f-a2b3-c4d5e6f7a8b9";

        string Set(params string[] assignments)
        {
            // Puts the set command, the company copy and report 100 in front of the table name and
            // assignments, so every edit made through this helper targets report 100.
            return Run(new[] { "field-report", "set", _company, "100" }.Concat(assignments).ToArray());
        }

        [Fact]
        public void F4_NewWeatherRowGetsKeyAndUnitsUnlessGiven()
        {
            // The default units follow whether the machine's region is metric, so the expected
            // text is chosen the same way.
            bool metric = RegionInfo.CurrentRegion.IsMetric;
            string added = Set("FieldReportWeatherSiteCondition", "WTPRCPT=0.4", "WTTMP=12");
            Assert.Contains("WTID = 106", added);
            Assert.Contains("WTPRUOM = " + (metric ? "cm" : "in"), added);
            Assert.Contains("WTTMUOM = " + (metric ? "°C" : "°F"), added);
            // Units given in the assignment are kept instead of the regional default.
            Assert.Contains("WTPRUOM = mm", Set("FieldReportWeatherSiteCondition", "WTPRUOM=mm", "WTPRCPT=2"));
            // Clearing both measurements on the existing row 103 is still accepted and saved.
            Assert.Contains("Saved field report 100", Set("FieldReportWeatherSiteCondition", "103", "WTPRCPT=", "WTTMP="));
        }

        [Fact]
        public void F4_WorkActivityFollowsJobCostAndUnitsNeedACostCode()
        {
            // Giving only a cost code fills the description, percent complete, units in place and
            // unit of measure from the job's Job Cost record for that code.
            string added = Set("FieldReportWorkActivitiesAndProgress", "WRCC=05-200");
            Assert.Contains("WRDESC = Structural steel", added);
            Assert.Contains("CurrentPercentComplete = 10", added);
            Assert.Contains("CurrentProductionUnitsInPlace = 15", added);
            Assert.Contains("ProductionUnitsUOM = TN", added);
            // Changing only the category on row 102 yields a WRPCTCP of 38.
            Assert.Contains("WRPCTCP = 38", Set("FieldReportWorkActivitiesAndProgress", "102", "WRCAT=M"));
            // Units in place on a row with no cost code are refused. The show output afterwards
            // confirms that the refused row was not kept.
            Assert.Contains("Refused: Enter a cost code before you enter production units in place.",
                Set("FieldReportWorkActivitiesAndProgress", "WRDESC=Grading", "WRPRUNT=40"));
            Assert.DoesNotContain("Grading", Run("field-report", "show", _company, "100"));
        }

        [Fact]
        public void F4_SubcontractorHeadCountAndHoursPerClassification()
        {
            // Hours are given per classification as Name_Head_Count and Name_Hours_Worked pairs. A
            // classification set to zero head count and zero hours gets no hours row.
            Set("FieldReportSubcontractor", "104", "IronWorker_Head_Count=2", "IronWorker_Hours_Worked=16", "Carpenter_Head_Count=0", "Carpenter_Hours_Worked=0");
            string shown = Run("field-report", "show", _company, "100");
            // Carriage returns are removed so the multi-line match works with either newline
            // convention.
            Assert.Contains("SHWCLS = IronWorker\n  SHHDCNT = 2\n  SHHRSWD = 16", shown.Replace("\r", ""));
            Assert.DoesNotContain("SHWCLS = Carpenter", shown);
        }

        [Fact]
        public void F4_PayrollCategoryFromPayIDAndClearedPayID()
        {
            // Pay ID 7 gives category O through its payroll record.
            string added = Set("FieldReportPayrollTime", "PREMPID=E100", "PRTDATE=2024-05-06", "PRTPID=7", "PRUNITS=8");
            Assert.Contains("PRCAT = O", added);
            // Row 106 is the row just added. Clearing its pay ID still saves and keeps the
            // category it already had.
            string cleared = Set("FieldReportPayrollTime", "106", "PRTPID=");
            Assert.Contains("Saved field report 100", cleared);
            Assert.Contains("PRCAT = O", cleared);
            // a pay ID without a payroll record leaves the category as it is
            Assert.DoesNotContain("PRCAT", Set("FieldReportPayrollTime", "PREMPID=E100", "PRTDATE=2024-05-06", "PRTPID=999", "PRUNITS=8"));
        }

        [Fact]
        public void F4_ContactsKeptInStepAndAnUnknownContactRefused()
        {
            // Setting a labor row's employee contact also writes a contact row carrying the new
            // contact ID, which show lists.
            Set("FieldReportLabor", "101", "LEMPL=" + SteelFrame);
            Assert.Contains("DCID = " + SteelFrame + "\n  DDJOB = 1\n  DDTYPE = 18", Run("field-report", "show", _company, "100").Replace("\r", ""));
            // An ID unknown to the company is refused both for a labor employee and for the
            // report's prepared-by field. The later show confirms that the earlier valid employee
            // stayed.
            Assert.Contains("Not saved: The employee contact does not exist.", Set("FieldReportLabor", "101", "LEMPL=11111111-2222-3333-4444-555555555555"));
            Assert.Contains("Not saved: The prepared by contact does not exist.", Set("FieldReport", "FRPREP=11111111-2222-3333-4444-555555555555"));
            Assert.Contains("LEMPL = " + SteelFrame + " (Steel Frame Erectors)", Run("field-report", "show", _company, "100"));
        }

        [Fact]
        public void F4_SavedOnlyWhenChanged()
        {
            // Values equal to those already stored produce "No changes to save" and no save.
            Assert.Equal("No changes to save", Set("FieldReportLabor", "101", "LREGHRS=8", "LEMPL=" + Tom).Trim());
            // Changing the job also refreshes the job name printed with the saved report.
            string changed = Set("FieldReport", "FRJOB=1002");
            Assert.Contains("Saved field report 100", changed);
            Assert.Contains("FRJOBNAME = Harbor Bridge Repair", changed);
            // a cleared contact and a new job in one edit
            Assert.Contains("Saved field report 100", Set("FieldReport", "FRPREP=", "FRJOB=1001"));
        }

        [Fact]
        public void F5_SaveAddsTheReportContactsToTheJobContactList()
        {
            // Before any save, the job's contact list holds only the prepared-by contact. Saving
            // report 100 adds the contacts used on its rows. A new report for another job, with a
            // prepared-by contact, starts that job's list.
            Assert.Contains("Job 1001 contact list: Maria Lopez\n", Run("field-report", "show", _company, "100").Replace("\r", ""));
            Set("FieldReportLabor", "101", "LREGHRS=9");
            Assert.Contains("Job 1001 contact list: Northside Concrete Inc., Maria Lopez, Tom Becker\n", Run("field-report", "show", _company, "100").Replace("\r", ""));
            Run("field-report", "new", _company, "1002", "-", "-", "1", "FRPREP=" + SteelFrame);
            Assert.Contains("Job 1002 contact list: Steel Frame Erectors\n", Run("field-report", "show", _company, "106").Replace("\r", ""));
        }

        [Fact]
        public void F6_PrefillCopiesASectionFromThePreviousReport()
        {
            // A second Daily report for job 1001 becomes report 106. Prefill copies the labor rows
            // from report 100 into it, with LFRID set to the new report's key.
            Run("field-report", "new", _company, "1001", "-", "2024-05-07", "2");
            Run("field-report", "prefill", _company, "106", "FieldReportLabor");
            string shown = Run("field-report", "show", _company, "106").Replace("\r", "");
            Assert.Contains("LFRID = 106\n  LREGHRS = 8\n  LOVTHRS = 1.5\n  LEMPL = " + Tom + " (Tom Becker)", shown);
            // Prefilling a section that already has rows asks to replace them, and the command
            // answers yes itself.
            Assert.Contains("Replace the 1 row(s) of FieldReportLabor? Yes", Run("field-report", "prefill", _company, "106", "FieldReportLabor"));
            // Report 100 has no earlier report to copy from.
            Assert.Contains("Nothing to prefill", Run("field-report", "prefill", _company, "100", "FieldReportLabor"));
            // from the newer of two previous reports
            Set("FieldReportLabor", "101", "LREGHRS=6");
            // Report 109, dated the day after report 106, takes its labor from 106 with 8 regular
            // hours, not from report 100, which was changed to 6.
            Assert.Contains("Saved field report 109", Run("field-report", "new", _company, "1001", "-", "2024-05-08", "3"));
            Assert.Contains("LFRID = 109\n  LREGHRS = 8\n", Run("field-report", "prefill", _company, "109", "FieldReportLabor").Replace("\r", ""));
        }
    }
}
