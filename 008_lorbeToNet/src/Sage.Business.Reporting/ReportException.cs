using System;

namespace Sage.Business.Reporting
{
    /// <summary>
    /// Thrown when a report cannot do what it was asked.
    /// </summary>
    public class ReportException : Exception
    {
        public ReportException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Thrown when a report parameter cannot be found or set.
    /// </summary>
    public class ParameterException : ReportException
    {
        string _parameterName;

        /// <summary>
        /// The parameter's name is kept apart from the message, so callers need not parse the text
        /// to find it.
        /// </summary>
        public ParameterException(string parameterName, string message) : base(message)
        {
            _parameterName = parameterName;
        }

        public string ParameterName { get { return _parameterName; } }
    }
}
