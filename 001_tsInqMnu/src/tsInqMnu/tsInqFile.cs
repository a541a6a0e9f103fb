using System;
using System.IO;
using System.Runtime.InteropServices;

using Sage.Logging;

namespace Sage.Business.Reporting
{
    [ComVisible(false)]
    class tsInqFile: tsInqMnuFile
    {

        public design_dir_def[]  Designs
        {
            get { return m_designs; }
        }
		//lint -e1729 suppress §§ "Field 'tsInqMnuFile.m_designs' (Location) is not initialised in this constructor nor in any functions that it calls"
        protected design_dir_def[] m_designs;
	//lint +e1729 

        protected override String GetFolderString()
        {
            return Path.Combine("Accounting", "Inquiry");
        }

        protected override String GetFileExtension()
        {
            return ".inq";
        }

        public tsInqFile()
            : base()
        {
            // No work to do here
        }

        public tsInqFile(String strFileName)
            : base()
        {
            m_strFileName = strFileName;
        }

        /// <summary>
        /// Tries up to six times to open and read the file, waiting one second after each
        /// IOException except the last. The last IOException is logged and not thrown, and the
        /// method then returns false. Any other exception closes an open stream and is rethrown.
        /// </summary>
        public bool OpenReadClose()
        {
            bool bOpened = false;     // Main file is open
            bool bRead = false;       // The file has been read
            for (int nAttempt = 0; nAttempt < 6 && !bRead; nAttempt++)
            {
                try
                {
                    // The stream stays open across retries, so a later attempt only repeats the
                    // read.
                    if (!bOpened)
                    {
                        Open(FileMode.Open, FileAccess.Read);
                        bOpened = true;
                    }

                    Read();
                    bRead = true;
                }
                catch (IOException e)
                {
                    // nAttempt runs from 0 to 5, so 5 is the final pass and there is no sleep
                    // after it.
                    if (nAttempt == 5)        // log if we did not open it the last time
                        Sage.Logging.Log.CreateEntry(
                            String.Format(Strings.UnableToOpenInquiryFileError, e.Message),
                            Sage.Logging.LogType.Error,
                            Sage.Logging.LogSeverity.Warning);
                    else
                        System.Threading.Thread.Sleep(1000);      // wait 1 second
                }
                catch (Exception)
                {
                    if (bOpened)
                        Close();
                    throw;
                }
            }

            if (bOpened)
                Close();

            return bRead;
        }

        /// <summary>
        /// Opens the current file
        /// </summary>
        public void Open(FileMode mode, FileAccess access)      // Let the caller handle the exception
        {
            m_fs = new FileStream(m_strFileName, mode, access);
        }

        /// <summary>
        /// Closes the file for reading
        /// </summary>
        public void Close()
        {
            m_fs.Close();
        }

        /// <summary>
        /// Reads the designs from an already open file.
        /// </summary>
        public void Read()    // Let the caller handle the exceptions
        {
            BinaryReader file = new BinaryReader(m_fs);

            // Read header, from the start on a retry
            file.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);
            m_hdr = new hdr_def(file.ReadBytes(hdr_def.ByteSize));

            // Seek to the design section (e.g. skip over user def'd window dirs
            file.BaseStream.Seek(hdr_def.ByteSize, System.IO.SeekOrigin.Begin);

            // num_designs sizes the array, and a zero count gives an empty array. The design
            // records are fixed size and read back to back after the header.
            m_designs = new design_dir_def[m_hdr.num_designs];

            for (int i = 0; i < m_hdr.num_designs; i++)
            {
                m_designs[i] = new design_dir_def(file.ReadBytes(design_dir_def.ByteSize));
            }

            // Closing the BinaryReader also closes m_fs, so the later Close in OpenReadClose acts
            // on an already closed stream.
            file.Close();
        }
    }
}
