using System;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.IO;
using Sage.Business.STO.ServerMigrator;
using Sage.Business;
using Sage.Business.STO.Exceptions;

namespace Sage.Business.STO.ServerMigrator
{
  /// <summary>
  /// Class to Validate the source and destination locations for migration
  /// </summary>
  public class ServerLocationValidator
  {
    #region PrivateDeclarations

    /// <summary>
    /// Passed as existenceIsOptional, so a missing folder is returned with Exists false instead of
    /// throwing FolderDoesNotExistException.
    /// </summary>
    private const bool EXISTENCE_IS_OPTIONAL = true;

    private System.IO.DirectoryInfo _rootDirInfo;
    private bool _serverLocationRootValidated = false;
    private string _serverLocation = string.Empty;
    private string _serverRootFolderPath = string.Empty;

    /// <summary>
    /// Initialize sets this from the location type; for a type other than Source or Destination it
    /// stays false.
    /// </summary>
    private bool _validateWinInstFolderPath = false;
    /// <summary>
    /// This starts false but Initialize turns it on, so every constructed validator requires UNC
    /// paths unless the caller clears it afterwards.
    /// </summary>
    private bool _validateUNCPath = false;
    private bool _isDataFolderValidation = false;

    private bool _validateAccountingFolderPath = true;
    private bool _validateDictionaryFolderPath = true;
    private bool _validateFormulaFolderPath = true;
    private bool _validateGlobalFolderPath = true;
    private bool _validateInquiryFolderPath = true;
    private bool _validateReportFolderPath = true;
   
    private bool _validateFileAccessControl = true;
    private Sage.Business.STO.ServerMigrator.Utility.ServerLocationTypeEnum _serverLocationType;
    #endregion
    #region Public Properties
    public string ServerLocation
    {
    get
    {
      return _serverLocation;
    }
	set
	{
	   _serverLocation = value;
	}
    }

	  private string ServerRootFolderPath
	  {
		get
		{
		  return _serverRootFolderPath;
		}
		set
		{
		  _serverRootFolderPath = value;
		}
	  }

    public  string FullServerPath
    {
      get
      {
        return _rootDirInfo.FullName;
      }
    }

	  /// <summary>
	  /// Property used to enable or diable the UNC path validation for the server location path
	  /// </summary>
	  public bool ValidationEnabledForUNCPath
	  {
		get
		{
		  return _validateUNCPath;
		}
		set 
		{
		  _validateUNCPath = value;
		}
	  }
    /// <summary>
    /// Property used to enable or diable the accounting folder path which holds all folder paths for migration
    /// (Accounting\Dict, Accounting\Formula, Accounting\Global, Accounting\Inquiry, Accounting\Report)
    /// </summary>
    public bool ValidationEnabledForAccountingFolderPath
    {
      get
      {
        return _validateAccountingFolderPath;
      }
      set
      {
        _validateAccountingFolderPath = value;
      }
    }
    /// <summary>
    /// Property used to enable or diable the dictionary folder path - "\Accounting\Dict" in the server location
    /// </summary>
    public bool ValidationEnabledForDictionaryFolderPath
    {
      get
      {
        return _validateDictionaryFolderPath;
      }
      set
      {
        _validateDictionaryFolderPath = value;
      }
    }
    /// <summary>
    /// Property used to enable or diable the Formulas folder path - "\Accounting\Formula\USER.FRM" in the server location
    /// </summary>
    public bool ValidationEnabledForFormulaFolderPath
    {
      get
      {
        return _validateFormulaFolderPath;
      }
      set
      {
        _validateFormulaFolderPath = value;
      }
    }

