using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    [Guid("AD09997B-1855-3B6B-AEB5-613DC8474AE5")]
    public static class LicenseTypeExtensions
    {
        /// <summary>
        /// Because an instance ToString always wins over an extension, lt.ToString() never reaches
        /// this method; it has to be called as LicenseTypeExtensions.ToString(lt).
        /// </summary>
        public static string ToString(this LicenseType lt)
        {
            return lt switch
            {
                LicenseType.Lifetime => "LIFETIME",
                LicenseType.Subscription => "SUBSCRIPTION",
                LicenseType.Metered => "METERED",
                LicenseType.RateBased => "RATE_BASED",
                _ => "UNKNOWN"
            };
        }

        /// <summary>
        /// Case-sensitive; unknown strings map to LicenseType.Unknown instead of throwing.
        /// </summary>
        public static LicenseType FromString(string value)
        {
            return value switch
            {
                "LIFETIME" => LicenseType.Lifetime,
                "SUBSCRIPTION" => LicenseType.Subscription,
                "METERED" => LicenseType.Metered,
                "RATE_BASED" => LicenseType.RateBased,
                _ => LicenseType.Unknown
            };
        }
    }
}
