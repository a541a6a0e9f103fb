using System;
using System.Runtime.Serialization;
using SysEx = Sage.Business.STO.Exceptions;


namespace Sage.Business.STO.ServerMigrator
{
    /// <summary>
    /// This exception is designed for use specifically in this set of source code.  It is not
    /// designed to be caught by the general handler code.
    /// </summary>
    [Serializable]
    public class AccessDeniedException : SysEx.STOAccountingException
    {
        /// <summary>
        /// Error number 1002. The sibling exceptions here use 1001, 1003 and 1004, so a new
        /// exception needs an unused number.
        /// </summary>
        private const int _iErrorNumber = 1002;
        private static readonly string _strMessage = StringsCustomerFacing.AccessDeniedException;

        #region Constructors

        /// <summary>
        /// Passes a null inner exception to the one-argument constructor, so even a bare instance
        /// carries 1002 and the customer-facing message.
        /// </summary>
        public AccessDeniedException()
            : this((Exception)null)
        {
        }

        /// <summary>
        /// The caller's message goes straight to the base, and no error number from this class is
        /// attached.
        /// </summary>
        public AccessDeniedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public AccessDeniedException(Exception oException)
            : base(_iErrorNumber, _strMessage, oException)
        {
        }

        protected AccessDeniedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The following code is required to persist exception object of this type.
            // No class fields are defined at present.
        }

        #endregion

        /// <summary>
        /// Gets module specific error message.
        /// </summary>
        /// <returns></returns>
        public static string GetMessage()
        {
            return _strMessage;
        }
    }
}
