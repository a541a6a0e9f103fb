// Stand-in for the maker's row/column exception: a rule's finding about one column of one row, sent to
// the screen as a warning or thrown as a validation failure.
using System;
using System.Data;

namespace Sage.Data.AOF
{
    [Serializable]
    public class RowColumnException : Exception
    {
        public enum MessageType
        {
            Warning,
            Validation
        }

        public RowColumnException(DataRow badRow, string badColumn, string message, DataRowAction lastRowAction, MessageType type)
            : base(message)
        {
            BadRow = badRow;
            BadColumn = badColumn;
            LastRowAction = lastRowAction;
            Type = type;
        }

        public DataRow BadRow { get; private set; }
        public string BadColumn { get; private set; }
        public DataRowAction LastRowAction { get; private set; }
        public MessageType Type { get; private set; }
    }
}
