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
    public class FolderDoesNotExistException : SysEx.STOAccountingException
    {
        /// <summary>
        /// Error number 1003. It must stay distinct from 1001, 1002 and 1004, which the sibling
        /// exceptions use.
        /// </summary>
        private const int _iErrorNumber = 1003;
        private static readonly string _strMessage = StringsCustomerFacing.FolderDoesNotExistException;

        #region Constructors

        /// <summary>
        /// Passes a null inner exception to the one-argument constructor, so even a bare instance
        /// carries 1003 and the customer-facing message.
        /// </summary>
        public FolderDoesNotExistException()
            : this((Exception)null)
        {
        }

        /// <summary>
        /// The caller's message goes straight to the base, and no error number from this class is
        /// attached.
        /// </summary>
        public FolderDoesNotExistException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public FolderDoesNotExistException(Exception oException)
            : base(_iErrorNumber, _strMessage, oException)
        {
        }

        protected FolderDoesNotExistException(SerializationInfo info, StreamingContext context)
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
