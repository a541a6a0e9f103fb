using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Sage.Configuration;

namespace Sage.Business.Reporting
{
	/// <summary>
	/// Summary description for tsInqMnu.cs.  This is C# Port of the C/C++ program
	/// </summary>
	/// 

	[ComVisible(false)]
	abstract internal class tsInqMnuFile
	{
		protected String m_strFileName; // full path to file
		protected FileStream m_fs=null;
		protected hdr_def m_hdr=null;

		protected abstract String GetFileExtension();
		protected abstract String GetFolderString();

		/// <summary>
		/// Expose the header information
		/// </summary>
		public hdr_def HdrDef
		{
			get {return m_hdr;}
		}

		/// <summary>
		/// Returns false and leaves strPath unchanged when the configured folder is null or empty.
		/// </summary>
		protected bool GetSystemPath(ref string strPath)
		{
			// Retrieve the system path from the paths file.
			string tempPath = Paths.Accounting.SystemFolder;
			if ((tempPath == null) || (tempPath == String.Empty)) 
			{
				return false;
			}
			strPath = tempPath;
			return true;
		}

		protected bool GetApplicationDataPath(ref string strPath)
		{
			// Retrieve the application data path from the paths file.
			string tempPath = Paths.Accounting.ApplicationDataFolder;
			if ((tempPath == null) || (tempPath == String.Empty)) 
			{
				return false;
			}
			strPath = tempPath;
			return true;
		}

		/// <summary>
		/// Builds "&lt;application data&gt;&lt;separator&gt;&lt;folder&gt;". For tsInqFile,
		/// "C:\Data" gives "C:\Data\Accounting\Inquiry". Returns false without touching strPath
		/// when no application data folder is configured.
		/// </summary>
		protected bool GetFolderPath(ref string strPath)
		{
			string strAppData="";
			if (GetApplicationDataPath(ref strAppData))
			{
				StringBuilder sb=new StringBuilder();
				sb.AppendFormat("{0}{1}{2}",strAppData,Path.DirectorySeparatorChar,GetFolderString());
				strPath=sb.ToString();
				return true;
			}
			else
				return false;
		}

		// name is the intended application abbreviation and not a full directory
		public String GetUserFileName(string strApplAbbr)
		{
			string strFileName=null;
			string strFolderName="";
            
			if (GetFolderPath(ref strFolderName))
			{
				StringBuilder sb=new StringBuilder();
				// The argument order is folder, separator, abbreviation, "user", extension. For
				// tsInqFile, abbreviation "JC" gives "...\Inquiry\JCuser.inq".
				sb.AppendFormat("{0}{3}{1}user{2}",strFolderName, 
					strApplAbbr,GetFileExtension(),Path.DirectorySeparatorChar);
				strFileName=sb.ToString();
			}
			// Stays null when no application data folder is configured.
			return strFileName;
		}

		// name is the intended application abbreviation and not a full directory
		public String GetDefaultFileName(string strApplAbbr)
		{
			string strFileName=null;
			string strFolderName="";
            
			if (GetFolderPath(ref strFolderName))
			{
				StringBuilder sb=new StringBuilder();
				// Same as the user name without the "user" suffix, e.g. "...\Inquiry\JC.inq".
				sb.AppendFormat("{0}{3}{1}{2}",strFolderName, 
					strApplAbbr,GetFileExtension(),Path.DirectorySeparatorChar);
				strFileName=sb.ToString();
			}
			return strFileName;
		}

		// name is the intended application abbreviation and not a full directory
		public bool UserFileExists(string strApplAbbr)
		{
			String strName = GetUserFileName(strApplAbbr);
			// File.Exists returns false for a null path, so a missing data folder reads as no user
			// file.
			return File.Exists(strName);
		}

		// name is the intended application abbreviation and not a full directory
		protected bool DefaultFileExists(string strApplAbbr)
		{
			String strName = GetDefaultFileName(strApplAbbr);
			return File.Exists(strName);
		}

		// name is the intended application abbreviation and not a full directory
		public void CreateUserFileFromDefault(string strApplAbbr)
		{
			// check if file already exists
			if (!UserFileExists(strApplAbbr))
			{
				// check if default file exists
				if (DefaultFileExists(strApplAbbr))
				{
					String strDefaultName = GetDefaultFileName(strApplAbbr);

					// The copy happens only when the user file is absent and the default exists.
					// Because overwrite is false, a user file created in between makes File.Copy
					// throw instead of being replaced.
					String strCopyName = GetUserFileName(strApplAbbr);

					// copy the defualt file to the 'user' name
					File.Copy(strDefaultName,strCopyName,false);
				}
			}
		}
	}
}
