// Stand-in for the maker's journal sections: a section of lines (with a title) or of columns side by side.
// A section renders itself as plain text lines.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Sage.Formatting;

namespace Sage.Business.ELNETIA
{
    public interface ISection
    {
        int GetRowCount();
        JournalColumnCollection Columns { get; }
        IEnumerable<string> RenderLines();
    }

    public interface ISectionWithLines
    {
        void AddLine(string line);
        void AddLine(string line, JournalStringFormat format);
        void AddBlankLine();
        void SetTitle(string title, bool underline, JournalStringFormat format);
        void SetContinueTitle(string title, JournalStringFormat format);
    }

    public interface ISectionWithColumns
    {
        void AddColumn(string name, float width);
    }

    public class JournalColumn
    {
        private readonly List<string> _texts = new List<string>();

        public JournalColumn(float width)
        {
            Width = width;
        }

        public float Width { get; private set; }

        public IList<string> Texts
        {
            get { return _texts; }
        }

        public void AddText(string text)
        {
            _texts.Add(text);
        }

        public void AddText(string text, JournalStringFormat format)
        {
            _texts.Add(text);
        }
    }

    public class JournalColumnCollection : Dictionary<string, JournalColumn>
    {
    }

    public class SectionWithLines : ISectionWithLines, ISection
    {
        private readonly List<string> _lines = new List<string>();
        private readonly JournalColumnCollection _columns = new JournalColumnCollection();
        private string _title;

        public SectionWithLines(IFormattingService formattingService)
        {
        }

        public void AddLine(string line)
        {
            _lines.Add(line);
        }

        public void AddLine(string line, JournalStringFormat format)
        {
            _lines.Add(line);
        }

        public void AddBlankLine()
        {
            _lines.Add(string.Empty);
        }

        public void SetTitle(string title, bool underline, JournalStringFormat format)
        {
            _title = title;
        }

        /// <summary>The title repeated on a following page; plain text has no pages.</summary>
        public void SetContinueTitle(string title, JournalStringFormat format)
        {
        }

        public int GetRowCount()
        {
            return _lines.Count;
        }

        public JournalColumnCollection Columns
        {
            get { return _columns; }
        }

        public IEnumerable<string> RenderLines()
        {
            return _title == null ? _lines : new[] { _title }.Concat(_lines);
        }
    }

    public class SectionWithColumns : ISectionWithColumns, ISection
    {
        private const int LineWidth = 100;
        private readonly JournalColumnCollection _columns = new JournalColumnCollection();
        private readonly List<string> _order = new List<string>();

        public SectionWithColumns(IFormattingService formattingService)
        {
        }

        public void AddColumn(string name, float width)
        {
            _columns.Add(name, new JournalColumn(width));
            _order.Add(name);
        }

        public int GetRowCount()
        {
            return _columns.Values.Select(c => c.Texts.Count).DefaultIfEmpty(0).Max();
        }

        public JournalColumnCollection Columns
        {
            get { return _columns; }
        }

        public IEnumerable<string> RenderLines()
        {
            for (int row = 0; row < GetRowCount(); row++)
            {
                var line = new StringBuilder();
                foreach (string name in _order)
                {
                    JournalColumn column = _columns[name];
                    string text = row < column.Texts.Count ? column.Texts[row] : string.Empty;
                    line.Append(text.PadRight((int)(LineWidth * column.Width / 100)));
                }
                yield return line.ToString().TrimEnd();
            }
        }
    }
}
