// Stand-in for the maker's general application exception of the accounting server tools.
using System;

namespace Sage.Business.STO.Exceptions
{
    [Serializable]
    public class ApplicationException : Exception
    {
        public ApplicationException()
        {
        }

        public ApplicationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
