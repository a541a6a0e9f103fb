using Sage.Business.AOF;
using Sage.Configuration;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Sage.GoldInterop;

namespace Sage.Business.Reporting
{
	/// <summary>
	/// A base class and factory for creating instances of <see cref="IDesignInfoProvider"/>s.
	/// </summary>
	[ComVisible(false)]
	public abstract class ProviderBase : IDesignInfoProvider
	{
		#region Fields

		/// <summary>
		/// Supplies the default and user file names for an application and creates the user file
		/// from the default.
		/// </summary>
		private tsInqMnuFile _file;
		private int _taskOffset;
		private IDesignInfoProvider _provider;
		/// <summary>
		/// Abbreviations admitted by InstalledDesigns even when the application is not EIS-enabled.
		/// Duplicates are kept, but only Contains is used.
		/// </summary>
		private StringCollection _noEISApps = new StringCollection();

		#endregion

		#region Factory Methods and Protected Constructors

		internal ProviderBase(tsInqMnuFile file)
		{
			_file = file;
		}

		/// <summary>
		/// Gets or sets the provider used to read the design information.
		/// </summary>
		protected IDesignInfoProvider Provider
		{
			get
			{
				return _provider;
			}
			set
			{
				_provider = value;
			}
		}

		#endregion

		#region IDesignInfoProvider Members

		/// <summary>
		/// Derived classes return null when the file does not exist. DesignsFromAppAbbreviation
		/// relies on that to skip the merge.
		/// </summary>
		public abstract IDesignInfoCollection DesignsFromFileAndPath(string file);

		public void AddNoEISApp(string appAbbrev)
		{
			_noEISApps.Add(appAbbrev);
		}

		/// <summary>
		/// Retrieves an <see cref="IDesignInfoCollection"/> for a specific application.
		/// </summary>
		/// <param name="appAbbrev">The application abbreviation.</param>
		/// <returns>A design info collection.</returns>
		public IDesignInfoCollection DesignsFromAppAbbreviation(string appAbbrev)
		{
			// Either collection may be null if its file is absent.
			IDesignInfoCollection defaultDesigns = DesignsFromFileAndPath(_file.GetDefaultFileName(appAbbrev));
			IDesignInfoCollection userDesigns = DesignsFromFileAndPath(_file.GetUserFileName(appAbbrev));

			// Default designs whose title is missing from the user collection are appended to it.
			// This happens only when both files exist and the defaults are not already marked
			// Processed. Titles are compared exactly, so a design renamed in the user file brings
			// the default back.
			if(defaultDesigns != null && userDesigns != null && !defaultDesigns.Processed)
			{
				foreach(IDesignInfo designOrig in defaultDesigns)
				{
					bool foundMatch = false;

					foreach(IDesignInfo designCurrent in userDesigns)
					{
						if (designOrig.Title == designCurrent.Title)
						{
							foundMatch = true;
							break;
						}
					}
					if (!foundMatch)
					{
						((DesignCollectionBase)userDesigns).AddDesign(designOrig);
					}
				}
			}

			// Returns the user collection, or null when no user file exists. A missing default
			// file leaves the user collection unmerged.
			return userDesigns;
		}

		/// <summary>
		/// Gets or sets the task offsets used in determining the report tasks that are active.
		/// </summary>
		/// <value>
		/// The task offset is used when the <see cref="IDesignInfoProvider"/> determines which reports
		/// have been sent to EIS.
		/// </value>
		public int TaskOffset
		{
			get
			{
				return _taskOffset;
			}
			set
			{
				_taskOffset = value;
			}
		}

		/// <summary>
		/// Determines whether the specified application has a user file.
		/// </summary>
		/// <param name="appAbbrev">The application abbreviation.</param>
		/// <returns><b>True</b> if the user file exists, otherwise <b>false</b>.</returns>
		/// <remarks>
		/// If the user file does not exist, it will be created from
		/// the installed default file.
		/// </remarks>
		public bool UserFileExists(string appAbbrev)
		{
			// This check has a side effect: it creates the user file from the default before
			// testing, so the result is false only when that fails.
			_file.CreateUserFileFromDefault(appAbbrev);
			return _file.UserFileExists(appAbbrev);
		}