    /// <summary>
    /// Property used to enable or diable the Global folder path - "\Accounting\Global" in the server location
    /// </summary>
    public bool ValidationEnabledForGlobalFolderPath
    {
      get
      {
        return _validateGlobalFolderPath;
      }
      set
      {
        _validateGlobalFolderPath = value;
      }
    }
    /// <summary>
    /// Property used to enable or diable the Inquiry folder path - "\Accounting\Inquiry\USER.INQ" in the server location
    /// </summary>
    public bool ValidationEnabledForInquiryFolderPath
    {
      get
      {
        return _validateInquiryFolderPath;
      }
      set
      {
        _validateInquiryFolderPath = value;
      }
    }
    /// <summary>
    /// Property used to enable or diable the Reports folder path "\Accounting\Report\USER.MNU" in the server location
    /// </summary>
    public bool ValidationEnabledForReportFolderPath
    {
      get
      {
        return _validateReportFolderPath;
      }
      set
      {
        _validateReportFolderPath = value;
      }
    }

	  /// <summary>
	  /// Property used to enable or diable the WinInst folder path - "\Accounting\WinInst" in the server location
	  /// </summary>
	  public bool ValidationEnabledForWinInstFolderPath
	  {
		get
		{
		  return _validateWinInstFolderPath;
		}
		set
		{
		  _validateWinInstFolderPath = value;
		}
	  }
	  /// <summary>
    /// Property used to enable or diable the File access Control for the target path validation
    /// </summary>
    public bool ValidationEnabledForFileAccessControl
    {
      get
      {
        return _validateFileAccessControl;
      }
      set
      {
        _validateFileAccessControl = value;
      }
    }

