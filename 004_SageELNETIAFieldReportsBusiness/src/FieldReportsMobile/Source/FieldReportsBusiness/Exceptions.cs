/*
 * Declares the exceptions that field report code throws when a save fails, a save is refused, a
 * JCT problem occurs or payroll data fails validation, plus an EventArgs type that carries a help
 * topic. Each exception only forwards its constructors to Exception. FieldReportJCTException also
 * exposes a HelpTopic field.
 */
using System;

namespace Sage.ELNETIA.FieldReportsBusiness
{
    /// <summary>
    /// The Serializable attribute and the protected (SerializationInfo, StreamingContext)
    /// constructor together let the runtime's serialization rebuild an instance when it crosses a
    /// serialization boundary.
    /// </summary>
    [Serializable()]
    public class FieldReportSaveException : Exception
    {
        public FieldReportSaveException()
            : base()
        {
        }

        public FieldReportSaveException(string message)
            : base(message)
        {
        }

        public FieldReportSaveException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected FieldReportSaveException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

	[Serializable()]
	public class FieldReportSaveNotAllowedException : Exception
	{
		public FieldReportSaveNotAllowedException()
			: base()
		{
		}

		public FieldReportSaveNotAllowedException( string message )
			: base( message )
		{
		}

		public FieldReportSaveNotAllowedException( string message, Exception innerException )
			: base( message, innerException )
		{
		}

		protected FieldReportSaveNotAllowedException( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
			: base( info, context )
		{
		}
	}

    [Serializable()]
    public class FieldReportJCTException : Exception
    {
        /// <summary>
        /// Only the (message, helpTopic) constructor sets this field; every other constructor
        /// leaves it null.
        /// </summary>
        public string HelpTopic;

        public FieldReportJCTException()
            : base()
        {
        }

        public FieldReportJCTException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Lets the thrower attach a help topic alongside the message; this overload keeps no inner
        /// exception.
        /// </summary>
        public FieldReportJCTException(string message, string helpTopic)
            : base(message)
        {
            HelpTopic = helpTopic;
        }

        public FieldReportJCTException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected FieldReportJCTException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
	
	[Serializable()]
	public class FieldReportPayrollDataValidationException : Exception
	{
		public FieldReportPayrollDataValidationException()
			: base()
		{
		}

		public FieldReportPayrollDataValidationException(string message)
			: base(message)
		{
		}

		public FieldReportPayrollDataValidationException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		protected FieldReportPayrollDataValidationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}		
	
	
	/// <summary>
	/// A plain event payload with the same public HelpTopic field as FieldReportJCTException, so a
	/// handler can receive the topic without any exception being thrown.
	/// </summary>
	public class FieldReportJCTEventArgs : EventArgs
	{
		public string HelpTopic;

		public FieldReportJCTEventArgs(string helpTopic)
		{
			HelpTopic = helpTopic;
		}
	}		
}
