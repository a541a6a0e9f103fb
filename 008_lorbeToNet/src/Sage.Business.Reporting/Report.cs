using System;
using CrystalDecisions.ReportAppServer.ClientDoc;

namespace Sage.Business.Reporting
{
    /// <summary>
    /// An open report, as a host uses it: gives the report's parameters.
    /// </summary>
    public class Report
    {
        Parameters _parameters;

        public Report(ISCDReportClientDocument document)
        {
            // Each report makes one Parameters object, and the property always returns that same
            // object.
            _parameters = new Parameters(document);
        }

        public Parameters Parameters { get { return _parameters; } }
    }
}