    public string ServerLocationTypeDescriptor
    {
      get 
      {
        // A data folder takes precedence over the location type; any type other than Source reads
        // as New.
        if (IsDataFolderValidation)
        {
          return StringsCustomerFacing.DataFolder;
        }

        if (_serverLocationType != Utility.ServerLocationTypeEnum.Source)
        {
          return StringsCustomerFacing.New;
        }
        // Default to Source
        return StringsCustomerFacing.Old;
      }
    }
    #endregion
    #region Public Method
    /// <summary>
    /// This method will validate the server location. It will check that the server location root exists
    /// UNC, File Access controls as enabled for the particular location type- Source or Target
    /// </summary>
    public void ValidateServerLocation()
    {
      // Validate the root Server Location first
      ValidateServerLocationRoot();
      // Sub-folder checks only run once the root check above has completed; a failure there throws
      // and ends validation.
      if (ValidationEnabledForAccountingFolderPath)
      {
        ValidateSubFolderPath("Accounting");
      }

      if (ValidationEnabledForDictionaryFolderPath)
      {
        DirectoryInfo dictFolder = ValidateSubFolderPath("Accounting\\Dict");
        ValidateFilesAreAccessible(dictFolder, "*.DCT");
      }

      if (ValidationEnabledForFormulaFolderPath)
      {
        DirectoryInfo dataSourceFormulaDBFolder = ValidateSubFolderPath("Accounting\\Formula");
        // The leading wildcard matches any name ending in USER.FRM, e.g. ABCUSER.FRM as well as
        // USER.FRM itself.
        ValidateFilesAreAccessible(dataSourceFormulaDBFolder, "*USER.FRM");
      }

      if (ValidationEnabledForGlobalFolderPath)
      {
        DirectoryInfo globalFolder = ValidateSubFolderPath("Accounting\\Global");
        ValidateFilesAreAccessible(globalFolder, "*.*");

		// PVData and its children are checked only when Global validation is enabled.
		string pvDataFolderPath = Sage.IO.PathUtils.Combine("Accounting\\Global", "PVData");

		DirectoryInfo globalPVDataFolder = ValidateSubFolderPath(pvDataFolderPath);
		ValidateFilesAreAccessible(globalPVDataFolder, "*.*");

		//Validate MASTER_SDM Folder
		string sdmFolderPath = Sage.IO.PathUtils.Combine(pvDataFolderPath, "MASTER_SDM");

		// SDM, QLM and TAX_PRX may be absent. QXM and QYM below are required and throw
		// FolderDoesNotExistException when missing.
		DirectoryInfo sdmFolder = ValidateSubFolderPath(sdmFolderPath, EXISTENCE_IS_OPTIONAL);
		ValidateFilesAreAccessible(sdmFolder, "*.*", true);

		//Validate MASTER_QLM Folder
		string qlmFolderPath = Sage.IO.PathUtils.Combine(pvDataFolderPath, "MASTER_QLM");

		DirectoryInfo qlmFolder = ValidateSubFolderPath(qlmFolderPath, EXISTENCE_IS_OPTIONAL);
		ValidateFilesAreAccessible(qlmFolder, "*.*", true);

		//Validate MASTER_QXM Folder
		string qxmFolderPath = Sage.IO.PathUtils.Combine(pvDataFolderPath, "MASTER_QXM");

		DirectoryInfo qxmFolder = ValidateSubFolderPath(qxmFolderPath);
		ValidateFilesAreAccessible(qxmFolder, "*.*", true);

		//Validate MASTER_QYM Folder
		string qymFolderPath = Sage.IO.PathUtils.Combine(pvDataFolderPath, "MASTER_QYM");

		DirectoryInfo qymFolder = ValidateSubFolderPath(qymFolderPath);
		ValidateFilesAreAccessible(qymFolder, "*.*", true);

		//Validate Misc Folder
		DirectoryInfo miscFolder = ValidateSubFolderPath("Accounting\\Misc");
		// Misc lives under Accounting rather than Global, yet it is validated only when Global
		// validation is enabled.
		ValidateFilesAreAccessible(miscFolder, "*.*");

		//Validate TAX_PRX Folder
		string taxPrxFolderPath = Sage.IO.PathUtils.Combine(pvDataFolderPath, "TAX_PRX");

		DirectoryInfo taxPrxFolder = ValidateSubFolderPath(taxPrxFolderPath, EXISTENCE_IS_OPTIONAL);
		ValidateFilesAreAccessible(taxPrxFolder, "*.*", true);

      }

      if (ValidationEnabledForInquiryFolderPath)
      {
        DirectoryInfo inquiryFolder = ValidateSubFolderPath("Accounting\\Inquiry");
        ValidateFilesAreAccessible(inquiryFolder, "*USER.INQ");
      }

      if (ValidationEnabledForReportFolderPath)
      {
        DirectoryInfo reportFolder = ValidateSubFolderPath("Accounting\\Report");
        // This is an exact name, not a wildcard, so only USER.MNU itself is checked.
        ValidateFilesAreAccessible(reportFolder, "USER.MNU");
      }

		if (ValidationEnabledForWinInstFolderPath)
		{
		  DirectoryInfo winInstFolder = ValidateSubFolderPath("Accounting\\WinInst");
		  // WinInst is checked for dictionary files; by default this is enabled only for a
		  // Destination location.
		  ValidateFilesAreAccessible(winInstFolder, "*.DCT");
		}
    }

    /// <summary>
    /// Disables validation for sub-folder paths but leaves Server Root/Location validation path
    /// </summary>
    public void DisableSubFolderValidation()
    {
      // Root checks (UNC, existence, root access) and the file access control flag keep their
      // current values.
      ValidationEnabledForAccountingFolderPath = false;
      ValidationEnabledForDictionaryFolderPath = false;
      ValidationEnabledForFormulaFolderPath = false;
      ValidationEnabledForGlobalFolderPath = false;
      ValidationEnabledForInquiryFolderPath = false;
      ValidationEnabledForReportFolderPath = false;
      ValidationEnabledForWinInstFolderPath = false;
    }
    #endregion
    #region Private Methods

