/*
 * Turns a field report's work activity rows into job cost (JCT) transactions and sends them
 * through an interop transaction batch. The expected order is: construct with a task session, set
 * NewJCTFileName and CurrentJCTFileName, then call Initialize to create the service and batch.
 * After that, call ProcessTransactions for the report and PostTransactions, and finally Dispose to
 * release the batch. The initialized flag, set by Initialize and cleared by Dispose, guards
 * ProcessTransactions. Initialize also registers a ClosedJobMessageTarget, which answers each
 * message with a success or error response fixed when it is constructed.
 */
namespace Sage.ELNETIA.FieldReportsBusiness.Services
{
    using System;
    using System.Data;
    using Sage.Business.ELNETIA;
    using Sage.Data.AOF;
    using Sage.STO.TransactionService;
    using Sage.Messaging;
    using Sage.ELNETIA.FieldReportsBusiness.Properties;

    public class FieldReportTransactionService : IDisposable
    {
        #region Private Fields

        private string jcTranApplOfOrigin = "PJ";
        private string jcTranBatchDescription = "Field Reports";
        /// <summary>
        /// Captured when the service is constructed, so a service kept past midnight still dates
        /// its batch with the earlier day.
        /// </summary>
        private DateTime jcTranBatchDate = DateTime.Today;

        // Interop objects - don't release until the client releases the service. Notably, the batch must be disposed.
        internal const string TransactionServiceTsId = "F74E982D-611A-4c64-9ABB-FCD9D08B6A00";
        /// <summary>
        /// Transaction descriptions longer than this are cut to their first 30 characters; a
        /// 45-character description keeps characters 0 to 29.
        /// </summary>
        internal const int TransactionDescriptionMaxLength = 30;
        private Sage.AOF.TaskSession taskSession;
        private Sage.STO.TransactionService.TransactionService jcTranService = null;
        private Sage.STO.TransactionService.TransactionBatch jcTranBatch = null;
        private string newJCTFileName;
        private string currentJCTFileName;

        // state
        private bool initialized = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Only stores the session; nothing is created until Initialize.
        /// </summary>
        public FieldReportTransactionService(Sage.AOF.TaskSession ts)
        {
            this.taskSession = ts;
        }

        #endregion

        #region Properties

        public Sage.STO.TransactionService.TransactionService JCTransactionService
        {
            get { return jcTranService; }
        }

        public string NewJCTFileName
        {
            get { return newJCTFileName; }
            set { newJCTFileName = value; }
        }

        public string CurrentJCTFileName
        {
            get { return currentJCTFileName; }
            set { currentJCTFileName = value; }
        }

        public string JCTransactionApplicationOfOrigin
        {
            get { return jcTranApplOfOrigin; }
        }

        public string JCTransactionBatchDescription
        {
            get { return jcTranBatchDescription; }
        }

