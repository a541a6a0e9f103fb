/*
 * A COM-creatable entry point that other components call after an application's inquiries or
 * reports change. It passes the application abbreviation on to the matching SecuritySynchronizer
 * method.
 */
using System;
using System.Runtime.InteropServices;
using Sage.Business.Reporting;

namespace Sage.Business.Reporting
{

	[ClassInterface(ClassInterfaceType.None)]
	[Guid("8BED74A2-BD04-4611-BFFD-FA3604BB592F")]
	[ProgId("Sage.Business.Reporting.ReportingUpdated")]
	[ComVisible(true)]
	public class ReportingUpdated: IReportingUpdated
	{
		void IReportingUpdated.InquiriesUpdated(string sAppAbbr)
		{
			SecuritySynchronizer.SynchronizeInquiries(sAppAbbr);
		}
		
		void IReportingUpdated.ReportsUpdated(string sAppAbbr)
		{
			SecuritySynchronizer.SynchronizeReports(sAppAbbr);
		}
	}
}