    /// <summary>
    /// Validates the root of the server location
    /// </summary>
    private void ValidateServerLocationRoot()
    {
      // Cleared first, so after a failed run IsFullServerPathValid stays false and sub-folder
      // lookups return null.
      _serverLocationRootValidated = false;
      // This changes ServerLocation itself. The trailing separator makes GetDirectoryName return
      // the folder rather than its parent: \\srv\share\data\ gives \\srv\share\data, while
      // \\srv\share\data would give \\srv\share.
      Sage.IO.PathUtils.AddTrailingSeparator(ref _serverLocation);
      ValidateDirectoryName(_serverLocation);
      ServerRootFolderPath = ValidateFullPath(_serverLocation);
      ValidatePathIsUNC(ServerRootFolderPath);
      _rootDirInfo = ValidateDirectoryExists(ServerRootFolderPath);
      if (null != _rootDirInfo)
      {
        ValidateDirectoryIsAccessible(_rootDirInfo);
      }
      _serverLocationRootValidated = true;
    }

    /// <summary>
    /// Validates directory and file accesss rights.
    /// </summary>
    /// <param name="dirInfo">Directory</param>
    /// <param name="fileFilter">File filter</param>
    private void ValidateFilesAreAccessible(DirectoryInfo dirInfo, string fileFilter)
    {
		ValidateFilesAreAccessible(dirInfo, fileFilter, false);
    }
    /// <summary>
    /// Validates directory and file accesss rights.
    /// </summary>
    /// <param name="dirInfo">Directory</param>
    /// <param name="fileFilter">File filter</param>
	  /// <param name="recursive">TRUE - recursive; FALSE - no recursion</param>
	  private void ValidateFilesAreAccessible(DirectoryInfo dirInfo, string fileFilter, bool recursive)
    {
		// Null or missing folders (optional ones) are skipped, as is everything when file access
		// control validation is off. The folder's own rights were already checked in
		// ValidateSubFolderPath.
		if (dirInfo != null && dirInfo.Exists && ValidationEnabledForFileAccessControl)
		{
			// Sub-folders are walked before this folder's files, and the same filter applies at
			// every level; the first inaccessible file throws and stops the walk.
			if (recursive)
			{
				DirectoryInfo[] subFolders = dirInfo.GetDirectories();
				foreach (DirectoryInfo subFolderInfo in subFolders)
				{
					ValidateFilesAreAccessible(subFolderInfo, fileFilter, recursive);
				}

				FileInfo[] fileInfos = dirInfo.GetFiles(fileFilter);
				foreach (FileInfo fileInfo in fileInfos)
				{
					IsFileAccessible(fileInfo);
				}
			}
			else
			{
				FileInfo[] fileInfos = dirInfo.GetFiles(fileFilter);
				foreach (FileInfo fileInfo in fileInfos)
				{
					IsFileAccessible(fileInfo);
				}
			}
		}
    }

    /// <summary>
    /// Method to validate the sub-folder path
    /// </summary>
    /// <param name="subFolderRelativePath"></param>
    /// <param name="existenceIsOptional"></param>
    private DirectoryInfo ValidateSubFolderPath(string subFolderRelativePath, bool existenceIsOptional)
    {
      System.IO.DirectoryInfo subFolderDirInfo = null;

      // Returns null until the root has been validated; callers hand that null to
      // ValidateFilesAreAccessible, which ignores it.
      if (IsFullServerPathValid())
      {
        string subFolderPath = Sage.IO.PathUtils.Combine(FullServerPath, subFolderRelativePath);

        // Make sure there is a folder seperater as the last character so that .NET reports the correct "invalid path" error message
        Sage.IO.PathUtils.AddTrailingSeparator(ref subFolderPath);

        ValidateDirectoryName(subFolderPath);
        string subFolderRootPath = ValidateFullPath( subFolderPath);
        ValidatePathIsUNC(subFolderRootPath);
        subFolderDirInfo = ValidateDirectoryExists(subFolderRootPath, existenceIsOptional);
        // An optional folder that is missing comes back with Exists false and gets no access
        // check.
        if (null != subFolderDirInfo && subFolderDirInfo.Exists)
        {
          ValidateDirectoryIsAccessible(subFolderDirInfo);
        }

      }
      return subFolderDirInfo;
    }
    private DirectoryInfo ValidateSubFolderPath(string subFolderRelativePath)
    {
      return ValidateSubFolderPath(subFolderRelativePath, false);
    }