        public DateTime JCTransactionBatchDate
        {
            get { return jcTranBatchDate; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates the transaction service, passes both JCT file names to it and opens the batch.
        /// The file name check comes after the service is created. A missing name therefore throws
        /// with jcTranService already set but initialized still false.
        /// </summary>
        public void Initialize()
        {
            this.jcTranService = TransactionServiceFactory.CreateTransactionService(this.taskSession.MainSession, TransactionServiceTsId);

            // pass in the new and current jct file names (they can be the same if unchanged or no pending entry batches)
            System.Collections.Hashtable pars = new System.Collections.Hashtable();
            if ((NewJCTFileName == null) || (NewJCTFileName.Length == 0) ||
                (CurrentJCTFileName == null) || (CurrentJCTFileName.Length == 0))
            {
                throw new Exception("Transaction service initialize exception - missing new and/or current JCT file names");
            }
            pars.Add("@JCTNewFile", NewJCTFileName);
            pars.Add("@JCTCurrentFile", CurrentJCTFileName);
            // The file names are stored on the task session under the service's entity parameters
            // key before the batch is created from that same session.
            this.taskSession.SetValue(Sage.STO.TransactionService.TransactionService.EntityParametersKey, pars);

            this.jcTranBatch = this.jcTranService.CreateTransactionBatch(
                    transType: "JCT",
                    currentSchemaVersion: 1,
                    workingset: this.taskSession,
                    applicationOfOrigin: this.JCTransactionApplicationOfOrigin,
                    batchDescription: this.JCTransactionBatchDescription,
                    defaultBatchDate: this.JCTransactionBatchDate);

            // The target is built with true, so every ClosedJobWarning message on the process
            // scope message board gets a success response rather than an error.
            this.taskSession.MessageBoard(Sage.AOF.WorkingSetScope.Process).TargetCache.AddRunningTarget("ClosedJobWarning", new ClosedJobMessageTarget(true));

            initialized = true;
        }

        /// <summary>
        /// Can run more than once, since the batch is only disposed while non-null. Afterwards
        /// ProcessTransactions throws until Initialize runs again.
        /// </summary>
        public void Dispose()
        {
            if (this.jcTranBatch != null)
            {
                this.jcTranBatch.Dispose();
                this.jcTranBatch = null;
            }
            this.jcTranService = null;
            initialized = false;
        }

        /// <summary>
        /// Builds up to two JCT rows for each non-deleted row of the work activities table in
        /// parentRow's DataSet: a percent complete entry (type 16) and a units in place entry (type
        /// 17). With processFirstTime, entries whose values differ from the current job cost values
        /// are sent even when the row's own flags are false. The batch is processed only when it
        /// holds at least one row.
        /// </summary>
        public void ProcessTransactions(DataRow parentRow, bool processFirstTime)
        {
            if (!initialized)
            {
                throw new InvalidOperationException("Transaction service must be initialized prior to processing transactions");
            }

            try
            {
                // get the batch transactions data table (each table row is a transaction entry)
                DataTable jctTransactions = this.jcTranBatch.Transactions.Tables[@"JctTransactions"];

                bool haveUnitsTransactionWithMissingPhase = false;

                string job = parentRow[Constants.FieldReport.Job].ToString();
                // A DBNull job becomes an empty string through ToString, so the length test
                // rejects it as well as an empty job.
                if ((job.GetType().Equals(typeof(DBNull))) || (job.Length == 0))
                {
                    throw new ArgumentException("Process Transactions: cannot process transactions -- job is empty");
                }

                DataSet ds = parentRow.Table.DataSet;

                foreach (DataRow dr in ds.Tables[Constants.FieldReportWorkActivitiesAndProgress.TableName].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // values
                        double percentComplete = 0;
                        // DBNull values are read as 0, so a missing percent or unit count is
                        // compared and sent as zero.
                        if (dr[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete].GetType() != typeof(DBNull))
                        {
                            percentComplete = Convert.ToDouble(dr[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete]);
                        }

                        double currentPercentComplete = 0;
                        if (dr[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete].GetType() != typeof(DBNull))
                        {
                            currentPercentComplete = Convert.ToDouble(dr[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete]);
                        }

                        double productionUnitsInPlace = 0;
                        if (dr[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace].GetType() != typeof(DBNull))
                        {
                            productionUnitsInPlace = Convert.ToDouble(dr[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace]);
                        }

                        double currentProductionUnitsInPlace = 0;
                        if (dr[Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace].GetType() != typeof(DBNull))
                        {
                            currentProductionUnitsInPlace = Convert.ToDouble(dr[Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace]);
                        }

                        // flags
                        bool processPCTransactions = Convert.ToBoolean(dr[Constants.FieldReportWorkActivitiesAndProgress.ProcessPCTransactions]);
                        // Example: percent 40 against a current 25 on first-time processing sets
                        // the flag even if the stored flag is false. A stored true is never turned
                        // off here.
                        if (processFirstTime && !percentComplete.Equals(currentPercentComplete))
                        {
                            processPCTransactions = true;
                        }
                        bool processPUIPTransactions = Convert.ToBoolean(dr[Constants.FieldReportWorkActivitiesAndProgress.ProcessPUIPTransactions]);
                        if (processFirstTime && !productionUnitsInPlace.Equals(currentProductionUnitsInPlace))
                        {
                            processPUIPTransactions = true;
                        }

                        // retrieve all three fields which compose an entry in the JC todate file and verify that the phase code is not empty
                        string extra = dr[Constants.FieldReportWorkActivitiesAndProgress.Extra].ToString();
                        string phase = dr[Constants.FieldReportWorkActivitiesAndProgress.CostCode].ToString();
                        string category = dr[Constants.FieldReportWorkActivitiesAndProgress.Category].ToString();

                        // An empty cost code (a DBNull one also reads as empty) stops only the
                        // units entry and records it for the single warning below. The percent
                        // complete entry is still sent.
                        if ((phase.GetType().Equals(typeof(DBNull))) || (phase.Length == 0))
                        {
                            if (processPUIPTransactions)
                            {
                                haveUnitsTransactionWithMissingPhase = true;
                                processPUIPTransactions = false;
                            }
                        }

                        if (processPCTransactions)
                        {
                            // add the percent complete transaction type transaction into the batch
                            DataRow newPCRow = jctTransactions.NewRow();
                            newPCRow["TRANTYP"] = 16;
                            newPCRow["TRANDAT"] = parentRow[Constants.FieldReport.ReportDate];
                            string tDesc = dr[Constants.FieldReportWorkActivitiesAndProgress.Description].ToString();
                            if (tDesc.Length > FieldReportTransactionService.TransactionDescriptionMaxLength)
                            {
                                tDesc = tDesc.Remove(FieldReportTransactionService.TransactionDescriptionMaxLength);
                            }
                            newPCRow["TDESC"] = tDesc;
                            newPCRow["TJOB"] = job;
                            newPCRow["TEXTRA"] = extra;
                            newPCRow["TPHASE"] = phase;
                            newPCRow["TCAT"] = category;
                            // The percent complete entry carries the new percent itself, not its
                            // difference from the current one.
                            newPCRow["TAMOUNT"] = percentComplete;

                            jctTransactions.Rows.Add(newPCRow);
                        }

                        // A units entry needs both the flag and a real change: with the flag set
                        // but 100 units against a current 100, no row is added.
                        if (processPUIPTransactions && !productionUnitsInPlace.Equals(currentProductionUnitsInPlace))
                        {
                            // add the units transaction type transaction into the batch
                            DataRow newPUIPRow = jctTransactions.NewRow();
                            newPUIPRow["TRANTYP"] = 17;
                            newPUIPRow["TRANDAT"] = parentRow[Constants.FieldReport.ReportDate];
                            string tDesc = dr[Constants.FieldReportWorkActivitiesAndProgress.Description].ToString();
                            if (tDesc.Length > FieldReportTransactionService.TransactionDescriptionMaxLength)
                            {
                                tDesc = tDesc.Remove(FieldReportTransactionService.TransactionDescriptionMaxLength);
                            }
                            newPUIPRow["TDESC"] = tDesc;
                            newPUIPRow["TJOB"] = job;
                            newPUIPRow["TEXTRA"] = extra;
                            newPUIPRow["TPHASE"] = phase;
                            newPUIPRow["TCAT"] = category;
                            // Units are sent as the change: 120 in place against a current 100
                            // gives TUNITS 20, and 90 against 100 gives -10.
                            newPUIPRow["TUNITS"] = (productionUnitsInPlace - currentProductionUnitsInPlace);

                            jctTransactions.Rows.Add(newPUIPRow);
                        }
                    }
                }

                // inform the user of the transactions that will not be processed to JC

                // --- units transactions with a missing phase code -----------------------------------------------------
                if (haveUnitsTransactionWithMissingPhase)
                {
                    // One warning covers all entries that lost their units transaction. It names
                    // no row, only the CostCode column.
                    var pcex = new RowColumnException(
                            badRow: null,
                            badColumn: Constants.FieldReportWorkActivitiesAndProgress.CostCode,
                            message: "Process Transactions: cost code missing for one or more entries in the work activity. Production units in place transactions for these entries have not been sent to JC.",
                            lastRowAction: DataRowAction.Change,
                            type: RowColumnException.MessageType.Warning
                            );
                    this.taskSession.SendWarning(pcex);
                }

                if (jctTransactions.Rows.Count > 0)
                {
                    // call the interop processing method
                    this.jcTranBatch.ProcessTransactions();
                } // else nothing to do
            }
            catch (RowColumnException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads jcTranBatch directly without checking initialized, so it must run after Initialize
        /// and before Dispose. Post runs only when the batch's JctTransactions table has rows.
        /// </summary>
        public void PostTransactions()
        {
            // get the batch transactions data table (each table row is a transaction entry)
            DataTable jctTransactions = this.jcTranBatch.Transactions.Tables[@"JctTransactions"];

            // make sure there is something to do
            if (jctTransactions.Rows.Count > 0)
            {
                this.jcTranBatch.Post();
            }
        }

        #endregion
    }

    /// <summary>
    /// Answers messages sent to the ClosedJobWarning target registered in Initialize. The reply
    /// ignores the message type and argument and depends only on the constructor flag.
    /// </summary>
    internal class ClosedJobMessageTarget : IMessageTargetWithReturn
    {
        private bool _response;

        internal ClosedJobMessageTarget(bool response)
        {
            _response = response;
        }

        public string ReceiveMessage(string xmlTypeDescriptor, object argument)
        {
            if (_response)
            {
                // The success response is named ClosedJobWarning, matching the name the target is
                // registered under.
                return new SuccessResponse("ClosedJobWarning").Xml;
            }
            else
            {
                return new ErrorResponse().Xml;
            }
        }

    }
}
