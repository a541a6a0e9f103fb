/*
 * Keeps payroll time rows consistent while they are edited. New rows start with empty strings in
 * five text columns. Changing Extra clears CostCode. Changing PayID, when job cost uses
 * categories, looks the pay ID up in payroll and copies the returned PCAT value into Category.
 * ColumnChanging runs before ColumnChanged for each assignment and leaves a flag that
 * ColumnChanged reads, so assigning a column the value it already holds triggers none of this.
 */
namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    using System;
    using System.Collections;
    using System.Data;
    using Sage.AOF;
    using Constants = Sage.ELNETIA.FieldReportsBusiness.Constants;
    using Sage.Business.AOF;
    using Sage.Business.ELNETIA;
    using Sage.ELNETIA.FieldReportsBusiness.Properties;
    using Sage.Data.AOF;
    using Sage.Data.ELNETIA;

    public class PayrollTimeRowMonitorAgent : EntityRulesAgent
    {
        /// <summary>
        /// Shared between the two column handlers. It only describes the assignment in progress,
        /// since ColumnChanging rewrites it before every ColumnChanged.
        /// </summary>
        private bool _shortCircuitColumnChangedEvent = false;
        private JobCostData jcData;
        private IEntityService entityService;
        private Hashtable parameters;

        protected override void OnActivate()
        {
            dataTable.ColumnChanged += _dt_ColumnChanged;
            dataTable.TableNewRow += _dt_TableNewRow;
            dataTable.ColumnChanging += dataTable_ColumnChanging;
            jcData = new JobCostData();
            entityService = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());
            parameters = new Hashtable();
        }

        void dataTable_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // When a property is set with the same value as it currently has, short circuit the change event to avoid
            // update loops.
            if (e.Row[e.Column.ColumnName].Equals(e.ProposedValue))
            {
                // Equals compares the boxed values, so writing "" over "" or DBNull over DBNull
                // counts as no change. Re-entering the same PayID, for example, skips the payroll
                // lookup.
                _shortCircuitColumnChangedEvent = true;
            }
            else
            {
                _shortCircuitColumnChangedEvent = false;
            }
        }

        private void _dt_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            // Starting these columns as empty strings rather than DBNull means the CostCode clear
            // and the PayID checks below see text instead of nulls.
            e.Row[Constants.FieldReportPayrollTime.Extra] = string.Empty;
            e.Row[Constants.FieldReportPayrollTime.CostCode] = string.Empty;
            e.Row[Constants.FieldReportPayrollTime.Category] = string.Empty;
            e.Row[Constants.FieldReportPayrollTime.EmployeeID] = string.Empty;
            e.Row[Constants.FieldReportPayrollTime.PayID] = string.Empty;
        }

        private void _dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Reject this event as a cycle has been established
            if (_shortCircuitColumnChangedEvent)
            {
                return;
            }

            if (e.Column.ColumnName == Constants.FieldReportPayrollTime.Extra)
            {
                // Clear the cost code when extra changes
                if (e.Row[Constants.FieldReportPayrollTime.CostCode].GetType() != typeof(DBNull))
                {
                    // Writing CostCode raises ColumnChanged again, but for CostCode, which neither
                    // branch handles, so no loop follows. A DBNull cost code is left as it is.
                    e.Row[Constants.FieldReportPayrollTime.CostCode] = string.Empty;
                }
            }
            // Procedure needs to be performed when the pay id is changed, and not empty.
            else if (e.Column.ColumnName == Constants.FieldReportPayrollTime.PayID)
            {
                if (!jcData.UsingCategories)
                {
                    return;
                }

                if ((e.Row[Constants.FieldReportPayrollTime.PayID].GetType() == typeof(DBNull))
                    || (e.Row[Constants.FieldReportPayrollTime.PayID].ToString().Length < 1))
                {
                    return;
                }

                // Pull value from Payroll
                string payId = e.Row[Constants.FieldReportPayrollTime.PayID].ToString();

                // The Hashtable is reused across edits. Without Clear, the second Add of @PAYID
                // would throw for a duplicate key.
                parameters.Clear();
                parameters.Add("@PAYID",
                               payId);

                // Default payroll file name, replaced by PRSFILENAME when a new working set holds
                // that value.
                string prsFile = "system.prs";

                Sage.AOF.WorkingSet prsWorkingSet = new Sage.AOF.WorkingSet();
                if (prsWorkingSet.Contains("PRSFILENAME"))
                {
                    prsFile = prsWorkingSet.GetValue("PRSFILENAME").ToString();
                }

                parameters.Add("@PRSFile",
                               prsFile);

				DataSet payrollDescriptionDataSet = entityService.GetEntity("PRData",
				                                                     "GetDescByPayID",
				                                                     parameters);

				// No payroll record for the pay ID: nothing to pull
				if (payrollDescriptionDataSet.Tables[0].Rows.Count == 0)
				{
					return;
				}

				string pCat =
					payrollDescriptionDataSet.Tables[0].Rows[0]["PCAT"].ToString();

				// Only the first returned row's PCAT is used. Writing Category raises
				// ColumnChanged for a column neither branch handles.
				e.Row[Constants.FieldReportPayrollTime.Category] = pCat;
			}
        }
    }
}
