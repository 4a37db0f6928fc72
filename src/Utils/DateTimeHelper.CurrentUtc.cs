/*
 * Formats the current UTC time with four fractional-second digits and no zone marker.
 */
using System;

namespace SoldeRo.Utils
{
    internal static partial class DateTimeHelper
    {
        public static string GetCurrentUTCDateTime()
        {
            return DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.ffff");
        }
    }
}