		/// <summary>
		/// Retrieves <see cref="IAppDesignInfoCollection"/>s for all installed applications.
		/// </summary>
		/// <returns>An array of <see cref="IAppDesignInfoCollection"/>s.</returns>
		/// <remarks>
		/// Applications which have reports that are not sent to EIS are not included
		/// in the collection.
		/// </remarks>
		public IAppDesignInfoCollection[] InstalledDesigns()
		{
			ArrayList appDesignCollectionList = new ArrayList();
			tsxInstalledApps installedApps = new Sage.GoldInterop.tsxInstalledApps();
			tsxInstalledApps.tsInstalledAppInfo[] appInfoArray =
				installedApps.GetApplicationInfo();
			// Running total of designs across the applications already added, so each
			// application's tasks start after the previous ones. If the first application has 12
			// designs, the second starts at offset 12.
			int taskOffsetBase = 0;

			foreach (tsxInstalledApps.tsInstalledAppInfo appInfo in appInfoArray)
			{
				// Goes through Provider, so a derived constructor must set it first or this
				// throws.
				if(Provider.UserFileExists(appInfo.Abbreviation))
				{
					// The application must be EIS-enabled or registered through AddNoEISApp.
					if (appInfo.EIS_Enabled || _noEISApps.Contains(appInfo.Abbreviation))
					{
						if (IsAppAvailable(appInfo.Abbreviation))
						{
							// Set before reading the designs so the provider sees this
							// application's starting offset.
							Provider.TaskOffset = taskOffsetBase;
							IDesignInfoCollection infoCollection =
								Provider.DesignsFromAppAbbreviation(appInfo.Abbreviation);
							AppDesignInfoCollection appDesignCollection =
								new AppDesignInfoCollection(appInfo.Abbreviation, appInfo.DisplayName, infoCollection );
							appDesignCollectionList.Add(appDesignCollection);
							taskOffsetBase += infoCollection.Count;
						}
					}
				}
			}

			return (IAppDesignInfoCollection[]) appDesignCollectionList.ToArray(typeof(IAppDesignInfoCollection));
		}

		private bool IsAppAvailable(string appAbrev)
		{
			bool available = true;
			RegistryHelper helper = new RegistryHelper(RegistryHive.CurrentUser,
				@"Software\Timberline\Information Assistant");
			// A comma-separated list in the current user's registry. Entries are not trimmed, so
			// "AB, FS" excludes "AB" but not "FS". A missing or empty value leaves every
			// application available.
			string appsNotAvailable = helper.GetKeyValue("AppsNotAvailable");
			if ( appsNotAvailable != null && appsNotAvailable != string.Empty)
			{
				string[] unavailableApps = appsNotAvailable.Split( ',' );
				foreach ( string unavailableAbrev in unavailableApps )
				{
					if ( unavailableAbrev == appAbrev )
					{
						available = false;
						break;
					}
				}
			}
			return available;
		}

		#endregion
	}

	/// <summary>
	/// A factory for design information retrieved from report MNU files.
	/// </summary>
	/// <remarks>
	/// This class is used by managed clients to retrieve collections of
	/// <see cref="IDesignInfo"/> from report MNU files.
	/// </remarks>
	/// <example>
	/// This sample demonstrates how to retrieve a collection of
	/// design information for report tasks from a specific report MNU file.
	/// <code>
	/// // this will retrieve all report information from the file
	/// IDesignInfoCollection designInfoColl  = new MnuDesignProvider().DesignsFromFileAndPath("stoMnu.mnu");
	/// 
	/// // iterate over the collection and retrieve
	/// // report titles
	/// string searchTitle = "Title Search";
	/// foreach (IDesignInfo info in designInfoColl)
	/// {
	///		if (info.Title == searchTitle)
	///		{
	///			// reports with the same title but different submenu names will be
	///			// found - this simple search would find the last one in the collection
	///		}
	///
	///} 
	///</code>
	///</example>
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	[Guid("7846CF9E-02D5-479b-80C4-C42571782EAB")]
	public class MnuDesignProvider : ProviderBase
	{
		/// <summary>
		/// Creates an instance of a <see cref="MnuDesignProvider"/> object.
		/// </summary>
		public MnuDesignProvider() : base(new tsMnuFile())
		{
			// ProviderBase.InstalledDesigns calls through Provider, which must point at this
			// instance.
			Provider = this;
		}

		public override IDesignInfoCollection DesignsFromFileAndPath(string mnuFile)
		{
			// Returns null rather than an empty collection; callers tell a missing file apart from
			// a file with no designs.
			if(!System.IO.File.Exists(mnuFile))
			{
				Trace.WriteLine(this, String.Format("Report MNU file not found: {0}", mnuFile));
				return null;
			}
			return new MnuDesignCollection(mnuFile);
		}
	}

	/// <summary>
	/// A factory for design information retrieved from inquiry MNU files.
	/// </summary>
	/// <remarks>
	/// This class is used by managed clients to retrieve collections of
	/// <see cref="IDesignInfo"/> from inquiry MNU files.
	/// </remarks>
	/// <example>
	/// This sample demonstrates how to retrieve a collection of
	/// design information for inquiry tasks from a specific inquiry MNU file.
	/// <code>
	/// // this will retrieve all inquiry information from the file
	/// IDesignInfoCollection designInfoColl  = new InqDesignProvider().DesignsFromFileAndPath("inqMnu.mnu");
	/// 
	/// </code>
	///</example>
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	[Guid("ABC6AF0F-36F9-493f-8E0D-1B6D5FBCF086")]
	public class InqDesignProvider : ProviderBase
	{
		/// <summary>
		/// Creates an instance of an <see cref="InqDesignProvider"/> object.
		/// </summary>
		public InqDesignProvider() : base(new tsInqFile())
		{
			// ProviderBase.InstalledDesigns calls through Provider, which must point at this
			// instance.
			Provider = this;
		}

		public override IDesignInfoCollection DesignsFromFileAndPath(string inqFile)
		{
			if(!System.IO.File.Exists(inqFile))
			{
				Trace.WriteLine(this, String.Format("Report MNU file not found: {0}", inqFile));
				return null;
			}
			return new InqDesignCollection(inqFile);
		}
	}
}
