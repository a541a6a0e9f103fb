/*
 * Bundles an application's abbreviation, display name and design collection into one read-only
 * object for IAppDesignInfoCollection callers.
 */
using System;
using System.Runtime.InteropServices;
using Sage.Business.Reporting;


namespace Sage.Business.Reporting
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("C65CE9C3-47F5-427f-875C-6F01216895FD")]
	internal class AppDesignInfoCollection: IAppDesignInfoCollection
	{
		string _appAbbrev=null;
		string _displayName=null;
		IDesignInfoCollection _designs=null;

		/// <summary>
		/// No argument is checked, so each getter returns exactly what was passed here, null
		/// included.
		/// </summary>
		internal AppDesignInfoCollection(string abbrev, string name, IDesignInfoCollection coll)
		{
			_appAbbrev=abbrev;
			_displayName=name;
			_designs=coll;
		}

		public string AppAbbrev
		{
			get
			{
				return _appAbbrev;
			}
		}

		public string DisplayName
		{
			get
			{
				return _displayName;
			}
		}

		public IDesignInfoCollection DesignInfoCollection
		{
			get
			{
				return _designs;
			}
		}		
	}
}
