/*
 * Builds a typed field report data set in memory and checks that its relations link child rows to
 * their parents. A subcontractor hours row reaches its report through the subcontractor row, and a
 * weather row added with a parent row object takes that parent's key.
 */
using System.Data;
using Sage.FieldReports.Entities;
using Xunit;

public class DataSetTests
{
    [Fact]
    public void ChildRowsFindTheirParentsThroughTheirRelations()
    {
        var ds = new FieldReportDataSet();
        // These counts pin the schema's shape, so adding or removing a table or relation makes
        // this test fail.
        Assert.Equal(14, ds.Tables.Count);
        Assert.Equal(10, ds.Relations.Count);

        FieldReportDataSet.FieldReportRow report = ds.FieldReport.NewFieldReportRow();
        report.FRID = 7;
        report.FRJOB = "J-100";
        ds.FieldReport.AddFieldReportRow(report);

        var sub = (FieldReportDataSet.FieldReportSubcontractorRow)ds.FieldReportSubcontractor.NewRow();
        sub.SUBID = 21;
        // SFRID 7 equals the report's FRID, and this value is what ties the subcontractor row to
        // the report through the relation.
        sub.SFRID = 7;
        ds.FieldReportSubcontractor.Rows.Add(sub);
        var hours = (FieldReportDataSet.FieldReportSubcontractorHoursWorkedRow)ds.FieldReportSubcontractorHoursWorked.NewRow();
        hours.SHWID = 31;
        hours.SHSUBID = 21;
        ds.FieldReportSubcontractorHoursWorked.Rows.Add(hours);
        // This typed overload takes the parent row itself rather than its key; the checks below
        // show that it copies FRID 7 into WTFRID.
        var weather = ds.FieldReportWeatherSiteCondition.AddFieldReportWeatherSiteConditionRow(
            41, report, "8:00", "17:00", "Sun", 0, "", "", "", "", 20, "C", "", "", default(System.DateTime), false, 0, "", default(System.DateTime), default(System.DateTime));

        Assert.Equal("J-100", hours.FieldReportSubcontractorRow.FieldReportRow.FRJOB);
        Assert.Same(hours, Assert.Single(sub.GetFieldReportSubcontractorHoursWorkedRows()));
        Assert.Same(report, weather.FieldReportRow);
        Assert.Equal(7, weather.WTFRID);
        // The generated FindByWTID lookup works because WTID is the weather table's primary key.
        Assert.Same(weather, ds.FieldReportWeatherSiteCondition.FindByWTID(41));
    }
}