	/// <summary>
	/// Indicates whether the server location being validated is a data folder
	/// </summary>
	public bool IsDataFolderValidation
	{
		get
		{
			return _isDataFolderValidation;
		}
		set
		{
			_isDataFolderValidation = value;
		}
	}

    private void Initialize()
    {
      // By define
      ServerRootFolderPath = string.Empty;
      _rootDirInfo = null;

      // Default
      ValidationEnabledForUNCPath = true;
      ValidationEnabledForAccountingFolderPath = true;
      ValidationEnabledForDictionaryFolderPath = true;
      ValidationEnabledForFormulaFolderPath = true;
      ValidationEnabledForGlobalFolderPath = true;
      ValidationEnabledForInquiryFolderPath = true;
      ValidationEnabledForReportFolderPath = true;
      ValidationEnabledForFileAccessControl = true;

      // Only Source and Destination set WinInst here; any other type keeps the field's current
      // value.
      switch (_serverLocationType)
      {
        case Utility.ServerLocationTypeEnum.Source:
          ValidationEnabledForWinInstFolderPath = false;
          break;
        case Utility.ServerLocationTypeEnum.Destination:
          ValidationEnabledForWinInstFolderPath = true;
          break;
      }

    }
    
    private bool IsFullServerPathValid()
    {
      // The flag is tested first, so FullServerPath, which dereferences _rootDirInfo, is only read
      // after the root passed its checks.
      return _serverLocationRootValidated && !string.IsNullOrEmpty(FullServerPath);
    }

    /// <summary>
    /// Validates the file access for the source/target directories.
    /// </summary>
    /// <param name="fileInfo">Provides the FileInfo object</param>
    private void IsFileAccessible(FileInfo fileInfo)
    {
      // Source needs Read and Destination needs Modify; any other location type performs no check.
      switch (_serverLocationType)
      {
        case Utility.ServerLocationTypeEnum.Source:
          IsFileAccessible(fileInfo, FileSystemRights.Read);
          break;
        case Utility.ServerLocationTypeEnum.Destination:
          IsFileAccessible(fileInfo, FileSystemRights.Modify);
          break;
      }
    }

    /// <summary>
    /// Validate the file access rights with respect the rights for the user system account.
    /// </summary>
    /// <param name="fileInfo">Provides FileInfo object</param>
    /// <param name="rights">FileSystemRights object</param>
    private void IsFileAccessible(FileInfo fileInfo, FileSystemRights rights)
    {
      WindowsIdentity user = WindowsIdentity.GetCurrent();
      // The policy is set before Thread.CurrentPrincipal is read so that the principal built for
      // the thread is a WindowsPrincipal and the cast holds.
      AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
      WindowsPrincipal principal = (WindowsPrincipal)Thread.CurrentPrincipal;
      switch (rights)
      {
        case FileSystemRights.Read:
          // Missing access always throws; this method never reports failure through a return
          // value.
          if (!HasReadAccess(user, principal, fileInfo))
          {
            string exceptionMessage = String.Format(StringsCustomerFacing.AccessDeniedException, ServerLocationTypeDescriptor, fileInfo.FullName);
            throw new AccessDeniedException(exceptionMessage, new Sage.Business.STO.Exceptions.ApplicationException());
          }
          break;
        case FileSystemRights.Modify:
          if (!HasModifyAccess(user, principal, fileInfo))
          {
            string exceptionMessage = String.Format(StringsCustomerFacing.AccessDeniedException, ServerLocationTypeDescriptor, fileInfo.FullName);
            throw new AccessDeniedException(exceptionMessage, new Sage.Business.STO.Exceptions.ApplicationException());
          }
          break;
      }
    }

    private void ValidateDirectoryIsAccessible(DirectoryInfo dirInfo)
    {
      switch (_serverLocationType)
      {
        case Utility.ServerLocationTypeEnum.Source:
          ValidateDirectoryIsAccessible(dirInfo, FileSystemRights.Read);
          break;
        case Utility.ServerLocationTypeEnum.Destination:
          ValidateDirectoryIsAccessible(dirInfo, FileSystemRights.Modify);
          break;
      }
    }

