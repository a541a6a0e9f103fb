using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using Microsoft.Win32;
using Sage.Business.ELNETIA;
using Sage.Business.STO.Exceptions;
using Sage.IO;

namespace Sage.Business.STO.ServerMigrator
{
	
	/// <summary>
	/// Static helpers for server migration: the destination server folder, the migration status
	/// file, attachment folder checks and the migration journal folder.
	/// </summary>
	public static class Utility
	{
		
		/// <summary>
		/// Nothing is cached, so every read opens the registry again.
		/// </summary>
		public static string DestinationServerLocation { 
			get {
				return getDestinationServerLocation();
			}
		}
		
		/// <summary>
		/// The status lives in a one-line file on the workstation. Reading it returns empty when
		/// the registry key or the file is missing.
		/// </summary>
		public static string ServerMigrationStatus { 
			get {
				return getServerMigrationStatus();
			}
			set {
				setServerMigrationStatus(value);
			}
		}
		
		public enum ServerLocationTypeEnum
		{
			Source,
			Destination
		}
		#region "Public Routines"
		
		private const string migrateOldServerLocationfileName = "MigrateOldServerLocation.txt";
		
		/// <summary>
		/// Records the previous server folder inside the new folder so a later run can tell where
		/// the data came from. An earlier record is replaced, not appended to.
		/// </summary>
		public static void WriteOldServerLocation(string oldFolderLocation, string newFolderLocation)
		{
			
			string statusFilePath = Sage.IO.PathUtils.Combine(newFolderLocation, migrateOldServerLocationfileName);
			
			
			// Delete the file if it already exists
			if (System.IO.File.Exists(statusFilePath))
			{
				System.IO.File.Delete(statusFilePath);
			}
			
			using (System.IO.StreamWriter statusWriter = System.IO.File.CreateText(statusFilePath))
			{
				// Only this one line is stored, and ReadOldServerLocation reads back just the
				// first line.
				statusWriter.WriteLine(oldFolderLocation);
			}
		}
		
		
		/// <summary>
		/// Gets the previous server location, which is stored in a file in the new server location.
		/// </summary>
		/// <param name="newFolderLocation"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public static string ReadOldServerLocation(string newFolderLocation)
		{
			// Stays empty when no record file exists. An empty file gives null from ReadLine
			// instead.
			string oldLocation = string.Empty;
			
			string statusFilePath = Sage.IO.PathUtils.Combine(newFolderLocation, migrateOldServerLocationfileName);
			
			if (System.IO.File.Exists(statusFilePath))
			{
				using (StreamReader statusReader = File.OpenText(statusFilePath))
				{
					oldLocation = statusReader.ReadLine();
				}
			}
			
			return oldLocation;
		}
		
		/// <summary>
		/// Validates the attachment path does not throw an exception and optionally can create it
		/// </summary>
		/// <param name="path"></param>
		public static void ValidateAttachmentPath(string path)
		{
			// by default we should not attempt to create folders because business rule
			// specifies a properly secured \Attachments folder should always exist and
			// if we create it insecurely here it could undermine security we expect
			// so we are assuming new installs and upgrades properly create the
			// \Attachments folder with the needed user access
			ValidateAttachmentPath(path, false);
		}
		
		/// <summary>
		/// Validates the attachment path does not throw an exception and optionally can create it
		/// </summary>
		/// <param name="path"></param>
		/// <param name="attemptToCreate"></param>
		public static void ValidateAttachmentPath(string path, bool attemptToCreate)
		{
			ValidateAttachmentPath(path, attemptToCreate, false);
		}
		
