/*
 * Journal holds journal output settings behind IJournal and does no work of its own. The
 * constructor sets the file path and title, and FileType starts as ".pdf". Settings stays null and
 * Status keeps its default enum value until a caller assigns them.
 */
using Sage.Business.ELNETIA;
using System.Drawing.Printing;

namespace Sage.Business.STO.ServerMigrator
{
    public class Journal: IJournal
    {
        private PrinterSettings _settings;
        private JournalStatus _status;
        private string _title = string.Empty;
        private string _filePath = string.Empty;
        /// <summary>
        /// Used unless a caller sets FileType; the constructor does not change it.
        /// </summary>
        private string _fileType = ".pdf";
        private string _criteriaDescription = string.Empty;
        
        /// <summary>
        /// Neither argument is checked, so a null path or title is stored as given.
        /// </summary>
        public Journal(string filePath, string title)
        {
            _filePath = filePath;
            _title = title;
        }
        /// <summary>
        /// The getter always returns an empty string and the setter throws away its value, so a
        /// value written here is never read back.
        /// </summary>
        public string DataType
        {
            get
            {
                return string.Empty;
            }
            set { }
        }

        /// <summary>
        /// This surfaces on screens like Finished Items, Reports, Journals
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }

        /// <summary>
        /// Null until assigned; readers must handle a journal with no printer settings.
        /// </summary>
        public PrinterSettings Settings
        {
            get
            {
                return _settings;
            }
            set
            {
                _settings = value;
            }
        }

        public string FilePath
        {
            get
            {
                return _filePath;
            }
            set
            {
                _filePath = value;
            }
        }

        public string FileType
        {
            get
            {
                return _fileType;
            }
            set
            {
                _fileType = value;
            }
        }

        public string CriteriaDescription
        {
            get
            {
                return _criteriaDescription;
            }
            set
            {
                _criteriaDescription = value;
            }
        }

        public JournalStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }    
    }
}
