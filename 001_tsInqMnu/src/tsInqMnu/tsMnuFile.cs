using System;
using System.IO;
using System.Runtime.InteropServices;
using Sage.Configuration;

namespace Sage.Business.Reporting
{
	[ComVisible(false)]
	internal class tsMnuFile: tsInqMnuFile
	{
        protected report_dir_def[] m_rpts;

		/// <summary>
		/// Expose the Menu designs
		/// </summary>
		public report_dir_def[] Reports
		{
			get {return m_rpts;}
		}

		protected override string GetFolderString()
		{
			return Path.Combine("Accounting", "Report");
		}

		protected override string GetFileExtension()
		{
			return ".mnu";
		}

		public tsMnuFile() 
		{
		}

		public tsMnuFile(String strFileName)
		{
			m_strFileName = strFileName;
		}

		/// <summary>
		/// Tries up to five times, sleeping 500 ms after each IOException, so a busy file waits
		/// about 2.5 s before false is returned. Any other exception closes the stream and
		/// propagates.
		/// </summary>
		public bool OpenReadClose()
		{
			bool bOpenedHere=false;
			bool bDone=false;
			
			// try to read the file..
			for (int i = 0; (i< 5) && (!bDone); i++)
			{
				try
				{
					// The stream is opened once and reused on retries. Read seeks back to offset 0
					// itself, so a retry starts over.
					if(!bOpenedHere)
					{
						Open(FileMode.Open, FileAccess.Read);
						bOpenedHere=true;
					}
					Read();
					bDone=true;
				}
				catch(IOException)
				{
					// slow things down so the other guy can finish working with it
					System.Threading.Thread.Sleep(500);
				}
				catch(Exception)
				{
					if(bOpenedHere)
						Close();
					throw;
				}

			}
			if(bOpenedHere)
				Close();
			return bDone;
		}
		public void Open(FileMode mode, FileAccess access)
		{
			m_fs = new FileStream(m_strFileName,mode,access);
		}

		public void Close()
		{
			m_fs.Close();
		}

		public void Read()
		{
			
			// set up a binary reader
			BinaryReader br = new BinaryReader(m_fs);

			// read 'header' of file - must be lengthof(hdr_def), from the start on a retry
			br.BaseStream.Seek(0,SeekOrigin.Begin);
			m_hdr = new hdr_def(br.ReadBytes(hdr_def.ByteSize));


			// read the reports directory
			// move to proper position in file
			br.BaseStream.Seek(hdr_def.ByteSize,SeekOrigin.Begin);

			// initialize the reports directory

			m_rpts = new report_dir_def[m_hdr.num_designs];


			// read in the menu & report directories
			for (int j = 0; j < m_hdr.num_designs; j++)
			{
				m_rpts[j] = new report_dir_def(br.ReadBytes(report_dir_def.ByteSize));
			}
			// Closing the reader also closes m_fs, so nothing may read from the stream after this.
			br.Close();
		}
	}
}
