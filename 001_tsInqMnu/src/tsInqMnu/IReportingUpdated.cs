/*
 * Declares a dual COM-visible interface with two methods, each taking an application abbreviation
 * string.
 */
using System;
using System.Runtime.InteropServices;

namespace Sage.Business.Reporting
{
	[AutomationProxy(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("4B27162D-F1F6-430c-AF43-971853A1CB7B")]
	[ComVisible(true)]
	public interface IReportingUpdated
	{
		void InquiriesUpdated(string sAppAbbr);
		void ReportsUpdated(string sAppAbbr);
	}
}
