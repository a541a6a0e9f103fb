// Stand-in for the COM server PRBusinessLayer: a payroll time transaction, and Payroll's transaction
// manager, which writes each transaction into the open batch of Payroll's transaction data file (PRT, one
// row a transaction, with its batch, the application and the batch description).
using System;
using System.Data;
using System.Runtime.InteropServices;
using Interop.tsComUtils;
using Interop.tsDataFileManager;
using Interop.TSTRANSMGRINTERFACESLib;
using Sage.Business.AOF;

namespace Interop.PRBusinessLayer
{
    public interface IPRTransactionData
    {
        string Employee { get; set; }
        DateTime PeriodBeginDate { get; set; }
        DateTime PeriodEndDate { get; set; }
        int CheckSequence { get; set; }
        string Job { get; set; }
        string Extra { get; set; }
        string CostCode { get; set; }
        string Category { get; set; }
        DateTime Date { get; set; }
        string PayID { get; set; }
        double Units { get; set; }
    }

    [ProgId("Timberline.PRBusinessLayer.PRTransactionData")]
    public class PRTransactionDataClass : IPRTransactionData
    {
        public string Employee { get; set; }
        public DateTime PeriodBeginDate { get; set; }
        public DateTime PeriodEndDate { get; set; }
        public int CheckSequence { get; set; }
        public string Job { get; set; }
        public string Extra { get; set; }
        public string CostCode { get; set; }
        public string Category { get; set; }
        public DateTime Date { get; set; }
        public string PayID { get; set; }
        public double Units { get; set; }
    }

    [ProgId("Timberline.PRBusinessLayer.PRTransactionManager")]
    public class PRTransactionManagerClass : ITransactionManager, IRequireDataFileManager
    {
        private DataFileManagerClass _dataFiles;
        private EntityService _data;
        private string _table;
        private string _application, _batch, _description;

        public void SetDataFileManager(DataFileManager dataFileManager)
        {
            _dataFiles = (DataFileManagerClass)dataFileManager;
        }

        /// <summary>Takes Payroll's open transaction data file.</summary>
        public void ReserveResources()
        {
            if (_dataFiles == null)
                throw new COMException("The transaction manager has no data file manager.");
            _data = _dataFiles.OpenDataFile("PRT", out _table);
        }

        public void OpenBatch(string application, string batch, string description)
        {
            if (_data == null)
                throw new COMException("The transaction manager's resources are not reserved.");
            _application = application;
            _batch = batch;
            _description = description;
        }

        public void ProcessTransaction(object transactionData, out StringCollection messages)
        {
            if (_batch == null)
                throw new COMException("No batch is open.");
            var transaction = (IPRTransactionData)transactionData;
            var rows = new DataTable(_table);
            foreach (string column in new[] { "Batch", "Application", "BatchDescription", "Employee", "Job", "Extra", "CostCode", "Category", "PayID" })
                rows.Columns.Add(column, typeof(string));
            foreach (string column in new[] { "PeriodBeginDate", "PeriodEndDate", "Date" })
                rows.Columns.Add(column, typeof(DateTime));
            rows.Columns.Add("CheckSequence", typeof(int));
            rows.Columns.Add("Units", typeof(double));
            rows.Rows.Add(_batch, _application, _description, transaction.Employee, transaction.Job, transaction.Extra, transaction.CostCode,
                transaction.Category, transaction.PayID, DateOrNull(transaction.PeriodBeginDate), DateOrNull(transaction.PeriodEndDate),
                DateOrNull(transaction.Date), transaction.CheckSequence, transaction.Units);
            _data.SaveTable(rows, _table);
            messages = new StringCollectionClass();
        }

        public void CloseBatch()
        {
            _batch = null;
        }

        public void ReleaseResources()
        {
            _data = null;
        }

        private static object DateOrNull(DateTime date)
        {
            return date == DateTime.MinValue ? (object)DBNull.Value : date;
        }
    }
}
