/*
 * Holds the settings for logging one data operation: the dataset, table and source table names,
 * the task, and the fields for the log header and body, plus a message and details that start as
 * null.
 */
namespace Sage.ELNETIA.FieldReportsBusiness
{
  internal class LogInformation
  {
    public string DataSetName;
    public string DataTableName;
    public string SourceTableName;    
    public string Task;
    public string[] FieldsForLogHeader;
    public string[] FieldsToLog;

    public string LogMessage;
    public string LogDetails;

    /// <summary>
    /// The field arrays are stored by reference, not copied, so later changes to the caller's
    /// arrays show through these fields.
    /// </summary>
    public LogInformation(string dataSetName, string dataTableName, string sourceTableName, string task, string[] fieldsForLogHeader, string[] fieldsToLog)
    {
      this.DataSetName = dataSetName;
      this.DataTableName = dataTableName;
      this.SourceTableName = sourceTableName;      

      this.Task = task;
      this.FieldsForLogHeader = fieldsForLogHeader;
      this.FieldsToLog = fieldsToLog;

      this.LogMessage = null;
      this.LogDetails = null;
    }
  }
}