    private void ValidateDirectoryIsAccessible(DirectoryInfo dirInfo, FileSystemRights rights)
    {
      WindowsIdentity user = WindowsIdentity.GetCurrent();
      AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
      WindowsPrincipal principal = (WindowsPrincipal)Thread.CurrentPrincipal;
      switch (rights)
      {
        case FileSystemRights.Read:
          if (!HasReadAccess(user, principal, dirInfo))
          {
            string exceptionMessage = String.Format(StringsCustomerFacing.AccessDeniedException, ServerLocationTypeDescriptor, dirInfo.FullName);
            throw new AccessDeniedException(exceptionMessage, new Sage.Business.STO.Exceptions.ApplicationException());
          }
          break;
        case FileSystemRights.Modify:
          if (!HasModifyAccess(user, principal, dirInfo))
          {
            string exceptionMessage = String.Format(StringsCustomerFacing.AccessDeniedException, ServerLocationTypeDescriptor, dirInfo.FullName);
            throw new AccessDeniedException(exceptionMessage, new Sage.Business.STO.Exceptions.ApplicationException());
          }
          break;
      }
    }

    private DirectoryInfo ValidateDirectoryExists(string path, bool existenceIsOptional)
    {
      DirectoryInfo dirInfo = null;
      try
      {
        dirInfo = new DirectoryInfo(path);
        // GetAccessControl acts as a probe. DirectoryNotFoundException is swallowed so the Exists
        // test below reports the missing folder, and any other failure is reported as access
        // denied.
        System.Security.AccessControl.DirectorySecurity dirSecurity = dirInfo.GetAccessControl();
      }
      catch (Exception ex)
      {
        DirectoryNotFoundException directoryNotFoundEx = ex as DirectoryNotFoundException;
        if (null == directoryNotFoundEx)
        {
          string exceptionMessage = String.Format(StringsCustomerFacing.AccessDeniedException, ServerLocationTypeDescriptor, dirInfo.FullName);
          throw new AccessDeniedException(exceptionMessage, ex);
        }
      }

      // A missing folder throws only when existence is required; otherwise the DirectoryInfo is
      // returned with Exists false.
      if (null != dirInfo && !dirInfo.Exists  && ( false == existenceIsOptional))
      {
        string expMsg = string.Format(StringsCustomerFacing.FolderDoesNotExistException, ServerLocationTypeDescriptor, dirInfo.FullName);
        throw new FolderDoesNotExistException(expMsg, new Sage.Business.STO.Exceptions.ApplicationException());
      }
      return dirInfo;
    }
    private DirectoryInfo ValidateDirectoryExists(string path)
    {
      return ValidateDirectoryExists(path, false);
    }

    private void ValidatePathIsUNC(string path)
    {
      // Checked only while UNC validation is enabled, which Initialize turns on by default.
      if (ValidationEnabledForUNCPath && !Sage.IO.PathUtils.IsPathUNC(path) )
      {
        string expMsg = string.Format(StringsCustomerFacing.FolderIsNotUNCException, ServerLocationTypeDescriptor, path);
        throw new InvalidFolderException(expMsg, new Sage.Business.STO.Exceptions.ApplicationException());
      }
    }
	
