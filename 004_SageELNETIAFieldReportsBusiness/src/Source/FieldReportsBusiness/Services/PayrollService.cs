/*
 * Checks a field report's unsent payroll time rows and then posts each one as a payroll
 * transaction through COM business objects. All three public methods read the same rows: rows that
 * are not deleted and whose SentToPayroll does not read "True". The first send builds a suite
 * manager, data file manager and transaction manager. It opens one batch whose number is taken
 * from the processing controls and saved back, and it keeps these objects in fields so that every
 * later row joins that batch until CleanUp. Each posted row is marked SentToPayroll and stamped
 * with the batch number. CleanUp closes the batch and releases the COM objects, so the next send
 * starts a new batch.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;

using Sage.Business.AOF;
using Sage.Data.ELNETIA;

using Sage.FieldReports.Entities;
using Sage.ELNETIA.FieldReportsBusiness;

using Sage.Business.ELNETIA;

using Interop.tsObjectFactory;
using Interop.PRBusinessLayer;
using Interop.tsComUtils;
using Interop.tsDataFileManager;
using Interop.TSTRANSMGRINTERFACESLib;

namespace Sage.ELNETIA.FieldReportsBusiness.Services
{
  /// <summary>
  /// Holds COM state between calls, so one instance should do its sends and then call CleanUp once
  /// to close the batch.
  /// </summary>
  public class PayrollService
  {
    // PJ batch ID.
    private string m_batchNumber = string.Empty;

    // TimberlineObjectFactory objects
    private Interop.tsGoldSuiteManager.SuiteManagerClass m_suiteManager = null;
    /// <summary>
    /// These fields are interface views of the objects built on the first send, and they stay set
    /// until CleanUp; m_objFactory is the suite manager itself.
    /// </summary>
    private IObjectFactory m_objFactory = null;
    private IPRTransactionData m_transData = null;
    private ITransactionManager m_transManager = null;
    private IDataFileManager m_dfManager = null;
    private IRequireDataFileResolver m_requireResolver = null;
    private IDataFileResolver m_dfResolver = null;
    private IDataFileManagerResources m_dfmResources = null;
    private IDataFileManagerControl m_dfmControl = null;
    private Interop.tsDataFileResolver.IDataFileResolverInitializer m_dfrInitializer = null;
    private IDataFileManagerInitializer m_dfmInitializer = null;
    private Interop.tsFactoryManager.IObjectInitializer m_dfrObjectInitializer = null;
    private Interop.tsFactoryManager.IObjectInitializer m_dfmObjectInitializer = null;
    private Interop.tsFactoryManager.IFactoryManager m_factoryManager = null;
    private Interop.tsDataFileManager.DataFileManager m_objDataFileManager = null;


    /// <summary>
    /// Validate the data in Field Reports before sending payroll transactions.
    /// </summary>
    public void ValidatePRDataBeforeSendingTransactions(FieldReportDataManager dm)
    {
      // get dataset and tables
      DataRow parentRow = dm.ParentRow;
      // The cast yields null if the parent row's dataset is not a FieldReportDataSet, and the next
      // line would then throw.
      FieldReportDataSet ds = parentRow.Table.DataSet as FieldReportDataSet;
      DataTable payrollTimeTable = ds.FieldReportPayrollTime;

      int numberOfPayrollTimeRows = 0;
      foreach (DataRow payrollTimeRow in payrollTimeTable.Rows)
      {
        // SentToPayroll is compared as text, so a row counts as unsent unless its value reads
        // "True" (DBNull gives "" and counts as unsent).
        if (payrollTimeRow.RowState != DataRowState.Deleted && 
            payrollTimeRow[Constants.FieldReportPayrollTime.SentToPayroll].ToString() != "True")
        {
          numberOfPayrollTimeRows++;
          // do some validation. we will not check Date since we can calculate it from the PayID
          // we will not validate CostType since it has a database default value

          // this is definitely a required field but isn't directly used in populating the data
          // when writing the transactions to AO
          if (payrollTimeRow[Constants.FieldReportPayrollTime.PayID].ToString().Length < 1)
          {
            FieldReportPayrollDataValidationException ex = new FieldReportPayrollDataValidationException("A Pay ID is required for payroll time entries. Select a Pay ID on the Payroll Time tab.");
            ex.Data.Add("ROWKEY", payrollTimeRow[Constants.FieldReportPayrollTime.FieldReportPayrollTimeId].ToString());
            ex.Data.Add("COLUMN", Constants.FieldReportPayrollTime.PayID);
            throw ex;
          }

          // Units is a required field and is not null
          string units = payrollTimeRow[Constants.FieldReportPayrollTime.Units].ToString();
          // Only the exact text "0" counts as zero here, so a value such as "0.5" passes.
          // SendOneTransactionToPayroll casts Units to double, so an empty Units would throw there
          // if this check were skipped.
          if (units.Length == 0 || units == "0")
          {
            FieldReportPayrollDataValidationException ex = new FieldReportPayrollDataValidationException("Units are required for payroll time entries.  Enter the number of units on the Payroll Time tab.");
            ex.Data.Add("ROWKEY", payrollTimeRow[Constants.FieldReportPayrollTime.FieldReportPayrollTimeId].ToString());
            ex.Data.Add("COLUMN", Constants.FieldReportPayrollTime.Units);
            throw ex;
          }

        }
      }
      // Deleted rows and rows already sent do not count, so a report whose rows were all sent
      // earlier fails here without ROWKEY data.
      if (numberOfPayrollTimeRows == 0)
      {
        throw new FieldReportPayrollDataValidationException("There are no payroll time entries to send to Payroll.");
      }

    }

    /// <summary>
    /// Validate the date of the payroll transactions
    /// </summary>
    public void ValidateDate(FieldReportDataManager dm, DateTime beginDate, DateTime endDate)
    {
      // get dataset and tables
      DataRow parentRow = dm.ParentRow;
      FieldReportDataSet ds = parentRow.Table.DataSet as FieldReportDataSet;
      DataTable payrollTimeTable = ds.FieldReportPayrollTime;

      foreach (DataRow payrollTimeRow in payrollTimeTable.Rows)
      {
        // validate if this row is not sent to payroll and not deleted
        if (payrollTimeRow.RowState != DataRowState.Deleted &&
            payrollTimeRow[Constants.FieldReportPayrollTime.SentToPayroll].ToString() != "True")
        {
          string dateFieldValue = payrollTimeRow[Constants.FieldReportPayrollTime.Date].ToString();
          // Rows with no date are skipped, since DBNull gives an empty string.
          if (!String.IsNullOrEmpty(dateFieldValue))
          {
            DateTime rowDate = (DateTime)payrollTimeRow[Constants.FieldReportPayrollTime.Date];
            // Only the date parts are compared, so a row dated on the period end day passes
            // whatever the time of day. A row dated one day later fails.
            if (DateTime.Compare(rowDate.Date, endDate.Date) > 0)
            {
              FieldReportPayrollDataValidationException ex = new FieldReportPayrollDataValidationException("The dates on the payroll time entries must be earlier than or equal to the period end date.");
              ex.Data.Add("ROWKEY", payrollTimeRow[Constants.FieldReportPayrollTime.FieldReportPayrollTimeId].ToString());
              ex.Data.Add("COLUMN", Constants.FieldReportPayrollTime.Date);
              throw ex;
            }
            // in some cases beginDate is used as a place holder but it should be ignored if beginDate is default DateTime
            if (beginDate != DateTime.MinValue && DateTime.Compare(rowDate.Date, beginDate.Date) < 0)
            {
              FieldReportPayrollDataValidationException ex = new FieldReportPayrollDataValidationException("The period begin date must be earlier than or equal to the dates on the payroll time entries.");
              ex.Data.Add("ROWKEY", payrollTimeRow[Constants.FieldReportPayrollTime.FieldReportPayrollTimeId].ToString());
              ex.Data.Add("COLUMN", Constants.FieldReportPayrollTime.Date);
              throw ex;
            }
          }
        }
      }
    }

    /// <summary>
    /// Send the transactions to Payroll
    /// </summary>
    public void SendTransactionsToPayroll(FieldReportDataManager dm, DateTime beginDate, DateTime endDate) 
    {
      // get dataset and tables
      DataRow parentRow = dm.ParentRow;
      FieldReportDataSet ds = parentRow.Table.DataSet as FieldReportDataSet;
      DataTable payrollTimeTable = ds.FieldReportPayrollTime;
      // Every transaction takes the job of the parent field report, not a value from its own row.
      string job = parentRow[Constants.FieldReport.Job].ToString();

      foreach (DataRow payrollTimeRow in payrollTimeTable.Rows)
      {   
        // Uses the same row filter as the validators but does no checks itself, so the validation
        // methods are meant to run first.
        if (payrollTimeRow.RowState != DataRowState.Deleted &&
            payrollTimeRow[Constants.FieldReportPayrollTime.SentToPayroll].ToString() != "True") {    
          SendOneTransactionToPayroll(payrollTimeRow, beginDate, endDate, job);
        }   
      }
    }


    /// <summary>
    /// Send one transaction to Payroll
    /// </summary>
    private void SendOneTransactionToPayroll(DataRow row, DateTime beginDate, DateTime endDate, string job)
    {
      // Create initial suite manager
      if (m_suiteManager == null)
      {
        // Built only on the first send after construction or CleanUp, then reused for every later
        // row.
        m_suiteManager = new Interop.tsGoldSuiteManager.SuiteManagerClass();

        ELNETIASession elnetiaSession = ELNETIASessionFactory.GetELNETIASession();
        AccountingConnectionInfo csDataFolder = elnetiaSession.CompanyDataFolderConnection;

        Interop.tsGoldDataConnection.DataConnection cn = new Interop.tsGoldDataConnection.DataConnectionClass();
        ((Interop.tsDataConnection.IDataConnection)cn).Connect(((ELNETIAPervasiveConnectionInfo)csDataFolder).Database);
        m_suiteManager.DataConnection = (Interop.tsDataConnection.IDataConnection)cn;

        m_suiteManager.DeveloperID = "<developer-id>";
      }

      // Called again for each row, not only when the suite manager is created.
      m_suiteManager.InitializeSecurity();

      m_objFactory = m_suiteManager;
      m_factoryManager = m_suiteManager.FactoryManager;

      // Create PRTransactionData object
      m_transData = (IPRTransactionData)m_objFactory.CreateObject("Timberline.PRBusinessLayer.PRTransactionData");

      // Create FormattingService instance
      FormattingService formattingService = new FormattingService();

      // Load the transaction data
      m_transData.Employee = row[Constants.FieldReportPayrollTime.EmployeeID].ToString(); 
      // A default begin date leaves PeriodBeginDate unset, which matches the way ValidateDate
      // skips the begin check.
      if (beginDate.Date != DateTime.MinValue)
        m_transData.PeriodBeginDate = beginDate;
      m_transData.PeriodEndDate = endDate;
      // Every transaction is given check sequence 1.
      m_transData.CheckSequence = 1;
      // Job, Extra and CostCode are passed through UnformatText with the table and column that
      // describe each value before they are handed to the transaction.
      m_transData.Job = formattingService.UnformatText("PJM_MASTER_JOB", "JNUM", job);
      m_transData.Extra = formattingService.UnformatText("JCM_MASTER_EXTRA", "EXTRA", row[Constants.FieldReportPayrollTime.Extra].ToString());
      m_transData.CostCode = formattingService.UnformatText("JCM_MASTER_COST_CODE", "PHASE", row[Constants.FieldReportPayrollTime.CostCode].ToString());
      m_transData.Category = row[Constants.FieldReportPayrollTime.Category].ToString();
      string dateFieldValue = row[Constants.FieldReportPayrollTime.Date].ToString();
      if (!String.IsNullOrEmpty(dateFieldValue))
      {
        // The cast assumes the column holds a DateTime whenever its text is not empty.
        m_transData.Date = (DateTime)row[Constants.FieldReportPayrollTime.Date];
      }
      m_transData.PayID = row[Constants.FieldReportPayrollTime.PayID].ToString();
      m_transData.Units = (double)row[Constants.FieldReportPayrollTime.Units];

      // creating TransactionManager and open batch if it is null
      if (m_transManager == null)
      {
        //check whether the GL and JC interfaces are active.
        AppInterfaceServices appInterfaceSrv = new AppInterfaceServices();

        IAppInterface appInterfaceGL;
        // The GL and JC lookups only decide below whether their data file resources are
        // registered.
        bool bGLInterfaceActive = appInterfaceSrv.GetActiveInterfaceInfo("PR",
          "GL", out appInterfaceGL);
        IAppInterface appInterfaceJC;
        bool bJCInterfaceActive = appInterfaceSrv.GetActiveInterfaceInfo("PR",
          "JC", out appInterfaceJC);

        //Create DataFileManager
        m_dfManager = (IDataFileManager)m_objFactory.CreateObject("Timberline.tsDataFileManager.DataFileManager");
        m_dfmResources = (IDataFileManagerResources)m_dfManager;
        // Each resource is added only when FindDataFileResource does not already return it, so
        // repeated setup does not add duplicates.
        if (m_dfmResources.FindDataFileResource("PRM", 0, 620) == null)
          m_dfmResources.CreateAddResource("PRM", 0, 620);
        if (m_dfmResources.FindDataFileResource("PRS", 0, 610) == null)
          m_dfmResources.CreateAddResource("PRS", 0, 610);
        if (m_dfmResources.FindDataFileResource("PRT", 1, 630) == null)
        {
          // The resource is created by hand so that the record security policy can be given explicitly.
          IDataFileResource res = (IDataFileResource)m_objFactory.CreateObject("Timberline.tsDataFileManager.DataFileResource");
          if (res != null)
          {
            res.InitDataFileResource("PRT", 1, 630);
            res.SetFileMode(RecordSecurityPolicyEnum.ACCESSRIGHTGROUP, OpenModeEnum.OPENNORMAL, ShareModeEnum.SHARENORMAL, true);
            m_dfmResources.AddResource(res);
            Marshal.ReleaseComObject(res);
          }
        }
        if (m_dfmResources.FindDataFileResource("PRX", 1, 640) == null)
          m_dfmResources.CreateAddResource("PRX", 1, 640);

        // GLM and JCM are registered only when the matching interface from PR is active.
        if (bGLInterfaceActive && m_dfmResources.FindDataFileResource("GLM", 1, 310) == null)
          m_dfmResources.CreateAddResource("GLM", 1, 310);
        if (bJCInterfaceActive && m_dfmResources.FindDataFileResource("JCM", 1, 410) == null)
        {
           m_dfmResources.CreateAddResource("JCM", 1, 410);
        }

        m_requireResolver = (IRequireDataFileResolver)m_dfManager;

        m_dfResolver = (IDataFileResolver)m_objFactory.CreateObject("Timberline.tsDataFileResolver.DataFileResolver");
        m_dfrInitializer = (Interop.tsDataFileResolver.IDataFileResolverInitializer)m_objFactory.CreateObject("Timberline.tsDataFileResolver.DataFileResolverInitializer");
        m_dfrInitializer.DataFileResolver = m_dfResolver;

        m_dfmInitializer = (IDataFileManagerInitializer)m_objFactory.CreateObject("Timberline.tsDataFileManager.DataFileManagerInitializer");

        m_objDataFileManager = (Interop.tsDataFileManager.DataFileManager)m_dfManager;
        m_dfmInitializer.DataFileManager = m_objDataFileManager;

        m_dfrObjectInitializer = (Interop.tsFactoryManager.IObjectInitializer)m_dfrInitializer;
        m_dfmObjectInitializer = (Interop.tsFactoryManager.IObjectInitializer)m_dfmInitializer;

        // The resolver and data file manager initializers are registered with the factory manager
        // before the data files are opened.
        m_factoryManager.AddInitializer("Timberline.tsDataFileResolver.DataFileResolverInitializer", m_dfrObjectInitializer);
        m_factoryManager.AddInitializer("Timberline.tsDataFileManager.DataFileManagerInitializer", m_dfmObjectInitializer);

        m_requireResolver.SetDataFileResolver(m_dfResolver);

        m_dfmControl = (IDataFileManagerControl)m_dfmResources;
        // Opens the data files after all resources and the resolver are set, since the resources
        // added above must be present first.
        m_dfmControl.OpenDataFiles(3400);

        // Create Transaction Manager and open batch
        m_transManager = (ITransactionManager)m_objFactory.CreateObject("Timberline.PRBusinessLayer.PRTransactionManager");
        // Resources are reserved before the batch number is taken and the batch is opened. CleanUp
        // undoes these steps in reverse with CloseBatch and then ReleaseResources.
        m_transManager.ReserveResources();  
        // The new batch number is saved to the database before OpenBatch runs, so it is used up
        // even if opening the batch fails.
        m_batchNumber = GetNextBatchNumber();
        m_transManager.OpenBatch("PJ", m_batchNumber, "Field Reports");
      }


      StringCollection strCol = new StringCollectionClass();
      // The string collection returned by ProcessTransaction is not read.
      m_transManager.ProcessTransaction(m_transData, out strCol);

      // set SentToPayroll and Batch columns
      row[Constants.FieldReportPayrollTime.SentToPayroll] = true;
      row[Constants.FieldReportPayrollTime.Batch] = m_batchNumber;

    }

    /// <summary>
    /// Get the next Payroll batch number and save it back to the database
    /// </summary>
    private string GetNextBatchNumber()
    {
      IEntityService entityService = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());
      // Reads the last payroll batch from the first row of the processing controls entity; Rows[0]
      // throws if that table is empty.
      DataSet dsPJProcessingControls = entityService.GetEntity("PJProcessingControls", "GetLastPRBatch");
      DataTable dtPJProcessingControls = dsPJProcessingControls.Tables[0];

      // prepare batch value, which is the value to add 1 to the batch # in PJProcessingControl
      string maxBatch = dtPJProcessingControls.Rows[0]["SLSTBAT"].ToString();
      int maxBatchInt = 0;
      if (!String.IsNullOrEmpty(maxBatch))
      {
        // Int32.Parse throws on text that is not a whole number, and an empty value counts as 0.
        maxBatchInt = Int32.Parse(maxBatch);
      }
      // add 1 and save it back to database
      maxBatchInt++;
      string newBatch = maxBatchInt.ToString();
      dtPJProcessingControls.Rows[0]["SLSTBAT"] = newBatch;
      entityService.UpdateEntity(dsPJProcessingControls);

      return newBatch;
    }

    /// <summary>
    /// Call to clean up the objects
    /// </summary>
    public void CleanUp()
    {
      // Collects and finalizes before the explicit releases so that runtime wrappers left
      // unreferenced from earlier sends are finalized first.
      GC.Collect();
      GC.WaitForPendingFinalizers();


      if (m_transManager != null)
      {
        // The batch is closed and its resources released before the transaction manager's wrapper
        // is released.
        m_transManager.CloseBatch();
        m_transManager.ReleaseResources();
        Marshal.FinalReleaseComObject(m_transManager);
        // Each field is set to null so that a later send rebuilds the whole chain and opens a new
        // batch.
        m_transManager = null;
      }

      if (m_dfmObjectInitializer != null)
      {
        Marshal.FinalReleaseComObject(m_dfmObjectInitializer);
        m_dfmObjectInitializer = null;
      }

      if (m_dfrObjectInitializer != null)
      {
        Marshal.FinalReleaseComObject(m_dfrObjectInitializer);
        m_dfrObjectInitializer = null;
      }

      if (m_dfmInitializer != null)
      {
        Marshal.FinalReleaseComObject(m_dfmInitializer);
        m_dfmInitializer = null;

        // The data file manager cast is released inside the initializer check, because both fields
        // are set together during setup.
        Marshal.FinalReleaseComObject(m_objDataFileManager);
        m_objDataFileManager = null;
      }

      if (m_dfrInitializer != null)
      {
        Marshal.FinalReleaseComObject(m_dfrInitializer);
        m_dfrInitializer = null;
      }

      if (m_dfResolver != null)
      {
        Marshal.FinalReleaseComObject(m_dfResolver);
        m_dfResolver = null;
      }

      if (m_requireResolver != null)
      {
      Marshal.FinalReleaseComObject(m_requireResolver);
        m_requireResolver = null;
      }

      if (m_dfmControl != null)
      {
        Marshal.FinalReleaseComObject(m_dfmControl);
        m_dfmControl = null;
      }

      if (m_dfmResources != null)
      {
        Marshal.FinalReleaseComObject(m_dfmResources);
        m_dfmResources = null;
      }

      if (m_dfManager != null)
      {
        Marshal.FinalReleaseComObject(m_dfManager);
        m_dfManager = null;
      }

      if (m_factoryManager != null)
      {
        Marshal.FinalReleaseComObject(m_factoryManager);
        m_factoryManager = null;
      }

      if (m_transData != null)
      {
        Marshal.FinalReleaseComObject(m_transData);
        m_transData = null;
      }

      if (m_objFactory != null)
      {
        Marshal.FinalReleaseComObject(m_objFactory);
        m_objFactory = null;
      }

      if (m_suiteManager != null)
      {
        Marshal.FinalReleaseComObject(m_suiteManager);
        m_suiteManager = null;
      }

      // Collects again so that the wrappers dropped above are finalized before CleanUp returns.
      GC.Collect();
      GC.WaitForPendingFinalizers();

    }

  }
}
