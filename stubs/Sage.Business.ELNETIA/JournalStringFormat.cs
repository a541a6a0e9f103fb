// Stand-in for the maker's journal text format: alignment and emphasis of a journal line.
using System.Drawing;

namespace Sage.Business.ELNETIA
{
    public class JournalStringFormat
    {
        private readonly StringFormat _format;

        public JournalStringFormat()
            : this(new StringFormat(), false, false, false)
        {
        }

        public JournalStringFormat(StringFormat format, bool bold, bool italic, bool underline)
        {
            _format = format;
            Bold = bold;
        }

        public bool Bold { get; set; }

        public StringFormat Format
        {
            get { return _format; }
        }
    }
}
