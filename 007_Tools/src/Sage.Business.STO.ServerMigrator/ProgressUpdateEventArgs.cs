/*
 * Carries one progress report from the server migration to whatever handles the event: an overall
 * step with item counts, a per-data-folder step with folder position and path, or the final
 * completion. Each of the four constructors fills only the fields for its kind of report; every
 * other field keeps its initializer default. The message properties then turn the stored enum
 * values into customer-facing text, so a consumer gets both the raw counts and ready-made label
 * strings. Because the defaults are never cleared, an overall-step report still answers
 * DataFolderMessage as if it were a CopyFiles step, and a data-folder report answers Message as
 * DictionaryFiles.
 */
using System;

namespace Sage.Business.STO.ServerMigrator
{
  /// <summary>
  /// Container for ProgressUpdateEvent data
  /// </summary>
  public sealed class ProgressUpdateEventArgs : EventArgs
  {
    #region Private Declarations
    private int _itemBeingProcessed;
    private int _totalNumberOfItems;
    private int _currentDataFolderCount;
    private int _totalNumberofDataFolders;
    private bool _updateDetailProgressBarSetMax;
    /// <summary>
    /// Zero duration until a constructor supplies the elapsed time.
    /// </summary>
    private TimeSpan _processTime = new TimeSpan(0);
    /// <summary>
    /// Default stays in place for the data-folder constructor, which never sets the overall step.
    /// </summary>
    private MigrateStep _step = MigrateStep.DictionaryFiles;
    /// <summary>
    /// Default stays in place for every constructor except the data-folder one, so
    /// DataFolderMessage reads this value for those reports.
    /// </summary>
    private DataFolderMigrateStep _dataFolderMigrateStep = DataFolderMigrateStep.CopyFiles;
    private string _currentDataFolderPath = string.Empty;
    private string _message = string.Empty;
    #endregion
    #region Constructors
    /// <summary>
    /// Reports progress within one overall step; the data-folder fields keep their defaults.
    /// </summary>
    public ProgressUpdateEventArgs(MigrateStep step, int itemBeingProcessed, int totalNumberOfItems, TimeSpan processTime)
    {
      this._step = step;
      this._itemBeingProcessed = itemBeingProcessed;
      this._totalNumberOfItems = totalNumberOfItems;
      this._processTime = processTime;
    }

    public ProgressUpdateEventArgs(MigrateStep step)
    {
      // Counts and time are set to zero explicitly, matching the field defaults, so the report
      // means "step started" with no item progress.
      _itemBeingProcessed = 0;
      _totalNumberOfItems = 0;
      _processTime = new TimeSpan(0);
      this._step = step;
    }

    /// <summary>
    /// Reports progress inside one data folder; _step is left at DictionaryFiles.
    /// </summary>
    public ProgressUpdateEventArgs(DataFolderMigrateStep dataFolderMigrateStep, int currentDataFolderCount, string currentDataFolderPath,
                                   int totalNumberOfDataFolders, int itemBeingProcessed, int totalNumberOfItems, TimeSpan processTime)
    {
      this._dataFolderMigrateStep = dataFolderMigrateStep;
      this._currentDataFolderCount = currentDataFolderCount;
      this._currentDataFolderPath = currentDataFolderPath;
      this._totalNumberofDataFolders = totalNumberOfDataFolders;
      this._itemBeingProcessed = itemBeingProcessed;
      this._totalNumberOfItems = totalNumberOfItems;
      this._processTime = processTime;
    }

    /// <summary>
    /// Constructor for completion
    /// </summary>
    /// <param name="processTime"></param>
    public ProgressUpdateEventArgs(TimeSpan processTime)
    {
      // Marking FinalStepCompleted makes Message return the completion text and makes
      // StepBeingProcessed equal TotalNumberOfSteps.
      this._processTime = processTime;
      this._step = MigrateStep.FinalStepCompleted;
    }
    #endregion
    #region Public Properties
    public string Message
    {
      get
      {
        string message = string.Empty;
        // A step with no matching case falls through, and the property returns an empty string.
        switch (_step)
        {
          case MigrateStep.DictionaryFiles:
            message = StringsCustomerFacing.ServerMigrationStepDictionaryFilesMessage;
            break;
          case MigrateStep.CustomFields:
            message = StringsCustomerFacing.ServerMigrationStepCustomFieldsMessage;
            break;
          case MigrateStep.FormulaFiles:
            message = StringsCustomerFacing.ServerMigrationStepFormulaFilesMessage;
            break;
          case MigrateStep.InquiryFiles:
            message = StringsCustomerFacing.ServerMigrationStepInquiryFilesMessage;
            break;
          case MigrateStep.ReportFiles:
            message = StringsCustomerFacing.ServerMigrationStepReportDesignsMessage;
            break;
          case MigrateStep.CustomReports:
            message = StringsCustomerFacing.ServerMigrationStepCustomReportDesignsMessage;
            break;
          case MigrateStep.GlobalFiles:
            message = StringsCustomerFacing.ServerMigrationStepGlobalFilesMessage;
            break;
          case MigrateStep.UpgradeTaskSecurity:
            message = StringsCustomerFacing.ServerMigrationStepTaskSecurityMessage;
            break;
          case MigrateStep.SynchronizeReportsSecurity:
            message = StringsCustomerFacing.ServerMigrationStepReportSecurityMessage;
            break;

          case MigrateStep.SynchronizeInquiriesSecurity:
            message = StringsCustomerFacing.ServerMigrationStepInquiriesSecurityMessage;
            break;
          case MigrateStep.FinalStepCompleted:
            message = StringsCustomerFacing.ServerMigrationStepMigrationCompleteMessage;
            break;
        }
        return message;
      }

    }

