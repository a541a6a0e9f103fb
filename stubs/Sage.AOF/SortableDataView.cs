// Stand-in for the screen framework's sortable view of a section's rows (a grid's data source).
using System.Data;

namespace Sage.AOF
{
    public class SortableDataView
    {
        public SortableDataView(DataView underlyingDataView)
        {
            UnderlyingDataView = underlyingDataView;
        }

        public DataView UnderlyingDataView { get; private set; }
    }
}
