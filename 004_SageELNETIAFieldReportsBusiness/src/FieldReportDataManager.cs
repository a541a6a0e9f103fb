using System.Data;
using Sage.AOF;

namespace Sage.ELNETIA.FieldReportsBusiness
{
    /// <summary>
    /// The data of the field report being edited: its header row (in its FieldReportDataSet) and the task session of its screen.
    /// </summary>
    public class FieldReportDataManager
    {
        public TaskSession taskSession;

        /// <summary>
        /// The field report's header row.
        /// </summary>
        public DataRow ParentRow { get; set; }
    }
}
