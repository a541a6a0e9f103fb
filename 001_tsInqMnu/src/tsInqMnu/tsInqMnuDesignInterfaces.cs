using System;
using System.Runtime.InteropServices;

namespace Sage.Business.Reporting
{
	/// <summary>
	/// Provides design information.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("78F2A218-C23F-486d-8A28-83F731CB26BB")]
	public interface IDesignInfo
	{
		/// <summary>
		/// Gets the design title.
		/// </summary>
		string Title{get;}
		/// <summary>
		/// Gets the zero-based position of the title accelerator.
		/// </summary>
		int TitleAcceleratorPosition{get;}
		/// <summary>
		/// Gets the design submenu title.
		/// </summary>
		string SubMenu{get;}
		/// <summary>
		/// Gets the zero-based position of the submenu accelerator.
		/// </summary>
		int SubMenuAcceleratorPosition{get;}
		/// <summary>
		/// Gets the design bitmap description.
		/// </summary>
		string BitmapText{get;}
		/// <summary>
		/// Gets the design report type.
		/// </summary>
		int ReportType{get;}
		/// <summary>
		/// Gets the path to the report.
		/// </summary>
		/// <remarks>
		/// For inquiry designs this will return
		/// an empty string.
		/// </remarks>
		string ReportPath{get;}
	}

	/// <summary>
	/// Provides a collection of design information and allows iteration using
	/// an enumerator.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("364987A1-F4C7-42ac-B203-61106F81B20A")]
	public interface IDesignInfoCollection
	{
		/// <summary>
		/// Gets the number of designs in the collection.
		/// </summary>
		int Count{get;}
		/// <summary>
		/// Gets the base id of the task represented at the first index.
		/// </summary>
		int TaskBaseId{get;}
		/// <summary>
		/// Gets the file and full path for the design information.
		/// </summary>
		string FileNameAndPath{get;}
		/// <summary>
		/// Gets the version of the design information file.
		/// </summary>
		string Version{get;}
		/// <summary>
		/// Gets a value indicating whether this collection is read-only.
		/// </summary>
		bool ReadOnly{get;}
		/// <summary>
		/// Gets a value indicating whether the collection has been processed.
		/// </summary>
		bool Processed{get;}
		/// <summary>
		/// Retrieves an <see cref="IDesignInfo"/> at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of the design object to retrieve.</param>
		/// <returns>The design information or null if not found.</returns>
		IDesignInfo DesignInfo(int index);
		/// <summary>
		/// Retrieves an <see cref="IDesignInfo"/> at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of the design object to retrieve.</param>
		/// <returns>The design information or null if not found.</returns>
		IDesignInfo this[int index]{get;}
		/// <summary>
		/// Searches the collection for a design information with matching <see cref="IDesignInfo.Title"/>
		/// and <see cref="IDesignInfo.SubMenu"/>.
		/// </summary>
		/// <param name="submenu">The <see cref="IDesignInfo.SubMenu"/> to search for.</param>
		/// <param name="title">The <see cref="IDesignInfo.Title"/> to search for.</param>
		/// <param name="info">The resulting design info.</param>
		/// <returns>True if the information was found, otherwise false. If <b>true</b>,
		/// <paramref name="info"/> contains the design information.</returns>
		bool Find(string submenu, string title, out IDesignInfo info);
		/// <summary>
		/// C# foreach binds to this method by name even though the interface does not derive from
		/// IEnumerable. The enumerator is non-generic, so each item comes back as object and must
		/// be cast before use.
		/// </summary>
		System.Collections.IEnumerator GetEnumerator(); 
	}

	/// <summary>
	/// Provides report or inquiry space designs for a specific application.
	/// </summary>
	/// <remarks>
	/// This interface is designed to simplify automation clients in situations where an
	/// application's name needs to be associated with the design information collection.
	/// </remarks>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("91325B6E-590B-4e7c-A9CB-10FBF545E21D")]
	public interface IDesignInfoProvider
	{
		/// <summary>
		/// Specifies the task offset already read from other application MNU files.
		/// </summary>
		int TaskOffset{get;set;}
		/// <summary>
		/// Determines whether the specified application has a user file.
		/// </summary>
		/// <param name="appAbbrev">The application abbreviation.</param>
		/// <returns><b>True</b> if the user file exists, otherwise <b>false</b>.</returns>
		/// <remarks>
		/// If the user file does not exist, it will be created from
		/// the installed default file.
		/// </remarks>
		bool UserFileExists(string appAbbrev);
		/// <summary>
		/// Gets design information for the application specified.
		/// </summary>
		/// <param name="appAbbrev">The three-letter abbreviation for an application, for example STO, APA, ANS.</param>
		/// <remarks>
		/// IDesignInfoCollection for the application or null if the files for the application could not
		/// be found.
		/// </remarks>
		IDesignInfoCollection DesignsFromAppAbbreviation(string appAbbrev);
		/// <summary>
		/// Gets a design info collection from the full path and filename specified.
		/// </summary>
		/// <param name="fullPathAndFile">Path and file for the report MNU or inquiry MNU file.</param>
		/// <remarks>
		/// IDesignInfoCollection from the filename or null if the file was not found.
		/// </remarks>
		IDesignInfoCollection DesignsFromFileAndPath(string fullPathAndFile);
		/// <summary>
		/// Each element pairs an application's abbreviation and display name with its design
		/// collection. This spares automation clients from tracking which collection belongs to
		/// which application.
		/// </summary>
		IAppDesignInfoCollection[] InstalledDesigns();
	}

	/// <summary>
	/// Like the other design interfaces, this is IUnknown-based only. It can be reached through
	/// vtable binding but not through late-bound IDispatch calls.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("5F4E6070-7552-4e21-A652-AAAD42BB23D5")]
	public interface IReportInfo
	{
		string PathName{get;}
	}

	/// <summary>
	/// Unlike IReportingUpdated, this interface has no ComVisible attribute of its own. Its COM
	/// visibility therefore follows the assembly-level setting.
	/// </summary>
	[Guid("0C423597-4D1F-4a42-9AA1-AB6AC1236994")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IAppDesignInfoCollection
	{
		/// <summary>
		/// The application abbreviation this entry was built for.
		/// </summary>
		string AppAbbrev{get;}
		/// <summary>
		/// Name shown to users, kept separate from AppAbbrev so menus need no lookup.
		/// </summary>
		string DisplayName{get;}
		/// <summary>
		/// The designs for AppAbbrev. Use Count or the enumerator to walk it, since the indexer
		/// returns null for an index that is not found.
		/// </summary>
		IDesignInfoCollection DesignInfoCollection{get;}
	}
}
