// Stand-in for the maker's base exception of the accounting server tools: a message, an inner
// exception and the tool's error number.
using System;
using System.Runtime.Serialization;

namespace Sage.Business.STO.Exceptions
{
    [Serializable]
    public class STOAccountingException : Exception
    {
        private readonly int _errorNumber;

        public STOAccountingException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public STOAccountingException(int errorNumber, string message, Exception innerException)
            : base(message, innerException)
        {
            _errorNumber = errorNumber;
        }

        protected STOAccountingException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
