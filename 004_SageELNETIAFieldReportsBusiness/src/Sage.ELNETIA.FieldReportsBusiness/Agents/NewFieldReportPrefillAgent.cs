/*
 * Fills every new row of the agent's table with defaults as soon as the row is created: a fresh id
 * from KeyFactoryService, today's date, the default report type, the text "false" for the two flag
 * columns, and empty strings for the job, number, description and prepared-by columns.
 */
#region Using Directives

using System;
using Sage.Business.AOF;
using Sage.Data.ELNETIA;
using Sage.FieldReports.Entities;
using System.Data;
using Sage.ELNETIA.FieldReportsBusiness.Services;
using Sage.Data.AOF;
using Sage.AOF;
using System.ComponentModel;


#endregion

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    public class NewFieldReportPrefillAgent : EntityRulesAgent
    {
        protected override void OnActivate()
        {
            base.dataTable.TableNewRow +=new DataTableNewRowEventHandler(_dt_TableNewRow);
        }

        void _dt_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            // The table must produce FieldReportRow objects; any other row type leaves row null
            // and the FRID assignment fails.
            FieldReportDataSet.FieldReportRow row = e.Row as FieldReportDataSet.FieldReportRow;
            KeyFactoryService keyFactoryService = new KeyFactoryService();
            row.FRID = keyFactoryService.GetNextId(Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.PJDocument, new WorkingSet());
            row[Constants.FieldReport.ReportDate] = DateTime.Today;
            row[Constants.FieldReport.Finalized] = "false";
            row[Constants.FieldReport.Job] = "";
            row[Constants.FieldReport.ReportType] = Utilities.DefaultFieldReportType();
            row[Constants.FieldReport.StartLogging] = "false";
            row[Constants.FieldReport.ReportNumber] = "";
            row[Constants.FieldReport.Description] = "";
            row[Constants.FieldReport.PreparedBy] = "";
        }

    }
}
