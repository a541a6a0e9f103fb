// Stand-in for the maker's journal renderer: collects a header, sections and a footer, and saves them
// as plain text lines to the file it is given (standing in for the PDF) or prints them.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;

namespace Sage.Business.ELNETIA
{
    public class JournalService
    {
        private readonly List<ISection> _headers = new List<ISection>();
        private readonly List<ISection> _sections = new List<ISection>();
        private readonly List<ISection> _footers = new List<ISection>();

        /// <summary>The path itself if no file has it, else the first free "name (n).ext" beside it.</summary>
        public string NewUniquePath(string path)
        {
            string folder = Path.GetDirectoryName(path);
            string name = Path.GetFileNameWithoutExtension(path);
            string extension = Path.GetExtension(path);
            string unique = path;
            for (int n = 1; File.Exists(unique); n++)
                unique = Path.Combine(folder, string.Format("{0} ({1}){2}", name, n, extension));
            return unique;
        }

        public void AddHeader(ISection section)
        {
            _headers.Add(section);
        }

        public void AddFooter(ISection section)
        {
            _footers.Add(section);
        }

        public void AddSection(ISection section)
        {
            _sections.Add(section);
        }

        private IEnumerable<string> Lines()
        {
            return _headers.Concat(_sections).Concat(_footers).SelectMany(s => s.RenderLines());
        }

        /// <summary>Writes the journal to the file and returns its path; without overwrite an existing file is kept and a free name is used.</summary>
        public string SaveToFile(string path, bool overwrite)
        {
            if (!overwrite)
                path = NewUniquePath(path);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, Lines());
            return path;
        }

        public void Print(PrinterSettings settings)
        {
            var lines = new Queue<string>(Lines());
            using (var document = new PrintDocument { PrinterSettings = settings })
            using (var font = new Font(FontFamily.GenericMonospace, 9))
            {
                document.PrintPage += (sender, e) =>
                {
                    float y = e.MarginBounds.Top;
                    while (lines.Count > 0 && y + font.Height <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines.Dequeue(), font, Brushes.Black, e.MarginBounds.Left, y);
                        y += font.Height;
                    }
                    e.HasMorePages = lines.Count > 0;
                };
                document.Print();
            }
        }
    }
}