		/// <summary>
		/// Validates the attachment path does not throw an exception and optionally can create it
		/// </summary>
		/// <param name="path"></param>
		public static void ValidateAttachmentPath(string path, bool attemptToCreate, bool preservePathAfterValidation)
		{
			// Set only when this call creates the folder. The cleanup at the end uses it to remove
			// that folder again.
			string createdFolderPath = string.Empty;
			
			// add any trailing folder separators
			Sage.IO.PathUtils.AddTrailingSeparator(ref path);
			
			string errorMessage;
			
			try
			{
				// The object is thrown away. This only checks the syntax, because the constructor
				// rejects malformed paths such as bad characters or excessive length.
				DirectoryInfo newFolder = new DirectoryInfo(path);
			}
			catch (System.Exception ex)
			{
				errorMessage = string.Format(StringsCustomerFacing.InvalidFolderException, StringsCustomerFacing.Attachment, path);
				throw new InvalidFolderException(errorMessage, ex);
			}
			
			// check if the attachments folder exists, if not the user may have specified a share that
			// does not exist so let's check that now
			string sharePath = string.Empty;
			try
			{
				sharePath = System.IO.Path.GetDirectoryName(path);
			}
			catch (System.Exception ex)
			{
				errorMessage = string.Format(StringsCustomerFacing.InvalidFolderException, StringsCustomerFacing.Attachment, path);
				throw new InvalidFolderException(errorMessage, ex);
			}
			
			// GetDirectoryName returns null for a root such as C:\, and a root is not accepted as
			// an attachment folder.
			if (sharePath == null || !Sage.IO.PathUtils.IsPath(sharePath))
			{
				errorMessage = string.Format(StringsCustomerFacing.InvalidFolderException, StringsCustomerFacing.Attachment, path);
				throw new InvalidFolderException(errorMessage, new Sage.Business.STO.Exceptions.ApplicationException());
			}
			
			// Only UNC paths pass. A valid local drive path is rejected here.
			if (!Sage.IO.PathUtils.IsPathUNC(path))
			{
				errorMessage = string.Format(StringsCustomerFacing.InvalidFolderException, StringsCustomerFacing.Attachment, path);
				throw new InvalidFolderException(errorMessage, new Sage.Business.STO.Exceptions.ApplicationException());
			}
			
			DirectoryInfo dir = null;
			try
			{
				dir = new DirectoryInfo(path);
			}
			catch (System.Exception ex)
			{
				if (!(ex is System.IO.DirectoryNotFoundException))
				{
					string accessDeniedMessage = string.Format(StringsCustomerFacing.AccessDeniedException, StringsCustomerFacing.Attachment, dir.FullName);
					throw new AccessDeniedException(accessDeniedMessage, ex);
				}
			}
			
			// dir is null only if the constructor threw DirectoryNotFoundException. In that case
			// the existence and access checks below are skipped.
			if (dir != null && !dir.Exists)
			{
				if (attemptToCreate)
				{
					// if it doesn't exist it might just be a locally specified path so we'll try to create it
					try
					{
						// Create also builds any missing parent folders. createdFolderPath records
						// only the leaf, so the cleanup removes only the leaf.
						dir.Create();
						createdFolderPath = dir.FullName;
					}
					catch (System.IO.IOException ex)
					{
						errorMessage = string.Format(StringsCustomerFacing.CannotCreateFolderException, StringsCustomerFacing.Attachment, dir.FullName, ex.Message);
						// Only IOException is translated. Other failures, such as
						// UnauthorizedAccessException, propagate unchanged.
						throw new CannotCreateFolderException(errorMessage, new Sage.Business.STO.Exceptions.ApplicationException());
						
					}
				}
				else
				{
					// if we don't let the caller of this function attempt to create the folder we just
					// throw an exception
					errorMessage = string.Format(StringsCustomerFacing.FolderDoesNotExistException, StringsCustomerFacing.Attachment, dir.FullName);
					throw new FolderDoesNotExistException(errorMessage, new Sage.Business.STO.Exceptions.ApplicationException());
				}
			}
			
			if (dir != null)
			{
				WindowsIdentity user = WindowsIdentity.GetCurrent();
				// Without this policy Thread.CurrentPrincipal is not a WindowsPrincipal and the
				// cast below throws. The policy applies to the whole AppDomain.
				AppDomain.CurrentDomain.SetPrincipalPolicy(System.Security.Principal.PrincipalPolicy.WindowsPrincipal);
				WindowsPrincipal principal = (WindowsPrincipal) System.Threading.Thread.CurrentPrincipal;
				
				// This reads ACL entries for the user's SID and groups. It does not try an actual
				// write.
				if (!HasModifyAccess(user, principal, dir))
				{
					string accessDeniedMessage = string.Format(StringsCustomerFacing.AccessDeniedException, StringsCustomerFacing.Attachment, dir.FullName);
					throw new AccessDeniedException(accessDeniedMessage, new Sage.Business.STO.Exceptions.ApplicationException());
				}
				
			}
			
			// A folder created only to test it is removed unless the caller asked to keep it. A
			// non-recursive Delete fails on a non-empty folder, and that failure is swallowed.
			if (!string.IsNullOrEmpty(createdFolderPath) & !preservePathAfterValidation)
			{
				// if we created a folder it should be empty (assuming our calculations are correct) so we
				// need to remove it and leave it to be created on demand later
				try
				{
					DirectoryInfo createdFolder = new DirectoryInfo(createdFolderPath);
					if (createdFolder != null && createdFolder.Exists)
					{
						createdFolder.Delete();
					}
				}
				catch
				{
				}
			}
		}
		
		/// <summary>
		/// Returns true only when some Allow rule grants every Modify bit to the user or one of
		/// their groups, and no matching Deny rule covers every Modify bit. A matching Deny wins
		/// regardless of rule order. Both inherited and explicit rules count.
		/// </summary>
		public static bool HasModifyAccess(WindowsIdentity user, WindowsPrincipal principal, DirectoryInfo directory)
		{
			AuthorizationRuleCollection arc = directory.GetAccessControl().GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier));
			
