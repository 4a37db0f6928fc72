using System;

namespace SoldeRo
{
    internal static class Helpers
    {
        /// <summary>
        /// Converts the product type string to its enum value; null and unrecognized text give
        /// Unknown.
        /// </summary>
        internal static EProductType ParseProductTypeString(string value)
        {
            return Enum.TryParse(value, true, out EProductType type) ? type : EProductType.Unknown;
        }
    }
}
