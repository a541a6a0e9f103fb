// Stand-in for the maker's entity service transactions: a transaction holds the company's lock file
// (so that other users wait) and keeps the table files as they were, to put them back on a rollback.
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;

namespace Sage.Business.AOF
{
    public partial interface IEntityService
    {
        void BeginTransaction(IsolationLevel isolationLevel);
        void CommitTransaction();
        void RollbackTransaction();
    }

    public partial class EntityService
    {
        private FileStream _transactionLock;
        private Dictionary<string, byte[]> _tablesBeforeTransaction;

        public void BeginTransaction(IsolationLevel isolationLevel)
        {
            string lockFile = Path.Combine(_session.CompanyDataFolder, "Transaction.lock");
            var transactionLock = new FileStream(lockFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            for (int attempt = 0; _transactionLock == null; attempt++)
            {
                try
                {
                    transactionLock.Lock(0, 1);
                    _transactionLock = transactionLock;
                }
                catch (IOException)
                {
                    if (attempt == 300)
                    {
                        transactionLock.Dispose();
                        throw;
                    }
                    Thread.Sleep(100);
                }
            }
            _tablesBeforeTransaction = new Dictionary<string, byte[]>();
        }

        public void CommitTransaction()
        {
            EndTransaction();
        }

        /// <summary>Puts back the table files written since the transaction began; nothing when none is open.</summary>
        public void RollbackTransaction()
        {
            if (_tablesBeforeTransaction == null)
                return;
            foreach (KeyValuePair<string, byte[]> table in _tablesBeforeTransaction)
            {
                if (table.Value == null)
                    File.Delete(table.Key);
                else
                    File.WriteAllBytes(table.Key, table.Value);
            }
            EndTransaction();
        }

        private void EndTransaction()
        {
            _tablesBeforeTransaction = null;
            if (_transactionLock != null)
                _transactionLock.Dispose();
            _transactionLock = null;
        }

        private void BackUpForTransaction(string physicalTable)
        {
            string file = TableFile(physicalTable);
            if (_tablesBeforeTransaction != null && !_tablesBeforeTransaction.ContainsKey(file))
                _tablesBeforeTransaction[file] = File.Exists(file) ? File.ReadAllBytes(file) : null;
        }
    }
}