			bool allowMod = false;
			bool denyMod = false;
			
			for (int i = 0; i <= arc.Count - 1; i++)
			{
                // Rules were requested as SecurityIdentifier, so the cast of IdentityReference
                // below holds.
                FileSystemAccessRule rule = (System.Security.AccessControl.FileSystemAccessRule) arc[i];
				
				if (user.User.Equals(rule.IdentityReference) || principal.IsInRole((System.Security.Principal.SecurityIdentifier) rule.IdentityReference))
				{
					
                    if (rule.AccessControlType.Equals(System.Security.AccessControl.AccessControlType.Deny))
                    {
                        // A Deny rule counts only when it covers all Modify bits. A Deny on Write
                        // alone leaves denyMod false.
                        if ((rule.FileSystemRights & System.Security.AccessControl.FileSystemRights.Modify) == System.Security.AccessControl.FileSystemRights.Modify)
                        {
                            denyMod = true;
                        }
                    }
                    else if (rule.AccessControlType.Equals(System.Security.AccessControl.AccessControlType.Allow) & (rule.FileSystemRights & System.Security.AccessControl.FileSystemRights.Modify) == System.Security.AccessControl.FileSystemRights.Modify)
                    {
                        allowMod = true;
                    }
				}
			}
			
			// we found matching deny and allow rules, so now we will determine which one
			// takes precedence, and set the user access accordingly
			if (allowMod & !denyMod)
			{
				return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// Same rule as HasModifyAccess, applied to the Read bits.
		/// </summary>
		public static bool HasReadAccess(WindowsIdentity user, WindowsPrincipal principal, DirectoryInfo directory)
		{
			AuthorizationRuleCollection arc = directory.GetAccessControl().GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier));
			
			bool allowRead = false;
			bool denyRead = false;
			
			for (int i = 0; i <= arc.Count - 1; i++)
			{
                FileSystemAccessRule rule = (System.Security.AccessControl.FileSystemAccessRule)arc[i];
				
				if (user.User.Equals(rule.IdentityReference) || principal.IsInRole((System.Security.Principal.SecurityIdentifier) rule.IdentityReference))
				{
					
                    if (rule.AccessControlType.Equals(System.Security.AccessControl.AccessControlType.Deny))
                    {
                        if ((rule.FileSystemRights & System.Security.AccessControl.FileSystemRights.Read) == System.Security.AccessControl.FileSystemRights.Read)
                        {
                            denyRead = true;
                        }
                    }
                    else if (rule.AccessControlType.Equals(System.Security.AccessControl.AccessControlType.Allow) & (rule.FileSystemRights & System.Security.AccessControl.FileSystemRights.Read) == System.Security.AccessControl.FileSystemRights.Read)
                    {
                        allowRead = true;
                    }
				}
			}
			
