using System;

namespace SoldeRo.Utils
{
    internal static class DateTimeHelper
    {
        public static DateTime ParseDate(string value)
        {
            // A null or empty value, or "0000-00-00", means no date. It maps to DateTime.MaxValue
            // marked as UTC, so it compares later than any real date.
            if (string.IsNullOrEmpty(value) || value == "0000-00-00")
            {
                return DateTime.SpecifyKind(DateTime.MaxValue, DateTimeKind.Utc);
            }

            // Parses with the current culture. Text that cannot be parsed throws FormatException.
            return DateTime.Parse(value);
        }

        public static string GetCurrentUTCDateTime()
        {
            // Uses the round-trip "O" format: ISO 8601 with seven fractional digits and a trailing
            // Z for UTC.
            return DateTime.UtcNow.ToString("O");
        }
    }
}
