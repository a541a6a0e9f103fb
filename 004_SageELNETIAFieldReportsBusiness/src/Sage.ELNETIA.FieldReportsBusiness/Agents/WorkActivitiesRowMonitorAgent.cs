/*
 * Keeps each work-activity row consistent as the user edits it. ColumnChanging rejects nonzero
 * production units in place when no cost code is set. ColumnChanged reloads job cost values down
 * the extra, cost code and category chain, and raises transaction flags when edited values differ
 * from the loaded current ones. The two handlers share _shortCircuitColumnChangedEvent, which
 * ColumnChanging sets and the ColumnChanged for the same assignment reads, so writing an unchanged
 * value does nothing. Assignments made inside ColumnChanged raise both events again, which is how
 * a change to one column cascades to the next.
 */
#region Using Directives

using System;
using System.Data;
using Sage.Data.AOF;
using Sage.AOF;
using Sage.Messaging;
using Sage.Business.AOF;
using Sage.Business.ELNETIA;

#endregion

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    public class WorkActivitiesRowMonitorAgent : EntityRulesAgent
    {
        #region Property Declarations

        /// <summary>
        /// Source of job cost descriptions, units and percent-complete values; it is created once
        /// and kept across later activations.
        /// </summary>
        private JobCostData _jcData;
        /// <summary>
        /// True when the value being written equals the one already in the row; each nested
        /// assignment overwrites it, but only after the outer ColumnChanged has already read it.
        /// </summary>
        private bool _shortCircuitColumnChangedEvent;

        #endregion

        #region Overridden Methods

        protected override void OnActivate()
        {

            dataTable.ColumnChanged += new DataColumnChangeEventHandler(_dt_ColumnChanged);
            dataTable.ColumnChanging += new DataColumnChangeEventHandler(_dt_ColumnChanging);
            dataTable.TableNewRow += new DataTableNewRowEventHandler(_dt_TableNewRow);

            if (_jcData == null)
            {
                _jcData = new JobCostData();
            }
        }

        #endregion

        #region EventHandler Methods

        /// <summary>
        /// Empty strings instead of DBNull let the DBNull checks in ColumnChanged pass, so the
        /// first edit of a new row cascades.
        /// </summary>
        private void _dt_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            e.Row[Constants.FieldReportWorkActivitiesAndProgress.Extra] = string.Empty;
            e.Row[Constants.FieldReportWorkActivitiesAndProgress.CostCode] = string.Empty;
            e.Row[Constants.FieldReportWorkActivitiesAndProgress.Category] = string.Empty;
        }

        private void _dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {

            // Writing the same value the row already holds sets the flag, and the ColumnChanged
            // that follows returns at once.
            if (e.Row[e.Column.ColumnName].Equals(e.ProposedValue))
            {
                _shortCircuitColumnChangedEvent = true;
            }
            else
            {
                _shortCircuitColumnChangedEvent = false;
            }

            // Zero and DBNull never need a cost code, which lets the cost code cascade reset units
            // to 0.0 on a row without one.
            if (e.Column.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace && !e.ProposedValue.Equals(DBNull.Value))
            {
                if (!Convert.ToDouble(e.ProposedValue).Equals(0.0d))
                {
                    string costCode = string.Empty;
  
                    if (e.Row[Constants.FieldReportWorkActivitiesAndProgress.CostCode].GetType() != typeof(DBNull))
                    {
                        costCode = e.Row[Constants.FieldReportWorkActivitiesAndProgress.CostCode].ToString();
                    }
                    
                    // A DBNull or empty cost code rejects the value: the error goes to the message
                    // board as a Validator message and is then thrown, so the new value is not
                    // stored.
                    if (costCode == string.Empty)
                    {
                        FormattingService formatter = new FormattingService();
                        string reasonText = formatter.ReplaceDescriptions(Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.CostCodeRequiredForProductionUnitsInPlace);
                        RowColumnException rowException = new RowColumnException(e.Row, e.Column.ColumnName, reasonText, DataRowAction.Change, RowColumnException.MessageType.Validation);
                        this.workingSet.MessageBoard().SendMessage(new MessageTypeDescriptor("Validator").Xml, rowException);
                        
                        throw rowException;
                    }
                }
            }      
        }

        private void _dt_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {

            if (_shortCircuitColumnChangedEvent)
            {
                return;
            }

            if (e.Column.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.Extra)
            {
                // When a cost code is set, changing the extra only clears it, and the nested
                // CostCode change then reloads units and, through Category, the percent complete.
                // With the cost code already empty, percent complete is loaded by job and extra. A
                // DBNull cost code skips both.
                string job = GetJob();
                string extra = e.Row[Constants.FieldReportWorkActivitiesAndProgress.Extra].ToString();
                
                if (e.Row[Constants.FieldReportWorkActivitiesAndProgress.CostCode].GetType() != typeof(DBNull))
                {
                    string costCode = e.Row[Constants.FieldReportWorkActivitiesAndProgress.CostCode].ToString();
                    
                    if (costCode.Equals(string.Empty))
                    {
                        // CurrentPercentComplete is written before PercentComplete, so the nested
                        // PercentComplete change compares equal values and raises no transaction
                        // flag.
                        e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete] = _jcData.GetPercentCompleteByExtra(job, extra);
                        e.Row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete] = _jcData.GetPercentCompleteByExtra(job, extra);
                    }
                    else
                    {
                        e.Row[Constants.FieldReportWorkActivitiesAndProgress.CostCode] = string.Empty;
                    }
                }
            }
            else if (e.Column.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.CostCode)
            {
                string job = GetJob();
                string extra = e.Row[Constants.FieldReportWorkActivitiesAndProgress.Extra].ToString();
                string costCode = e.Row[Constants.FieldReportWorkActivitiesAndProgress.CostCode].ToString();

                if (costCode != string.Empty)
                {
                    // A cost code loads its description, units and UOM. The current units are
                    // written first, so the nested ProductionUnitsInPlace change sees equal values
                    // and sets ProcessPUIPTransactions to false.
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.Description] = _jcData.GetCostCodeDescription(job, extra, costCode);
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace] = _jcData.GetProductionUnitsInPlace(job, extra, costCode);
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace] = _jcData.GetProductionUnitsInPlace(job, extra, costCode);
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsUOM] = _jcData.GetProductionUnitsUOM(job, extra, costCode);
                }
                else
                {
                    // An empty cost code resets the derived columns; 0.0 for the units passes the
                    // ColumnChanging check.
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.Description] = string.Empty;
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace] = 0.0d;
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace] = 0.0d;
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsUOM] = string.Empty;
                }

                // A non-empty category is cleared, and its nested Category change picks the
                // percent complete; with the category already empty, it is loaded by cost code
                // here directly.
                if (e.Row[Constants.FieldReportWorkActivitiesAndProgress.Category].GetType() != typeof(DBNull))
                {
                    string category = e.Row[Constants.FieldReportWorkActivitiesAndProgress.Category].ToString();
                    
                    if (category.Equals(string.Empty))
                    {
                        e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete] = _jcData.GetPercentCompleteByCostCode(job, extra, costCode);
                        e.Row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete] = _jcData.GetPercentCompleteByCostCode(job, extra, costCode);
                    }
                    else
                    {
                        e.Row[Constants.FieldReportWorkActivitiesAndProgress.Category] = string.Empty;
                    }
                }
            }
            else if (e.Column.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.Category)
            {
                string job = GetJob();
                string extra = e.Row[Constants.FieldReportWorkActivitiesAndProgress.Extra].ToString();
                string costCode = e.Row[Constants.FieldReportWorkActivitiesAndProgress.CostCode].ToString();
                string category = e.Row[Constants.FieldReportWorkActivitiesAndProgress.Category].ToString();

                // Percent complete comes from the most specific level filled in: category, then
                // cost code, then extra, then the job alone. E.g. with the extra set and cost code
                // and category empty, it comes from GetPercentCompleteByExtra(job, extra).
                if (category != string.Empty)
                {
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete] = _jcData.GetPercentCompleteByCategory(job, extra, costCode, category);
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete] = _jcData.GetPercentCompleteByCategory(job, extra, costCode, category);
                }
                else if (costCode != string.Empty)
                {
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete] = _jcData.GetPercentCompleteByCostCode(job, extra, costCode);
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete] = _jcData.GetPercentCompleteByCostCode(job, extra, costCode);
                }
                else if (extra != string.Empty)
                {
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete] = _jcData.GetPercentCompleteByExtra(job, extra);
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete] = _jcData.GetPercentCompleteByExtra(job, extra);
                }
                else
                {
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete] = _jcData.GetPercentCompleteByJob(job);
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete] = _jcData.GetPercentCompleteByJob(job);
                }
            }
            else if (e.Column.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.PercentComplete)
            {

                // DBNull counts as 0.0 on both sides, so a DBNull value next to a current value of
                // 0 raises no flag.
                double percentComplete = 0.0;
                if (e.Row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete].GetType() != typeof(DBNull))
                {
                    percentComplete = Convert.ToDouble(e.Row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete]);
                }

                double currentPercentComplete = 0.0;
                if (e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete].GetType() != typeof(DBNull))
                {
                    currentPercentComplete = Convert.ToDouble(e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete]);
                }

                // This branch only ever sets ProcessPCTransactions to true; a later value that
                // matches again leaves it true.
                if (!percentComplete.Equals(currentPercentComplete))
                {
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.ProcessPCTransactions] = true;
                }
            }
            else if (e.Column.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace)
            {
                double productionUnitsInPlace = 0.0;
                if (e.Row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace].GetType() != typeof(DBNull))
                {
                    productionUnitsInPlace = Convert.ToDouble(e.Row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace]);
                }

                double currentProductionUnitsInPlace = 0.0;
                if (e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace].GetType() != typeof(DBNull))
                {
                    currentProductionUnitsInPlace = Convert.ToDouble(e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace]);
                }

                // Unlike the percent flag, ProcessPUIPTransactions is recomputed on each change,
                // so going back to the current value clears it.
                if (!productionUnitsInPlace.Equals(currentProductionUnitsInPlace))
                {
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.ProcessPUIPTransactions] = true;
                }
                else
                {
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.ProcessPUIPTransactions] = false;
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the job from the first row of the field report table in the same DataSet; that
        /// table must have at least one row or the lookup throws.
        /// </summary>
        private string GetJob()
        {
            return dataTable.DataSet.Tables[Constants.FieldReport.TableName].Rows[0][Constants.FieldReport.Job].ToString();
        }

        #endregion
    }
}
