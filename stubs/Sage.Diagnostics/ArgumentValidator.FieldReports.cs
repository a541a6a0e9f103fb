// Stand-in for the maker's argument checks (the checks that the field report classes call).
using System;

namespace Sage.Diagnostics
{
    public static partial class ArgumentValidator
    {
        public static void ValidateNonNullReference(object value, string argumentName, string caller)
        {
            if (value == null)
                throw new ArgumentNullException(argumentName, caller + ": " + argumentName + " must not be null.");
        }

        public static void ValidateNonEmptyString(string value, string argumentName, string caller)
        {
            if (string.IsNullOrEmpty(value))
                throw new ArgumentException(caller + ": " + argumentName + " must not be empty.", argumentName);
        }

        public static void ValidateIsInstanceOfType(object value, string argumentName, string caller, Type expectedType)
        {
            if (!expectedType.IsInstanceOfType(value))
                throw new ArgumentException(caller + ": " + argumentName + " must be a " + expectedType.Name + ".", argumentName);
        }
    }
}
