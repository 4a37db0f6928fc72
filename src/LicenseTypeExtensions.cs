using System;
using System.Runtime.InteropServices;
namespace SoldeRo
{
    /// <summary>
    /// Defines the extension methods for <see cref="LicenseType"/> to convert to/from string, used by com interop.
    /// </summary>
    public static partial class LicenseTypeExtensions
    {
        /// <summary>
        /// Converts the System.Enum to its equivalent string representation.
        /// Because an instance ToString always wins over an extension, lt.ToString() never reaches
        /// this method; it has to be called as LicenseTypeExtensions.ToString(lt).
        /// </summary>
        public static string ToString(this LicenseType lt)
        {
            switch (lt)
            {
                case LicenseType.Perpetual:
                    return "Perpetual";

                case LicenseType.Subscription:
                    return "Subscription";

                case LicenseType.TimeLimited:
                    return "TimeLimited";

                case LicenseType.Consumption:
                    return "Consumption";

                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Converts the string to System.Enum.
        /// </summary>
        public static LicenseType FromString(string value)
        {
            // Matching ignores case under the current culture, so the result can depend on the
            // thread culture.
            if (string.Equals(value, "perpetual", StringComparison.CurrentCultureIgnoreCase))
                return LicenseType.Perpetual;
            if (string.Equals(value, "subscription", StringComparison.CurrentCultureIgnoreCase))
                return LicenseType.Subscription;
            // Both spellings are accepted, including the hyphenated form that ToStringUnformatted
            // produces, so that form converts back.
            if (string.Equals(value, "timelimited", StringComparison.CurrentCultureIgnoreCase)
                || string.Equals(value, "time-limited", StringComparison.CurrentCultureIgnoreCase))
                return LicenseType.TimeLimited;
            if (string.Equals(value, "consumption", StringComparison.CurrentCultureIgnoreCase))
                return LicenseType.Consumption;
            // Null and unrecognized text map to Unknown and do not throw.
            return LicenseType.Unknown;
        }

        /// <summary>
        /// Produces the lowercase form with a hyphen in "time-limited", which differs from
        /// ToString's "TimeLimited".
        /// </summary>
        internal static string ToStringUnformatted(this LicenseType licenseType)
        {
            switch (licenseType)
            {
                case LicenseType.Perpetual:
                    return "perpetual";

                case LicenseType.Subscription:
                    return "subscription";

                case LicenseType.TimeLimited:
                    return "time-limited";

                case LicenseType.Consumption:
                    return "consumption";

                default:
                    return "unknown";
            }
        }
    }
}
