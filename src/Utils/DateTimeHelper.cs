/*
 * Parses date strings, mapping empty or all-zero dates to DateTime.MaxValue marked as UTC instead
 * of throwing.
 */
using System;

namespace SoldeRo.Utils
{
    internal static partial class DateTimeHelper
    {
        public static DateTime ParseDate(string value)
        {
            if (string.IsNullOrEmpty(value) || value == "0000-00-00")
            {
                return DateTime.SpecifyKind(DateTime.MaxValue, DateTimeKind.Utc);
            }

            return DateTime.Parse(value);
        }
    }
}