    // Provides the string to be displayed in the detail progress bar text label. 
    public string DataFolderMessage
    {
      get
      {
        string message = string.Empty;

        // Reads only the data-folder step, so it is meaningful only for reports built by the
        // data-folder constructor.
        switch (_dataFolderMigrateStep)
        {
          case DataFolderMigrateStep.PreparingToCopyFiles:
           // string.Format with no arguments returns the text unchanged, but it throws
           // FormatException if the text contains a placeholder such as {0}.
           message = string.Format(StringsCustomerFacing.DataFolderMigrationStepPrepareToCopyMessage);
            break;
          case DataFolderMigrateStep.CopyFiles:
            // The item counters fill the resource's placeholders; for example, the 3rd file of 10
            // passes 3 and 10.
            message = string.Format(StringsCustomerFacing.DataFolderMigrationStepCopyFilesMessage, _itemBeingProcessed, _totalNumberOfItems);
            break;
          case DataFolderMigrateStep.UpdateSecurity:
            message = StringsCustomerFacing.DataFolderMigrationStepUpdateSecurityMessage;
            break;
          case DataFolderMigrateStep.UpdateCompanyList:
            message = StringsCustomerFacing.DataFolderMigrationStepUpdateCompanyListMessage;
            break;
          case DataFolderMigrateStep.DataFolderMigrationCompleted:
            message = StringsCustomerFacing.DataFolderMigrationStepMigrationCompleteMessage;
            break;
          case DataFolderMigrateStep.MigrateMacros:
            message = StringsCustomerFacing.DataFolderMigrationStepMigrateMacrosMessage;
            break;
          case DataFolderMigrateStep.MacroMigrationCompleted:
            message = StringsCustomerFacing.MacroMigrationStepMigrationCompleteMessage;
            break;
          case DataFolderMigrateStep.CopyAttachmentFiles:
            // Uses the same counters as CopyFiles, here for attachment files.
            message = string.Format(StringsCustomerFacing.DataFolderMigrationStepCopyAttachmentFilesMessage, _itemBeingProcessed, _totalNumberOfItems);
            break;
          case DataFolderMigrateStep.UpdateAttachmentLinks:
            message = StringsCustomerFacing.DataFolderMigrationStepUpdateAttachmentLinksMessage;
            break;
          case DataFolderMigrateStep.AttachmentMigrationCompleted:
            message = StringsCustomerFacing.AttachmentStepMigrationCompleteMessage;
            break;
        }
        return message;
      }

    }

    // Provides the string to be displayed in the overall progress bar text label. 
    public string OverallProgressMessage
    {
      get
      {
        string message = string.Empty;

        // Only the three completion steps produce text; every other step, including the default
        // CopyFiles, yields an empty string.
        switch (_dataFolderMigrateStep)
        {
          // Display data folder path after completion of a data folder migration
          case DataFolderMigrateStep.DataFolderMigrationCompleted:
            // If the path was set to null through the setter, string.Format inserts an empty
            // string in its place.
            message = string.Format(StringsCustomerFacing.ProgressStatusText_DataFolderMigrationComplete, _currentDataFolderPath);
            break;
          // Display data folder path after completion of macro migration
          case DataFolderMigrateStep.MacroMigrationCompleted:
            message = string.Format(StringsCustomerFacing.ProgressStatusText_MacroMigrationComplete, _currentDataFolderPath);
            break;
          // Display data folder path after completion of attachments migration
          case DataFolderMigrateStep.AttachmentMigrationCompleted:
            message = string.Format(StringsCustomerFacing.ProgressStatusText_AttachmentsMigrationComplete, _currentDataFolderPath);
            break;
        }
        return message;
      }

    }

    public MigrateStep MigrateStep
    {
      get
      {
        return _step;
      }
    }

    public DataFolderMigrateStep DataFolderMigrateStep
    {
      get
      {
        return _dataFolderMigrateStep;
      }
    }

    /// <summary>
    /// Exposes the enum's numeric value so it can serve as a progress-bar position.
    /// </summary>
    public int StepBeingProcessed
    {
      get
      {
        return (int)_step;
      }
    }

    public int TotalNumberOfSteps
    {
      get
      {
        // The numeric value of FinalStepCompleted serves as the maximum, so a step's position is
        // measured against the completion step's value.
        return (int)MigrateStep.FinalStepCompleted;
      }
    }

    public int ItemBeingProcessed
    {
      get
      {
        return _itemBeingProcessed;
      }
    }

    public int TotalNumberOfItems
    {
      get
      {
        return _totalNumberOfItems;
      }
    }

    public TimeSpan ProcessTime
    {
      get
      {
        return _processTime;
      }
    }

    public int CurrentDataFolderCount
    {
      get
      {
        return _currentDataFolderCount;
      }
    }

    /// <summary>
    /// Settable after construction, so a handler can correct the folder total on an existing
    /// report.
    /// </summary>
    public int TotalNumberofDataFolders
    {
      get
      {
        return _totalNumberofDataFolders;
      }
      set
      {
        _totalNumberofDataFolders = value;
      }
    }

    /// <summary>
    /// Defaults to an empty string unless the data-folder constructor or this setter supplies a
    /// path.
    /// </summary>
    public string CurrentDataFolderPath
    {
      get
      {
        return _currentDataFolderPath;
      }
      set
      {
        _currentDataFolderPath = value;
      }
    }

    /// <summary>
    /// No constructor sets this flag; it stays false unless it is assigned through this property.
    /// </summary>
    public bool UpdateDetailProgressBarSetMax
    {
      get
      {
        return _updateDetailProgressBarSetMax;
      }
      set
      {
        _updateDetailProgressBarSetMax = value;
      }
    }
    #endregion
  }

}