			// we found matching deny and allow rules, so now we will determine which one
			// takes precedence, and set the user access accordingly
			if (allowRead & !denyRead)
			{
				return true;
			}
			return false;
		}
		#endregion
		
		#region "Server Location Registry Settings Methods"
		
		/// <summary>
		/// Reads the application data directory from HKLM and returns it in UNC form.
		/// </summary>
		private static string getDestinationServerLocation()
		{
			
			string computerPath = string.Empty;
			RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Timberline\General");
			if (key != null)
			{
				computerPath = key.GetValue("Application Data Directory", string.Empty).ToString();
				key.Close();
			}
			
			if (!Sage.IO.PathUtils.IsPathUNC(computerPath))
			{
				computerPath = Sage.IO.PathUtils.GetUNCPathForFilePath(computerPath);
			}
			
			return computerPath;
		}
		#endregion
		#region "Dealing with Server Migration Status"
		
		private static string getServerMigrationStatus()
		{
			string status = string.Empty;
			// The leading separator lets the name be appended straight to a folder value read from
			// the registry.
			string statusFileName = System.IO.Path.DirectorySeparatorChar + "Sage.STO.ServerMigrator.Status.sys";
			RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Timberline\General");
			if (key != null)
			{
				const string LocalAppLocationWS90 = "Local Application Data Directory";
				string statusFile = key.GetValue(LocalAppLocationWS90, "").ToString() + statusFileName;
				
				// The result equals the bare file name only when the registry value was empty. The
				// lookup then falls back in this order: local app data, workstation app data,
				// application data.
				if (statusFile == statusFileName)
				{
					const string VB6WorkstationAppDataLocation = "Workstation App Data Directory";
					statusFile = key.GetValue(VB6WorkstationAppDataLocation, "").ToString() + statusFileName;
				}
				
				if (statusFile == statusFileName)
				{
					const string VB6AppDataLocation = "Application Data Directory";
					statusFile = key.GetValue(VB6AppDataLocation, "").ToString() + statusFileName;
				}
				// If all three values are empty, statusFile stays
				// \Sage.STO.ServerMigrator.Status.sys, which is at the root of the current drive.
				key.Close();
				
				if (System.IO.File.Exists(statusFile))
				{
					using (System.IO.StreamReader statusReader = new System.IO.StreamReader(statusFile, false))
					{
						status = statusReader.ReadLine();
					}
				}
			}
			
			return status;
		}
		
		/// <summary>
		/// Uses the same lookup order as getServerMigrationStatus. The two must stay in step or a
		/// written status cannot be read back. Nothing is written when the key is missing, and an
		/// existing file is overwritten.
		/// </summary>
		private static void setServerMigrationStatus(string status)
		{
			string statusFileName = System.IO.Path.DirectorySeparatorChar + "Sage.STO.ServerMigrator.Status.sys";
			RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Timberline\General");
			if (key != null)
			{
				
				const string LocalAppLocationWS90 = "Local Application Data Directory";
				string statusFile = key.GetValue(LocalAppLocationWS90, "").ToString() + statusFileName;
				
				if (statusFile == statusFileName)
				{
					const string VB6WorkstationAppDataLocation = "Workstation App Data Directory";
					statusFile = key.GetValue(VB6WorkstationAppDataLocation, "").ToString() + statusFileName;
				}
				
				if (statusFile == statusFileName)
				{
					const string VB6AppDataLocation = "Application Data Directory";
					statusFile = key.GetValue(VB6AppDataLocation, "").ToString() + statusFileName;
				}
				key.Close();
				
				using (System.IO.StreamWriter statusWriter = new System.IO.StreamWriter(statusFile, false))
				{
					statusWriter.WriteLine(status);
					statusWriter.Flush();
				}
			}
		}
		#endregion
		
		#region "Methods related to the journal."
		
		/// <summary>
		/// For example, a destination of \\srv\data gives \\srv\data\Accounting\Migration.
		/// </summary>
		private static string DefaultMigrationPath { 
			get {
				return System.IO.Path.Combine(Utility.DestinationServerLocation, "Accounting", "Migration");
			}
		}
		
		
		/// <summary>
		/// Creation failures are ignored, so callers cannot assume the folder exists afterwards.
		/// </summary>
		public static void CreateDefaultMigrationFolder()
		{
			string defaultMigrationPath = Utility.DefaultMigrationPath;
			if (!System.IO.Directory.Exists(defaultMigrationPath))
			{
				try
				{
					System.IO.Directory.CreateDirectory(defaultMigrationPath);
				}
				catch
				{
				}
			}
		}
		
		/// <summary>
		/// Appends .pdf to fileName. The returned path comes from NewUniquePath and may differ from
		/// the combined path.
		/// </summary>
		public static string GetDefaultMigrationJournalPath(string fileName)
		{
			string defaultMigrationPath = Utility.DefaultMigrationPath;
			defaultMigrationPath = System.IO.Path.Combine(defaultMigrationPath, fileName + ".pdf");
			JournalService js = new JournalService();
			return js.NewUniquePath(defaultMigrationPath);
		}
		#endregion

	}
	
	#region "Server Migration"
	/// <summary>
	/// Values start at 1, so default(DataFolderMigrateStep), which is 0, names no step.
	/// </summary>
	public enum DataFolderMigrateStep
	{
		/// <summary>
		/// Preparing to copy files
		/// </summary>
		PreparingToCopyFiles = 1,
		/// <summary>
		/// Copying data files to the server. 
		/// </summary>
		CopyFiles = 2,
		/// <summary>
		/// Copying security to each of the companies.
		/// </summary>
		UpdateSecurity = 3,
		/// <summary>
		/// Updating the company list file.
		/// </summary>
		UpdateCompanyList = 4,
		/// <summary>
		/// Data Folder migration has been completed.
		/// </summary>
		DataFolderMigrationCompleted = 5,
		/// <summary>
		/// Migrating data folder macros to the new data folder location
		/// </summary>
		MigrateMacros = 6,
		MacroMigrationCompleted = 7,
		/// <summary>
		/// Attachments are being copied to the new data folder location 
		/// </summary>
		CopyAttachmentFiles = 8,
		/// <summary>
		/// Attachment links are being migrated.
		/// </summary>
		UpdateAttachmentLinks = 9,
		/// <summary>
		/// Attachment link migration finished
		/// </summary>
		AttachmentMigrationCompleted = 10
	}
	#endregion
}
