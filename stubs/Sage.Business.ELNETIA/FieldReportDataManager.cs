// Stand-in for the field report screen's data manager: the report being edited (its header row) and the
// screen's task session.
using System.Data;
using Sage.AOF;

namespace Sage.Business.ELNETIA
{
    public class FieldReportDataManager
    {
        public DataRow ParentRow { get; set; }
        public TaskSession taskSession;
    }
}