	public void ValidateDataFolderPathIsUNC()
	{
		// To Support UNC
		if (!Sage.IO.PathUtils.IsPathUNC(this.ServerLocation))
		{
			string dataFolderPathIsUNCMessage = string.Format(StringsCustomerFacing.DataFolderPathIsUNC_ConfirmationMessage,
																	this.ServerLocation);
		}
	}
    private string ValidateFullPath(string path)
    {
      string fullPath = string.Empty;
      try
      {
        // With the trailing separator added by callers, this yields the path without that
        // separator. Illegal characters make it throw, and that becomes InvalidFolderException.
        fullPath = Path.GetDirectoryName(path);
      }
      catch (Exception exp)
      {
        string expMsg = string.Format(StringsCustomerFacing.InvalidFolderException, ServerLocationTypeDescriptor, path);
        throw new InvalidFolderException(expMsg, exp);
      }

      // A root directory such as C:\ yields null and is rejected as an invalid folder.
      if (null == fullPath || !Sage.IO.PathUtils.IsPath(fullPath))
      {
        string expMsg = string.Format(StringsCustomerFacing.InvalidFolderException, ServerLocationTypeDescriptor, path);
        throw new InvalidFolderException(expMsg, new Sage.Business.STO.Exceptions.ApplicationException());
      }

      return fullPath;
    }
    private void ValidateDirectoryName(string directoryPath)
    {
	  try
	  {
		  // Constructing DirectoryInfo checks only path syntax such as illegal characters or
		  // excess length. The exception's own message is passed through without the location
		  // descriptor.
		  DirectoryInfo directoryInfo = new DirectoryInfo(directoryPath);
	  }
	  catch (Exception exp)
	  {
		  throw new InvalidFolderException(exp.Message, exp);
	  }
    }

    /// <summary>
    /// This implementation provides file level access checks for directories and files 
    /// </summary>
    /// <param name="user">user name</param>
    /// <param name="principal">Principal object</param>
    /// <param name="fileInfo">FileInfo object</param>
    /// <returns>Boolean</returns>
    private bool HasReadAccess(WindowsIdentity user, WindowsPrincipal principal, FileInfo fileInfo)
    {
		// Explicit and inherited rules are both read, with identities as SIDs, so they compare
		// directly with user.User and IsInRole.
		AuthorizationRuleCollection rules = fileInfo.GetAccessControl().GetAccessRules(true, true, typeof(SecurityIdentifier));

		bool allow = false;
		bool deny = false;

		for (int i = 0; i < rules.Count; i++)
		{
			FileSystemAccessRule rule = (FileSystemAccessRule)rules[i];

			// A rule applies if it names the current user's SID or any group the Windows principal
			// belongs to.
			if (user.User.Equals(rule.IdentityReference) ||
				principal.IsInRole((SecurityIdentifier)rule.IdentityReference))
			{

				if (rule.AccessControlType.Equals(AccessControlType.Deny))
				{
					// A rule counts only if it carries every Read bit; a rule granting only
					// ReadData neither allows nor denies.
					if ((rule.FileSystemRights & FileSystemRights.Read) == FileSystemRights.Read) deny = true;
				}
				else if (rule.AccessControlType.Equals(AccessControlType.Allow))
				{
					if ((rule.FileSystemRights & FileSystemRights.Read) == FileSystemRights.Read) allow = true;
				}
			}
		}
		// Deny wins over allow regardless of rule order; with no matching allow rule the result is
		// false.
		if (allow == true && deny == false)
		{
			return true;
		}
		return false;
    }

