// Stand-in for the maker's transaction service, its Job Cost transactions ("JCT"): a batch of
// transactions (table JctTransactions) is checked (each must reach a job, extra, cost code or category of
// Job Cost; a closed job is posted only when the running "ClosedJobWarning" target answers yes) and posted:
// the rows are added to the company's new JCT file (a table, named by the entity parameter @JCTNewFile)
// and Job Cost's figures follow them: a percent complete transaction (type 16) sets the percent complete of
// the category, else cost code, else extra, else job it names; a units transaction (type 17) adds its units
// to the cost code's production units in place.
using System;
using System.Collections;
using System.Data;
using System.Linq;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Data.ELNETIA;
using Sage.Messaging;
using Sage.STO.ApplicationAccessor;

namespace Sage.STO.TransactionService
{
    public static class TransactionServiceFactory
    {
        /// <summary>The id of Job Cost's transaction service.</summary>
        private const string JobCostTransactionServiceId = "F74E982D-611A-4c64-9ABB-FCD9D08B6A00";

        public static TransactionService CreateTransactionService(ELNETIASession mainSession, string tsId)
        {
            if (!string.Equals(tsId, JobCostTransactionServiceId, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("No transaction service " + tsId, "tsId");
            if (!ApplicationAccessor.ApplicationAccessor.IsApplicationInstalled("JC"))
                throw new InvalidOperationException("Job Cost is not installed.");
            return new TransactionService(mainSession);
        }
    }

    public class TransactionService
    {
        /// <summary>The working set key of the entity parameters (a Hashtable) that the batches read.</summary>
        public static string EntityParametersKey = "TransactionService.EntityParameters";

        private readonly ELNETIASession _session;

        internal TransactionService(ELNETIASession session)
        {
            _session = session;
        }

        public TransactionBatch CreateTransactionBatch(string transType, int currentSchemaVersion, WorkingSet workingset,
            string applicationOfOrigin, string batchDescription, DateTime defaultBatchDate)
        {
            if (transType != "JCT" || currentSchemaVersion != 1)
                throw new NotSupportedException("No transactions of type " + transType + ", schema version " + currentSchemaVersion);
            var parameters = (Hashtable)workingset.GetValue(EntityParametersKey);
            return new TransactionBatch(new EntityService(_session), workingset, (string)parameters["@JCTNewFile"]);
        }
    }

    public class TransactionBatch : IDisposable
    {
        private readonly EntityService _data;
        private readonly WorkingSet _workingSet;
        private readonly string _jctFile;
        private DataSet _transactions = new DataSet();

        internal TransactionBatch(EntityService data, WorkingSet workingSet, string jctFile)
        {
            _data = data;
            _workingSet = workingSet;
            _jctFile = jctFile;
            DataTable table = _transactions.Tables.Add("JctTransactions");
            table.Columns.Add("TRANTYP", typeof(int));
            table.Columns.Add("TRANDAT", typeof(DateTime));
            foreach (string column in new[] { "TDESC", "TJOB", "TEXTRA", "TPHASE", "TCAT" })
                table.Columns.Add(column, typeof(string));
            table.Columns.Add("TAMOUNT", typeof(double));
            table.Columns.Add("TUNITS", typeof(double));
        }

        public DataSet Transactions
        {
            get { return _transactions; }
        }

        /// <summary>Checks the transactions: what each one posts to must exist; a closed job needs a yes.</summary>
        public void ProcessTransactions()
        {
            foreach (DataRow transaction in _transactions.Tables["JctTransactions"].Rows)
            {
                string table, percentComplete;
                Target(transaction, out table, out percentComplete);
                DataRow job = Find("JCM_MASTER_JOB", new[] { "JOB" }, transaction, "TJOB");
                if (Convert.ToInt16(job["JSTATUS"]) == 3)
                {
                    string answer = _workingSet.MessageBoard(WorkingSetScope.Process).SendMessage(new MessageTypeDescriptor("ClosedJobWarning").Xml, transaction);
                    if (new MessageResponseCollection(answer).Successes == null)
                        throw new InvalidOperationException("Job " + transaction["TJOB"] + " is closed.");
                }
            }
        }

        /// <summary>Adds the transactions to the JCT file and brings Job Cost's figures up to them.</summary>
        public void Post()
        {
            DataTable transactions = _transactions.Tables["JctTransactions"];
            foreach (DataRow transaction in transactions.Rows)
            {
                string table, percentComplete;
                DataRow target = Target(transaction, out table, out percentComplete);
                if (percentComplete != null)
                    target[percentComplete] = transaction["TAMOUNT"];
                else
                    target["PPUIPLC"] = (target["PPUIPLC"] is DBNull ? 0 : (double)target["PPUIPLC"]) + (double)transaction["TUNITS"];
                _data.SaveTable(target.Table, table);
            }
            _data.SaveTable(transactions, _jctFile);
            transactions.AcceptChanges();
        }

        public void Dispose()
        {
            _transactions = null;
        }

        /// <summary>
        /// The Job Cost row a transaction posts to, its table and, for a percent complete, the column: units go to the
        /// cost code, a percent complete to the most detailed level named.
        /// </summary>
        private DataRow Target(DataRow transaction, out string table, out string percentComplete)
        {
            bool units = (int)transaction["TRANTYP"] == 17;
            percentComplete = null;
            if (!units && transaction["TCAT"].ToString().Length > 0)
            {
                percentComplete = "CPCTCP";
                return Find(table = "JCM_MASTER_CATEGORY", new[] { "CJOB", "CEXTRA", "CPHASE", "CAT" }, transaction, "TJOB", "TEXTRA", "TPHASE", "TCAT");
            }
            if (units || transaction["TPHASE"].ToString().Length > 0)
            {
                percentComplete = units ? null : "PPCTCP";
                return Find(table = "JCM_MASTER_COST_CODE", new[] { "PJOB", "PEXTRA", "PHASE" }, transaction, "TJOB", "TEXTRA", "TPHASE");
            }
            if (transaction["TEXTRA"].ToString().Length > 0)
            {
                percentComplete = "XPCTCP";
                return Find(table = "JCM_MASTER_EXTRA", new[] { "XJOB", "EXTRA" }, transaction, "TJOB", "TEXTRA");
            }
            percentComplete = "JPCTCP";
            return Find(table = "JCM_MASTER_JOB", new[] { "JOB" }, transaction, "TJOB");
        }

        private DataRow Find(string table, string[] columns, DataRow transaction, params string[] values)
        {
            DataTable rows = _data.LoadTable(table);
            DataRow found = rows == null ? null : rows.Rows.Cast<DataRow>().FirstOrDefault(row =>
                Enumerable.Range(0, columns.Length).All(i => row[columns[i]].ToString() == transaction[values[i]].ToString()));
            if (found == null)
                throw new InvalidOperationException("Job Cost has no " + string.Join(" ", values.Select(value => transaction[value].ToString()).Where(value => value.Length > 0)) + " to post " + transaction["TDESC"] + " to.");
            return found;
        }
    }
}
