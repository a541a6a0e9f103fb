// Stand-in for the maker's argument checks (Sage.Diagnostics.ArgumentValidator).
using System;

namespace Sage.Diagnostics
{
    public static partial class ArgumentValidator
    {
        /// <summary>Throws ArgumentOutOfRangeException unless min &lt;= value &lt;= max.</summary>
        public static void ValidateIntegerRange(int value, string argumentName, string caller, int min, int max)
        {
            if (value < min || value > max)
                throw new ArgumentOutOfRangeException(argumentName, value, string.Format("{0}: {1} must be from {2} to {3}.", caller, argumentName, min, max));
        }
    }
}