    /// <summary>
    /// This implementation provides file level access checks for directories and files 
    /// </summary>
    /// <param name="user">user name</param>
    /// <param name="principal">Principal object</param>
    /// <param name="fileInfo">FileInfo object</param>
    /// <returns>Boolean</returns>
    private bool HasModifyAccess(WindowsIdentity user, WindowsPrincipal principal, FileInfo fileInfo)
    {
		AuthorizationRuleCollection rules = fileInfo.GetAccessControl().GetAccessRules(true, true, typeof(SecurityIdentifier));

		bool allow = false;
		bool deny = false;

		for (int i = 0; i < rules.Count; i++)
		{
			FileSystemAccessRule rule = (FileSystemAccessRule)rules[i];

			if (user.User.Equals(rule.IdentityReference) ||
				principal.IsInRole((SecurityIdentifier)rule.IdentityReference))
			{

				if (rule.AccessControlType.Equals(AccessControlType.Deny))
				{
					// A rule counts only if it carries every Modify bit; a FullControl rule
					// includes them all and so counts.
					if ((rule.FileSystemRights & FileSystemRights.Modify) == FileSystemRights.Modify) deny = true;
				}
				else if (rule.AccessControlType.Equals(AccessControlType.Allow))
				{
					if ((rule.FileSystemRights & FileSystemRights.Modify) == FileSystemRights.Modify) allow = true;
				}
			}
		}
		if (allow == true && deny == false)
		{
			return true;
		}
		return false;
    }
    /// <summary>
    /// This implementation provides file level access checks for directories and files 
    /// </summary>
    /// <param name="user">user name</param>
    /// <param name="principal">Principal object</param>
    /// <param name="directory">DirectoryInfo object</param>
    /// <returns>Boolean</returns>
    private bool HasReadAccess(WindowsIdentity user, WindowsPrincipal principal, DirectoryInfo directory)
    {
		// Same rule matching as the file overload, applied to the directory's own access rules.
		AuthorizationRuleCollection rules = directory.GetAccessControl().GetAccessRules(true, true, typeof(SecurityIdentifier));

		bool allow = false;
		bool deny = false;

		for (int i = 0; i < rules.Count; i++)
		{
			FileSystemAccessRule rule = (FileSystemAccessRule)rules[i];

			if (user.User.Equals(rule.IdentityReference) ||
				principal.IsInRole((SecurityIdentifier)rule.IdentityReference))
			{

				if (rule.AccessControlType.Equals(AccessControlType.Deny))
				{
					if ((rule.FileSystemRights & FileSystemRights.Read) == FileSystemRights.Read) deny = true;
				}
				else if (rule.AccessControlType.Equals(AccessControlType.Allow))
				{
					if ((rule.FileSystemRights & FileSystemRights.Read) == FileSystemRights.Read) allow = true;
				}
			}
		}
		if (allow == true && deny == false)
		{
			return true;
		}
		return false;
    }

    /// <summary>
    /// This implementation provides file level access checks for directories and files 
    /// </summary>
    /// <param name="user">user name</param>
    /// <param name="principal">Principal object</param>
    /// <param name="directory">DirectoryInfo object</param>
    /// <returns>Boolean</returns>
    private bool HasModifyAccess(WindowsIdentity user, WindowsPrincipal principal, DirectoryInfo directory)
    {
		// Same rule matching as the file overload; a directory allow rule must carry every Modify
		// bit to count.
		AuthorizationRuleCollection rules = directory.GetAccessControl().GetAccessRules(true, true, typeof(SecurityIdentifier));

		bool allow = false;
		bool deny = false;

		for (int i = 0; i < rules.Count; i++)
		{
			FileSystemAccessRule rule = (FileSystemAccessRule)rules[i];

			if (user.User.Equals(rule.IdentityReference) ||
				principal.IsInRole((SecurityIdentifier)rule.IdentityReference))
			{

				if (rule.AccessControlType.Equals(AccessControlType.Deny))
				{
					if ((rule.FileSystemRights & FileSystemRights.Modify) == FileSystemRights.Modify) deny = true;
				}
				else if (rule.AccessControlType.Equals(AccessControlType.Allow))
				{
					if ((rule.FileSystemRights & FileSystemRights.Modify) == FileSystemRights.Modify) allow = true;
				}
			}
		}
		if (allow == true && deny == false)
		{
			return true;
		}
		return false;
    }
		#endregion
    #region Constructors
    /// <summary>
    /// The parameterless form validates as Source: Read access is required and WinInst is not
    /// checked.
    /// </summary>
    public ServerLocationValidator() : this( Utility.ServerLocationTypeEnum.Source)
    {
    }
    /// <summary>
    /// Constructor
    /// </summary>
    public ServerLocationValidator(Utility.ServerLocationTypeEnum serverLocationType)
    {
      _serverLocationType = serverLocationType;
      // The type must be set before Initialize, which picks the WinInst default from it.
      Initialize();
    }
    #endregion
  }
}
