/*
 * Answers two questions about a field report. First, it checks whether anything is unsaved,
 * looking at the parent row, then each child table, then other tasks' notes through the message
 * board. Second, it checks whether the Job value is present and names an existing job, and reports
 * a failure by throwing a RowColumnException against the Job column.
 */
using System;
using System.Data;

using Sage.Business.ELNETIA;
using Sage.ELNETIA.FieldReportsBusiness.Properties;
using Sage.Business.AOF;
using Sage.FieldReports.Entities;
using Sage.Data.AOF;
using Sage.AOF;

namespace Sage.ELNETIA.FieldReportsBusiness
{
	public class ValidationService
	{
		public bool FieldReportChanged(FieldReportDataManager dm)
        {
			DataRow fr = dm.ParentRow;
			// The parent row's table must belong to a FieldReportDataSet; otherwise the cast
			// yields null and the first child-table access throws.
			FieldReportDataSet dataset = fr.Table.DataSet as FieldReportDataSet;

			// A new report counts as changed only once a Job is entered, so a freshly added row
			// with an empty Job falls through to the child-table checks.
			if (fr.RowState == DataRowState.Modified || (fr.RowState == DataRowState.Added && !string.IsNullOrEmpty(fr[Constants.FieldReport.Job].ToString())))
				return true;	

			if( ChildChanged( dataset.FieldReportLabor ) )
                return true;

			if( ChildChanged( dataset.FieldReportWeatherSiteCondition ) )
				return true;

			if( ChildChanged( dataset.FieldReportSubcontractor ) )
				return true;

			if( ChildChanged( dataset.FieldReportEquipment ) )
				return true;

			if( ChildChanged( dataset.FieldReportMaterial ) )
				return true;

			if( ChildChanged( dataset.FieldReportWorkActivitiesAndProgress ) )
				return true;

			if( ChildChanged( dataset.FieldReportExtraWorkOrderChangeOrder ) )
				return true;

			if( ChildChanged( dataset.FieldReportEvent ) )
				return true;

			if( ChildChanged( dataset.FieldReportVisitor ) )
				return true;

			if( ChildChanged( dataset.FieldReportJournalEntry ) )
				return true;

			if( ChildChanged( dataset.FieldReportPayrollTime ) )
				return true;

            // The notes check runs last and sends a broadcast message, so it is reached only when
            // no row in the dataset has changed.
            if( AreNotesDirty( dm.taskSession ) )
				return true;	

			return false;
		}

		private bool ChildChanged( DataTable dt )
		{
			if( dt == null || dt.Rows.Count <= 0 )
				return false;

			foreach( DataRow row in dt.Rows )
			{
				// Deleted rows stay in Rows until changes are accepted, so removals are detected;
				// Unchanged and Detached rows are ignored.
				if( row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified || row.RowState == DataRowState.Deleted )
					return true;
			}

			return false;
		}

		public void FieldReportValid(DataRow frRow)
		{
			string job = frRow[Constants.FieldReport.Job].ToString();

			//when Job is left empty
			if (job.Length == 0)
			{
				FormattingService fmtSvc = new FormattingService();
				// ReplaceDescriptions expands the bracketed tokens in the message, and the
				// exception binds the message to this row's Job column.
				string message = fmtSvc.ReplaceDescriptions("[16I] is required.");

				RowColumnException rex = new RowColumnException(frRow, Constants.FieldReport.Job, message, DataRowAction.Change, RowColumnException.MessageType.Validation);

                throw rex;
			}
			if( job.Length > 0 && ! Utilities.PJJobExists( job ) )
			{
				FormattingService fmtSvc = new FormattingService();
				string message = fmtSvc.ReplaceDescriptions("Invalid [16].");

				RowColumnException rex = new RowColumnException(frRow, Constants.FieldReport.Job, message, DataRowAction.Change, RowColumnException.MessageType.Validation);
                throw rex;
			}            
		}

        /// <summary>
		/// Uses the broadcast Messaging system to retrieve the other task's notes IsDirty flags.
		/// </summary>
		/// <returns></returns>
		private bool AreNotesDirty(TaskSession taskSession)
		{
			bool _isDirty = false;

			Sage.Messaging.MessageTypeDescriptor message = new Sage.Messaging.MessageTypeDescriptor(Sage.AOF.Constants.IsDirty);

			string resultsXml = taskSession.MessageBoard().SendMessage(message.Xml, null);
			Sage.Messaging.MessageResponseCollection responses = new Sage.Messaging.MessageResponseCollection(resultsXml);

			// Any error response from another task aborts with an exception before the dirty flags
			// are read.
			responses.ThrowExceptionIfErrorExists();

			// A null Successes collection means no task replied, and the method returns false.
			if( responses.Successes != null )
			{
                foreach( Sage.Messaging.SuccessResponse s in responses.Successes )
			    {
				    if( s.ReturnParams == null || s.ReturnParams.Count == 0 )
					    throw new Exception( "Could not find the Notes IsDirty parameter in message result!" );
				    else
				    {
					    // Each success must carry at least one return parameter. Its first value
					    // goes through Boolean.Parse, which throws on anything but true or false,
					    // and the loop stops at the first true.
					    _isDirty = Boolean.Parse( s.ReturnParams.Item(0).Value );
					    if( _isDirty )
						    break;
				    }
			    }
			}

			return _isDirty;
		}
	}
}
