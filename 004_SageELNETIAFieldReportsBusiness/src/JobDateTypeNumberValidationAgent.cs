using System;
using System.Collections;
using System.Data;

using Reflection = System.Reflection;

using Sage.Business.AOF;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;
using Sage.AOF;
using Sage.Messaging;
using Sage.FieldReports.Entities;


using Sage.ELNETIA.FieldReportsBusiness;
using Sage.ELNETIA.FieldReportsBusiness.Properties;
using Sage.Business.ELNETIA;

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    /// <summary>
    /// Warns, without blocking the change, when another field report has the same job, date, type
    /// and number.
    /// </summary>
    public class JobDateTypeNumberValidationAgent : EntityRulesAgent
    {
        protected override void OnActivate()
        {
            // The handler stays attached to this table, so every later column change on it runs
            // the check.
            base.dataTable.ColumnChanged += new DataColumnChangeEventHandler(_dt_ColumnChanged);
        }

        private void _dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            //  This agent is triggered when the job, type, date or
            //  number of a field report is changed.  It determines
            //  whether another field report exists with the same job,
            //  type, date, and number.  If a field report with the
            //  same values exists, then the agent throws a warning
            //  message.
            if (e.Column.ColumnName == Constants.FieldReport.Job ||
                e.Column.ColumnName == Constants.FieldReport.ReportDate ||
                e.Column.ColumnName == Constants.FieldReport.ReportType ||
                e.Column.ColumnName == Constants.FieldReport.ReportNumber)
            {
                //  In some cases the report number needs to remain null.  However,
                //  we have discovered that by the time we get here the report number
                //  will have been set to blank.  So if it is null or blank in our
                //  dataset we need to assume that this is an initial record so we
                //  do not need to validate it.
                FieldReportDataSet.FieldReportRow fieldReport = e.Row as FieldReportDataSet.FieldReportRow;
                if (!(fieldReport.IsFRNUMNull() || String.IsNullOrEmpty(fieldReport.FRNUM)))
                {
                    string Job = e.Row[Constants.FieldReport.Job].ToString();
                    // The date and id casts need both columns to hold values, because a null in
                    // either makes the cast fail.
                    DateTime Date = (DateTime)(e.Row[Constants.FieldReport.ReportDate]);
                    string Type = e.Row[Constants.FieldReport.ReportType].ToString();
                    string Number = e.Row[Constants.FieldReport.ReportNumber].ToString();
                    double frId = (double)e.Row[Constants.FieldReport.FieldReportId];
                    //  Determine whether a duplicate field report exists and if it does, warn the user.
                    if (_FRAlreadyExists(Job, Date, Type, Number, frId))
                    {
                        // display warning
                        FormattingService fs = new FormattingService();
                        string msg = String.Format(Resources.DuplicateFieldReportWarning,
                            Type, Job, Date.ToShortDateString(), Number);

                        string translatedMsg = fs.ReplaceDescriptions(msg);

                        // The warning is sent as a message rather than thrown, so the column
                        // change itself still stands.
                        RowColumnException ex = new RowColumnException(e.Row, e.Column.ColumnName,
                            translatedMsg, DataRowAction.Change, RowColumnException.MessageType.Warning);

                        // SendMessage surfaces the warning to the caller.  The caller will ask the user,
                        // "Do you want to fix the cited problem? (Choosing No allows you to save the record
                        // in question," and saving/not saving will be handled accordingly.
                        base.workingSet.MessageBoard().SendMessage(
                            new MessageTypeDescriptor("Warning").Xml, ex);
                    }
                }
            }
        }

        private bool _FRAlreadyExists(string job, DateTime date, string type, string number, double frID)
        {
            ELNETIASession session = ELNETIASessionFactory.GetELNETIASession();
            IEntityService service = EntityServiceFactory.Create(session);
            bool retVal = false;
            Hashtable parms = new Hashtable();
            parms.Add(Constants.EntityParameters.Job, job);
            parms.Add(Constants.EntityParameters.ReportType, type);
            parms.Add(Constants.EntityParameters.ReportDate, date);
            parms.Add(Constants.EntityParameters.ReportNumber, number);
            parms.Add(Constants.EntityParameters.WhereClause, "");

            DataSet ds = service.GetEntity(Constants.Entities.Header.EntityName,
                Constants.Entities.Header.HeadersForJobReportTypeReportDateReportNumber, parms,
                new WorkingSet(), true, false);

            DataTable dt = ds.Tables[Constants.FieldReport.TableName];
            // No match means no duplicate. A single match whose id equals frID is the report being
            // edited, so it is not a duplicate either.
            if (dt.Rows.Count > 0)
            {
                // Two or more matches always mean a duplicate, because at most one of them can be
                // the report being edited.
                if (dt.Rows.Count > 1)
                {
                    retVal = true;
                }
                else if (!((double)dt.Rows[0][Constants.FieldReport.FieldReportId]).Equals(frID))
                {
                    retVal = true;
                }
            }
            
            return retVal;
        }
    }
}
